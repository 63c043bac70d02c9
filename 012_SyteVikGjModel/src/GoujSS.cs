/*
 * Stores the parameters of an inclined member: a gradient, two plate thicknesses, a width, a
 * bottom elevation kept as text, two flags, and an owned Poly for a simplified outline. Each
 * override calls the base first, then handles these eight fields in a fixed order. XML encoding
 * and decoding use matching key names, and the binary save and load visit the fields in the same
 * sequence, so a new field has to be added to all four at the same position. The Poly is allocated
 * once in the constructor and then cleared, copied into and read into in place.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
  //构件斜梁（斜梯）
  public class GouJSS : GrpElement
  {
    public GouJSS()
    {
      // The Poly is created here because AssignFrom, Clear and both readers call into it without a
      // null check, so the Qtpoly setter is expected to receive a real instance.
      _Qtpoly = new Poly();
    }
    //坡度
    private double _Gradient;
    public double Gradient
    {
      get { return _Gradient; }
      set { _Gradient = value; }
    }
    //踏步板厚度
    private double _DcThickness;
    public double DcThickness
    {
      get { return _DcThickness; }
      set { _DcThickness = value; }
    }
    //梯步间板厚度
    private double _McThickness;
    public double McThickness
    {
      get { return _McThickness; }
      set { _McThickness = value; }
    }
    //底部标高
    private string _BottomHeight;
    public string BottomHeight
    {
      get { return _BottomHeight; }
      set { _BottomHeight = value; }
    }
    //是否有圈梁
    private bool _WQ;
    public bool WQ
    {
      get { return _WQ; }
      set { _WQ = value; }
    }
    //斜梁宽度
    private double _SSWidth;
    public double SSWidth
    {
      get { return _SSWidth; }
      set { _SSWidth = value; }
    }
    //是否生成角柱
    private bool _Dot;
    public bool Dot
    {
      get { return _Dot; }
      set { _Dot = value; }
    }
    //简化图样
    private Poly _Qtpoly;
    public Poly Qtpoly
    {
      get { return _Qtpoly; }
      set { _Qtpoly = value; }
    }
    //数据包拷贝
    public override void AssignFrom(DataPacket sou)
    {
      base.AssignFrom(sou);
      // A source of another type gives null here, so only the base fields are copied and the
      // values below stay as they were.
      GouJSS t = sou as GouJSS;
      if (t != null)
      {
        _Gradient = t._Gradient;
        _DcThickness = t._DcThickness;
        _McThickness = t._McThickness;
        _BottomHeight = t._BottomHeight;
        _WQ = t._WQ;
        _SSWidth = t._SSWidth;
        _Dot = t._Dot;
        // The outline is copied into the existing Poly rather than by taking the source's
        // reference, so this element keeps its own instance.
        _Qtpoly.AssignFrom(t._Qtpoly);
      }
    }
    //数据包清空
    public override void Clear()
    {
      base.Clear();
      _Gradient = 0.0;
      _DcThickness = 0.0;
      _McThickness = 0.0;
      _BottomHeight = null;
      _WQ = false;
      _SSWidth = 0.0;
      _Dot = false;
      // Resets the existing Poly instead of replacing it, so a caller still holding the object
      // returned by Qtpoly sees the cleared outline.
      _Qtpoly.Clear();
    }
    //xml编码
    public override void XMLEncode(XmlNode node)
    {
      base.XMLEncode(node);
      DataPacket.WriteXMLValue(node, "Gradient", _Gradient);
      DataPacket.WriteXMLValue(node, "DcThickness", _DcThickness);
      DataPacket.WriteXMLValue(node, "McThickness", _McThickness);
      DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
      DataPacket.WriteXMLValue(node, "WQ", _WQ);
      DataPacket.WriteXMLValue(node, "SSWidth", _SSWidth);
      DataPacket.WriteXMLValue(node, "Dot", _Dot);
      DataPacket.WriteXMLValue(node, "Qtpoly", _Qtpoly);
    }
    //xml解码
    public override void XMLDecode(XmlNode node)
    {
      base.XMLDecode(node);
      DataPacket.ReadXMLValue(node, "Gradient", ref _Gradient);
      DataPacket.ReadXMLValue(node, "DcThickness", ref _DcThickness);
      DataPacket.ReadXMLValue(node, "McThickness", ref _McThickness);
      DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
      DataPacket.ReadXMLValue(node, "WQ", ref _WQ);
      DataPacket.ReadXMLValue(node, "SSWidth", ref _SSWidth);
      DataPacket.ReadXMLValue(node, "Dot", ref _Dot);
      // The Poly is passed without ref and decoded into the instance this element already holds.
      DataPacket.ReadXMLValue(node, "Qtpoly", _Qtpoly);
    }
    //从流保存
    public override void SaveToStream(Stream stream)
    {
      base.SaveToStream(stream);
      BinSerial.WriteToStream(stream, _Gradient);
      BinSerial.WriteToStream(stream, _DcThickness);
      BinSerial.WriteToStream(stream, _McThickness);
      // The write order is gradient, the two thicknesses, the elevation, a flag, the width, a
      // flag, then the outline; LoadFromStream repeats exactly this sequence.
      BinSerial.WriteToStream(stream, _BottomHeight);
      BinSerial.WriteToStream(stream, _WQ);
      BinSerial.WriteToStream(stream, _SSWidth);
      BinSerial.WriteToStream(stream, _Dot);
      BinSerial.WriteToStream(stream, _Qtpoly);
    }
    //从流加载
    public override void LoadFromStream(Stream stream)
    {
      base.LoadFromStream(stream);
      BinSerial.ReadFromStream(stream, ref _Gradient);
      BinSerial.ReadFromStream(stream, ref _DcThickness);
      BinSerial.ReadFromStream(stream, ref _McThickness);
      BinSerial.ReadFromStream(stream, ref _BottomHeight);
      BinSerial.ReadFromStream(stream, ref _WQ);
      BinSerial.ReadFromStream(stream, ref _SSWidth);
      BinSerial.ReadFromStream(stream, ref _Dot);
      BinSerial.ReadFromStream(stream, _Qtpoly);
    }
  }
}
