/*
 * Defines parameter records that can be cleared, copied from a like instance, and persisted in two
 * formats: XML nodes keyed by short field names, and sequential binary streams. TY_GangJSetNode
 * and wall_albkldbmgNode extend GoujianPara with string fields, wall_BodyCalcSet is a DataPacket
 * of one flag and eleven strings, and wall_AlNodeSet wraps one wall_albkldbmgNode and forwards
 * each operation to it. Every override calls the base version first and then handles the subclass
 * fields, so base data always comes before subclass data in a stream or node. All values are held
 * as raw strings; nothing here parses or checks them.
 */
using SyteVik.Data;
using SyteVik.EntEx;
using System.Xml;
using System.IO;

#region GjModel

namespace SyteVik.GjModel
{
/// <summary>
/// TY_GangJSetNode
/// </summary>
public class TY_GangJSetNode : GoujianPara
{
    /// <summary>
    /// Fourteen string fields, all null until set or loaded. Each is bound to the XML key that
    /// matches its name without the underscore (for example _Lae1 to "Lae1"), not to its property
    /// name, so renaming a property leaves stored data readable.
    /// </summary>
    private string _Lae1;	// 构件长度
    private string _H1;	// 构件净高度
    private string _GJ1;	// 上钢筋 
    private string _GJ2;	// 左钢筋 
    private string _GJ3;	// 右钢筋 
    private string _HD1;	// 箍筋间距 
    private string _L1;	// 上钢筋净长度
    private string _L2;	// 左钢筋长度
    private string _L3;	// 右钢筋长度 
    private string _L;	// 高
    private string _W;	// 宽 
    private string _GJ4;	// 正中钢筋
    private string _GJ5;	// 左钢筋2 
    private string _GJ6;	// 右钢筋2 

    /// <summary>
    /// 构件长度
    /// </summary>
    public string AnchorLength1
    {
        get { return _Lae1; }
        set { _Lae1 = value; }
    }
    /// <summary>
    /// 构件净高度
    /// </summary>
    public string Height1
    {
        get { return _H1; }
        set { _H1 = value; }
    }
    /// <summary>
    /// 上钢筋 
    /// </summary>
    public string RebarSpec1
    {
        get { return _GJ1; }
        set { _GJ1 = value; }
    }
    /// <summary>
    /// 左钢筋 
    /// </summary>
    public string RebarSpec2
    {
        get { return _GJ2; }
        set { _GJ2 = value; }
    }
    /// <summary>
    /// 右钢筋 
    /// </summary>
    public string RebarSpec3
    {
        get { return _GJ3; }
        set { _GJ3 = value; }
    }
    /// <summary>
    /// 箍筋间距 
    /// </summary>
    public string HookDepth1
    {
        get { return _HD1; }
        set { _HD1 = value; }
    }
    /// <summary>
    /// 上钢筋净长度
    /// </summary>
    public string Length1
    {
        get { return _L1; }
        set { _L1 = value; }
    }
    /// <summary>
    /// 左钢筋长度
    /// </summary>
    public string Length2
    {
        get { return _L2; }
        set { _L2 = value; }
    }
    /// <summary>
    /// 右钢筋长度 
    /// </summary>
    public string Length3
    {
        get { return _L3; }
        set { _L3 = value; }
    }
    /// <summary>
    /// 高
    /// </summary>
    public string Length
    {
        get { return _L; }
        set { _L = value; }
    }
    /// <summary>
    /// 宽 
    /// </summary>
    public string Width
    {
        get { return _W; }
        set { _W = value; }
    }
    /// <summary>
    /// 正中钢筋
    /// </summary>
    public string RebarSpec4
    {
        get { return _GJ4; }
        set { _GJ4 = value; }
    }
    /// <summary>
    /// 左钢筋2 
    /// </summary>
    public string RebarSpec5
    {
        get { return _GJ5; }
        set { _GJ5 = value; }
    }
    /// <summary>
    /// 右钢筋2 
    /// </summary>
    public string RebarSpec6
    {
        get { return _GJ6; }
        set { _GJ6 = value; }
    }

