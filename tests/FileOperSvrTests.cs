/*
 * Tests the FileOperSvr library in two groups. The first covers IOAccess's static file helpers,
 * run against a throwaway TempDir. The second covers the single editor object (aliased Editor)
 * that moves text between a RichTextBox and model files and tracks its state as 新建 or 保存. Message
 * boxes and file dialogs are driven through Dialogs.Answer, which runs an action, feeds it the
 * listed answers in order and returns the messages shown. Each test can therefore check both what
 * was asked and what happened next. Editor.Instance is shared across tests, so the test
 * constructor writes the template under a StartupFolder and clears FilePath before every test.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FileOperSvr;
using Tests.Support;
using Xunit;
using Editor = FileOperSvr.FileOperSvr;

public class FileOperIOAccessTests
{
    [Fact]
    public void WriteThenReadGivesTheTextBackAndAMissingFileGivesNull()
    {
        using (var dir = new TempDir())
        {
            string path = dir.File("a.txt");
            // A file that does not exist yet reads as null, not an exception.
            Assert.Null(IOAccess.GetWordText(path));
            IOAccess.WriteFile(path, "abc 中文");
            Assert.Equal("abc 中文", IOAccess.GetWordText(path));
            IOAccess.WriteFile(path, "again");
            Assert.Equal("again", IOAccess.GetWordText(path));
            // Reading still succeeds while another stream holds the file open with FileShare.Read.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Equal("again", IOAccess.GetWordText(path));
        }
    }

    [Fact]
    public void WriteFileUTF8WritesUtf8Bytes()
    {
        using (var dir = new TempDir())
        {
            IOAccess.WriteFileUTF8(dir.File("u.txt"), "中文");
            // The bytes equal Encoding.UTF8.GetBytes exactly, and that call adds no byte-order
            // mark, so WriteFileUTF8 writes none either.
            Assert.Equal(Encoding.UTF8.GetBytes("中文"), File.ReadAllBytes(dir.File("u.txt")));
        }
    }

    [Fact]
    public void CreatFileWritesANewFileAndRefusesAnExistingOneWithItsMessage()
    {
        using (var dir = new TempDir())
        {
            string path = dir.File("c.txt");
            Assert.True(IOAccess.CreatFile(path, "first"));
            bool second = true;
            // Creating over an existing path shows exactly one message, answered with OK, returns
            // false and leaves the first text untouched.
            var seen = Dialogs.Answer(() => second = IOAccess.CreatFile(path, "second"), "OK");
            Assert.False(second);
            Assert.Equal(new[] { "已存在同名文件，为确保系统稳定运行，创建文件失败！请重新输入文件名" }, seen);
            Assert.Equal("first", File.ReadAllText(path));
        }
    }

    [Fact]
    public void EditFileReplacesTheTextAndWithBackupKeepsTheOldText()
    {
        using (var dir = new TempDir())
        {
            string path = dir.File("e.txt");
            File.WriteAllText(path, "old");
            // Without the backup flag, the file is overwritten and no other file appears in the
            // folder.
            Assert.True(IOAccess.EditFile(path, "new"));
            Assert.Equal("new", File.ReadAllText(path));
            Assert.Single(Directory.GetFiles(dir.Path));

            // With backup true, the previous contents ("new") are kept in a sibling file matching
            // e.txt.bak.* before "newer" is written.
            Assert.True(IOAccess.EditFile(path, "newer", true));
            Assert.Equal("newer", File.ReadAllText(path));
            string backup = Assert.Single(Directory.GetFiles(dir.Path, "e.txt.bak.*"));
            Assert.Equal("new", File.ReadAllText(backup));
        }
    }

    [Fact]
    public void EditFileWithoutBackupFlagOrWithoutAnOldFileWritesNoBackup()
    {
        using (var dir = new TempDir())
        {
            string path = dir.File("n.txt");
            // With backup true on a path that does not exist yet, there is nothing to keep and no
            // backup is made. Backup false overwrites an existing file without one. Either way
            // only one file remains.
            IOAccess.EditFile(path, "one", true);
            File.WriteAllText(path, "two");
            IOAccess.EditFile(path, "three", false);
            Assert.Equal("three", File.ReadAllText(path));
            Assert.Single(Directory.GetFiles(dir.Path));
        }
    }

    [Fact]
    public void ReturnDateTimeStringJoinsTheUnpaddedDateParts()
    {
        // The time is read during the call, so the test accepts the form taken just before or just
        // after in case a second boundary passes. Parts are joined without padding, so month 3 and
        // day 7 become "37", not "0307".
        DateTime before = DateTime.Now;
        string text = IOAccess.ReturnDateTimeString();
        Func<DateTime, string> form = d => "" + d.Year + d.Month + d.Day + d.Hour + d.Minute + d.Second;
        Assert.Contains(text, new[] { form(before), form(DateTime.Now) });
    }

    [Fact]
    public void DelFileDeletesAnExistingFileAndReportsAMissingOne()
    {
        using (var dir = new TempDir())
        {
            string path = dir.File("d.txt");
            File.WriteAllText(path, "x");
            // A second delete of the same path returns false instead of throwing.
            Assert.True(IOAccess.DelFile(path));
            Assert.False(File.Exists(path));
            Assert.False(IOAccess.DelFile(path));
        }
    }
}

public class FileOperEditorTests : IDisposable
{
    private readonly StartupFolder _startup = new StartupFolder();
    private readonly TempDir _dir = new TempDir();
    private readonly RichTextBox _rich = new RichTextBox();
    /// <summary>
    /// One shared instance, so state set by an earlier test carries over unless the constructor
    /// resets it.
    /// </summary>
    private readonly Editor _editor = Editor.Instance();

    public FileOperEditorTests()
    {
        // New loads this text when it fills the box with no prompt.
        _startup.Write("Templates/NewTmp.txt", "template");
        _editor.FilePath = "";
    }

    public void Dispose()
    {
        _rich.Dispose();
        _dir.Dispose();
        _startup.Dispose();
    }

    [Fact]
    public void InstanceIsOneEditor()
    {
        Assert.Same(Editor.Instance(), Editor.Instance());
    }

    [Fact]
    public void NewFillsTheTemplateAndAfterSavedAsksFirst()
    {
        // In state 新建, New loads the template without asking.
        _editor.CurrentFileType = ECurrentSate.新建;
        _rich.Text = "old";
        _editor.New(_rich);
        Assert.Equal("template", _rich.Text);
        Assert.Equal(ECurrentSate.新建, _editor.CurrentFileType);

        // In state 保存, New asks first, and Cancel aborts with the state unchanged.
        _editor.CurrentFileType = ECurrentSate.保存;
        var seen = Dialogs.Answer(() => _editor.New(_rich), "Cancel");
        Assert.Equal(new[] { "在新建文件前将保存对当前文件的保存，你确定吗" }, seen);
        Assert.Equal(ECurrentSate.保存, _editor.CurrentFileType);

        _rich.Text = "changed";
        // Yes leads to a further dialog, cancelled here, so the edited text and the 保存 state both
        // survive.
        Dialogs.Answer(() => _editor.New(_rich), "Yes", "Cancel");
        Assert.Equal("changed", _rich.Text);
        Assert.Equal(ECurrentSate.保存, _editor.CurrentFileType);

        // No discards the text, leaving the box empty rather than holding the template, and
        // returns to 新建.
        Dialogs.Answer(() => _editor.New(_rich), "No");
        Assert.Equal("", _rich.Text);
        Assert.Equal(ECurrentSate.新建, _editor.CurrentFileType);
    }

    [Fact]
    public void OpenLoadsTheChosenFileAndCancelLeavesTheTemplate()
    {
        string model = _dir.File("m.blm");
        File.WriteAllText(model, "model text");
        _editor.CurrentFileType = ECurrentSate.新建;
        bool opened = false;
        // The file dialog is answered with the path. The loaded text gains a trailing newline,
        // FilePath is set and the state becomes 保存.
        Dialogs.Answer(() => opened = _editor.Open(_rich), model);
        Assert.True(opened);
        Assert.Equal("model text\n", _rich.Text);
        Assert.Equal(model, _editor.FilePath);
        Assert.Equal(ECurrentSate.保存, _editor.CurrentFileType);

        // In 保存, Open asks first, and Cancel there still returns true with the text unchanged.
        var seen = Dialogs.Answer(() => opened = _editor.Open(_rich), "Cancel");
        Assert.True(opened);
        Assert.Equal(new[] { "在打开文件前将保存对当前文件的保存，你确定吗" }, seen);
        Assert.Equal("model text\n", _rich.Text);

        _editor.CurrentFileType = ECurrentSate.新建;
        // In 新建 with the file dialog cancelled, Open shows the pick-a-file prompt, returns false
        // and falls back to the template text.
        seen = Dialogs.Answer(() => opened = _editor.Open(_rich), "Cancel");
        Assert.False(opened);
        Assert.Equal(new[] { "请选择模型文件" }, seen);
        Assert.Equal("template", _rich.Text);
    }

    [Fact]
    public void SaveWritesOnlyWhenSavedWithAPathThenTurnsNew()
    {
        string model = _dir.File("s.blm");
        _rich.Text = "to save";
        _editor.CurrentFileType = ECurrentSate.新建;
        _editor.FilePath = model;
        // In 新建, Save writes nothing and returns false even though a path is set.
        Assert.False(_editor.Save(_rich));
        Assert.False(File.Exists(model));

        _editor.CurrentFileType = ECurrentSate.保存;
        // In 保存, Save writes, returns true and moves to 新建. Save(null) is then called in 新建 and
        // returns false.
        Assert.True(_editor.Save(_rich));
        Assert.Equal("to save", File.ReadAllText(model));
        Assert.Equal(ECurrentSate.新建, _editor.CurrentFileType);
        Assert.False(_editor.Save(null));
    }

    [Fact]
    public void SaveAsAsksForAPlaceOnlyWhenSaved()
    {
        _rich.Text = "save as";
        _editor.CurrentFileType = ECurrentSate.新建;
        // In 新建, SaveAs returns false without showing any dialog.
        Assert.False(_editor.SaveAs(_rich));

        string model = _dir.File("a.blm");
        _editor.CurrentFileType = ECurrentSate.保存;
        bool result = false;
        // In 保存, SaveAs asks for a location, writes there, adopts the path as FilePath and moves
        // to 新建.
        var seen = Dialogs.Answer(() => result = _editor.SaveAs(_rich), model);
        Assert.True(result);
        Assert.Equal(new[] { "请选择模型文件的位置" }, seen);
        Assert.Equal("save as", File.ReadAllText(model));
        Assert.Equal(model, _editor.FilePath);
        Assert.Equal(ECurrentSate.新建, _editor.CurrentFileType);

        _editor.CurrentFileType = ECurrentSate.保存;
        // Cancelling the location dialog makes SaveAs return false.
        Dialogs.Answer(() => result = _editor.SaveAs(_rich), "Cancel");
        Assert.False(result);
    }

    [Fact]
    public void SaveAs2SavesInAnyStateAndKeepsTheState()
    {
        string model = _dir.File("b.blm");
        _rich.Text = "forced";
        _editor.CurrentFileType = ECurrentSate.新建;
        bool result = false;
        // SaveAs2 writes even in 新建 and leaves the state as it was. A cancelled dialog still
        // returns true.
        Dialogs.Answer(() => result = _editor.SaveAs2(_rich), model);
        Assert.True(result);
        Assert.Equal("forced", File.ReadAllText(model));
        Assert.Equal(ECurrentSate.新建, _editor.CurrentFileType);
        Dialogs.Answer(() => result = _editor.SaveAs2(_rich), "Cancel");
        Assert.True(result);
    }
}
