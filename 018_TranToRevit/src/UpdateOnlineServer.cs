/*
 * Reports this add-in to a remote upgrade service and defines the data packets and service
 * interface that the exchange uses. UpdateOnlineServer builds an UpgradeManageSvrHttpClient,
 * points it at the configured or built-in endpoint, and calls GetUpgradeList with the first
 * network interface's physical address and the assembly version, once tagged with an install mark
 * and once with a load mark. The service answers with an UpgradeFileList of UpgradeFileRec items,
 * while UpgradeFilePara bundles the identifying values for the packet-based calls. Each packet
 * type clears, copies, and writes or reads its fields as XML under element names matching its
 * properties, handling its base class first.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Collections;
using SyteVik.Data;
using System.Windows.Forms;
using SyteVik.Service;
using SyteVik.Enterprise.Appication;
using TranToRevit;
namespace TranToRevit
{
    /// <summary>
    /// 在线升级服务
    /// </summary>
    public static class UpdateOnlineServer
    {
        /// <summary>
        /// Fallback endpoint, used whenever the add-in's configuration has no UpgradeServerUrl
        /// setting.
        /// </summary>
        public const string ServerUrl = "http://update.vendor.example/OnLineUpgradeUTF8/Service/UpgradeManageSvr.assx";
        /// <summary>
        /// The endpoint used: the "UpgradeServerUrl" setting of TranToRevit.dll.config beside the
        /// add-in, else ServerUrl.
        /// </summary>
        private static string Url
        {
            get
            {
                // The configuration file is opened again on every read of Url, and each public
                // method reads Url once per call.
                KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location).AppSettings.Settings["UpgradeServerUrl"];
                // A missing setting falls back to ServerUrl; a setting that is present but empty
                // is returned as it is.
                return setting == null ? ServerUrl : setting.Value;
            }
        }
        /// <summary>
        /// Sent as the softClassify argument by HasNewVersionAndAddInstallInfo.
        /// </summary>
        public const string InstallMark = "TranToRevit";
        /// <summary>
        /// Sent as the same argument by AddAzUseOperation; this value is the only difference
        /// between the two requests.
        /// </summary>
        public const string LoadAzUseMark = "TranToRevit_LoadAz";

        /// <summary>
        /// 判断是否有新版本，同时登记安装信息
        /// </summary>
        /// <returns></returns>
        public static bool HasNewVersionAndAddInstallInfo()
        {
            bool result = false;
            // A new client is created on each call, and its Url is set before any request is made.
            UpgradeManageSvrHttpClient client = new UpgradeManageSvrHttpClient();
            client.Url = Url;
            IUpgradeManageSvr svr = client;
            // Arguments in order: empty userName and userIp, the physical address as userKey, the
            // assembly version as softName, InstallMark as softClassify, and the assembly version
            // again as softVersion.
            UpgradeFileList fileList = svr.GetUpgradeList("", "", GetPcMac(), GetCurDllVersion(), InstallMark, GetCurDllVersion());
            // Any returned record makes the result true, and an empty list gives false; exceptions
            // raised by the client are not caught here and reach the caller.
            if (fileList.Count > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 登记一次载入操作
        /// </summary>
        public static void AddAzUseOperation()
        {
            // Sends the same request as HasNewVersionAndAddInstallInfo with LoadAzUseMark in place
            // of InstallMark; the returned list is discarded, so the call only registers the load
            // with the service.
            UpgradeManageSvrHttpClient client = new UpgradeManageSvrHttpClient();
            client.Url = Url;
            IUpgradeManageSvr svr = client;
            svr.GetUpgradeList("", "", GetPcMac(), GetCurDllVersion(), LoadAzUseMark, GetCurDllVersion());
        }

        private static string GetPcMac()
        {
            string result = "";
            // Takes the first interface the system reports, whatever its type or state.
            // PhysicalAddress.ToString gives hex digits without separators, for example
            // 001A2B3C4D5E, and gives an empty string for an interface with no hardware address.
            // With no interfaces at all, the result stays empty.
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            if (interfaces.Length > 0)
            {
                result = interfaces[0].GetPhysicalAddress().ToString();
            }
            return result;
        }

        private static string GetCurDllVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }


    /// <summary>
    /// List type that the service's list calls return, holding UpgradeFileRec items.
    /// </summary>
    public class UpgradeFileList : NorDataList
    {
        public UpgradeFileList():
            base()
        {
            // Both constructors set ItemType to UpgradeFileRec, so a list made empty and one made
            // from an existing collection declare the same item type.
            ItemType = typeof(UpgradeFileRec);
        }

        public UpgradeFileList(System.Collections.ICollection c) :
            base(c)
        {
            ItemType = typeof(UpgradeFileRec);
        }

    }


    /// <summary>
    /// 升级文件参数,程序名,类别
    /// </summary>
    public class UpgradeFilePara : DataPacket
    {
        #region 属性值

        /// <summary>
        /// Identifying values of an upgrade request. Each field is exposed unchanged by the
        /// property of the same name, starts as null, and is set back to null by Clear.
        /// </summary>
        private string _UserName;
        private string _RelativePath;
        private string _SoftClassify;
        private string _SoftName;
        private string _SoftVersion;
        private string _FileName;
        /// <summary>
        /// UserIp and UserKey share their names with the userIp and userKey arguments of the
        /// string-based service calls.
        /// </summary>
        private string _UserIp;
        private string _UserKey;
        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            // Field-backed property with no checks; any value, including null, is stored and
            // returned as given, and the same holds for every property of this class.
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }
        /// <summary>
        /// RelativePath
        /// </summary>
        public string RelativePath
        {
            get
            {
                return _RelativePath;
            }
            set
            {
                _RelativePath = value;
            }
        }
        /// <summary>
        /// SoftClassify
        /// </summary>
        public string SoftClassify
        {
            get
            {
                return _SoftClassify;
            }
            set
            {
                _SoftClassify = value;
            }
        }
        /// <summary>
        /// SoftName
        /// </summary>
        public string SoftName
        {
            get
            {
                return _SoftName;
            }
            set
            {
                _SoftName = value;
            }
        }
        /// <summary>
        /// SoftVersion
        /// </summary>
        public string SoftVersion
        {
            get
            {
                return _SoftVersion;
            }
            set
            {
                _SoftVersion = value;
            }
        }
        /// <summary>
        /// FileName
        /// </summary>
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
            }
        }
        /// <summary>
        /// UserIp
        /// </summary>
        public string UserIp
        {
            get
            {
                return _UserIp;
            }
            set
            {
                _UserIp = value;
            }
        }
        /// <summary>
        /// UserKey
        /// </summary>
        public string UserKey
        {
            get
            {
                return _UserKey;
            }
            set
            {
                _UserKey = value;
            }
        }
        #endregion

        #region 方法

        public override void Clear()
        {
            // Base state is cleared first, then every field of this class goes back to null, the
            // value it holds after construction.
            base.Clear();
            _UserName = null;
            _RelativePath = null;
            _SoftClassify = null;
            _SoftName = null;
            _SoftVersion = null;
            _FileName = null;
            _UserIp = null;
            _UserKey = null;
        }

        /// <summary>
        /// XMLEncode
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(XmlNode node)
        {
            // Base content is written first, then one value per field under the property's name.
            // XMLDecode reads these same names, so renaming an element on only one side would lose
            // that field on a round trip.
            base.XMLEncode(node);
            WriteXMLValue(node, "UserName", _UserName);
            WriteXMLValue(node, "RelativePath", _RelativePath);
            WriteXMLValue(node, "SoftClassify", _SoftClassify);
            WriteXMLValue(node, "SoftName", _SoftName);
            WriteXMLValue(node, "SoftVersion", _SoftVersion);
            WriteXMLValue(node, "FileName", _FileName);
            WriteXMLValue(node, "UserIp", _UserIp);
            WriteXMLValue(node, "UserKey", _UserKey);
        }

        /// <summary>
        /// XMLDecode
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(XmlNode node)
        {
            // Lets the base class decode its part first, then reads each field by reference under
            // the names XMLEncode writes.
            base.XMLDecode(node);
            ReadXMLValue(node, "UserName", ref _UserName);
            ReadXMLValue(node, "RelativePath", ref _RelativePath);
            ReadXMLValue(node, "SoftClassify", ref _SoftClassify);
            ReadXMLValue(node, "SoftName", ref _SoftName);
            ReadXMLValue(node, "SoftVersion", ref _SoftVersion);
            ReadXMLValue(node, "FileName", ref _FileName);
            ReadXMLValue(node, "UserIp", ref _UserIp);
            ReadXMLValue(node, "UserKey", ref _UserKey);
        }

        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // The as-cast leaves souData null for any other packet type; then only the base part
            // is copied and these fields keep their current values.
            UpgradeFilePara souData = sou as UpgradeFilePara;
            if (souData != null)
            {
                // Strings are immutable, so copying the references gives the target values that
                // later changes to the source cannot affect.
                _UserName = souData._UserName;
                _RelativePath = souData._RelativePath;
                _SoftClassify = souData._SoftClassify;
                _SoftName = souData._SoftName;
                _SoftVersion = souData._SoftVersion;
                _FileName = souData._FileName;
                _UserIp = souData._UserIp;
                _UserKey = souData._UserKey;
            }
        }

        #endregion
    }


    public class UpgradeFileParaList : NorDataList
    {
        public UpgradeFileParaList()
        {
            // Same pattern as UpgradeFileList, with UpgradeFilePara as the item type; this
            // constructor relies on the implicit call to the parameterless base constructor.
            ItemType = typeof(UpgradeFilePara);
        }
        public UpgradeFileParaList(ICollection c)
            : base(c)
        {
            ItemType = typeof(UpgradeFilePara);
        }
    }


    /// <summary>
    /// One file entry in an upgrade list, following the same Clear, XML and AssignFrom pattern as
    /// UpgradeFilePara, with FileSize as its only numeric field.
    /// </summary>
    public class UpgradeFileRec : DataPacket
    {

        #region 属性值

        private string _FileName;
        private string _FileVersion;
        /// <summary>
        /// The only non-string field: Clear resets it to 0 instead of null, and the write and read
        /// calls for it resolve to overloads taking a long.
        /// </summary>
        private long _FileSize;
        private string _FileHash;
        private string _RelativePath;
        private string _SoftClassify;
        /// <summary>
        /// FileName
        /// </summary>
        public string FileName
        {
            // Field-backed property with no checks, like every property of this class; values are
            // stored and returned exactly as given.
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
            }
        }
        /// <summary>
        /// FileVersion
        /// </summary>
        public string FileVersion
        {
            get
            {
                return _FileVersion;
            }
            set
            {
                _FileVersion = value;
            }
        }
        /// <summary>
        /// FileSize
        /// </summary>
        public long FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                _FileSize = value;
            }
        }
        /// <summary>
        /// FileHash
        /// </summary>
        public string FileHash
        {
            get
            {
                return _FileHash;
            }
            set
            {
                _FileHash = value;
            }
        }
        /// <summary>
        /// RelativePath
        /// </summary>
        public string RelativePath
        {
            get
            {
                return _RelativePath;
            }
            set
            {
                _RelativePath = value;
            }
        }
        /// <summary>
        /// SoftClassify
        /// </summary>
        public string SoftClassify
        {
            get
            {
                return _SoftClassify;
            }
            set
            {
                _SoftClassify = value;
            }
        }
        #endregion

        #region 方法

        public override void Clear()
        {
            // Base state is cleared first, then the strings go to null and FileSize to 0.
            base.Clear();
            _FileName = null;
            _FileVersion = null;
            _FileSize = 0;
            _FileHash = null;
            _RelativePath = null;
            _SoftClassify = null;
        }

        /// <summary>
        /// XMLEncode
        /// </summary>
        /// <param name="node"></param>
        public override void XMLEncode(XmlNode node)
        {
            // Writes base content and then six values, with element names matching the property
            // names.
            base.XMLEncode(node);
            WriteXMLValue(node, "FileName", _FileName);
            WriteXMLValue(node, "FileVersion", _FileVersion);
            WriteXMLValue(node, "FileSize", _FileSize);
            WriteXMLValue(node, "FileHash", _FileHash);
            WriteXMLValue(node, "RelativePath", _RelativePath);
            WriteXMLValue(node, "SoftClassify", _SoftClassify);
        }

        /// <summary>
        /// XMLDecode
        /// </summary>
        /// <param name="node"></param>
        public override void XMLDecode(XmlNode node)
        {
            // Reads the same six names that XMLEncode writes, after the base class has decoded its
            // part.
            base.XMLDecode(node);
            ReadXMLValue(node, "FileName", ref _FileName);
            ReadXMLValue(node, "FileVersion", ref _FileVersion);
            ReadXMLValue(node, "FileSize", ref _FileSize);
            ReadXMLValue(node, "FileHash", ref _FileHash);
            ReadXMLValue(node, "RelativePath", ref _RelativePath);
            ReadXMLValue(node, "SoftClassify", ref _SoftClassify);
        }
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            // Like UpgradeFilePara.AssignFrom, a source of another type copies only the base part
            // and leaves these fields unchanged.
            UpgradeFileRec souData = sou as UpgradeFileRec;
            if (souData != null)
            {
                _FileName = souData._FileName;
                _FileVersion = souData._FileVersion;
                _FileSize = souData._FileSize;
                _FileHash = souData._FileHash;
                _RelativePath = souData._RelativePath;
                _SoftClassify = souData._SoftClassify;
            }
        }
        #endregion

    }

    /// <summary>
    /// Service contract marked with the publish name UpgradeManage, and every method carries
    /// PublishMethod, with the ones taking an UpgradeFilePara passing "para" to it. Calls come in
    /// two forms: with loose identifying strings, and with the same values packed in an
    /// UpgradeFilePara. GetUpgradeListByParaList takes its parameter list as one string.
    /// GetFileData and GetFileDatabyPara take a start position and a byte count and return the data
    /// as a string. Only GetUpgradeList is called in this file, through UpgradeManageSvrHttpClient.
    /// </summary>
    [PublishName("UpgradeManage")]
    public interface IUpgradeManageSvr
        : IApplication
    {

        #region 	GetUpgradeList
        /// <summary>
        /// 获取升级文件列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userIp"></param>
        /// <param name="userKey"></param>
        /// <param name="softName"></param>
        /// <param name="softClassify"></param>
        /// <param name="softVersion"></param>
        /// <returns></returns>
        [PublishMethod]
        UpgradeFileList GetUpgradeList(string userName, string userIp, string userKey,
            string softName, string softClassify, string softVersion);

        #endregion

        #region 	GetFileData
        /// <summary>
        /// 取升级文件数据
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userIp"></param>
        /// <param name="userKey"></param>
        /// <param name="softClassify"></param>
        /// <param name="softName"></param>
        /// <param name="fileName"></param>
        /// <param name="startPos"></param>
        /// <param name="bytes"></param>
        /// <returns></returns>
        [PublishMethod]
        string GetFileData(string userName, string userIp, string userKey,
            string softClassify, string softName, string fileName, int startPos, int bytes);

        #endregion


        #region 	GetFileSize
        /// <summary>
        /// 取升级文件的大小
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userIp"></param>
        /// <param name="userKey"></param>
        /// <param name="softClassify"></param>
        /// <param name="softName"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [PublishMethod]
        int GetFileSize(string userName, string userIp, string userKey,
            string softClassify, string softName, string fileName);

        #endregion


        #region 	GetFileHash
        /// <summary>
        /// 取升级文件的哈希
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userIp"></param>
        /// <param name="userKey"></param>
        /// <param name="softClassify"></param>
        /// <param name="softName"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [PublishMethod]
        string GetFileHash(string userName, string userIp, string userKey,
            string softClassify, string softName, string fileName);

        #endregion

        #region 	GetUpgradeListByPara
        /// <summary>
        /// 获取升级文件列表
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        [PublishMethod("para")]
        UpgradeFileList GetUpgradeListByPara(UpgradeFilePara para);

        #endregion

        #region 	GetFileDatabyPara

        /// <summary>
        /// 取升级文件数据
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        [PublishMethod("para")]
        string GetFileDatabyPara(UpgradeFilePara para, int startPos, int bytes);

        #endregion



        #region 	GetFileSizeByPara
        /// <summary>
        /// 取升级文件的大小
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        [PublishMethod("para")]
        int GetFileSizeByPara(UpgradeFilePara para);

        #endregion


        #region 	GetFileHashByPara
        /// <summary>
        /// 取升级文件的哈希
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        [PublishMethod("para")]
        string GetFileHashByPara(UpgradeFilePara para);

        #endregion

        #region 	GetUpgradeListByParaList
        /// <summary>
        /// 获取升级文件列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="userIp"></param>
        /// <param name="userKey"></param>
        /// <param name="paraList"></param>
        /// <returns></returns>
        [PublishMethod]
        UpgradeFileList GetUpgradeListByParaList(string userName, string userIp, string userKey,
            string paraList);

        #endregion

    }

}
