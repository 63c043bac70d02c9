// Stand-in for the update server that the TranToRevit add-in reports its use to and asks for
// upgrades (the original service cannot be had here). It answers the calls of the add-in's
// IUpgradeManageSvr client from a folder of files, <folder>/<softClassify>/<path>/<file>: the
// files of a classify make one package, whose version is the highest assembly version among
// them. It listens on 127.0.0.1 only.
//   mono UpgradeServer.exe <folder> <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace UpgradeServer
{
    /// <summary>
    /// A call is an XML Call element (attributes Service and Method, one child per argument, a
    /// packet argument with its fields as children); the reply is a Reply element whose Result
    /// child holds the value, a list as one Item per file. A call it cannot answer gets HTTP 500.
    /// </summary>
    public class UpgradeServer : IDisposable
    {
        private readonly string _Root;
        private readonly HttpListener _Listener = new HttpListener();
        private readonly List<XmlElement> _Calls = new List<XmlElement>();

        public UpgradeServer(string root, int port)
        {
            _Root = Path.GetFullPath(root);
            Url = "http://127.0.0.1:" + port + "/OnLineUpgradeUTF8/Service/UpgradeManageSvr.assx";
            _Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public string Url { get; private set; }

        /// <summary>The calls answered so far.</summary>
        public List<XmlElement> Calls
        {
            get
            {
                lock (_Calls)
                    return new List<XmlElement>(_Calls);
            }
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: UpgradeServer.exe <folder> <port>");
                return 1;
            }
            UpgradeServer server = new UpgradeServer(args[0], int.Parse(args[1]));
            server.Start();
            Console.WriteLine("listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Start()
        {
            _Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _Listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XmlDocument reply = new XmlDocument();
            XmlElement result = (XmlElement)reply.AppendChild(reply.CreateElement("Reply")).AppendChild(reply.CreateElement("Result"));
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlElement call = request.DocumentElement;
                lock (_Calls)
                    _Calls.Add(call);
                Console.WriteLine(call.GetAttribute("Method") + ": " + call.InnerXml);
                if (call.GetAttribute("Service") != "UpgradeManage")
                    throw new ArgumentException("No service " + call.GetAttribute("Service"));
                Fill(result, call);
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                result.InnerText = e.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply.OuterXml);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private void Fill(XmlElement result, XmlElement call)
        {
            string method = call.GetAttribute("Method");
            string classify = Arg(call, "softClassify");
            switch (method)
            {
                case "GetUpgradeList":
                case "GetUpgradeListByPara":
                    List(result, classify, Arg(call, "softVersion"));
                    return;
                case "GetUpgradeListByParaList":
                    XmlDocument paras = new XmlDocument();
                    paras.LoadXml(Arg(call, "paraList"));
                    foreach (XmlNode item in paras.DocumentElement.ChildNodes)
                    {
                        if (item is XmlElement)
                            List(result, Arg((XmlElement)item, "SoftClassify"), Arg((XmlElement)item, "SoftVersion"));
                    }
                    return;
            }
            string path = FilePath(classify, Arg(call, "relativePath"), Arg(call, "fileName"));
            if (method.StartsWith("GetFileSize"))
                result.InnerText = new FileInfo(path).Length.ToString();
            else if (method.StartsWith("GetFileHash"))
                result.InnerText = Hash(path);
            else if (method.StartsWith("GetFileData"))
            {
                byte[] data = File.ReadAllBytes(path);
                int start = Math.Min(int.Parse(Arg(call, "startPos")), data.Length);
                int count = Math.Min(int.Parse(Arg(call, "bytes")), data.Length - start);
                result.InnerText = Convert.ToBase64String(data, start, count);
            }
            else
                throw new ArgumentException("No method " + method);
        }

        /// <summary>Every file of the classify, when its package is newer than version.</summary>
        private void List(XmlElement result, string classify, string version)
        {
            string folder = FilePath(classify, null, "");
            if (!Directory.Exists(folder))
                return;
            string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
            Version[] versions = Array.ConvertAll(files, AssemblyVersion);
            Version newest = new Version(0, 0);
            foreach (Version v in versions)
            {
                if (v != null && v > newest)
                    newest = v;
            }
            Version have;
            if (Version.TryParse(version, out have) && newest <= have)
                return;
            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];
                Version v = versions[i];
                XmlElement item = (XmlElement)result.AppendChild(result.OwnerDocument.CreateElement("Item"));
                string relative = Path.GetDirectoryName(file).Substring(folder.TrimEnd(Path.DirectorySeparatorChar).Length).TrimStart(Path.DirectorySeparatorChar);
                Field(item, "FileName", Path.GetFileName(file));
                Field(item, "FileVersion", v == null ? "" : v.ToString());
                Field(item, "FileSize", new FileInfo(file).Length.ToString());
                Field(item, "FileHash", Hash(file));
                Field(item, "RelativePath", relative.Replace(Path.DirectorySeparatorChar, '\\'));
                Field(item, "SoftClassify", classify);
            }
        }

        /// <summary>A file below the folder; a name leading out of it is refused.</summary>
        private string FilePath(string classify, string relativePath, string fileName)
        {
            string path = Path.GetFullPath(Path.Combine(_Root, classify ?? "", (relativePath ?? "").Replace('\\', '/'), (fileName ?? "").Replace('\\', '/')));
            if (!path.StartsWith(_Root + Path.DirectorySeparatorChar))
                throw new ArgumentException("No file " + fileName);
            return path;
        }

        private static Version AssemblyVersion(string file)
        {
            try
            {
                return AssemblyName.GetAssemblyName(file).Version;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string Hash(string file)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "");
        }

        private static void Field(XmlElement item, string name, string value)
        {
            item.AppendChild(item.OwnerDocument.CreateElement(name)).InnerText = value;
        }

        /// <summary>An argument by name, any case, in the call's para packet or in the call itself; null when absent.</summary>
        private static string Arg(XmlElement call, string name)
        {
            foreach (XmlElement scope in new[] { call["para"], call })
            {
                if (scope == null)
                    continue;
                foreach (XmlNode child in scope.ChildNodes)
                {
                    if (child is XmlElement && string.Equals(child.Name, name, StringComparison.OrdinalIgnoreCase))
                        return child.InnerText;
                }
            }
            return null;
        }
    }
}
