/*
 * Tests AnalysisSvr's code generation. Each test builds project settings with Info and a
 * five-field list with Fields, asks AnalysisSvr for the text of one template kind, and checks
 * fragments of the result. The results are a SQL table script, a domain class, an iBATIS SQL map,
 * a DAO, a service and an extended service. Most checks use Assert.Contains, so layout outside the
 * checked lines may change, but the SQL table test compares the whole script. The last tests pin
 * the exact messages returned for a wrong kind or missing inputs, and which missing input is
 * reported first.
 */
using System.Text.RegularExpressions;
using System.Xml;
using AnalysisEngine;
using ModelSvr;
using Xunit;

public class AnalysisEngineTests
{
    /// <summary>
    /// Project settings shared by every test. baseClass chooses the generated base class, and the
    /// list test passes NorDataList. rec switches to the Rec form, whose class name gains a "Rec"
    /// suffix. Extention1 names the type that a field declared with DataType "Extention1" becomes,
    /// so Addr turns into AddressInfo in the domain output.
    /// </summary>
    private static ProjectInfo Info(string baseClass = "DataPacket", bool rec = false)
    {
        return new ProjectInfo
        {
            ClassName = "Customer", DisplayName = "客户", Namespace = "Demo.Crm", Asemmbly = "Demo.Crm",
            BaseClass = baseClass, DataTableName = "T_Customer", DataType = "Customer", Extention1 = "AddressInfo", Rec = rec
        };
    }

    /// <summary>
    /// Covers each flag the generators read. ID is the key only when withKey is true. Name is
    /// required, queryable, sortable and an XML attribute. Age is sortable and an XML node. Created
    /// is queryable. Addr uses the Extention1 placeholder type. Passing false gives a keyless list,
    /// which the SQL map and ServerEx tests use to reach their fallback output.
    /// </summary>
    private static DBInfoList Fields(bool withKey = true)
    {
        var list = new DBInfoList();
        list.Add(new DBInfo { Param = "ID", DataType = "string", Width = 32, PrimeKey = withKey });
        list.Add(new DBInfo { Param = "Name", DataType = "string", Width = 100, IsNotNull = true, IsQuery = true, IsOrderBy = true, XmlAttribute = true });
        list.Add(new DBInfo { Param = "Age", DataType = "int", IsOrderBy = true, XmlNode = true });
        list.Add(new DBInfo { Param = "Created", DataType = "DateTime", IsQuery = true });
        list.Add(new DBInfo { Param = "Addr", DataType = "Extention1" });
        return list;
    }

    /// <summary>
    /// A new AnalysisSvr is built per call with kind as the template key. Problems come back as the
    /// returned string too, and the last three tests compare that string.
    /// </summary>
    private static string Generate(string kind, DBInfoList list, ProjectInfo info)
    {
        return new AnalysisSvr(kind).GetTemplateText(list, info);
    }

    /// <summary>
    /// Multiline lets ^ match at every line start, so the region patterns count only directives
    /// that begin a line.
    /// </summary>
    private static int Count(string text, string pattern)
    {
        return Regex.Matches(text, pattern, RegexOptions.Multiline).Count;
    }

    [Fact]
    public void SqlTableGivesTheCreateTableScript()
    {
        // String widths come from Width (32 and 100), while int and DateTime get no size. The
        // Extention1 field Addr becomes varchar (50). Only ID carries PRIMARY KEY, and a comma
        // remains after the last column.
        Assert.Equal("CREATE TABLE [T_Customer] (\n\t[ID] [varchar] (32) PRIMARY KEY,\n\t[Name] [varchar] (100),\n\t[Age] [int] ,\n"
            + "\t[Created] [DateTime] ,\n\t[Addr] [varchar] (50),\n)\nGO\n", Generate("C#_SQLTable V1.6", Fields(), Info()));
    }

