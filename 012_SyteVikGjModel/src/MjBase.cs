/*
 * Holds a plane for a graphic element, stored as a normal vector and a base point, and adds both
 * to the element's clear, copy, XML and binary stream handling after GrpElement has done its own
 * part. GetDotHeight finds the plane's Z at a given X,Y. GetFirstDot picks a starting point:
 * BasePoint when the normal is tilted, otherwise the first polygon vertex raised to GetTopHeight.
 */
using SyteVik.Data;
using SyteVik.Graph;
using System.IO;
using System.Xml;

namespace SyteVik.GjModel
{
    public class MjBase : GrpElement
    {
        private Point3D _Normal;
        private Point3D _BasePoint;

        public MjBase()
        {
            this._Normal = new Point3D();
            this._BasePoint = new Point3D();
        }

        public Point3D Normal
        {
            get
            {
                return this._Normal;
            }
            set
            {
                this._Normal = value;
            }
        }

        public Point3D BasePoint
        {
            get
            {
                return this._BasePoint;
            }
            set
            {
                this._BasePoint = value;
            }
        }

        public override void Clear()
        {
            base.Clear();
            this._Normal.Clear();
            this._BasePoint.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            GrpElement.WriteXMLValue(node, "Normal", this._Normal);
            GrpElement.WriteXMLValue(node, "BasePoint", this._BasePoint);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            GrpElement.ReadXMLValue(node, "Normal", ref this._Normal);
            GrpElement.ReadXMLValue(node, "BasePoint", ref this._BasePoint);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            MjBase mjBase = sou as MjBase;
            if (mjBase == null)
                return;
            this._Normal = mjBase._Normal;
            this._BasePoint = mjBase._BasePoint;
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            GrpElement.WriteToStream(stream, this._Normal);
            GrpElement.WriteToStream(stream, this._BasePoint);
        }

        /// <summary>
        /// Reads in the same order SaveToStream writes: base data, then Normal, then BasePoint. The
        /// two methods must stay in step.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            GrpElement.ReadFromStream(stream, out this._Normal);
            GrpElement.ReadFromStream(stream, out this._BasePoint);
        }

        /// <summary>
        /// Solves the plane equation N·p = N·dot for Z at (x, y). Example: N=(1,0,1), dot=(0,0,3),
        /// x=2, y=0 gives (3 - 2)/1 = 1. When N.Z is 0 the plane is vertical, so the method returns
        /// 0 instead of dividing.
        /// </summary>
        public double GetDotHeight(Point3D dot, double x, double y)
        {
            if (MathEx.IsEqual(this.Normal.Z, 0.0))
                return 0.0;
            return (MathEx.Dot(dot, this.Normal) - this.Normal.X * x - this.Normal.Y * y) / this.Normal.Z;
        }

        /// <summary>
        /// True unless the normal equals (0,0,1) within 1E-06. A normal of (0,0,-1), or any tilted
        /// one, counts as adjusted.
        /// </summary>
        private bool IsAdjustDirect()
        {
            if (MathEx.IsZero(this.Normal.X, 1E-06) && MathEx.IsZero(this.Normal.Y, 1E-06))
                return !MathEx.IsEqual(this.Normal.Z, 1.0, 1E-06);
            return true;
        }

        public virtual double GetTopHeight(FloorInfo info)
        {
            return 0.0;
        }

        /// <summary>
        /// When the normal is (0,0,1), Entity must be a Poly with at least one vertex. The Z comes
        /// from the virtual GetTopHeight, which returns 0 unless a subclass overrides it.
        /// </summary>
        public Point3D GetFirstDot(FloorInfo info)
        {
            if (this.IsAdjustDirect())
                return this.BasePoint;
            Point2D pos = (this.Entity as Poly).Vertexs[0].Pos;
            Point3D point3D = new Point3D(pos.X, pos.Y, this.GetTopHeight(info));
            return point3D;
        }
    }
}
