/*
 * Holds the settings for a stair shown in section: handrail height, overhang and length, plus
 * bottom and top elevations stored as strings. Clear, AssignFrom, the XML pair and the binary pair
 * each run the base version first and then treat these five fields. There are no owned objects, so
 * copying is plain field assignment. The binary reader must take the fields in the order the
 * writer puts them: three doubles, then the bottom elevation, then the top.
 */
using System.Xml;
using System.IO;

using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
  //构件楼梯-剖面
  public class GouJStair_FS : GrpElement
  {
    //扶手高度
    private double _ArmrestHigh;
    public double ArmrestHigh
    {
      get { return _ArmrestHigh; }
      set { _ArmrestHigh = value; }
    }
    //扶手悬伸量
    private double _ArmrestMargin;
    public double ArmrestMargin
    {
      get { return _ArmrestMargin; }
      set { _ArmrestMargin = value; }
    }
    //扶手长度
    private double _ArmrestLength;
    public double ArmrestLength
    {
      get { return _ArmrestLength; }
      set { _ArmrestLength = value; }
    }
    //底部标高
    private string _BottomHeight;
    public string BottomHeight
    {
      get { return _BottomHeight; }
      set { _BottomHeight = value; }
    }
    //顶部标高
    private string _TopHeight;
    public string TopHeight
    {
      get { return _TopHeight; }
      set { _TopHeight = value; }
    }
    // 清空数据
    public override void Clear()
    {
      base.Clear();
      _ArmrestHigh = 0.0;
      _ArmrestMargin = 0.0;
      _ArmrestLength = 0.0;
      _BottomHeight = null;
      // Both elevations go back to null rather than to an empty string.
      _TopHeight = null;
    }
    // XML编码
    public override void XMLEncode(System.Xml.XmlNode node)
    {
      base.XMLEncode(node);
      DataPacket.WriteXMLValue(node, "ArmrestHigh", _ArmrestHigh);
      DataPacket.WriteXMLValue(node, "ArmrestMargin", _ArmrestMargin);
      DataPacket.WriteXMLValue(node, "ArmrestLength", _ArmrestLength);
      DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
      // These key names must equal those in XMLDecode, since each value is found again by its key.
      DataPacket.WriteXMLValue(node, "TopHeight", _TopHeight);
    }
    // XML解码
    public override void XMLDecode(System.Xml.XmlNode node)
    {
      base.XMLDecode(node);
      DataPacket.ReadXMLValue(node, "ArmrestHigh", ref _ArmrestHigh);
      DataPacket.ReadXMLValue(node, "ArmrestMargin", ref _ArmrestMargin);
      DataPacket.ReadXMLValue(node, "ArmrestLength", ref _ArmrestLength);
      DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
      DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
    }
    // 数据拷贝
    public override void AssignFrom(DataPacket sou)
    {
      base.AssignFrom(sou);
      // This is null when the source is another packet type, and then only the base part is
      // copied.
      GouJStair_FS T1 = sou as GouJStair_FS;
      if (T1 != null)
      {
        _ArmrestHigh = T1._ArmrestHigh;
        _ArmrestMargin = T1._ArmrestMargin;
        _ArmrestLength = T1._ArmrestLength;
        _BottomHeight = T1._BottomHeight;
        _TopHeight = T1._TopHeight;
      }
    }
    // 保存到二进制流
    public override void SaveToStream(Stream stream)
    {
      base.SaveToStream(stream);
      BinSerial.WriteToStream(stream, _ArmrestHigh);
      BinSerial.WriteToStream(stream, _ArmrestMargin);
      BinSerial.WriteToStream(stream, _ArmrestLength);
      BinSerial.WriteToStream(stream, _BottomHeight);
      // The top elevation is written last, after the bottom elevation; changing the order in only
      // one of the two stream methods would exchange the two strings on load.
      BinSerial.WriteToStream(stream, _TopHeight);
    }
    // 从二进制流加载
    public override void LoadFromStream(Stream stream)
    {
      base.LoadFromStream(stream);
      BinSerial.ReadFromStream(stream, ref _ArmrestHigh);
      BinSerial.ReadFromStream(stream, ref _ArmrestMargin);
      BinSerial.ReadFromStream(stream, ref _ArmrestLength);
      BinSerial.ReadFromStream(stream, ref _BottomHeight);
      BinSerial.ReadFromStream(stream, ref _TopHeight);
    }
  }
}
