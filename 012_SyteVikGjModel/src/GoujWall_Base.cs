/*
 * Base data for wall elements: a positioning type and three elevation-related values, all held as
 * strings, on top of GoujLineBase. The packet overrides call the base first and then treat the
 * four strings in one fixed order, the same order for both binary directions. GetStartPoint and
 * GetEndPoint turn the entity's end points into 3D points at z = 0, while GetHeight converts
 * elevation strings into four numbers through CalcHeight.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
  //墙体基类
  public class GoujWall_Base : GoujLineBase
  {
    //定位类型 (1 中心线, 2 墙面)
    private string _PosType;
    public string PosType
    {
      get { return _PosType; }
      set { _PosType = value; }
    }
    //板顶至起点高度
    private string _TopToStart;
    public string TopToStart
    {
      get { return _TopToStart; }
      set { _TopToStart = value; }
    }
    //起点底标高
    private string _BottomHeight;
    public string BottomHeight
    {
      get { return _BottomHeight; }
      set { _BottomHeight = value; }
    }
    //终点底标高
    private string _EndBottomHeight;
    public string EndBottomHeight
    {
      get { return _EndBottomHeight; }
      set { _EndBottomHeight = value; }
    }
    //清空数据
    public override void Clear()
    {
      base.Clear();
      _PosType = null;
      _TopToStart = null;
      _BottomHeight = null;
      _EndBottomHeight = null;
    }
    //数据包拷贝
    public override void AssignFrom(DataPacket sou)
    {
      base.AssignFrom(sou);

      // A source of another type copies only the GoujLineBase part and leaves these strings as
      // they were.
      GoujWall_Base T2 = sou as GoujWall_Base;
      if (T2 != null)
      {
        _PosType = T2._PosType;
        _TopToStart = T2._TopToStart;
        _BottomHeight = T2._BottomHeight;
        _EndBottomHeight = T2._EndBottomHeight;
      }
    }
    //xml编码
    public override void XMLEncode(XmlNode node)
    {
      base.XMLEncode(node);
      DataPacket.WriteXMLValue(node, "PosType", _PosType);
      DataPacket.WriteXMLValue(node, "TopToStart", _TopToStart);
      DataPacket.WriteXMLValue(node, "BottomHeight", _BottomHeight);
      DataPacket.WriteXMLValue(node, "EndBottomHeight", _EndBottomHeight);
    }

    //xml解码
    public override void XMLDecode(XmlNode node)
    {
      base.XMLDecode(node);
      DataPacket.ReadXMLValue(node, "PosType", ref _PosType);
      DataPacket.ReadXMLValue(node, "TopToStart", ref _TopToStart);
      DataPacket.ReadXMLValue(node, "BottomHeight", ref _BottomHeight);
      DataPacket.ReadXMLValue(node, "EndBottomHeight", ref _EndBottomHeight);
    }
    //数据包保存到流
    public override void SaveToStream(Stream stream)
    {
      base.SaveToStream(stream);
      BinSerial.WriteToStream(stream, _PosType);
      BinSerial.WriteToStream(stream, _TopToStart);
      BinSerial.WriteToStream(stream, _BottomHeight);
      // LoadFromStream reads these four strings back in exactly this order.
      BinSerial.WriteToStream(stream, _EndBottomHeight);
    }
    //数据包从流加载
    public override void LoadFromStream(Stream stream)
    {
      base.LoadFromStream(stream);
      BinSerial.ReadFromStream(stream, ref _PosType);
      BinSerial.ReadFromStream(stream, ref _TopToStart);
      BinSerial.ReadFromStream(stream, ref _BottomHeight);
      BinSerial.ReadFromStream(stream, ref _EndBottomHeight);
    }
    //======起点三维坐标
    public Point3D GetStartPoint(FloorInfo info)
    {
      // Only X and Y come from the entity, and the height is always 0; for a start point (3, 4)
      // the result is (3, 4, 0).
      Point2D t1 = Entity.GetEntityStartPoint();
      return (new Point3D(t1.X, t1.Y, 0));
    }
    //======终点三维坐标
    public Point3D GetEndPoint(FloorInfo info)
    {
      Point2D t1 = Entity.GetEntityEndPoint();
      return (new Point3D(t1.X, t1.Y, 0));
    }
    //======计算四个端点的高度
    public void GetHeight(FloorInfo info, out double startBottomHeight,
      out double startTopHeight, out double endBottomHeight, out double endTopHeight)
    {
      // The start and end bottom values come from this class's fields, while the two top values
      // come from StartTopHeight and EndTopHeight; CalcHeight converts all four with the same
      // floor info.
      startBottomHeight = CalcHeight(BottomHeight, info);
      startTopHeight = CalcHeight(StartTopHeight, info);
      endBottomHeight = CalcHeight(EndBottomHeight, info);
      endTopHeight = CalcHeight(EndTopHeight, info);
    }
  }
}
