/*
 * Stores a 2D outline as a vertex array and a segment array, each with its own count and capacity
 * value, plus a fill flag. The counts, not the array lengths, decide how many items are written to
 * XML or to the binary stream, so each array must hold at least as many items as its count. Binary
 * load checks each count with CheckCount and then sizes the array exactly to it. XML decode also
 * sizes the arrays to the counts and accepts XML lists that are shorter than those counts.
 */
using System.IO;
using System.Xml;

using SyteVik;
using SyteVik.Base;
using SyteVik.Data;

namespace SyteVik.Graph
{
    public class Poly : Entity
    {
        // 文件数据
        protected int _VertexCapacity;			// 点容量
        /// <summary>
        /// The capacity values are only stored, copied and serialized here; no array is sized from
        /// them.
        /// </summary>
        protected int _SegCapacity;				// 曲线容量
        /// <summary>
        /// How many entries of _Vertexs are in use; save and XML encode index the array up to this
        /// value.
        /// </summary>
        protected int _VertexCnt;				// 点数
        protected Vertex2D[] _Vertexs;			// 点列
        protected int _SegCnt;					// 曲线数
        protected Seg2D[] _Segs;				// 曲线列
        protected bool _Filled;					// 填充标志
        

		/// <summary>
		/// Empty arrays with zero counts let a new Poly save as having no vertices or segments.
		/// </summary>
		public Poly() 
		{
            _Vertexs = new Vertex2D[0];
            _Segs = new Seg2D[0];
		}

        public override int TypeId
        {
            get
            {
                return 16004;
            }
        }

        public int VertexCapacity
        {
            get { return _VertexCapacity; }
            set { _VertexCapacity = value; }
        }

        public int SegCapacity
        {
            get { return _SegCapacity; }
            set { _SegCapacity = value; }
        }

        public int VertexCnt
        {
            get { return _VertexCnt; }
            set { _VertexCnt = value; }
        }

        public Vertex2D[] Vertexs
        {
            get { return _Vertexs; }
            set { _Vertexs = value; }
        }

        public int SegCnt
        {
            get { return _SegCnt; }
            set { _SegCnt = value; }
        }

        public Seg2D[] Segs
        {
            get { return _Segs; }
            set { _Segs = value; }
        }

        public bool Filled
        {
            get { return _Filled; }
            set { _Filled = value; }
        }

        /// <summary>
        /// New empty arrays replace the old ones rather than being cleared in place, so arrays
        /// taken earlier through Vertexs or Segs keep their contents.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _VertexCapacity = 0;
            _SegCapacity = 0;
            _VertexCnt = 0;
            _Vertexs = new Vertex2D[0];
            _SegCnt = 0;
            _Segs = new Seg2D[0];
            _Filled = false;
        }