    /// <summary>
    /// Both the full key and the shortened "C#_Domain V1." must produce the same class. Plain
    /// "C#_Domain" is rejected, as AWrongKindGivesItsMessage shows.
    /// </summary>
    [Theory]
    [InlineData("C#_Domain V1.6")]
    [InlineData("C#_Domain V1.")]
    public void DomainGivesTheRecordClassUnderEitherKey(string kind)
    {
        string code = Generate(kind, Fields(), Info());
        Assert.Contains("public class Customer:DataPacket", code);
        // Addr takes the Extention1 type and is created new, and Created resets to
        // DateTime.MinValue. The XML calls follow the flags: ID is written as a value, Name as an
        // attribute, and Age is read as a node by ref.
        Assert.Contains("private AddressInfo   _Addr", code);
        Assert.Contains("_Addr       = new AddressInfo();", code);
        Assert.Contains("_Created        = DateTime.MinValue;", code);
        Assert.Contains("WriteXMLValue(node, \"ID\", _ID);", code);
        Assert.Contains("WriteXmlAttrValue(node, \"Name\", _Name);", code);
        Assert.Contains("ReadXmlNodeValue(node, \"Age\", ref _Age);", code);
        Assert.Contains("Customer s = sou as Customer;", code);
        // Equal counts mean every region the generator opens is also closed.
        Assert.Equal(Count(code, @"^\s*#region"), Count(code, @"^\s*#endregion"));
    }

    [Fact]
    public void DomainClearGivesAnUnlistedTypeItsDefault()
    {
        DBInfoList list = Fields();
        // decimal has no dedicated reset line, so Clear falls back to default(decimal). The
        // object-typed Addr is reset through its own Clear() instead.
        list.Add(new DBInfo { Param = "Price", DataType = "decimal" });
        string code = Generate("C#_Domain V1.6", list, Info());
        Assert.Contains("_Price        = default(decimal);", code);
        Assert.Contains("_Addr        .Clear();", code);
    }

    [Fact]
    public void DomainRecAndListClassesHaveMatchingNamesAndRegions()
    {
        // With rec set, CustomerRec appears in the declaration, the constructor and the copy cast,
        // and no plain Customer constructor is left.
        string rec = Generate("C#_Domain V1.6", Fields(), Info(rec: true));
        Assert.Contains("public class CustomerRec:DataPacket", rec);
        Assert.Contains("public CustomerRec()", rec);
        Assert.Contains("CustomerRec s = sou as CustomerRec;", rec);
        Assert.DoesNotContain("public Customer()", rec);

        // With NorDataList as the base, the output is a list class that assigns ItemType =
        // typeof(Customer) in exactly two places.
        string list = Generate("C#_Domain V1.6", Fields(), Info("NorDataList"));
        Assert.Contains("public class Customer:NorDataList", list);
        Assert.Equal(2, Count(list, "ItemType = typeof\\(Customer\\);"));
        Assert.Equal(Count(list, @"^\s*#region"), Count(list, @"^\s*#endregion"));
    }

    [Fact]
    public void SqlMapGivesAWellFormedMapOfTheStatements()
    {
        // The map must parse as XML. The iBATIS namespace is bound to prefix m for the resultMap
        // lookup, while the other ids are found with * whatever their namespace.
        var doc = new XmlDocument();
        doc.LoadXml(Generate("C#_SQLMap V1.6", Fields(), Info()));
        var ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("m", "http://ibatis.apache.org/mapping");
        Assert.Equal("Demo.Crm", doc.DocumentElement.GetAttribute("namespace"));
        Assert.NotNull(doc.SelectSingleNode("//m:resultMap[@id='CustomerResult']", ns));
        Assert.Contains("WHERE ([ID] = #ID#)", doc.SelectSingleNode("//*[@id='GetCustomer']", ns).InnerText);
        foreach (string id in new[] { "GetCustomerCount", "GetCustomerList", "QueryCustomerList", "InsertCustomer", "DeleteCustomer", "UpdateCustomer" })
            Assert.NotNull(doc.SelectSingleNode("//*[@id='" + id + "']", ns));

        // Without a key, delete and update get WHERE clauses of 1 = 0, so they match no rows.
        doc.LoadXml(Generate("C#_SQLMap V1.6", Fields(false), Info()));
        Assert.Contains("WHERE (1 = 0)", doc.SelectSingleNode("//*[@id='DeleteCustomer']", ns).InnerText);
        Assert.Contains("WHERE 1 = 0;", doc.SelectSingleNode("//*[@id='UpdateCustomer']", ns).InnerText);
    }