    /// <summary>
    /// Resets the base state, then sets all fourteen fields back to null, the same state a new
    /// instance starts in.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        _Lae1 = null;
        _H1 = null;
        _GJ1 = null;
        _GJ2 = null;
        _GJ3 = null;
        _HD1 = null;
        _L1 = null;
        _L2 = null;
        _L3 = null;
        _L = null;
        _W = null;
        _GJ4 = null;
        _GJ5 = null;
        _GJ6 = null;
    }

    /// <summary>
    /// Writes the fields under fixed key names after the base content. Decoding finds values by
    /// these same strings, so a key changed here must change in XMLDecode too, or older XML will no
    /// longer load into that field.
    /// </summary>
    public override void XMLEncode(XmlNode node)
    {
        base.XMLEncode(node);
        DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
        DataPacket.WriteXMLValue(node, "H1", _H1);
        DataPacket.WriteXMLValue(node, "GJ1", _GJ1);
        DataPacket.WriteXMLValue(node, "GJ2", _GJ2);
        DataPacket.WriteXMLValue(node, "GJ3", _GJ3);
        DataPacket.WriteXMLValue(node, "HD1", _HD1);
        DataPacket.WriteXMLValue(node, "L1", _L1);
        DataPacket.WriteXMLValue(node, "L2", _L2);
        DataPacket.WriteXMLValue(node, "L3", _L3);
        DataPacket.WriteXMLValue(node, "L", _L);
        DataPacket.WriteXMLValue(node, "W", _W);
        DataPacket.WriteXMLValue(node, "GJ4", _GJ4);
        DataPacket.WriteXMLValue(node, "GJ5", _GJ5);
        DataPacket.WriteXMLValue(node, "GJ6", _GJ6);
    }

    /// <summary>
    /// Reads each field back by its key after the base content is decoded; the ref arguments let
    /// the helper overwrite the fields directly.
    /// </summary>
    public override void XMLDecode(XmlNode node)
    {
        base.XMLDecode(node);
        DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
        DataPacket.ReadXMLValue(node, "H1", ref _H1);
        DataPacket.ReadXMLValue(node, "GJ1", ref _GJ1);
        DataPacket.ReadXMLValue(node, "GJ2", ref _GJ2);
        DataPacket.ReadXMLValue(node, "GJ3", ref _GJ3);
        DataPacket.ReadXMLValue(node, "HD1", ref _HD1);
        DataPacket.ReadXMLValue(node, "L1", ref _L1);
        DataPacket.ReadXMLValue(node, "L2", ref _L2);
        DataPacket.ReadXMLValue(node, "L3", ref _L3);
        DataPacket.ReadXMLValue(node, "L", ref _L);
        DataPacket.ReadXMLValue(node, "W", ref _W);
        DataPacket.ReadXMLValue(node, "GJ4", ref _GJ4);
        DataPacket.ReadXMLValue(node, "GJ5", ref _GJ5);
        DataPacket.ReadXMLValue(node, "GJ6", ref _GJ6);
    }

    /// <summary>
    /// Copies base state first, then all fourteen fields only when the source is a TY_GangJSetNode.
    /// For any other DataPacket the cast yields null, so just the base part is copied and this
    /// instance keeps its own field values.
    /// </summary>
    public override void AssignFrom(DataPacket sou)
    {
        base.AssignFrom(sou);
        TY_GangJSetNode tpinf = sou as TY_GangJSetNode;
        if (tpinf != null)
        {
            // Strings are immutable, so sharing the same string references with the source is
            // enough; later edits to either object do not affect the other.
            _Lae1 = tpinf._Lae1;
            _H1 = tpinf._H1;
            _GJ1 = tpinf._GJ1;
            _GJ2 = tpinf._GJ2;
            _GJ3 = tpinf._GJ3;
            _HD1 = tpinf._HD1;
            _L1 = tpinf._L1;
            _L2 = tpinf._L2;
            _L3 = tpinf._L3;
            _L = tpinf._L;
            _W = tpinf._W;
            _GJ4 = tpinf._GJ4;
            _GJ5 = tpinf._GJ5;
            _GJ6 = tpinf._GJ6;
        }
    }

