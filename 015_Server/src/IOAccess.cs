/*
 * Reads and writes whole text files as Encoding.Default bytes, and replaces files by deleting and
 * recreating them, optionally keeping a timestamped backup copy. Every write goes through
 * WriteFile, which refuses to overwrite, so callers that replace a file delete it first. The
 * four-argument EditFile passes its backup to MoveBakFileToFolder, which moves it under the Source
 * or GA Backup folder of the startup directory.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Server
{
    public static class IOAccess
    {

        public static string GetWordText(string filepath)
        {
            // A missing file yields null rather than an exception, so callers must check for null.
            if (!File.Exists(filepath))
            {
                return null;
            }

            FileInfo fileinfo = new FileInfo(filepath);

            long filesize = fileinfo.Length;

            FileStream streamReader = new FileStream(filepath, FileMode.Open, FileAccess.Read);
            Byte[] file = new byte[filesize];
            streamReader.Read(file, 0, (int)filesize);
            streamReader.Close();

            // Decodes with Encoding.Default, the same encoding WriteFile uses, so the two methods
            // agree on the byte form of the text.
            return Encoding.Default.GetString(file);
        }

        public static void WriteFile(string filepath, string strContent)
        {
            // FileMode.CreateNew throws an IOException when the file already exists, so this
            // method never overwrites; CreatFile checks for the file and EditFile deletes it
            // beforehand.
            FileStream streamWriter = new FileStream(filepath, System.IO.FileMode.CreateNew);
            Byte[] content = Encoding.Default.GetBytes(strContent);
            streamWriter.Write(content, 0, content.Length);
            streamWriter.Close();
        }

        /// <summary>
        /// 文件创建方法
        /// 成功返回true
        /// 文件已经存在返回false
        /// </summary>
        public static bool CreatFile(string filepath, string strContent)
        {
            // An existing file is left untouched, the user is told in a message box, and false is
            // returned.
            if (File.Exists(filepath))
            {
                MessageBox.Show("已存在同名文件，为确保系统稳定运行，创建文件失败！请重新输入文件名");
                return false;
            }
            else
            {
                IOAccess.WriteFile(filepath, strContent);
                return true;
            }
        }
        public static bool EditFile(string filepath, string strContent)
        {
            if (File.Exists(filepath))
            {
                File.Delete(filepath);
            }
            IOAccess.WriteFile(filepath, strContent);
            return true;
        }

        public static bool EditFile(string filepath, string strContent, bool CreateBackup)
        {
            string Path = filepath;

            // filepath is reused to hold the backup name, the original path plus ".bak." plus a
            // timestamp, while Path keeps the file being replaced.
            filepath = filepath + ".bak." + IOAccess.ReturnDateTimeString();

            if (File.Exists(Path))
            {
                // The backup keeps the previous file's content.
                if (CreateBackup == true)
                    File.Copy(Path, filepath);
                File.Delete(Path);
            }
            IOAccess.WriteFile(Path, strContent);
            
            return true;
        }


        public static bool EditFile(string filepath, string strContent, bool CreateBackup, FolderState status)
        {
            string Path = filepath;

            filepath = filepath + ".bak." + IOAccess.ReturnDateTimeString();

            if (File.Exists(Path))
            {
                if (CreateBackup == true)
                    File.Copy(Path, filepath);
                File.Delete(Path);
            }

            IOAccess.WriteFile(Path, strContent);
            // The backup is moved only after the new content is written; if no backup was made,
            // MoveBakFileToFolder finds no file and returns false, and that result is ignored.
            MoveBakFileToFolder(filepath, status);
            return true;
        }

        /// <summary>
        /// 重名的格式为原文件名*.bak.2010八月..
        /// 传入重名文件+.bak.2010八月..即可
        /// </summary>
        public static string ReturnDateTimeString()
        {
            // Parts are joined without zero padding, so 2010-08-05 09:07:03 gives "201085973" and
            // the length of the result varies.
            return DateTime.Now.Year.ToString() +
           DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() +
           DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString()
                         + DateTime.Now.Second.ToString();
        }

        public static bool DelFile(string filepath)
        {
            // Returns true only when a file existed and was deleted.
            if (File.Exists(filepath))
            {
                File.Delete(filepath);
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 备份文件迁移至备份文件夹
        /// </summary>
        public static bool MoveBakFileToFolder(string filepath, FolderState status)
        {
            if (!File.Exists(filepath))
            {
                return false;
            }

            string destFilePath = string.Empty;
            switch (status)
            {
                case FolderState.Source:
                    // The destination name is only a fresh timestamp, without the original file
                    // name or .bak suffix; File.Move throws if the Backup folder does not exist or
                    // a file with that name is already there.
                    destFilePath = Application.StartupPath + @"\Source\Backup\" + IOAccess.ReturnDateTimeString();
                    break;
                case FolderState.GA:
                    destFilePath = Application.StartupPath + @"\GA\Backup\" + IOAccess.ReturnDateTimeString();
                    break;
            }

            File.Move(filepath, destFilePath);
            return true;
        }

    }
}
