/*
 * Tests IOAccess file helpers against a temporary directory, and XMLAccess tree helpers against a
 * Tree.xml written into the application's startup folder. Each test class owns a StartupFolder,
 * and the IOAccess class also owns a TempDir; Dispose removes whatever the test wrote. Message
 * boxes are answered through Dialogs.Answer, which returns the texts shown, so tests can assert
 * the exact message.
 */
using System;
using System.IO;
using System.Xml;
using Server;
using Tests.Support;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test gets fresh folders that its Dispose
/// cleans up.
/// </summary>
public class ServerIOAccessTests : IDisposable
{
    private readonly StartupFolder _startup = new StartupFolder();
    private readonly TempDir _dir = new TempDir();

    public void Dispose()
    {
        _startup.Dispose();
        _dir.Dispose();
    }

    [Fact]
    public void WriteFileRefusesToOverwriteAndReadGivesTheText()
    {
        string path = _dir.File("a.txt");
        Assert.Null(IOAccess.GetWordText(path));
        IOAccess.WriteFile(path, "abc 中文");
        Assert.Equal("abc 中文", IOAccess.GetWordText(path));
        // Keeps a read-shared handle open to show that GetWordText still reads while another
        // reader holds the file.
        using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            Assert.Equal("abc 中文", IOAccess.GetWordText(path));
        // An existing path makes WriteFile throw IOException instead of overwriting.
        Assert.Throws<IOException>(() => IOAccess.WriteFile(path, "again"));
        Assert.True(IOAccess.DelFile(path));
        Assert.False(IOAccess.DelFile(path));
    }

    [Fact]
    public void CreatFileRefusesAnExistingFileWithItsMessage()
    {
        string path = _dir.File("c.txt");
        Assert.True(IOAccess.CreatFile(path, "first"));
        bool second = true;
        // second starts true, so the assert proves CreatFile returned false after its message box
        // was answered with OK.
        var seen = Dialogs.Answer(() => second = IOAccess.CreatFile(path, "second"), "OK");
        Assert.False(second);
        Assert.Equal(new[] { "已存在同名文件，为确保系统稳定运行，创建文件失败！请重新输入文件名" }, seen);
    }

    [Fact]
    public void EditFileReplacesTheTextAndKeepsTheOldTextAsBackup()
    {
        string path = _dir.File("e.txt");
        // Editing a missing file creates it.
        Assert.True(IOAccess.EditFile(path, "one"));
        Assert.True(IOAccess.EditFile(path, "two"));
        Assert.Equal("two", File.ReadAllText(path));
        // With the backup flag, the old text "two" survives in a single e.txt.bak.* file beside
        // it; the wildcard accepts any suffix.
        Assert.True(IOAccess.EditFile(path, "three", true));
        Assert.Equal("three", File.ReadAllText(path));
        Assert.Equal("two", File.ReadAllText(Assert.Single(Directory.GetFiles(_dir.Path, "e.txt.bak.*"))));
    }

    [Theory]
    [InlineData(FolderState.Source, "Source/Backup")]
    [InlineData(FolderState.GA, "GA/Backup")]
    public void EditFileWithAFolderMovesTheBackupThere(FolderState state, string folder)
    {
        // Creates Source/Backup or GA/Backup under the startup path, removed again on Dispose.
        string backups = _startup.Folder(folder);
        string path = _dir.File("p.htm");
        File.WriteAllText(path, "old");
        Assert.True(IOAccess.EditFile(path, "new", true, state));
        Assert.Equal("new", File.ReadAllText(path));
        // Only p.htm remains in the temp directory, so the backup was moved rather than copied.
        Assert.Single(Directory.GetFiles(_dir.Path));
        Assert.Equal("old", File.ReadAllText(Assert.Single(Directory.GetFiles(backups))));
        Assert.False(IOAccess.MoveBakFileToFolder(_dir.File("none"), state));
    }