    /// <summary>
    /// The binary layout carries no names, only order: base data, then the fourteen strings in
    /// exactly this sequence. LoadFromStream reads in the same sequence, so inserting, removing or
    /// moving a field here without the same change there shifts every later value into the wrong
    /// field.
    /// </summary>
    public override void SaveToStream(Stream stream)
    {
        base.SaveToStream(stream);
        BinSerial.WriteToStream(stream, _Lae1);
        BinSerial.WriteToStream(stream, _H1);
        BinSerial.WriteToStream(stream, _GJ1);
        BinSerial.WriteToStream(stream, _GJ2);
        BinSerial.WriteToStream(stream, _GJ3);
        BinSerial.WriteToStream(stream, _HD1);
        BinSerial.WriteToStream(stream, _L1);
        BinSerial.WriteToStream(stream, _L2);
        BinSerial.WriteToStream(stream, _L3);
        BinSerial.WriteToStream(stream, _L);
        BinSerial.WriteToStream(stream, _W);
        BinSerial.WriteToStream(stream, _GJ4);
        BinSerial.WriteToStream(stream, _GJ5);
        BinSerial.WriteToStream(stream, _GJ6);
    }
    /// <summary>
    /// Mirrors SaveToStream field for field; the order must stay identical or the stream is read
    /// out of step.
    /// </summary>
    public override void LoadFromStream(Stream stream)
    {
        base.LoadFromStream(stream);
        BinSerial.ReadFromStream(stream, ref _Lae1);
        BinSerial.ReadFromStream(stream, ref _H1);
        BinSerial.ReadFromStream(stream, ref _GJ1);
        BinSerial.ReadFromStream(stream, ref _GJ2);
        BinSerial.ReadFromStream(stream, ref _GJ3);
        BinSerial.ReadFromStream(stream, ref _HD1);
        BinSerial.ReadFromStream(stream, ref _L1);
        BinSerial.ReadFromStream(stream, ref _L2);
        BinSerial.ReadFromStream(stream, ref _L3);
        BinSerial.ReadFromStream(stream, ref _L);
        BinSerial.ReadFromStream(stream, ref _W);
        BinSerial.ReadFromStream(stream, ref _GJ4);
        BinSerial.ReadFromStream(stream, ref _GJ5);
        BinSerial.ReadFromStream(stream, ref _GJ6);
    }
}


/// <summary>
/// wall_albkldbmgNode
/// </summary>
public class wall_albkldbmgNode : GoujianPara
{
    /// <summary>
    /// Two string fields, stored under the XML keys "Lae1" and "M2"; the property names
    /// AnchorLength and SecondMoment are not used for storage.
    /// </summary>
    private string _Lae1;	// 长度
    private string _M2;	// 要计算的内容（加筋）
    
    /// <summary>
    /// 长度
    /// </summary>
    public string AnchorLength
    {
        get { return _Lae1; }
        set { _Lae1 = value; }
    }
    /// <summary>
    /// 要计算的内容（加筋）
    /// </summary>
    public string SecondMoment
    {
        get { return _M2; }
        set { _M2 = value; }
    }
    
    /// <summary>
    /// Returns both fields to null after the base reset.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        _Lae1 = null;
        _M2 = null;
    }
    
    public override void XMLEncode(XmlNode node)
    {
        base.XMLEncode(node);
        DataPacket.WriteXMLValue(node, "Lae1", _Lae1);
        DataPacket.WriteXMLValue(node, "M2", _M2);
    }
    
    public override void XMLDecode(XmlNode node)
    {
        base.XMLDecode(node);
        DataPacket.ReadXMLValue(node, "Lae1", ref _Lae1);
        DataPacket.ReadXMLValue(node, "M2", ref _M2);
    }

    /// <summary>
    /// Copies both fields only from another wall_albkldbmgNode; from any other type only the base
    /// part is taken.
    /// </summary>
    public override void AssignFrom(DataPacket sou)
    {
        base.AssignFrom(sou);
        wall_albkldbmgNode tpinf = sou as wall_albkldbmgNode;
        if (tpinf != null)
        {
            _Lae1 = tpinf._Lae1;
            _M2 = tpinf._M2;
        }
    }

    /// <summary>
    /// Binary order is base data, then _Lae1, then _M2; LoadFromStream must read in the same order.
    /// </summary>
    public override void SaveToStream(Stream stream)
    {
        base.SaveToStream(stream);
        BinSerial.WriteToStream(stream, _Lae1);
        BinSerial.WriteToStream(stream, _M2);
    }
    public override void LoadFromStream(Stream stream)
    {
        base.LoadFromStream(stream);
        BinSerial.ReadFromStream(stream, ref _Lae1);
        BinSerial.ReadFromStream(stream, ref _M2);
    }
}


