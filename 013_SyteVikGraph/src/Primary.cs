/*
 * Base for graph objects on top of DataPacket, adding a display status, a handle string and a
 * 32-bit state word. Bits 0 to 3 of that word back LightOff, Locked, Frozen and IsHide, while
 * Selected, IsBackground, IsReadOnly, IsVert and IsDefaultColor use DataPacket's separate
 * data-status bits. The serialization overrides call DataPacket first and then handle Status (as a
 * ushort), Handle and State in that order. The static region gives the stream and XML layouts for
 * points, rectangles, colours and polymorphic objects: a typed object is a ushort type id from
 * ObjManager followed by its own SaveToStream data. It is read back by creating an instance from
 * that id, and the Null variants reserve id 0 for null.
 */
using System.IO;
using System.Xml;
using SyteVik.Data;


namespace SyteVik.Graph
{
    public class Primary : DataPacket
    {
        /// <summary>
        /// Bit indices into DataPacket's data-status set, used by the properties below; Selected
        /// uses bit 0 directly.
        /// </summary>
        public const int PriSS_Selected = 0;
        public const int PriSS_Background = 8;
        public const int PriSS_IsVert = 9;
        public const int PriSS_IsReadOnly = 10;
        public const int PriSS_DefaultColor = 11;

        private ShowStatus _Status;				// 显示状态

        private string _Handle;

        /// <summary>
        /// Bit n of this word is the flag read and written by Get_StateSet and Set_StateSet.
        /// </summary>
        private int _State;

        public ShowStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public string Handle
        {
            get { return _Handle; }
            set { _Handle = value; }
        }