        /// <summary>
        /// The counts, the flag and the first VertexCnt and SegCnt items go to XML: the vertices as
        /// their positions, each segment as six numbers (ids, centre, sweep angle, flag).
        /// </summary>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXMLValue(node, "VertexCapacity", _VertexCapacity);
            WriteXMLValue(node, "SegCapacity", _SegCapacity);
            WriteXMLValue(node, "VertexCnt", _VertexCnt);
            WriteXMLValue(node, "SegCnt", _SegCnt);
            WriteXMLValue(node, "Filled", _Filled);
            Point2D[] pos = new Point2D[_VertexCnt];
            for (int i = 0; i < _VertexCnt; i++)
                pos[i] = _Vertexs[i].Pos;
            WriteXMLValue(node, "Vertexs", pos);
            // Segments are flattened to six doubles each: with SegCnt 2, the second segment's
            // StartId sits at index 6 and its Flag at index 11.
            double[] segs = new double[_SegCnt * 6];
            for (int i = 0; i < _SegCnt; i++)
            {
                Seg2D seg = _Segs[i];
                // The ids and the flag are stored as doubles; XMLDecode turns them back into ints
                // with casts that drop any fraction.
                new double[] { seg.StartId, seg.EndId, seg.Center.X, seg.Center.Y, seg.SweepAngle, seg.Flag }.CopyTo(segs, i * 6);
            }
            WriteXMLValue(node, "Segs", segs);
        }

        /// <summary>
        /// The arrays are made VertexCnt and SegCnt long, so that a save after the decode writes
        /// what the counts say.
        /// </summary>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXMLValue(node, "VertexCapacity", ref _VertexCapacity);
            ReadXMLValue(node, "SegCapacity", ref _SegCapacity);
            ReadXMLValue(node, "VertexCnt", ref _VertexCnt);
            ReadXMLValue(node, "SegCnt", ref _SegCnt);
            ReadXMLValue(node, "Filled", ref _Filled);
            Point2D[] pos = new Point2D[0];
            ReadXMLValue(node, "Vertexs", ref pos);
            // Vertices past the end of the XML list keep their default value; for example,
            // VertexCnt 4 with 3 positions leaves the fourth vertex untouched.
            _Vertexs = new Vertex2D[_VertexCnt];
            for (int i = 0; i < _VertexCnt && i < pos.Length; i++)
                _Vertexs[i].Pos = pos[i];
            double[] segs = new double[0];
            ReadXMLValue(node, "Segs", ref segs);
            _Segs = new Seg2D[_SegCnt];
            // The i*6+5 test stops at the last complete group: SegCnt 3 with 14 numbers fills
            // segments 0 and 1 (last indices 5 and 11) and leaves segment 2 at its default, since
            // index 17 is past 13.
            for (int i = 0; i < _SegCnt && i * 6 + 5 < segs.Length; i++)
            {
                int k = i * 6;
                _Segs[i] = new Seg2D { StartId = (int)segs[k], EndId = (int)segs[k + 1], Center = new Point2D(segs[k + 2], segs[k + 3]), SweepAngle = segs[k + 4], Flag = (int)segs[k + 5] };
            }
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Poly pol = sou as Poly;
            if(pol != null)
            {
                this._VertexCapacity = pol._VertexCapacity;
                this._SegCapacity = pol._SegCapacity;
                this._VertexCnt = pol._VertexCnt;
                // Clone gives this Poly its own arrays, so replacing an array element in one Poly
                // does not show in the other.
                this._Vertexs = (Vertex2D[])pol._Vertexs.Clone();
                this._SegCnt = pol._SegCnt;
                this._Segs = (Seg2D[])pol._Segs.Clone();
                this._Filled = pol._Filled;
            }
        }

        public override void SaveToStream(System.IO.Stream stream)
        {
            base.SaveToStream(stream);
            // This field order is the binary layout and must stay mirrored in LoadFromStream: both
            // capacities, VertexCnt and its vertices, SegCnt and its segments, then Filled.
            WriteToStream(stream, _VertexCapacity);
            WriteToStream(stream, _SegCapacity);
            WriteToStream(stream, _VertexCnt);
            for (int i = 0; i < _VertexCnt; i++)
            {
                WriteToStream(stream, _Vertexs[i]);
            }
            WriteToStream(stream, _SegCnt);
            for (int i = 0; i < _SegCnt; i++)
            {
                WriteToStream(stream, _Segs[i]);
            }
            WriteToStream(stream, _Filled);
        }

        public override void LoadFromStream(System.IO.Stream stream)
        {
            base.LoadFromStream(stream);
            ReadFromStream(stream, out _VertexCapacity);
            ReadFromStream(stream, out _SegCapacity);
            ReadFromStream(stream, out _VertexCnt);
            // A bad count is rejected before the array is allocated, so a corrupt length cannot
            // ask for a huge array.
            CheckCount(stream, _VertexCnt);
            _Vertexs = new Vertex2D[_VertexCnt];
            for (int i = 0; i < _VertexCnt; i++)
            {
                ReadFromStream(stream, out _Vertexs[i]);
            }
            ReadFromStream(stream, out _SegCnt);
            CheckCount(stream, _SegCnt);
            _Segs = new Seg2D[_SegCnt];
            for (int i = 0; i < _SegCnt; i++)
            {
                ReadFromStream(stream, out _Segs[i]);
            }
            ReadFromStream(stream, out _Filled);
        }

        private static void CheckCount(Stream stream, int count)
        {
            // Negative counts always fail. On a seekable stream a count is also capped by the
            // bytes left, so 40 remaining bytes reject a count of 41. Non-seekable streams get
            // only the sign check.
            if (count < 0 || (stream.CanSeek && count > stream.Length - stream.Position))
                throw new InvalidDataException();
        }

        public static void WriteToStream(Stream stream, Seg2D val)
        {
            // Status is not written; ReadFromStream below sets it to ssUnknown after each read.
            WriteToStream(stream, val.StartId);
            WriteToStream(stream, val.EndId);
            Primary.WriteToStream(stream, val.Center);
            WriteToStream(stream, val.SweepAngle);
            WriteToStream(stream, val.Flag);
        }

        public static void ReadFromStream(Stream stream, out Seg2D val)
        {
            val = new Seg2D();
            ReadFromStream(stream, out val.StartId);
            ReadFromStream(stream, out val.EndId);
            Primary.ReadFromStream(stream, out val.Center);
            ReadFromStream(stream, out val.SweepAngle);
            ReadFromStream(stream, out val.Flag);
            val.Status = Seg2DStatus.ssUnknown;
        }

        public static void WriteToStream(Stream stream, Vertex2D val)
        {
            // A vertex is stored as its position only.
            Primary.WriteToStream(stream, val.Pos);
        }

        public static void ReadFromStream(Stream stream, out Vertex2D val)
        {
            val = new Vertex2D();
            Primary.ReadFromStream(stream, out val.Pos);
        }

    }


}
