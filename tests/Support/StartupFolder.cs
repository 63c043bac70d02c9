using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Support
{
    /// <summary>
    /// Files the code reads at Application.StartupPath (under the test host, the host's folder).
    /// What is written here is removed again on Dispose, and the working folder is restored.
    /// </summary>
    internal sealed class StartupFolder : IDisposable
    {
        private readonly List<string> _made = new List<string>();
        private readonly string _cwd = Environment.CurrentDirectory;

        public string Root
        {
            get { return Application.StartupPath; }
        }

        /// <summary>Writes a file below the folder, creating its directories.</summary>
        public string Write(string relative, string text)
        {
            string path = Path.Combine(Root, relative);
            Folder(Path.GetDirectoryName(relative));
            Own(path);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Creates a directory below the folder; it and each missing directory above it are
        /// removed with all they hold.
        /// </summary>
        public string Folder(string relative)
        {
            string path = Path.Combine(Root, relative);
            if (!Directory.Exists(path))
            {
                string parent = Path.GetDirectoryName(relative);
                if (parent != "")
                    Folder(parent);
                Own(path);
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>The element at xpath in the folder's Tree.xml as it is saved now, or null.</summary>
        public XmlElement Saved(string xpath)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Root, "Tree.xml"));
            return (XmlElement)doc.SelectSingleNode(xpath);
        }

        /// <summary>Removes this path on Dispose, even where the code under test made it.</summary>
        public void Own(string path)
        {
            if (!_made.Contains(path))
                _made.Add(path);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _cwd;
            for (int i = _made.Count - 1; i >= 0; i--)
            {
                if (Directory.Exists(_made[i]))
                    Directory.Delete(_made[i], true);
                else if (File.Exists(_made[i]))
                    File.Delete(_made[i]);
            }
        }
    }
}
