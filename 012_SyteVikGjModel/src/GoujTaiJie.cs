/*
 * Keeps a step element's height, its top elevation as text and a material text on top of the
 * MjBase data. Every override calls the base first and then handles these three fields, in the
 * same order for saving and for loading.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
  public class GoujTaiJie : MjBase
  {
    //台阶高度
    private double _Height;
    public double Height
    {
      get { return _Height; }
      set { _Height = value; }
    }
    //台阶顶高度
    private string _TopHeight;
    public string TopHeight
    {
      get { return _TopHeight; }
      set { _TopHeight = value; }
    }
    //混凝土折算质量
    private string _McMaterial;
    public string McMaterial
    {
      get { return _McMaterial; }
      set { _McMaterial = value; }
    }
    //清空
    public override void Clear()
    {
      base.Clear();
      _Height = 0.0;
      _TopHeight = null;
      _McMaterial = null;
    }
    //xml编码
    public override void XMLEncode(XmlNode node)
    {
      base.XMLEncode(node);
      DataPacket.WriteXMLValue(node, "Height", _Height);
      DataPacket.WriteXMLValue(node, "TopHeight", _TopHeight);
      DataPacket.WriteXMLValue(node, "McMaterial", _McMaterial);
    }
    //xml解码
    public override void XMLDecode(XmlNode node)
    {
      base.XMLDecode(node);
      DataPacket.ReadXMLValue(node, "Height", ref _Height);
      DataPacket.ReadXMLValue(node, "TopHeight", ref _TopHeight);
      DataPacket.ReadXMLValue(node, "McMaterial", ref _McMaterial);
    }
    //数据包拷贝
    public override void AssignFrom(DataPacket sou)
    {
      base.AssignFrom(sou);
      // A source that is not a GoujTaiJie leaves these three fields unchanged after the base copy.
      GoujTaiJie t = sou as GoujTaiJie;
      if (t != null)
      {
        _Height = t._Height;
        _TopHeight = t._TopHeight;
        _McMaterial = t._McMaterial;
      }
    }
    //二进制保存
    public override void SaveToStream(Stream stream)
    {
      base.SaveToStream(stream);
      BinSerial.WriteToStream(stream, _Height);
      // The two strings follow the double; LoadFromStream must read height, top elevation and
      // material in this order.
      BinSerial.WriteToStream(stream, _TopHeight);
      BinSerial.WriteToStream(stream, _McMaterial);
    }
    //二进制加载
    public override void LoadFromStream(Stream stream)
    {
      base.LoadFromStream(stream);
      BinSerial.ReadFromStream(stream, ref _Height);
      BinSerial.ReadFromStream(stream, ref _TopHeight);
      BinSerial.ReadFromStream(stream, ref _McMaterial);
    }
  }
}
