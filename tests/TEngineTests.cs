/*
 * Tests for the TEngine model classes and the Server XML helper, each working on files in a
 * temporary folder that Dispose deletes. ProjectInfo and DBInfoList are passed through XMLEncode,
 * XMLDecode and AssignFrom in turn. EngineCoreSvr is built from a model file, and its private
 * fields are read back by reflection. XmlHelperSvr is checked for root lookup, DataSet loading and
 * node appending, including the exception messages it raises for bad paths.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Server;
using TEngine;
using Tests.Support;
using Xunit;

public class TEngineTests : IDisposable
{
    /// <summary>
    /// A GARoot document with one ProjectInfo element and a DBInfoList of two Items. The first Item
    /// is the primary key and the second has Width 4; the engine test reads both back.
    /// </summary>
    private const string Model = "<GARoot>"
        + "<ProjectInfo Rec=\"False\" ClassName=\"Customer\" Namespace=\"Demo.Crm\" Asemmbly=\"Demo.Crm\" DataTableName=\"T_Customer\" />"
        + "<DBInfoList><Item Param=\"ID\" DataType=\"string\" PrimeKey=\"True\" /><Item Param=\"Age\" DataType=\"int\" Width=\"4\" /></DBInfoList>"
        + "</GARoot>";
    /// <summary>
    /// xUnit makes a new instance of the class for each test, so every test gets its own folder.
    /// </summary>
    private readonly TempDir _dir = new TempDir();

    public void Dispose()
    {
        _dir.Dispose();
    }

    /// <summary>
    /// Looks up a non-public instance field by its exact name. A misspelt name makes GetField
    /// return null, and the call then fails with NullReferenceException.
    /// </summary>
    private static T Field<T>(EngineCoreSvr engine, string name)
    {
        return (T)typeof(EngineCoreSvr).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(engine);
    }

    [Fact]
    public void ProjectInfoAndDBInfoListRoundTripThroughXmlAndAssignFrom()
    {
        // The values go through three steps: encoded into an element, decoded into a new object,
        // then copied by AssignFrom into a third. One comparison therefore covers all three steps,
        // and the non-ASCII DisplayName checks that text survives them.
        var doc = new XmlDocument();
        XmlElement node = doc.CreateElement("P");
        new ProjectInfo { Rec = true, ClassName = "Customer", BaseClass = "NorDataList", ChildDataType = "C", DataType = "D",
            TableChildType = "T", Name = "N", DisplayName = "客户", DataTableName = "T_C", Namespace = "Ns", Asemmbly = "Asm" }.XMLEncode(node);
        var info = new ProjectInfo();
        info.XMLDecode(node);
        var copy = new ProjectInfo();
        copy.AssignFrom(info);
        Assert.Equal(new object[] { true, "Customer", "NorDataList", "C", "D", "T", "N", "客户", "T_C", "Ns", "Asm" },
            new object[] { copy.Rec, copy.ClassName, copy.BaseClass, copy.ChildDataType, copy.DataType, copy.TableChildType,
                copy.Name, copy.DisplayName, copy.DataTableName, copy.Namespace, copy.Asemmbly });

        // Every flag is true and every number is non-zero, so a field lost at any step falls back
        // to its default and fails the comparison.
        var list = new DBInfoList();
        list.Add(new DBInfo { ID = "1", DisplayName = "名", Param = "P", DataType = "int", XmlNode = true, XmlAttribute = true,
            Width = 8, FloatLength = 2, PrimeKey = true, IsNotNull = true, IsQuery = true, IsOrderBy = true, IsIndex = true });
        XmlElement listNode = doc.CreateElement("L");
        list.XMLEncode(listNode);
        var read = new DBInfoList();
        read.XMLDecode(listNode);
        var listCopy = new DBInfoList();
        listCopy.AssignFrom(read);
        DBInfo f = (DBInfo)listCopy[0];
        Assert.Equal(new object[] { "1", "名", "P", "int", true, true, 8, 2, true, true, true, true, true },
            new object[] { f.ID, f.DisplayName, f.Param, f.DataType, f.XmlNode, f.XmlAttribute, f.Width, f.FloatLength,
                f.PrimeKey, f.IsNotNull, f.IsQuery, f.IsOrderBy, f.IsIndex });
    }

    [Fact]
    public void EngineLoadsItsProjectInfoAndFieldsFromTheModelFile()
    {
        // The constructor takes both paths, so both files must exist; the assertions look only at
        // what comes from the model.
        File.WriteAllText(_dir.File("model.xml"), Model);
        File.WriteAllText(_dir.File("template.xml"), "<Template />");
        var engine = new EngineCoreSvr(_dir.File("model.xml"), _dir.File("template.xml"));
        ProjectInfo info = Field<ProjectInfo>(engine, "_TProjectInfo");
        DBInfoList list = Field<DBInfoList>(engine, "_TDBInfoList");
        Assert.Equal("Customer", info.ClassName);
        Assert.Equal("T_Customer", info.DataTableName);
        // The Items keep their file order: "True" is read as a bool PrimeKey on the first Item,
        // and "4" as an int Width on the second.
        Assert.Equal(2, list.Count);
        Assert.True(((DBInfo)list[0]).PrimeKey);
        Assert.Equal(4, ((DBInfo)list[1]).Width);
    }

    [Fact]
    public void EngineOnAnUnreadableModelFileThrowsTheHelpersMessage()
    {
        // The model file is never written. Assert.Throws needs exactly Exception, not a subclass,
        // so the load failure must come out as a plain Exception with this message.
        var e = Assert.Throws<Exception>(() => new EngineCoreSvr(_dir.File("missing.xml"), _dir.File("template.xml")));
        Assert.Equal("XML文件路径错误,或XML错误", e.Message);
    }

    [Fact]
    public void GetXmlRootGivesGARootOrNull()
    {
        File.WriteAllText(_dir.File("ga.xml"), Model);
        File.WriteAllText(_dir.File("bl.xml"), "<BLRoot />");
        // A well-formed document whose root is not GARoot gives null rather than an exception.
        Assert.Equal("GARoot", XmlHelperSvr.GetXmlRoot(_dir.File("ga.xml")).Name);
        Assert.Null(XmlHelperSvr.GetXmlRoot(_dir.File("bl.xml")));
    }

    [Fact]
    public void GetXmlDataSetGivesATablePerElement()
    {
        File.WriteAllText(_dir.File("ga.xml"), Model);
        var ds = XmlHelperSvr.GetXmlDataSet(_dir.File("ga.xml"));
        // DataSet inference makes one table per element name, with attributes as columns. The two
        // Item elements therefore land as two rows of one table.
        Assert.Equal("Customer", ds.Tables["ProjectInfo"].Rows[0]["ClassName"]);
        Assert.Equal(2, ds.Tables["Item"].Rows.Count);
    }

    [Fact]
    public void AddNodeAppendsUnderThePathAndSaves()
    {
        // The path passed to AddNode, GARoot/Classes, already exists in the file.
        File.WriteAllText(_dir.File("ga.xml"), "<GARoot><Classes /></GARoot>");
        var other = new XmlDocument();
        // The element belongs to a different XmlDocument, so AddNode has to bring it into the
        // file's document before appending it.
        XmlElement xe = other.CreateElement("ProjectInfo");
        xe.SetAttribute("ClassName", "Customer");
        XmlHelperSvr.AddNode(_dir.File("ga.xml"), xe, "GARoot/Classes");
        var saved = new XmlDocument();
        saved.Load(_dir.File("ga.xml"));
        Assert.Equal("Customer", ((XmlElement)saved.SelectSingleNode("GARoot/Classes/ProjectInfo")).GetAttribute("ClassName"));
        // A path that does not exist fails with the helper's own message rather than a file-system
        // exception.
        var e = Assert.Throws<Exception>(() => XmlHelperSvr.AddNode(_dir.File("missing.xml"), xe, "GARoot"));
        Assert.Equal("Xml文件不存在", e.Message);
    }
}
