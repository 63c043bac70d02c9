/*
 * Extends a polyline with a collection of inner polylines, the holes in a wall outline. That
 * collection is carried through clearing, copying and both serialization paths, always after the
 * base polyline data.
 */
using SyteVik.Graph;
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 组成墙线的多段线
    /// </summary>
    public class MergePoly:Poly
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MergePoly()
            : base()
        {
            // The collection is created once here. The other members use _InnerPolys without a
            // null check, so it must stay non-null, including when it is replaced through the
            // setter.
            _InnerPolys = new EntityCollection();
        }

        #region 变量
        EntityCollection _InnerPolys;

        /// <summary>
        /// 墙线的孔洞
        /// </summary>
        public EntityCollection InnerPolys
        {
            get { return _InnerPolys; }
            set { _InnerPolys = value; }
        } 
        #endregion

        #region 函数

        public override void Clear()
        {
 	        base.Clear();
            _InnerPolys.Clear();
        }

        public override void XMLEncode(XmlNode node)
        {
 	        base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "InnerPolys", _InnerPolys);
        }

        public override void XMLDecode(XmlNode node)
        {
 	        base.XMLDecode(node);
            DataPacket.ReadXMLValue(node, "InnerPolys", _InnerPolys);
        }

        public override void AssignFrom(DataPacket sou)
        {
 	        base.AssignFrom(sou);
            MergePoly tmp = sou as MergePoly;
            if(tmp != null)
            {
                // The existing collection object is kept and filled from tmp's collection rather
                // than replaced by tmp's reference.
                _InnerPolys.AssignFrom(tmp._InnerPolys);
            }
        }

        public override void SaveToStream(Stream stream)
        {
 	        base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, _InnerPolys);
        }

        public override void LoadFromStream(Stream stream)
        {
 	        base.LoadFromStream(stream);
            // The collection is passed without ref, so reading can only fill the existing object,
            // never swap in a new one.
            BinSerial.ReadFromStream(stream, _InnerPolys);
        }

        #endregion
   }
}
