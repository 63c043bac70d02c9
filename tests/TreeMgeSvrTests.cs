/*
 * Tests for TreeMgeSvr's config reader and XML helper. Config lookups read Config.xml from the
 * working folder, while tree edits work on Tree.xml in StartupFolder, which Dispose resets. The
 * tree has BLRoot with one group G1, and Node builds a T1 child of G1 at depth 3. Write, edit and
 * delete therefore all address BLRoot/G1/T1.
 */
using System;
using System.IO;
using System.Xml;
using Tests.Support;
using TreeMgeSvr;
using Xunit;
using TreeAttr = TreeMgeSvr.TreeAttribute;

public class TreeMgeSvrTests : IDisposable
{
    private const string Tree = "<BLRoot Text=\"BL\" Deep=\"1\"><G1 Text=\"g\" Deep=\"2\" Parent=\"BLRoot\" /></BLRoot>";
    private readonly StartupFolder _startup = new StartupFolder();
    private readonly TempDir _dir = new TempDir();

    public void Dispose()
    {
        _startup.Dispose();
        _dir.Dispose();
    }

    private static TreeAttr Node(string text, string comment)
    {
        return new TreeAttr { Name = "T1", Text = text, Deep = 3, Parent = "G1", Comment = comment, Tag = "tag" };
    }

    [Fact]
    public void GetConfigReadsAKeyFromConfigXmlInTheWorkingFolder()
    {
        File.WriteAllText(_dir.File("Config.xml"), "<Root><Db><ConnStr>Server=.;Db=x</ConnStr></Db><Title>BL Tool</Title></Root>");
        // GetConfig and GetNodeValue open Config.xml relative to the current directory, so the
        // test moves into the temp folder.
        Environment.CurrentDirectory = _dir.Path;
        Assert.Equal("Server=.;Db=x", CommentConfig.GetConfig("ConnStr"));
        Assert.Equal("BL Tool", CommentConfig.GetConfig("Title"));
        // A missing key and an empty key both give "" instead of an exception.
        Assert.Equal("", CommentConfig.GetConfig("Missing"));
        Assert.Equal("", CommentConfig.GetConfig(""));
        // Asked for Db, which holds only ConnStr, GetNodeValue gives the same string as the
        // ConnStr key.
        Assert.Equal("Server=.;Db=x", XmlHelper.GetNodeValue("Config.xml", "Db"));
        File.Delete(_dir.File("Config.xml"));
        // Once the file is gone, the missing file surfaces as FileNotFoundException rather than
        // "".
        Assert.Throws<FileNotFoundException>(() => CommentConfig.GetConfig("Title"));
    }

    [Fact]
    public void GetXmlRootGivesBLRootAndOtherwiseNullOrItsMessage()
    {
        File.WriteAllText(_dir.File("bl.xml"), Tree);
        File.WriteAllText(_dir.File("ga.xml"), "<GARoot />");
        File.WriteAllText(_dir.File("bad.xml"), "<BLRoot>");
        Assert.Equal("BL", XmlHelper.GetXmlRoot(_dir.File("bl.xml")).Attributes["Text"].Value);
        Assert.Null(XmlHelper.GetXmlRoot(_dir.File("ga.xml")));
        XmlNode root = null;
        // A malformed file makes GetXmlRoot show a message box and return null. Dialogs.Answer
        // clicks OK and returns the texts it saw.
        var seen = Dialogs.Answer(() => root = XmlHelper.GetXmlRoot(_dir.File("bad.xml")), "OK");
        Assert.Null(root);
        Assert.Equal(new[] { "XML文件路径错误,或XML错误" }, seen);
    }

    [Fact]
    public void GetXmlDataSetGivesATablePerElement()
    {
        File.WriteAllText(_dir.File("bl.xml"), Tree);
        var ds = XmlHelper.GetXmlDataSet(_dir.File("bl.xml"));
        Assert.Equal("g", ds.Tables["G1"].Rows[0]["Text"]);
        Assert.Equal(1, ds.Tables["BLRoot"].Rows.Count);
    }

    [Fact]
    public void WriteEditAndDeleteANodeOfTheTree()
    {
        // The tree is written into the startup folder, where the write, edit and delete calls look
        // for Tree.xml.
        _startup.Write("Tree.xml", Tree);
        XmlHelper.WriteNodeToTree(Node("t", "c"));
        XmlElement added = _startup.Saved("BLRoot/G1/T1");
        Assert.Equal("t", added.GetAttribute("Text"));
        Assert.Equal("3", added.GetAttribute("Deep"));
        Assert.Equal("c", added.GetAttribute("Comment"));
        Assert.Equal("tag", added.GetAttribute("Tag"));

        // Edit finds the existing T1 under G1 and replaces its Text and Comment.
        XmlHelper.EditNodeToTree(Node("edited", "c2"));
        Assert.Equal("edited", _startup.Saved("BLRoot/G1/T1").GetAttribute("Text"));
        Assert.Equal("c2", _startup.Saved("BLRoot/G1/T1").GetAttribute("Comment"));

        // Delete returns true while T1 exists and false once it is gone; Text and Comment play no
        // part in finding the node.
        Assert.True(XmlHelper.DelNodeToTree(Node("", "")));
        Assert.Null(_startup.Saved("BLRoot/G1/T1"));
        Assert.False(XmlHelper.DelNodeToTree(Node("", "")));
    }

    [Fact]
    public void TreeJobsWithoutTreeXmlOrParentFail()
    {
        // Without Tree.xml, all three operations throw a plain Exception with the same message.
        Assert.Equal("Tree文件丢失", Assert.Throws<Exception>(() => XmlHelper.WriteNodeToTree(Node("t", "c"))).Message);
        Assert.Equal("Tree文件丢失", Assert.Throws<Exception>(() => XmlHelper.EditNodeToTree(Node("t", "c"))).Message);
        Assert.Equal("Tree文件丢失", Assert.Throws<Exception>(() => XmlHelper.DelNodeToTree(Node("t", "c"))).Message);
        _startup.Write("Tree.xml", Tree);
        TreeAttr orphan = Node("t", "c");
        orphan.Parent = "None";
        // A Parent naming no node in the tree ends in NullReferenceException rather than the
        // helper's own message.
        Assert.Throws<NullReferenceException>(() => XmlHelper.WriteNodeToTree(orphan));
    }
}
