/*
 * Adds node-design settings and calculation settings to the LiangBase data. Both objects are
 * created in the constructor and afterwards only cleared, copied into or filled by the readers,
 * never replaced by those methods. Each override calls the base first, then handles the node
 * settings before the calculation settings.
 */
using System.Xml;
using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
  //构件墙-铝模剪力墙
  public class GoujWall_Al : LiangBase
  {
    private wall_AlNodeSet _NodeSettings;      // 节点设计设置信息
    private GjCalcSet_AL _CalcSettings;        // 计算输入设置信

    public GoujWall_Al()
    {
      // Clear, AssignFrom and the readers call into these two instances without a null check, so
      // they are created up front; the setters can later swap in other instances.
      _NodeSettings = new wall_AlNodeSet();
      _CalcSettings = new GjCalcSet_AL();
    }

    public wall_AlNodeSet NodeSettings
    {
      get { return _NodeSettings; }
      set { _NodeSettings = value; }
    }

    public GjCalcSet_AL CalcSettings
    {
      get { return _CalcSettings; }
      set { _CalcSettings = value; }
    }

    public override void Clear()
    {
      base.Clear();
      _NodeSettings.Clear();
      _CalcSettings.Clear();
    }

    //xml编码
    public override void XMLEncode(System.Xml.XmlNode node)
    {
      base.XMLEncode(node);
      DataPacket.WriteXMLValue(node, "NodeSettings", _NodeSettings);
      DataPacket.WriteXMLValue(node, "CalcSettings", _CalcSettings);
    }
    //XML解码
    public override void XMLDecode(System.Xml.XmlNode node)
    {
      base.XMLDecode(node);
      DataPacket.ReadXMLValue(node, "NodeSettings", _NodeSettings);
      DataPacket.ReadXMLValue(node, "CalcSettings", _CalcSettings);
    }
    #region DataPacket成员
    //数据包数据拷贝
    public override void AssignFrom(DataPacket sou)
    {
      base.AssignFrom(sou);
      // If the source is another type, only the LiangBase part is copied.
      GoujWall_Al t = sou as GoujWall_Al;
      if (t != null)
      {
        _NodeSettings.AssignFrom(t._NodeSettings);
        _CalcSettings.AssignFrom(t._CalcSettings);
      }
    }
    #endregion
    #region 可序化成员
    //数据流保存
    public override void SaveToStream(Stream stream)
    {
      base.SaveToStream(stream);
      BinSerial.WriteToStream(stream, _NodeSettings);
      BinSerial.WriteToStream(stream, _CalcSettings);
    }
    //数据流加载
    public override void LoadFromStream(Stream stream)
    {
      base.LoadFromStream(stream);
      // Both objects are filled in place, in the same order SaveToStream wrote them.
      BinSerial.ReadFromStream(stream, _NodeSettings);
      BinSerial.ReadFromStream(stream, _CalcSettings);
    }
    #endregion

  }
}
