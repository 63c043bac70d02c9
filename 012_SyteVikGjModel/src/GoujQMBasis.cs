/*
 * Holds the parameters of one structural element: a thickness, an insertion point, two flags, a
 * bottom elevation kept as text, and one owned Segment and one owned Arc. Clear, AssignFrom, the
 * XML pair and the binary pair each call the base version first and then handle these fields, so
 * the subclass data always follows the base data. The XML writer and reader use the same keys, and
 * the binary writer and reader walk the fields in the same order. Those two orders must stay
 * matched, or a load reads one field's bytes into another.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
  public class GoujQMBasis : GrpElement
  {
    //厚度
    private double _Thickness;
    public double Thickness
    {
      get { return _Thickness; }
      set { _Thickness = value; }
    }
    //插入点
    private Point2D _insertPoint;
    public Point2D insertPoint
    {
      get { return _insertPoint; }
      set { _insertPoint = value; }
    }
    //是否有圈梁
    private bool _WQ;
    public bool WQ
    {
      get { return _WQ; }
      set { _WQ = value; }
    }
    //是否生成角柱
    private bool _Dot;
    public bool Dot
    {
      get { return _Dot; }
      set { _Dot = value; }
    }
    //附属分段
    private Segment _SegEnt;
    public Segment SegEnt
    {
      get { return _SegEnt; }
      set { _SegEnt = value; }
    }
    //附属圆弧
    private Arc _ArcEnt;
    public Arc ArcEnt
    {
      get { return _ArcEnt; }
      set { _ArcEnt = value; }
    }
    //底部标高
    private string _BottomHeight;
    public string BottomHeight
    {
      get { return _BottomHeight; }
      set { _BottomHeight = value; }
    }
    //构造函数
    public GoujQMBasis()
    {
      // These three objects must exist before any other call, because Clear calls methods on all
      // three, and AssignFrom and the readers call into the segment and arc rather than creating
      // them.
      _insertPoint = new Point2D();
      _SegEnt = new Segment();
      _ArcEnt = new Arc();
    }
    //清空
    public override void Clear()
    {
      base.Clear();
      _Thickness = 0.0;
      _insertPoint.Clear();
      _WQ = false;
      _Dot = false;
      _SegEnt.Clear();
      _ArcEnt.Clear();
      // The elevation goes back to null, not to an empty string, so code that reads BottomHeight
      // after Clear gets no value at all.
      _BottomHeight = null;
    }
    //xml编码
    public override void XMLEncode(XmlNode node)
    {
      base.XMLEncode(node);
      DataPacket.WriteXMLValue(node, "Thickness", _Thickness);
      GrpElement.WriteXMLValue(node, "insertPoint", _insertPoint);
      DataPacket.WriteXMLValue(node, "WQ", _WQ);
      DataPacket.WriteXMLValue(node, "Dot", _Dot);
      DataPacket.WriteXMLValue(node, "SegEnt", _SegEnt);
      DataPacket.WriteXMLValue(node, "ArcEnt", _ArcEnt);
      DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
    }
    //xml解码
    public override void XMLDecode(XmlNode node)
    {
      base.XMLDecode(node);
      DataPacket.ReadXMLValue(node, "Thickness", ref _Thickness);
      GrpElement.ReadXMLValue(node, "insertPoint", ref _insertPoint);
      DataPacket.ReadXMLValue(node, "WQ", ref _WQ);
      DataPacket.ReadXMLValue(node, "Dot", ref _Dot);
      DataPacket.ReadXMLValue(node, "SegEnt", _SegEnt);
      DataPacket.ReadXMLValue(node, "ArcEnt", _ArcEnt);
      DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
    }
    //数据包拷贝
    public override void AssignFrom(DataPacket sou)
    {
      base.AssignFrom(sou);

      // The cast gives null when the source is not a GoujQMBasis; then only the base part is
      // copied, and the fields below keep their old values.
      GoujQMBasis t = sou as GoujQMBasis;
      if (t != null)
      {
        _Thickness = t._Thickness;
        // The point is assigned, while the segment and arc below are copied into this object's own
        // instances through AssignFrom, so this element keeps the segment and arc objects it
        // created.
        _insertPoint = t._insertPoint;
        _WQ = t._WQ;
        _Dot = t._Dot;
        _SegEnt.AssignFrom(t._SegEnt);
        _ArcEnt.AssignFrom(t._ArcEnt);
        _BottomHeight = t._BottomHeight;
      }
    }
    //二进制保存
    public override void SaveToStream(Stream stream)
    {
      base.SaveToStream(stream);
      BinSerial.WriteToStream(stream, _Thickness);
      GrpElement.WriteToStream(stream, _insertPoint);
      BinSerial.WriteToStream(stream, _WQ);
      BinSerial.WriteToStream(stream, _Dot);
      BinSerial.WriteToStream(stream, _SegEnt);
      BinSerial.WriteToStream(stream, _ArcEnt);
      BinSerial.WriteToStream(stream, _BottomHeight);
    }
    //二进制加载
    public override void LoadFromStream(Stream stream)
    {
      base.LoadFromStream(stream);
      BinSerial.ReadFromStream(stream, ref _Thickness);
      // The point is read with out, so the reader assigns the field itself; the segment and arc
      // are passed as objects and filled in place.
      GrpElement.ReadFromStream(stream, out _insertPoint);
      BinSerial.ReadFromStream(stream, ref _WQ);
      BinSerial.ReadFromStream(stream, ref _Dot);
      BinSerial.ReadFromStream(stream, _SegEnt);
      BinSerial.ReadFromStream(stream, _ArcEnt);
      BinSerial.ReadFromStream(stream, ref _BottomHeight);
    }
  }
}