/// <summary>
/// wall_AlNodeSet
/// </summary>
public class wall_AlNodeSet : DataPacket
{
    /// <summary>
    /// Owned child node. The constructor creates it, and Clear, AssignFrom and both serializers use
    /// it without a null check, so it must stay non-null whenever those are called.
    /// </summary>
    private wall_albkldbmgNode _dbNode;

    /// <summary>
    /// Creating the node here means a freshly built set can be cleared, assigned or loaded at once.
    /// </summary>
    public wall_AlNodeSet():base()
    {
        _dbNode=new wall_albkldbmgNode();
    }
    /// <summary>
    /// Setting this replaces the child object itself; later operations then act on the new node,
    /// while other holders of the old node keep it.
    /// </summary>
    public wall_albkldbmgNode dbNode
    {
        get { return _dbNode; }
        set { _dbNode = value; }
    }
 
    /// <summary>
    /// Clears the base state, then the child node's fields, but keeps the same child instance.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        _dbNode.Clear();
    }
    
    public override void XMLEncode(XmlNode node)
    {
        base.XMLEncode(node);
        // The whole child node is written as one nested value under the key "dbNode".
        WriteXMLValue(node, "dbNode", _dbNode);
    }
    
    public override void XMLDecode(XmlNode node)
    {
        base.XMLDecode(node);
        // The existing child is passed by value, not by ref, so decoding fills the object already
        // held in _dbNode and the reference stays the same.
        ReadXMLValue(node, "dbNode", _dbNode);
    }

    /// <summary>
    /// Copies the base part, then, when the source is also a wall_AlNodeSet, copies the source
    /// child's contents into this set's own child. The two sets do not end up sharing one node, so
    /// later edits to one child do not show in the other.
    /// </summary>
    public override void AssignFrom(DataPacket sou)
    {
        base.AssignFrom(sou);
        wall_AlNodeSet tpinf = sou as wall_AlNodeSet;
        if (tpinf != null)
        {
            _dbNode.AssignFrom(tpinf._dbNode);
        }
    }

    public override void SaveToStream(Stream stream)
    {
        base.SaveToStream(stream);
        // The child node is written inline after the base data, and LoadFromStream reads it back
        // into the existing _dbNode instance in the same position.
        BinSerial.WriteToStream(stream, _dbNode);
    }
    public override void LoadFromStream(Stream stream)
    {
        base.LoadFromStream(stream);
        BinSerial.ReadFromStream(stream, _dbNode);
    }
}


/// <summary>
/// wall_BodyCalcSet
/// </summary>
public class wall_BodyCalcSet : DataPacket
{
    /// <summary>
    /// A boolean flag followed by eleven strings. Like the other classes, each field maps to the
    /// XML key equal to its name without the underscore, so the keys ("sxjmcdj", "qsjspjl", ...)
    /// differ from the public property names, and those keys are what stored data depends on.
    /// </summary>
    private bool _sxjmcdj;
    private string _qsjspjl;	// 墙身拉筋水平距离
    private string _qsjsxjl;	// 墙身拉筋竖向距离 
    private string _numInJc;	// 插筋一端的拉筋道数 
    private string _minMgL;	// 最小一端弯钩搭接长度 
    private string _zjqClacStyle;	// 纵筋墙是否单独计算
    private string _zjqwcspj;	// 拉筋弯折水平距离
    private string _Ljlx;	// 拉筋类型
    private string _GjInJc;	// 构件弯钩参与计算
    private string _JcSpjJsFs;	// 插筋水平距离计算方式 
    private string _JcSpjJJ;	// 插筋水平间距 
    private string _HoleWzcd;	// 孔对孔距离