        public int State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
            }
        }

        public virtual int TypeId
        {
            get { return 0; }
        }

        public bool Get_StateSet(int n)
        {
            // n is masked to its low 5 bits, so indices wrap into 0 to 31: n = 33 tests bit 1, the
            // Locked flag.
            int Mask = 1 << (n & 0x1F);
            return ((_State & Mask) != 0);
        }

        /// <summary>
        /// Sets or clears only bit n (also masked to 0 to 31) and leaves the other bits as they
        /// are.
        /// </summary>
        public void Set_StateSet(int n, bool v)
        {
            int Mask = 1 << (n & 0x1F);
            if (v)
            {
                _State |= Mask;
            }
            else
            {
                _State &= ~Mask;
            }
        }

        public bool LightOff
        {
            get
            {
                return Get_StateSet(0);
            }
            set
            {
                Set_StateSet(0, value);
            }
        }

        public bool Locked
        {
            get
            {
                return Get_StateSet(1);
            }
            set
            {
                Set_StateSet(1, value);
            }
        }

        public bool Frozen
        {
            get
            {
                return Get_StateSet(2);
            }
            set
            {
                Set_StateSet(2, value);
            }
        }

        public bool IsHide
        {
            get
            {
                return Get_StateSet(3);
            }
            set
            {
                Set_StateSet(3, value);
            }
        }

        public bool Selected
        {
            get
            {
                return this.GetDataStatusSet(0);
            }
            set
            {
                this.SetDataStatusSet(0, value);
            }
        }


        public bool IsBackground
        {
            get
            {
                return this.GetDataStatusSet(PriSS_Background);
            }
            set
            {
                this.SetDataStatusSet(PriSS_Background, value);
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this.GetDataStatusSet(PriSS_IsReadOnly);
            }
            set
            {
                this.SetDataStatusSet(PriSS_IsReadOnly, value);
            }
        }

        public bool IsVert
        {
            get
            {
                return this.GetDataStatusSet(PriSS_IsVert);
            }
            set
            {
                this.SetDataStatusSet(PriSS_IsVert, value);
            }
        }

        public bool IsDefaultColor
        {
            get
            {
                return this.GetDataStatusSet(PriSS_DefaultColor);
            }
            set
            {
                this.SetDataStatusSet(PriSS_DefaultColor, value);
            }
        }

        public override void Clear()
        {
            base.Clear();
            _Status = ShowStatus.esNormal;
            _Handle = null;
            _State = 0;
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            // The status enum is stored as a ushort and cast back to ShowStatus on decode; Stream
            // save and load use the same width.
            WriteXMLValue(node, "Status", (ushort)_Status);
            WriteXMLValue(node, "Handle", _Handle);
            WriteXMLValue(node, "State", _State);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ushort val_Status = 0;
            ReadXMLValue(node, "Status", ref val_Status);
            _Status = (ShowStatus)val_Status;
            ReadXMLValue(node, "Handle", ref _Handle);
            ReadXMLValue(node, "State", ref _State);

        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            if (sou is Primary)
            {
                Primary p_sou = sou as Primary;
                this._Status = p_sou._Status;
                this._Handle = p_sou._Handle;
                this._State = p_sou._State;
            }
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, (ushort)_Status);
            BinSerial.WriteToStream(stream, _Handle);
            BinSerial.WriteToStream(stream, _State);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            ushort val_Status;
            BinSerial.ReadFromStream(stream, out val_Status);
            _Status = (ShowStatus)val_Status;
            BinSerial.ReadFromStream(stream, out _Handle);
            BinSerial.ReadFromStream(stream, out _State);
        }

        #region 序列化相关几个静态函数

        /// <summary>
        /// 记录的值是 val的类型匹配值
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="val"></param>
        public static void WriteToStreamEx(Stream stream, DataPacket val)
        {
            // The type id from ObjManager is narrowed to ushort and written before the object's
            // own data; ReadFromStreamEx reads that ushort first to pick the type.
            ushort typeId = (ushort)ObjManager.GetTypeId(val.GetType());
            BinSerial.WriteToStream(stream, typeId);
            val.SaveToStream(stream);
        }

        /// <summary>
        /// 从流中读取typeId 然后根据typeId创建对应的值
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="val"></param>
        public static void ReadFromStreamEx_id(Stream stream, ushort id, ref DataPacket val)
        {
            // Any value already in val is replaced by a new instance that ObjManager creates for
            // id, and that instance then reads its own data.
            val = ObjManager.CreateDataPacket((int)id);
            val.LoadFromStream(stream);
        }

        /// <summary>
        /// 从流中读取typeId 然后根据typeId创建对应的值
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="val"></param>
        public static void ReadFromStreamEx(Stream stream, ref DataPacket val)
        {
            ushort typeId;
            BinSerial.ReadFromStream(stream, out typeId);
            ReadFromStreamEx_id(stream, typeId, ref val);
        }

        /// <summary>
        /// 如果val是空，将类型Id设置为0
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="val"></param>
        public static void WriteToStreamExNull(Stream stream, DataPacket val)
        {
            // A null value is written as type id 0 with no data after it; ReadFromStreamExNull
            // turns id 0 back into null, so the two must be used as a pair.
            if (val == null)
            {
                ushort typeId = 0;
                BinSerial.WriteToStream(stream, typeId);
            }
            else
            {
                WriteToStreamEx(stream, val);
            }
        }

        public static void ReadFromStreamExNull(Stream stream, ref DataPacket val)
        {
            ushort typeId;
            BinSerial.ReadFromStream(stream, out typeId);
            if (typeId == 0)
            {
                val = null;
            }
            else
            {
                ReadFromStreamEx_id(stream, typeId, ref val);
            }
        }

        /// <summary>
        /// Layout: element count as int, then each element as type id plus data.
        /// </summary>
        public static void WriteToStreamEx(Stream stream, ObjList val)
        {
            DataPacket obj = null;
            int num = val.Count;
            BinSerial.WriteToStream(stream, num);
            for (int i = 0; i < num; i++)
            {
                obj = val[i];
                WriteToStreamEx(stream, obj);
            }
        }

        public static void ReadFromStreamEx(Stream stream, ObjList val)
        {
            // The list is emptied first, so afterwards it holds only the objects read from the
            // stream.
            val.Clear();
            DataPacket obj = null;
            int num;
            BinSerial.ReadFromStream(stream, out num);
            for (int i = 0; i < num; i++)
            {
                obj = null;
                ReadFromStreamEx(stream, ref obj);
                val.Add(obj);
            }

        }

        /// <summary>
        /// 必须要将点的数量先写入到流当中，才能读出去
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="val"></param>
        public static void WriteToStream(Stream stream, Point2D[] val)
        {
            // The count comes first so ReadFromStream can size the array before reading the
            // points.
            int num = val.Length;
            BinSerial.WriteToStream(stream, num);
            for (int i = 0; i < num; i++)
            {
                Point2D pt = val[i];
                WriteToStream(stream, pt);
            }
        }

        public static void ReadFromStream(Stream stream, out Point2D[] val)
        {
            int num;
            BinSerial.ReadFromStream(stream, out num);
            // A count of 0 gives an empty array, not null.
            val = new Point2D[num];
            for (int i = 0; i < num; i++)
            {
                ReadFromStream(stream, out val[i]);
            }
        }

        public static void WriteToStream(Stream stream, Point2D val)
        {
            BinSerial.WriteToStream(stream, val.X);
            BinSerial.WriteToStream(stream, val.Y);
        }

        public static void ReadFromStream(Stream stream, out Point2D val)
        {
            BinSerial.ReadFromStream(stream, out val.X);
            BinSerial.ReadFromStream(stream, out val.Y);
        }

        /// <summary>
        /// A Point3D is stored as four doubles: X, Y, Z and W.
        /// </summary>
        public static void WriteToStream(Stream stream, Point3D val)
        {
            BinSerial.WriteToStream(stream, val.X);
            BinSerial.WriteToStream(stream, val.Y);
            BinSerial.WriteToStream(stream, val.Z);
            BinSerial.WriteToStream(stream, val.W);
        }

        public static void ReadFromStream(Stream stream, out Point3D val)
        {
            BinSerial.ReadFromStream(stream, out val.X);
            BinSerial.ReadFromStream(stream, out val.Y);
            BinSerial.ReadFromStream(stream, out val.Z);
            BinSerial.ReadFromStream(stream, out val.W);

        }

        /// <summary>
        /// Instance overload reading the colour int into val.Color; Entity.LoadFromStream calls it
        /// for its colour.
        /// </summary>
        public void ReadFromStream(Stream stream, out ByteColor val)
        {
            BinSerial.ReadFromStream(stream, out val.Color);
        }

        /// <summary>
        /// XML overloads for colour, points and rectangles. A colour is written as its int, so an
        /// int or ushort that a Primary subclass passes to WriteXMLValue (it converts to
        /// ByteColor) is kept as that number; a point, point array or rectangle is written as the
        /// list of its coordinates. A missing element leaves val unchanged.
        /// </summary>
        public static void WriteXMLValue(XmlNode node, string mc, ByteColor val)
        {
            DataPacket.WriteXMLValue(node, mc, val.Color);
        }

        public static void ReadXMLValue(XmlNode node, string mc, ref ByteColor val)
        {
            DataPacket.ReadXMLValue(node, mc, ref val.Color);
        }

        public static void WriteXMLValue(XmlNode node, string mc, Point2D val)
        {
            DataPacket.WriteXMLValue(node, mc, new double[] { val.X, val.Y });
        }

        public static void ReadXMLValue(XmlNode node, string mc, ref Point2D val)
        {
            double[] v = null;
            DataPacket.ReadXMLValue(node, mc, ref v);
            if (v != null)
                val = new Point2D(v[0], v[1]);
        }

        public static void WriteXMLValue(XmlNode node, string mc, Point2D[] val)
        {
            // A null array writes no element, so reading it back leaves the target array
            // unchanged.
            if (val == null)
                return;
            double[] v = new double[val.Length * 2];
            for (int i = 0; i < val.Length; i++)
            {
                v[2 * i] = val[i].X;
                v[2 * i + 1] = val[i].Y;
            }
            DataPacket.WriteXMLValue(node, mc, v);
        }

        public static void ReadXMLValue(XmlNode node, string mc, ref Point2D[] val)
        {
            double[] v = null;
            DataPacket.ReadXMLValue(node, mc, ref v);
            if (v == null)
                return;
            // Values are taken as X,Y pairs; an odd count drops the last value, so 5 values give 2
            // points.
            val = new Point2D[v.Length / 2];
            for (int i = 0; i < val.Length; i++)
                val[i] = new Point2D(v[2 * i], v[2 * i + 1]);
        }

        public static void WriteXMLValue(XmlNode node, string mc, Point3D val)
        {
            DataPacket.WriteXMLValue(node, mc, new double[] { val.X, val.Y, val.Z, val.W });
        }

        public static void ReadXMLValue(XmlNode node, string mc, ref Point3D val)
        {
            double[] v = null;
            DataPacket.ReadXMLValue(node, mc, ref v);
            // The fourth value goes into W, which the constructor does not take.
            if (v != null)
                val = new Point3D(v[0], v[1], v[2]) { W = v[3] };
        }

        public static void WriteXMLValue(XmlNode node, string mc, ARect val)
        {
            DataPacket.WriteXMLValue(node, mc, new double[] { val.X1, val.Y1, val.X2, val.Y2 });
        }

        public static void ReadXMLValue(XmlNode node, string mc, ref ARect val)
        {
            double[] v = null;
            DataPacket.ReadXMLValue(node, mc, ref v);
            if (v != null)
                val = new ARect(v[0], v[1], v[2], v[3]);
        }
        #endregion

    }
}