    [Fact]
    public void EditFileWithAFolderThatIsMissingThrows()
    {
        string path = _dir.File("p.htm");
        File.WriteAllText(path, "old");
        // Without the startup backup folder, moving the backup throws DirectoryNotFoundException.
        Assert.Throws<DirectoryNotFoundException>(() => IOAccess.EditFile(path, "new", true, FolderState.GA));
    }
}

public class ServerXMLAccessTests : IDisposable
{
    /// <summary>
    /// GARoot with one child G1; Node puts each new N1 under G1.
    /// </summary>
    private const string Tree = "<GARoot Text=\"Google Map API\" Deep=\"1\"><G1 Text=\"g\" Deep=\"2\" Parent=\"GARoot\" /></GARoot>";
    private readonly StartupFolder _startup = new StartupFolder();

    public void Dispose()
    {
        _startup.Dispose();
    }

    private static TreeAttribute Node(string text)
    {
        // Takes the URL through SouceURL, while the saved attribute is SourceURL.
        return new TreeAttribute { Name = "N1", Text = text, Deep = 3, Parent = "G1", SouceURL = "n1.htm", GAURL = "n1.txt", Extention = "htm" };
    }

    private XmlElement Saved()
    {
        // Reloads Tree.xml from disk on each call, so asserts see the saved file.
        return _startup.Saved("GARoot/G1/N1");
    }

    [Fact]
    public void ReadTheTreeAsRootAndAsTables()
    {
        // Opens the self-closing G1 around an N1, giving three nesting levels that GetXmlDataSet
        // returns as three tables in that order.
        string path = _startup.Write("Tree.xml", Tree.Replace("/>", "><N1 Text=\"n\" Deep=\"3\" /></G1>"));
        Assert.Equal("Google Map API", XMLAccess.GetXmlRoot(path).Attributes["Text"].Value);
        var ds = XMLAccess.GetXmlDataSet(path);
        Assert.Equal(new[] { "GARoot", "G1", "N1" }, new[] { ds.Tables[0].TableName, ds.Tables[1].TableName, ds.Tables[2].TableName });
        XmlNode root = null;
        // For a missing file, GetXmlRoot shows one message and returns null instead of throwing.
        var seen = Dialogs.Answer(() => root = XMLAccess.GetXmlRoot(path + ".missing"), "OK");
        Assert.Null(root);
        Assert.Equal(new[] { "XML文件路径错误,或XML错误" }, seen);
    }

    [Fact]
    public void AddEditAndDeleteANode()
    {
        _startup.Write("Tree.xml", Tree);
        XMLAccess.WriteNodeToTree(Node("n"));
        Assert.Equal("n", Saved().GetAttribute("Text"));
        Assert.Equal("n1.htm", Saved().GetAttribute("SourceURL"));
        Assert.Equal("n1.txt", Saved().GetAttribute("GAURL"));

        XMLAccess.EditNodeToTree(Node("edited"));
        Assert.Equal("edited", Saved().GetAttribute("Text"));

        // The delete finds N1 even though its Text is empty; repeating it returns false.
        Assert.True(XMLAccess.DelNodeToTree(Node("")));
        Assert.Null(Saved());
        Assert.False(XMLAccess.DelNodeToTree(Node("")));
    }

    [Fact]
    public void TreeJobsWithoutTreeXmlOrParentFail()
    {
        Assert.Equal("Tree文件丢失", Assert.Throws<Exception>(() => XMLAccess.WriteNodeToTree(Node("n"))).Message);
        Assert.Equal("Tree文件丢失", Assert.Throws<Exception>(() => XMLAccess.DelNodeToTree(Node("n"))).Message);
        _startup.Write("Tree.xml", Tree);
        TreeAttribute orphan = Node("n");
        orphan.Parent = "None";
        // Parent "None" is not in the tree, and the write ends in NullReferenceException.
        Assert.Throws<NullReferenceException>(() => XMLAccess.WriteNodeToTree(orphan));
    }
}