    /// <summary>
    /// Exposes the flag stored under "sxjmcdj"; after Clear it is false.
    /// </summary>
    public bool UseCalcMode
    {
        get { return _sxjmcdj; }
        set { _sxjmcdj = value; }
    }
    /// <summary>
    /// 墙身拉筋水平距离
    /// </summary>
    public string PileLoadRatio
    {
        get { return _qsjspjl; }
        set { _qsjspjl = value; }
    }
    /// <summary>
    /// 墙身拉筋竖向距离 
    /// </summary>
    public string PileShearRatio
    {
        get { return _qsjsxjl; }
        set { _qsjsxjl = value; }
    }
    /// <summary>
    /// 插筋一端的拉筋道数 
    /// </summary>
    public string numInJc
    {
        get { return _numInJc; }
        set { _numInJc = value; }
    }
    /// <summary>
    /// 最小一端弯钩搭接长度 
    /// </summary>
    public string minMgL
    {
        get { return _minMgL; }
        set { _minMgL = value; }
    }
    /// <summary>
    /// 纵筋墙是否单独计算
    /// </summary>
    public string zjqClacStyle
    {
        get { return _zjqClacStyle; }
        set { _zjqClacStyle = value; }
    }
    /// <summary>
    /// 拉筋弯折水平距离
    /// </summary>
    public string ResultCoefficient
    {
        get { return _zjqwcspj; }
        set { _zjqwcspj = value; }
    }
    /// <summary>
    /// 拉筋类型
    /// </summary>
    public string LoadType
    {
        get { return _Ljlx; }
        set { _Ljlx = value; }
    }
    /// <summary>
    /// 构件弯钩参与计算
    /// </summary>
    public string RebarInCalc
    {
        get { return _GjInJc; }
        set { _GjInJc = value; }
    }
    /// <summary>
    /// 插筋水平距离计算方式 
    /// </summary>
    public string ReferenceCalcMethod
    {
        get { return _JcSpjJsFs; }
        set { _JcSpjJsFs = value; }
    }
    /// <summary>
    /// 插筋水平间距 
    /// </summary>
    public string ReferenceFactor
    {
        get { return _JcSpjJJ; }
        set { _JcSpjJJ = value; }
    }
    /// <summary>
    /// 孔对孔距离
    /// </summary>
    public string HoleWzcd
    {
        get { return _HoleWzcd; }
        set { _HoleWzcd = value; }
    }

