/*
 * Holds a single double, _TjTyMj, on top of the DataPacket state and carries it through clearing,
 * copying, XML under the key TjTyMj, and the binary stream after the base data.
 */
using SyteVik.Data;
using System.Xml;
using System.IO;

namespace SyteVik.GjModel
{
	/// <summary>
	/// 台基楼梯计算设置
	/// </summary>
	public class ZTLTCalcSet : DataPacket
{


    /// <summary>
    /// 台基踢脚面积
    /// </summary>
    private double _TjTyMj;
    /// <summary>
    /// 台基踢脚
    /// </summary>
    public double FloorArea
    {
        get { return _TjTyMj; }
        set { _TjTyMj = value; }
    }


        #region 函数


        /// <summary>
        /// 清除
        /// </summary>
        public override void Clear()
    {
        base.Clear();
        // Because the value is a double, it resets to 0 rather than null, so a cleared set cannot
        // be told apart from one holding a real zero.
        _TjTyMj = 0;

    }



        /// <summary>
        /// XML编码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            DataPacket.WriteXMLValue(node, "TjTyMj", _TjTyMj);

        }



        /// <summary>
        /// XML解码
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            // The key must stay the same as the one written in XMLEncode.
            DataPacket.ReadXMLValue(node, "TjTyMj", ref _TjTyMj);

        }


        /// <summary>
        /// 3D数据包复制函数
        /// </summary>
        /// <param name="sou"></param>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // A source of another type copies only the base part and leaves _TjTyMj unchanged.
            ZTLTCalcSet sou_one = sou as ZTLTCalcSet;
            if (sou_one != null)
            {
                _TjTyMj = sou_one._TjTyMj;

            }
        }

        /// <summary>
        /// 2进制保存函数
        /// </summary>
        /// <param name="stream"></param>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            // The value is written straight after the base data, and LoadFromStream reads it at
            // that same position.
            BinSerial.WriteToStream(stream, _TjTyMj);


        }


        /// <summary>
        /// 2进制载入函数
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, ref _TjTyMj);

        }
        #endregion

    }
}
