/*
 * Static helpers in IOAccess turn whole files into strings and back, using Encoding.Default (or
 * UTF-8 in one writer), and build create, overwrite, backup and delete variants on WriteFile.
 * FileOperSvr is one shared object, reached through Instance, that runs New, Open, Save and SaveAs
 * for a RichTextBox through WinForms dialogs, using IOAccess only to load a template text. Two
 * values persist across calls: the current path, where an empty string means none, and an
 * ECurrentSate flag. Save and SaveAs act only while the flag is 保存 and reset it to 新建 after
 * writing, while New and Open ask about saving only in that state. Save with no path calls SaveAs,
 * which takes a path from a dialog and calls Save again.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FileOperSvr
{
    /// <summary>
    /// 文件存取静态类
    /// </summary>
    public static class IOAccess
    {
        /// <summary>
        /// 根据文件的路径读文件的内容,返回文本的内容
        /// </summary>
        /// <param name="filepath">文件名字(带路径)"c:\test.txt"</param>
        public static string GetWordText(string filepath)
        {
            // A missing file gives null rather than an exception, and New assigns that result
            // straight to the text box.
            if (System.IO.File.Exists(filepath) == false)
                return null;
            System.IO.FileInfo Info = new System.IO.FileInfo(filepath);
            long length = Info.Length;
            System.IO.FileStream _stream = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] by = new byte[length];
            // The buffer is sized from FileInfo.Length and filled by one Read, so the whole file
            // is decoded in a single GetString call.
            _stream.Read(by, 0, (int)length);
            _stream.Close();
            // This is the same encoding WriteFile uses, so text written by WriteFile reads back
            // unchanged.
            return Encoding.Default.GetString(by);
        }

        /// <summary>
        /// 写文本到文件存储
        /// </summary>
        /// <param name="filepath">文件名字(带路径)"c:\test.txt"</param>
        public static void WriteFile(string filepath, string strContent)
        {
            // FileMode.Create makes the file or truncates an existing one, so old content is fully
            // replaced; an empty string leaves a zero-length file.
            System.IO.FileStream _stream = new System.IO.FileStream(filepath, System.IO.FileMode.Create);
            byte[] by = Encoding.Default.GetBytes(strContent);
            _stream.Write(by, 0, by.Length);
            _stream.Close();
        }

        /// <summary>
        /// UTF8格式写入
        /// </summary>
        public static void WriteFileUTF8(string filepath, string strContent)
        {
            System.IO.FileStream _stream = new System.IO.FileStream(filepath, System.IO.FileMode.Create);
            // Encoding.UTF8.GetBytes emits no byte-order mark, so the file holds only the encoded
            // characters.
            byte[] by = Encoding.UTF8.GetBytes(strContent);
            _stream.Write(by, 0, by.Length);
            _stream.Close();
        }

        /// <summary>
        /// 新建一个文本,如果已经有同名文件存在,则返回false,否则返回true,并且写入文件
        /// </summary>
        /// <param name="filepath">文件名字(带路径)"c:\test.txt"</param>
        public static bool CreatFile(string filepath,string strContent)
        {            
            // An existing file is never touched here: the user gets a message box and false comes
            // back before anything is written.
            if (File.Exists(filepath) == true)
            {
                MessageBox.Show("已存在同名文件，为确保系统稳定运行，创建文件失败！请重新输入文件名");                
                return false;
            }

            IOAccess.WriteFile(filepath, strContent);
            return true;
        }

        /// <summary>
        /// 编辑文件
        /// </summary>
        /// <param name="filepath">文件名字(带路径)"c:\test.txt"</param>
        public static bool EditFile(string filepath, string strContent)
        {            
            if (File.Exists(filepath) == true)
            {
                File.Delete(filepath);                
            }
            // WriteFile creates the file whether or not the delete ran; true is returned on every
            // path that does not throw.
            IOAccess.WriteFile(filepath, strContent);
            return true;
        }

        /// <summary>
        /// 编辑文件
        /// </summary>
        /// <param name="filepath">文件名字(带路径)"c:\test.txt"</param>
        /// <param name="CreateBackup">是否创建备份文件</param>
        public static bool EditFile(string filepath, string strContent,bool CreateBackup)
        {
            string key = filepath;            
            // key keeps the real target and filepath becomes the backup name, so c:\test.txt gets
            // the backup c:\test.txt.bak. followed by the time digits.
            filepath += ".bak." + IOAccess.ReturnDateTimeString();
            // An existing target is copied to the timestamped backup name before it is replaced.
            // The target is written in every case.
            if (File.Exists(key) == true)
            {
                if (CreateBackup == true)
                    File.Copy(key, filepath, true);
                File.Delete(key);
            }
            IOAccess.WriteFile(key, strContent);
            return true;
        }

        /// <summary>
        /// Parts are joined with no separators or zero padding, so the length varies and month 1
        /// day 12 and month 11 day 2 both give 112.
        /// </summary>
        public static string ReturnDateTimeString()
        {
            return DateTime.Now.Year.ToString() +
            DateTime.Now.Month.ToString() +
            DateTime.Now.Day.ToString() +
            DateTime.Now.Hour.ToString() +
            DateTime.Now.Minute.ToString() +
            DateTime.Now.Second.ToString();
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="filepath">文件名字(带路径)"c:\test.txt"</param>
        public static bool DelFile(string filepath)
        {
            // False only when no file exists at the path; otherwise the file is deleted and true
            // returned.
            if (File.Exists(filepath) == true)
            {
                File.Delete(filepath);
                return true;
            }
            else
                return false;
            
        }           
    }

    /// <summary>
    /// 文件当前的状态
    /// </summary>
    public enum ECurrentSate
    {
        /// <summary>
        /// The zero value, which a fresh field holds; Instance sets 新建 before handing the object
        /// out.
        /// </summary>
        未知,
        /// <summary>
        /// Set on creation, by New, and after Save writes; here Save and SaveAs return false and
        /// New and Open do not prompt.
        /// </summary>
        新建,
        /// <summary>
        /// Set by Open after loading, and settable through CurrentFileType; the only state in which
        /// Save and SaveAs write.
        /// </summary>
        保存
    }

    /// <summary>
    /// 文件操作//单实例的模式，该类只实例化一次
    /// </summary>
    public class FileOperSvr : IFileOperSvr
    {       
        private ECurrentSate _currentFileType;

        /// <summary>
        /// 当前文件的状态
        /// </summary>
        public ECurrentSate CurrentFileType
        {
            get { return _currentFileType; }
            set { _currentFileType = value; }
        }

        /// <summary>
        /// 文件的路径
        /// </summary>
        public string FilePath
        {
            get { return _filepath; }
            set { _filepath = value; }
        }
        /// <summary>
        /// Empty means no file is attached, which sends Save through the SaveAs dialog.
        /// </summary>
        private string _filepath = "";

        /// <summary>
        /// 将构造函数设置成private模式的，这样该类当前就没办法用new创建了
        /// </summary>
        private FileOperSvr()
        {           
        }

        /// <summary>
        /// 用静态方法获取该类唯一的实例，第一个调用该方法的程序负责该类的所有权
        /// </summary>
        public static FileOperSvr Instance()
        {
            // The first call builds and stores the object; every later call returns that same
            // object with whatever path and state it holds.
            if (_svr == null)
            {
                FileOperSvr svr = new FileOperSvr();
                svr.CurrentFileType = ECurrentSate.新建;
                _svr = svr;
                return svr;
            }
            else
                return _svr;
        }

        /// <summary>
        /// 新建文件
        /// </summary>
        public void New(RichTextBox _rich)
        {
            DialogResult dia;
            // Only 保存 asks about saving; otherwise the box is reset to the template at once.
            if(_currentFileType == ECurrentSate.保存)
            {
                dia = MessageBox.Show("在新建文件前将保存对当前文件的保存，你确定吗", "文件保存提示", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Asterisk);
                if(dia == DialogResult.Cancel)      //中断
                {                    
                    return;
                }
                else if(dia == DialogResult.Yes)     
                {
                    // A Save As that is cancelled keeps the text and the state.
                    if(!this.Save(_rich))
                        return;
                    // After a successful save the box gets Templates/NewTmp.txt from the
                    // application folder, like the no-prompt branch.
                    if(_rich != null)
                        _rich.Text = IOAccess.GetWordText(Application.StartupPath+"/Templates/NewTmp.txt");
                    _filepath = "";
                    _currentFileType = ECurrentSate.新建;
                }
                else if(dia == DialogResult.No)     
                {
                    // Choosing No discards the text and leaves an empty box, not the template.
                    if(_rich != null)
                       _rich.Text ="";
                    _filepath = "";
                    _currentFileType = ECurrentSate.新建;
                }
            }
            else
            {
                if(_rich != null)
                    _rich.Text = IOAccess.GetWordText(Application.StartupPath+"/Templates/NewTmp.txt");
                _filepath = "";
                _currentFileType = ECurrentSate.新建;
            }
        }

        /// <summary>
        /// 从外盘读出文件
        /// </summary>
        public bool Open(RichTextBox _rich)
        {
            DialogResult dia;
            if(_currentFileType == ECurrentSate.保存)
            {
                dia = MessageBox.Show("在打开文件前将保存对当前文件的保存，你确定吗", "文件保存提示", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Asterisk);
                if(dia == DialogResult.Cancel)      //中断
                {                    
                    // Cancel leaves text, path and state as they were yet still returns true.
                    return true;
                }
                else if(dia == DialogResult.Yes)     
                {
                    if(!Save(_rich))
                        return false;
                }
                else if(dia == DialogResult.No)     
                {                   
                    // No replaces the unsaved text with the template without writing it.
                    if(_rich != null)
						_rich.Text = IOAccess.GetWordText(Application.StartupPath+"/Templates/NewTmp.txt");				
                }
				// No, and Yes once saved, clear the path and set 保存 before the dialog, so a
				// later Save with an empty path goes through SaveAs.
				_filepath = "";
                _currentFileType = ECurrentSate.保存;
            }           
            // Every path reaching here shows the template, so a cancelled dialog returns false
            // with the template in the box.
            _rich.Text = IOAccess.GetWordText(Application.StartupPath+"/Templates/NewTmp.txt");
            OpenFileDialog OpenDialog = new OpenFileDialog();
            OpenDialog.InitialDirectory = Application.StartupPath;
            OpenDialog.Title = "请选择模型文件";
            OpenDialog.Filter = "BLModel(*.blm)|*.blm";
            OpenDialog.RestoreDirectory = true;
            OpenDialog.FilterIndex = 0;            
            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                // Save writes plain text in the ANSI code page, as WriteFile does.
                _rich.Text = System.IO.File.ReadAllText(OpenDialog.FileName, Encoding.Default);                       
                // The box ends with one more line break than the file holds.
                _rich.AppendText("\n");               
                _filepath = OpenDialog.FileName;
                // Setting 保存 right after loading is what lets a later Save write back to this
                // path.
                _currentFileType = ECurrentSate.保存;
                return true;
            }
            else 
                return false;
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        public bool Save(RichTextBox _rich)
        {
            // Outside 保存 nothing is written and false comes back, so a caller must set
            // CurrentFileType to 保存 before saving.
            if(_currentFileType == ECurrentSate.保存)
            {
                if(_filepath != "")
                {															//实在没办法想办法处理这个，只要将文本内容保存成文本模式就行
                    // PlainText writes the box's text without formatting, replacing the file at
                    // _filepath.
                    _rich.SaveFile(_filepath , RichTextBoxStreamType.PlainText);
                    // Dropping to 新建 makes a second Save right after this one return false until
                    // the state is set to 保存 again.
                    _currentFileType = ECurrentSate.新建;
                    return true;
                }
                else
                {
                    // SaveAs fills _filepath and calls Save, which then takes the branch above, so
                    // the mutual calls end after one round.
                    return SaveAs(_rich);
                }
            }
            return false;
        }

        /// <summary>
        /// 另存为
        /// </summary>
        public bool SaveAs(RichTextBox _rich)
        {            
            if(_currentFileType == ECurrentSate.保存)
            {
                SaveFileDialog NewSaveDialog = new SaveFileDialog();
                NewSaveDialog.InitialDirectory = Application.StartupPath;
                NewSaveDialog.Title = "请选择模型文件的位置";
                NewSaveDialog.Filter = "BLModel(*.blm)|*.blm";
                NewSaveDialog.RestoreDirectory = true;
                NewSaveDialog.FilterIndex = 0;
                if(NewSaveDialog.ShowDialog() == DialogResult.OK)       //保存对话框的设置
                {
                    _filepath = NewSaveDialog.FileName;
                    // Save now sees a non-empty path and the unchanged 保存 state, so it writes and
                    // returns true.
                    return this.Save(_rich);
                }
                else
                    return false;                
            }
            return false;
        }

        /// <summary>
        /// 另存为
        /// </summary>
        public bool SaveAs2(RichTextBox _rich)      //强制保存
        {            
            // No state check is made here, and the state is left as it was after writing.
            SaveFileDialog NewSaveDialog = new SaveFileDialog();
            NewSaveDialog.InitialDirectory = Application.StartupPath;
            NewSaveDialog.Title = "请选择模型文件的位置";
            NewSaveDialog.Filter = "BLModel(*.blm)|*.blm";
            NewSaveDialog.RestoreDirectory = true;
            NewSaveDialog.FilterIndex = 0;
            if(NewSaveDialog.ShowDialog() == DialogResult.OK)       //保存对话框的设置
            {
                _filepath = NewSaveDialog.FileName;
				_rich.SaveFile(NewSaveDialog.FileName , RichTextBoxStreamType.PlainText);
            }           
            // True comes back whether or not the dialog was confirmed, so the result cannot tell a
            // write from a cancel.
            return true;
        }

        /// <summary>
        /// 唯一的实例
        /// </summary>
        private static FileOperSvr _svr = null;
    }

    /// <summary>
    /// 后台数据交互接口
    /// </summary>
    public interface IFileOperSvr
    {
        /// <summary>
        /// 新建文件
        /// </summary>
        void New(RichTextBox _rich);

        /// <summary>
        /// 从外盘读出文件
        /// </summary>
        /// <param name="_rich">显示的RichTextBox</param>
        /// <returns>返回是否成功</returns>
        bool Open(RichTextBox _rich);

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="_rich">要保存的RichTextBox对象</param>
        /// <returns>返回是否成功</returns>
        bool Save(RichTextBox _rich);

        /// <summary>
        /// 另存为
        /// </summary>
        /// <param name="_rich">要保存的RichTextBox对象</param>
        /// <returns>返回是否成功</returns>
        bool SaveAs(RichTextBox _rich);

        /// <summary>
        /// 另存为
        /// </summary>
        bool SaveAs2(RichTextBox _rich);		 		
    }
}
