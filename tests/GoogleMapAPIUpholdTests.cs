/*
 * Reaches Form1's and GAEditDetail's private controls and handlers by reflection, clicks menu
 * items and buttons as a user would, and answers each message box through Dialogs.Answer, whose
 * returned texts the tests compare. Results are checked in three places: the tree shown, Tree.xml
 * as read back by StartupFolder.Saved, and the page and notes files under Source and GA. Form1
 * keeps one instance in its static myForm field, so that field is cleared before Form1.Instance()
 * and again after the form is disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using GoogleMapAPIUphold;
using Tests.Support;
using Xunit;

/// <summary>
/// Drives the program's window and its detail dialog through their own handlers. Each test gets a
/// fresh Form1 over a Tree.xml with one group and two entries, in the working folder, which is
/// also Application.StartupPath.
/// </summary>
public class GoogleMapAPIUpholdTests : IDisposable
{
    /// <summary>
    /// Root has Deep 1, the group Deep 2 and the entries Deep 3; SourceURL names a file under
    /// Source, GAURL one under GA, and none marks an entry without that file.
    /// </summary>
    private const string Tree = "<GARoot Text=\"Google Map API\" Deep=\"1\" Parent=\"none\" SourceURL=\"none\" GAURL=\"none\" Extention=\"none\">"
        + "<Basic Text=\"Basic samples\" Deep=\"2\" Parent=\"GARoot\" SourceURL=\"none\" GAURL=\"none\" Extention=\"none\">"
        + "<Hello Text=\"Hello map\" Deep=\"3\" Parent=\"Basic\" SourceURL=\"hello.htm\" GAURL=\"hello.txt\" Extention=\"htm\" />"
        + "<Marker Text=\"Simple marker\" Deep=\"3\" Parent=\"Basic\" SourceURL=\"marker.htm\" GAURL=\"marker.txt\" Extention=\"htm\" />"
        + "</Basic></GARoot>";
    /// <summary>
    /// These flags reach only non-public instance fields and methods.
    /// </summary>
    private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic;
    private static readonly FieldInfo Single = typeof(Form1).GetField("myForm", BindingFlags.Static | BindingFlags.NonPublic);
    private readonly StartupFolder _startup = new StartupFolder();
    private readonly Form1 _form;

    /// <summary>
    /// Every file and the two Backup folders exist before Form1.Instance() runs, since the form
    /// reads Tree.xml at start and an edit moves old files into Backup.
    /// </summary>
    public GoogleMapAPIUpholdTests()
    {
        _startup.Write("Tree.xml", Tree);
        _startup.Write("Source/hello.htm", "<html>hello map, map</html>");
        _startup.Write("GA/hello.txt", "Hello notes");
        _startup.Write("Source/marker.htm", "<html>marker</html>");
        _startup.Write("GA/marker.txt", "Marker notes");
        _startup.Folder("Source/Backup");
        _startup.Folder("GA/Backup");
        // The working folder is set before the form is built, so the form's relative paths resolve
        // inside the temporary folder.
        Environment.CurrentDirectory = _startup.Root;
        Single.SetValue(null, null);
        _form = Form1.Instance();
        _form.Show();
    }

    public void Dispose()
    {
        // The form is disposed before the folder is removed.
        _form.Dispose();
        Single.SetValue(null, null);
        _startup.Dispose();
    }

    /// <summary>
    /// Reads a private field of the form by name; a wrong name makes GetField return null and the
    /// call throw.
    /// </summary>
    private T Get<T>(string name)
    {
        return (T)typeof(Form1).GetField(name, Inst).GetValue(_form);
    }

    private static T Get<T>(GAEditDetail detail, string name)
    {
        return (T)typeof(GAEditDetail).GetField(name, Inst).GetValue(detail);
    }

    /// <summary>
    /// Searches only three levels (root, groups, entries) by the text shown; null means not found,
    /// which the delete tests rely on.
    /// </summary>
    private TreeNode Node(string text)
    {
        TreeNode root = Get<TreeView>("treeGA").Nodes[0];
        if (root.Text == text) return root;
        foreach (TreeNode group in root.Nodes)
        {
            if (group.Text == text) return group;
            foreach (TreeNode entry in group.Nodes)
                if (entry.Text == text) return entry;
        }
        return null;
    }

    /// <summary>
    /// Setting the selection on the TreeView lets the form's own selection handling run, as a click
    /// would.
    /// </summary>
    private void Select(string text)
    {
        Get<TreeView>("treeGA").SelectedNode = Node(text);
    }

    /// <summary>
    /// Clicks the item, answers each dialog it raises in order with the given buttons, and returns
    /// the dialogs' texts; for add and edit, the first text is the detail dialog's title.
    /// </summary>
    private string[] Menu(string item, params string[] answers)
    {
        return Dialogs.Answer(() => Get<ToolStripMenuItem>(item).PerformClick(), answers).ToArray();
    }

    /// <summary>
    /// Calls the save handler directly with a null sender and answers every message box with OK; an
    /// empty result means no message was shown.
    /// </summary>
    private static string[] Save(GAEditDetail detail)
    {
        return Dialogs.Answer(() => typeof(GAEditDetail).GetMethod("btnSave_Click", Inst).Invoke(detail, new object[] { null, EventArgs.Empty }), "OK").ToArray();
    }

    /// <summary>
    /// Shows the detail modelessly so its controls exist. A new entry gets the lower-cased name
    /// plus .htm and .txt (Polyline gives polyline.htm and polyline.txt); in edit mode, name is
    /// unused and the dialog keeps the entry's own name.
    /// </summary>
    private GAEditDetail Fill(TreeNode node, DetailStatus status, string name, string text, string source, string ga)
    {
        var detail = new GAEditDetail(node, _form.Location, status);
        detail.Show();
        if (status == DetailStatus.New)
        {
            Get<TextBox>(detail, "txtName").Text = name;
            Get<TextBox>(detail, "txtSourceURL").Text = name.ToLower() + ".htm";
            Get<TextBox>(detail, "txtGAURL").Text = name.ToLower() + ".txt";
        }
        Get<TextBox>(detail, "txtText").Text = text;
        Get<RichTextBox>(detail, "richSource").Text = source;
        Get<RichTextBox>(detail, "richGA").Text = ga;
        return detail;
    }

    private string Read(string relative)
    {
        return File.ReadAllText(Path.Combine(_startup.Root, relative));
    }

    [Fact]
    public void StartShowsTheTreeWithGroupsRedAndEntriesBlue()
    {
        // The root and groups show red, entries blue, and the group starts expanded.
        Assert.Equal(Color.Red, Node("Google Map API").ForeColor);
        Assert.Equal(Color.Red, Node("Basic samples").ForeColor);
        Assert.True(Node("Basic samples").IsExpanded);
        Assert.Equal(new[] { "Hello map", "Simple marker" }, new[] { Node("Basic samples").Nodes[0].Text, Node("Basic samples").Nodes[1].Text });
        Assert.Equal(Color.Blue, Node("Hello map").ForeColor);
        Assert.Equal(Color.Blue, Node("Simple marker").ForeColor);
    }

    [Fact]
    public void SelectingAnEntryShowsItsSourceAndGATextAndAGroupKeepsThem()
    {
        // Selecting an entry loads both of its files into the panes.
        Select("Hello map");
        Assert.Equal("<html>hello map, map</html>", Get<RichTextBox>("richSource").Text);
        Assert.Equal("Hello notes", Get<RichTextBox>("richGA").Text);
        // Selecting a group afterwards leaves the panes as they were.
        Select("Basic samples");
        Assert.Equal("Hello notes", Get<RichTextBox>("richGA").Text);
    }

    [Fact]
    public void AddWritesTheEntryUnderTheGroupCreatesItsFilesAndRebuildsTheTree()
    {
        _startup.Own(Path.Combine(_startup.Root, "Source/polyline.htm"));
        _startup.Own(Path.Combine(_startup.Root, "GA/polyline.txt"));
        Select("Basic samples");
        // Cancelling the dialog the menu opens shows the add path runs; the entry itself is saved
        // through a separate detail dialog.
        Assert.Equal(new[] { "维护->添加" }, Menu("itemAdd", "Cancel"));
        using (GAEditDetail detail = Fill(Node("Basic samples"), DetailStatus.New, "Polyline", "Simple polyline", "<html>line</html>", "Line notes"))
        {
            Assert.Empty(Save(detail));
            Assert.Equal(DialogResult.OK, detail.DialogResult);
        }
        // The new element sits under the group, named by its XML name, with Deep 3; both files
        // hold the pane texts, and the rebuilt tree shows the entry in blue.
        XmlElement added = _startup.Saved("GARoot/Basic/Polyline");
        Assert.Equal("Simple polyline", added.GetAttribute("Text"));
        Assert.Equal("3", added.GetAttribute("Deep"));
        Assert.Equal("polyline.htm", added.GetAttribute("SourceURL"));
        Assert.Equal("<html>line</html>", Read("Source/polyline.htm"));
        Assert.Equal("Line notes", Read("GA/polyline.txt"));
        Assert.Equal(Color.Blue, Node("Simple polyline").ForeColor);
    }

    [Fact]
    public void NoneBindAddsAnEntryWithNoPageUnderTheGroupAndNoFile()
    {
        // Listed beforehand so the test can prove no file was created.
        string[] before = Directory.GetFiles(_startup.Root, "*", SearchOption.AllDirectories);
        Select("Basic samples");
        string[] shown = null;
        // The menu opens the detail modally and PerformClick returns only after it closes, so a
        // timer ticking in the dialog's message loop finds the modal GAEditDetail, records what it
        // shows, fills it and saves.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                var detail = form as GAEditDetail;
                if (detail == null || !detail.Modal) continue;
                timer.Stop();
                shown = new[] { detail.Text, Get<TextBox>(detail, "txtSourceURL").Text, Get<TextBox>(detail, "txtGAURL").Text, Get<TextBox>(detail, "txtSourceURL").ReadOnly.ToString() };
                Get<TextBox>(detail, "txtName").Text = "Links";
                Get<TextBox>(detail, "txtText").Text = "Useful links";
                Save(detail);
                break;
            }
        };
        timer.Start();
        Get<ToolStripMenuItem>("itemNoneBind").PerformClick();
        timer.Dispose();
        // The dialog opens with both file names set to none and the source name read-only.
        Assert.Equal(new[] { "维护->添加", "none", "none", "True" }, shown);
        XmlElement added = _startup.Saved("GARoot/Basic/Links");
        Assert.Equal(new[] { "Useful links", "3", "Basic", "none", "none", "none" },
            new[] { "Text", "Deep", "Parent", "SourceURL", "GAURL", "Extention" }.Select(added.GetAttribute));
        // Saving an entry without files leaves the folder contents unchanged.
        Assert.Equal(before, Directory.GetFiles(_startup.Root, "*", SearchOption.AllDirectories));
        Assert.Equal(Color.Blue, Node("Useful links").ForeColor);
    }

    [Fact]
    public void AnEntryWithNoPageKeepsThePanesEditsItsTextOnlyAndDeletes()
    {
        // Tree.xml is rewritten with an entry that has no files, and CreateTreeView reloads it.
        _startup.Write("Tree.xml", Tree.Replace("</Basic>", "<Links Text=\"Links\" Deep=\"3\" Parent=\"Basic\" SourceURL=\"none\" GAURL=\"none\" Extention=\"none\" /></Basic>"));
        _form.CreateTreeView();
        string[] before = Directory.GetFiles(_startup.Root, "*", SearchOption.AllDirectories);
        // Selecting the entry without files afterwards keeps the panes of the entry shown before
        // it.
        Select("Hello map");
        Select("Links");
        Assert.Equal("Hello notes", Get<RichTextBox>("richGA").Text);
        using (GAEditDetail detail = Fill(Node("Links"), DetailStatus.Edit, null, "Useful links", "<html>x</html>", "x notes"))
        {
            Assert.True(Get<TextBox>(detail, "txtExtention").ReadOnly);
            // Saving in edit mode changes only Text; the pane texts given to Fill write no file
            // for an entry without files.
            Assert.Empty(Save(detail));
        }
        Assert.Equal("Useful links", _startup.Saved("GARoot/Basic/Links").GetAttribute("Text"));
        Assert.Equal("none", _startup.Saved("GARoot/Basic/Links").GetAttribute("SourceURL"));
        Assert.Equal(before, Directory.GetFiles(_startup.Root, "*", SearchOption.AllDirectories));
        Select("Useful links");
        // Delete asks using the entry's shown text and, on OK, removes only that element.
        Assert.Equal(new[] { "将删除Useful links节点,你确定吗？" }, Menu("itemDel", "OK"));
        Assert.Null(_startup.Saved("GARoot/Basic/Links"));
        Assert.NotNull(_startup.Saved("GARoot/Basic/Hello"));
    }

    [Fact]
    public void EditChangesTheEntryAndItsFilesAndMovesTheOldFilesToBackup()
    {
        Select("Hello map");
        Assert.Equal(new[] { "维护->编辑" }, Menu("itemEdit", "Cancel"));
        using (GAEditDetail detail = Fill(Node("Hello map"), DetailStatus.Edit, null, "Hello map 2", "<html>new</html>", "New notes"))
        {
            // Edit mode loads the entry's XML name and locks the file name.
            Assert.Equal("Hello", Get<TextBox>(detail, "txtName").Text);
            Assert.True(Get<TextBox>(detail, "txtSourceURL").ReadOnly);
            Assert.Empty(Save(detail));
        }
        Assert.Equal("Hello map 2", _startup.Saved("GARoot/Basic/Hello").GetAttribute("Text"));
        Assert.Equal("<html>new</html>", Read("Source/hello.htm"));
        Assert.Equal("New notes", Read("GA/hello.txt"));
        // The old contents end up as the single file in each Backup folder, while the live files
        // hold the new texts.
        Assert.Equal("<html>hello map, map</html>", File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(_startup.Root, "Source/Backup")))));
        Assert.Equal("Hello notes", File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(_startup.Root, "GA/Backup")))));
        Assert.NotNull(Node("Hello map 2"));
    }

    [Fact]
    public void DeleteAsksThenRemovesTheEntryAndBothFilesAndRebuildsTheTree()
    {
        Select("Hello map");
        // Cancel leaves the element in Tree.xml.
        Assert.Equal(new[] { "将删除Hello map节点,你确定吗？" }, Menu("itemDel", "Cancel"));
        Assert.NotNull(_startup.Saved("GARoot/Basic/Hello"));
        Select("Hello map");
        Assert.Equal(new[] { "将删除Hello map节点,你确定吗？" }, Menu("itemDel", "OK"));
        // OK removes the element and both files, rebuilds the tree without the entry, empties the
        // source pane and clears the current node.
        Assert.Null(_startup.Saved("GARoot/Basic/Hello"));
        Assert.False(File.Exists(Path.Combine(_startup.Root, "Source/hello.htm")));
        Assert.False(File.Exists(Path.Combine(_startup.Root, "GA/hello.txt")));
        Assert.Null(Node("Hello map"));
        Assert.NotNull(Node("Simple marker"));
        Assert.Equal("", Get<RichTextBox>("richSource").Text);
        Assert.Null(Get<TreeNode>("_CurrentNode"));
    }

    [Fact]
    public void ClearBackupEmptiesBothBackupFolders()
    {
        // Backup files are removed whatever their names.
        _startup.Write("Source/Backup/20241", "old page");
        _startup.Write("GA/Backup/20241", "old notes");
        Assert.Equal(new[] { "备份文件清理成功" }, Menu("itemClearBackup", "OK"));
        Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(_startup.Root, "Source/Backup")));
        Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(_startup.Root, "GA/Backup")));
    }

    [Fact]
    public void SearchSelectsTheNextMatchInTheSourceAndTheGAPane()
    {
        // The page is <html>hello map, map</html>, where map starts at 12 and at 17.
        Select("Hello map");
        RichTextBox source = Get<RichTextBox>("richSource");
        Get<TabControl>("tabGA").SelectedTab = Get<TabPage>("pageSource");
        Get<TextBox>("txtSourceKeyWord").Text = "map";
        int[] starts = new int[3];
        for (int i = 0; i < 3; i++)
        {
            Get<Button>("btnSourceSearch").PerformClick();
            starts[i] = source.SelectionStart;
            Assert.Equal(3, source.SelectionLength);
        }
        // Each click searches on from the last match and wraps to the start when none is left: 12,
        // 17, then 12 again.
        Assert.Equal(new[] { 12, 17, 12 }, starts);

        RichTextBox ga = Get<RichTextBox>("richGA");
        Get<TabControl>("tabGA").SelectedTab = Get<TabPage>("pageGA");
        Get<TextBox>("txtGAKeyWord").Text = "notes";
        Get<Button>("btnGASearch").PerformClick();
        // In Hello notes, notes starts at 6 and is 5 long.
        Assert.Equal(6, ga.SelectionStart);
        Assert.Equal(5, ga.SelectionLength);
    }

    [Fact]
    public void ExitClosesTheWindow()
    {
        Get<ToolStripMenuItem>("退出ToolStripMenuItem").PerformClick();
        Assert.True(_form.IsDisposed);
    }

    [Fact]
    public void MaintenanceRefusesWithoutASelectionOrAtTheWrongDepth()
    {
        // A null _CurrentNode is the same as having nothing selected.
        typeof(Form1).GetField("_CurrentNode", Inst).SetValue(_form, null);
        Assert.Equal(new[] { "请选择父节点" }, Menu("itemAdd"));
        Assert.Equal(new[] { "请选择父节点" }, Menu("itemNoneBind"));
        Assert.Equal(new[] { "请选择节点" }, Menu("itemEdit"));
        Assert.Equal(new[] { "请选择节点" }, Menu("itemDel"));
        Select("Hello map");
        // Only a Deep 2 node can take new entries, and only Deep 3 nodes can be edited or deleted;
        // each refusal shows one message and changes nothing.
        Assert.Equal(new[] { "当前只支持Deep=2的节点做为父节点" }, Menu("itemAdd"));
        Assert.Equal(new[] { "当前只支持Deep=2的节点做为父节点" }, Menu("itemNoneBind"));
        Select("Basic samples");
        Assert.Equal(new[] { "当前只支持Deep=3的节点编辑" }, Menu("itemEdit"));
        Assert.Equal(new[] { "当前只支持Deep=3的节点编辑" }, Menu("itemDel"));
        Assert.NotNull(_startup.Saved("GARoot/Basic/Hello"));
    }

    [Fact]
    public void DetailRefusesAnEmptyFieldAUsedNameAndAnExistingFile()
    {
        TreeNode group = Node("Basic samples");
        // Checks run in order: an empty display text, then an XML name already used in Tree.xml,
        // then a file that already exists.
        using (GAEditDetail detail = Fill(group, DetailStatus.New, "Polyline", "", "page", "notes"))
            Assert.Equal(new[] { "请输入显示名称" }, Save(detail));
        using (GAEditDetail detail = Fill(group, DetailStatus.New, "Marker", "Marker again", "page", "notes"))
            Assert.Equal(new[] { "名称须为Tree.xml中未使用的XML名称(字母开头,不含空格)" }, Save(detail));
        _startup.Write("GA/polyline.txt", "kept");
        using (GAEditDetail detail = Fill(group, DetailStatus.New, "Polyline", "Simple polyline", "page", "notes"))
            Assert.Equal(new[] { "已存在同名文件，为确保系统稳定运行，创建文件失败！请重新输入文件名" }, Save(detail));
        // A refused save writes neither Tree.xml nor the source file, and leaves the existing file
        // as it was.
        Assert.Null(_startup.Saved("GARoot/Basic/Polyline"));
        Assert.False(File.Exists(Path.Combine(_startup.Root, "Source/polyline.htm")));
        Assert.Equal("kept", Read("GA/polyline.txt"));
    }
}