    /// <summary>
    /// Returns the flag to false and all eleven strings to null, matching a newly created instance.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        _sxjmcdj = false;
        _qsjspjl = null;
        _qsjsxjl = null;
        _numInJc = null;
        _minMgL = null;
        _zjqClacStyle = null;
        _zjqwcspj = null;
        _Ljlx = null;
        _GjInJc = null;
        _JcSpjJsFs = null;
        _JcSpjJJ = null;
        _HoleWzcd = null;
    }

    /// <summary>
    /// Writes the flag first and then the strings under their fixed keys; these key strings must
    /// match the ones used in XMLDecode.
    /// </summary>
    public override void XMLEncode(XmlNode node)
    {
        base.XMLEncode(node);
        WriteXMLValue(node, "sxjmcdj", _sxjmcdj);
        WriteXMLValue(node, "qsjspjl", _qsjspjl);
        WriteXMLValue(node, "qsjsxjl", _qsjsxjl);
        WriteXMLValue(node, "numInJc", _numInJc);
        WriteXMLValue(node, "minMgL", _minMgL);
        WriteXMLValue(node, "zjqClacStyle", _zjqClacStyle);
        WriteXMLValue(node, "zjqwcspj", _zjqwcspj);
        WriteXMLValue(node, "Ljlx", _Ljlx);
        WriteXMLValue(node, "GjInJc", _GjInJc);
        WriteXMLValue(node, "JcSpjJsFs", _JcSpjJsFs);
        WriteXMLValue(node, "JcSpjJJ", _JcSpjJJ);
        WriteXMLValue(node, "HoleWzcd", _HoleWzcd);
    }

    /// <summary>
    /// Reads every field by key after the base content, using the overloads for bool and string
    /// through the ref arguments.
    /// </summary>
    public override void XMLDecode(XmlNode node)
    {
        base.XMLDecode(node);
        ReadXMLValue(node, "sxjmcdj", ref _sxjmcdj);
        ReadXMLValue(node, "qsjspjl", ref _qsjspjl);
        ReadXMLValue(node, "qsjsxjl", ref _qsjsxjl);
        ReadXMLValue(node, "numInJc", ref _numInJc);
        ReadXMLValue(node, "minMgL", ref _minMgL);
        ReadXMLValue(node, "zjqClacStyle", ref _zjqClacStyle);
        ReadXMLValue(node, "zjqwcspj", ref _zjqwcspj);
        ReadXMLValue(node, "Ljlx", ref _Ljlx);
        ReadXMLValue(node, "GjInJc", ref _GjInJc);
        ReadXMLValue(node, "JcSpjJsFs", ref _JcSpjJsFs);
        ReadXMLValue(node, "JcSpjJJ", ref _JcSpjJJ);
        ReadXMLValue(node, "HoleWzcd", ref _HoleWzcd);
    }

    /// <summary>
    /// Copies the flag and all strings only when the source is a wall_BodyCalcSet; any other
    /// DataPacket contributes just its base state and leaves these fields unchanged.
    /// </summary>
    public override void AssignFrom(DataPacket sou)
    {
        base.AssignFrom(sou);
        wall_BodyCalcSet tpinf = sou as wall_BodyCalcSet;
        if (tpinf != null)
        {
            _sxjmcdj = tpinf._sxjmcdj;
            _qsjspjl = tpinf._qsjspjl;
            _qsjsxjl = tpinf._qsjsxjl;
            _numInJc = tpinf._numInJc;
            _minMgL = tpinf._minMgL;
            _zjqClacStyle = tpinf._zjqClacStyle;
            _zjqwcspj = tpinf._zjqwcspj;
            _Ljlx = tpinf._Ljlx;
            _GjInJc = tpinf._GjInJc;
            _JcSpjJsFs = tpinf._JcSpjJsFs;
            _JcSpjJJ = tpinf._JcSpjJJ;
            _HoleWzcd = tpinf._HoleWzcd;
        }
    }

    /// <summary>
    /// Binary layout is base data, the bool, then eleven strings in this order. Because a bool and
    /// a string are written differently, moving the flag or reordering the strings breaks reading
    /// of every field after the change.
    /// </summary>
    public override void SaveToStream(Stream stream)
    {
        base.SaveToStream(stream);
        BinSerial.WriteToStream(stream, _sxjmcdj);
        BinSerial.WriteToStream(stream, _qsjspjl);
        BinSerial.WriteToStream(stream, _qsjsxjl);
        BinSerial.WriteToStream(stream, _numInJc);
        BinSerial.WriteToStream(stream, _minMgL);
        BinSerial.WriteToStream(stream, _zjqClacStyle);
        BinSerial.WriteToStream(stream, _zjqwcspj);
        BinSerial.WriteToStream(stream, _Ljlx);
        BinSerial.WriteToStream(stream, _GjInJc);
        BinSerial.WriteToStream(stream, _JcSpjJsFs);
        BinSerial.WriteToStream(stream, _JcSpjJJ);
        BinSerial.WriteToStream(stream, _HoleWzcd);
    }
    /// <summary>
    /// Reads the flag and the eleven strings back in exactly the order SaveToStream wrote them.
    /// </summary>
    public override void LoadFromStream(Stream stream)
    {
        base.LoadFromStream(stream);
        BinSerial.ReadFromStream(stream, ref _sxjmcdj);
        BinSerial.ReadFromStream(stream, ref _qsjspjl);
        BinSerial.ReadFromStream(stream, ref _qsjsxjl);
        BinSerial.ReadFromStream(stream, ref _numInJc);
        BinSerial.ReadFromStream(stream, ref _minMgL);
        BinSerial.ReadFromStream(stream, ref _zjqClacStyle);
        BinSerial.ReadFromStream(stream, ref _zjqwcspj);
        BinSerial.ReadFromStream(stream, ref _Ljlx);
        BinSerial.ReadFromStream(stream, ref _GjInJc);
        BinSerial.ReadFromStream(stream, ref _JcSpjJsFs);
        BinSerial.ReadFromStream(stream, ref _JcSpjJJ);
        BinSerial.ReadFromStream(stream, ref _HoleWzcd);
    }
}


}
#endregion