    [Fact]
    public void DaoGivesTheDaoWithItsQueryParametersAndComparer()
    {
        // Null-to-empty guards appear only for non-key string fields: Name gets one and ID does
        // not. Sortable fields get descending constants ending in "_D". The queryable DateTime
        // field gets a start/end range setter.
        string code = Generate("C#_Dao V1.6", Fields(), Info());
        Assert.Contains("public interface ICustomerDao : IDataProvider", code);
        Assert.Contains("public class CustomerDao : BaseSqlMapDao,ICustomerDao", code);
        Assert.Contains("if (data.Name == null) data.Name = \"\";", code);
        Assert.DoesNotContain("data.ID == null", code);
        Assert.Contains("OrderByName_desc = \"Name_D\"", code);
        Assert.Contains("SetCreated(DateTime StartDate, DateTime EndDate)", code);
        Assert.Contains("ComparerCustomer : IComparer", code);
    }

    [Fact]
    public void ServerGivesTheServiceThatStampsANewKey()
    {
        // Insert stamps a new key from Guid.NewGuid() in "N" form, which is 32 hex digits with no
        // hyphens.
        string code = Generate("C#_Server V1.6", Fields(), Info());
        Assert.Contains("public interface ICustomerSvr : IDataProvider", code);
        Assert.Contains("public class CustomerSvr : ICustomerSvr", code);
        Assert.Contains("(Data as Customer).ID= GetGuid();", code);
        Assert.Contains("return Guid.NewGuid().ToString(\"N\");", code);
    }

    [Fact]
    public void ServerExUpdatesByKeyOrElseTheGivenData()
    {
        // With a key, the stored record is loaded by ID and non-key fields are copied onto it, but
        // never the ID itself. Without a key, the given data object is used directly.
        string keyed = Generate("C#_ServerEx V1.6", Fields(), Info());
        Assert.Contains("public class CustomerSvrEx : CustomerSvr, ICustomerSvrEx", keyed);
        Assert.Contains("Customer info = Get(data.ID);", keyed);
        Assert.Contains("info.Name = data.Name;", keyed);
        Assert.DoesNotContain("info.ID = data.ID;", keyed);

        string unkeyed = Generate("C#_ServerEx V1.6", Fields(false), Info());
        Assert.Contains("Customer info = data;", unkeyed);
    }

    /// <summary>
    /// Null and empty kinds share one message. A non-empty unknown key gets a longer message that
    /// names Tree.xml.
    /// </summary>
    [Theory]
    [InlineData(null, "模型名称传入错误，代码无法生成，请检查！")]
    [InlineData("", "模型名称传入错误，代码无法生成，请检查！")]
    [InlineData("C#_Domain", "模型名称传入错误，代码无法生成，请检查文件Tree.xml是否丢失，或配置错误！")]
    public void AWrongKindGivesItsMessage(string kind, string message)
    {
        Assert.Equal(message, Generate(kind, Fields(), Info()));
    }

    [Fact]
    public void AMissingProjectInfoIsReportedBeforeAMissingList()
    {
        // Both inputs are null, yet the ProjectInfo message is returned, so that check runs before
        // the list check.
        Assert.Equal("ProjectInfo为空，请检查", Generate("C#_SQLTable V1.6", null, null));
    }

    [Fact]
    public void AMissingListIsReported()
    {
        Assert.Equal("DBInfoList为空，请检查", Generate("C#_Dao V1.6", null, Info()));
    }
}
