/*
 * Checks that ProjectInfo and DBInfoList keep every field through XMLEncode, XMLDecode and
 * AssignFrom. It also checks that copies hold new objects and that AssignFrom from another type
 * changes nothing.
 */
using System.Xml;
using ModelSvr;
using Xunit;

public class ModelSvrTests
{
    private static XmlElement Element(string name)
    {
        return new XmlDocument().CreateElement(name);
    }

    private static ProjectInfo Info()
    {
        // Every field gets a distinct value, so AssertSame catches a field that is dropped or
        // swapped.
        return new ProjectInfo
        {
            Rec = true, ClassName = "Customer", BaseClass = "DataPacket", ChildDataType = "C", DataType = "Customer",
            TableChildType = "T", Name = "N", DisplayName = "客户", DataTableName = "T_Customer", Namespace = "Demo.Crm",
            Asemmbly = "Demo.Crm", Extention1 = "AddressInfo", Extention2 = "E2", Extention3 = "E3"
        };
    }

    private static void AssertSame(ProjectInfo a, ProjectInfo b)
    {
        // All fields are compared as one array, so a failure shows every mismatch at once.
        Assert.Equal(new object[] { a.Rec, a.ClassName, a.BaseClass, a.ChildDataType, a.DataType, a.TableChildType, a.Name,
                a.DisplayName, a.DataTableName, a.Namespace, a.Asemmbly, a.Extention1, a.Extention2, a.Extention3 },
            new object[] { b.Rec, b.ClassName, b.BaseClass, b.ChildDataType, b.DataType, b.TableChildType, b.Name,
                b.DisplayName, b.DataTableName, b.Namespace, b.Asemmbly, b.Extention1, b.Extention2, b.Extention3 });
    }

    [Fact]
    public void ProjectInfoRoundTripsThroughXmlAttributesAndAssignFrom()
    {
        XmlElement node = Element("P");
        Info().XMLEncode(node);
        // ProjectInfo stores its fields as attributes, with booleans written as "True".
        Assert.Equal("True", node.GetAttribute("Rec"));
        Assert.Equal("Demo.Crm", node.GetAttribute("Asemmbly"));
        var read = new ProjectInfo();
        read.XMLDecode(node);
        AssertSame(Info(), read);

        var copy = new ProjectInfo();
        copy.AssignFrom(read);
        AssertSame(Info(), copy);
        // Copying from a DBInfo leaves every field unchanged, so a source of another type is
        // ignored. Clear then resets the fields to null.
        copy.AssignFrom(new DBInfo { DisplayName = "x" });
        AssertSame(Info(), copy);
        copy.Clear();
        Assert.Null(copy.ClassName);
    }

    [Fact]
    public void DBInfoListRoundTripsItsFieldsThroughXmlAndAssignFrom()
    {
        var list = new DBInfoList();
        list.Add(new DBInfo { ID = "1", DisplayName = "名称", Param = "Name", DataType = "string", XmlAttribute = true, Width = 100,
            FloatLength = 2, PrimeKey = true, IsNotNull = true, IsQuery = true, IsOrderBy = true, IsIndex = true, XmlNode = true });
        list.Add(new DBInfo { Param = "Age", DataType = "int" });
        XmlElement node = Element("L");
        list.XMLEncode(node);
        // Each entry becomes an Item child element with its numbers as attributes.
        Assert.Equal("100", ((XmlElement)node.SelectSingleNode("Item")).GetAttribute("Width"));

        var read = new DBInfoList();
        read.XMLDecode(node);
        var copy = new DBInfoList();
        copy.AssignFrom(read);
        Assert.Equal(2, copy.Count);
        DBInfo first = (DBInfo)copy[0];
        // The copy holds new DBInfo objects, not the ones from the decoded list.
        Assert.NotSame(read[0], first);
        Assert.Equal(new object[] { "1", "名称", "Name", "string", true, true, 100, 2, true, true, true, true, true },
            new object[] { first.ID, first.DisplayName, first.Param, first.DataType, first.XmlNode, first.XmlAttribute, first.Width,
                first.FloatLength, first.PrimeKey, first.IsNotNull, first.IsQuery, first.IsOrderBy, first.IsIndex });
        Assert.Equal("Age", ((DBInfo)copy[1]).Param);
        // Fields never set on the second entry come back at their defaults.
        Assert.False(((DBInfo)copy[1]).PrimeKey);
    }
}
