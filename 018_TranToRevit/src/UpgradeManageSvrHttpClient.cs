/*
 * Implements the upgrade service interface by posting each call to Url and decoding the reply. The
 * nine public methods only forward their arguments, in the interface's parameter order, to the
 * generic Call. Call builds the request XML, sends it with a fresh WebClient, and reads the Result
 * element back into the requested type. The only state shared between calls is Url, which must be
 * set before the first call.
 */
using System;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using SyteVik.Data;
using SyteVik.Service;

namespace TranToRevit
{
    /// <summary>
    /// The HTTP client of IUpgradeManageSvr. Each call is posted to Url as XML: a Call element
    /// carrying the service's published name and the method's name, with one child per argument,
    /// named after its parameter (a packet as its XMLEncode writes it). The reply's Result child is
    /// decoded into the return type, a packet by its XMLDecode. A refused call throws a WebException.
    /// </summary>
    public class UpgradeManageSvrHttpClient : IUpgradeManageSvr
    {
        public string Url { get; set; }

        public UpgradeFileList GetUpgradeList(string userName, string userIp, string userKey, string softName, string softClassify, string softVersion)
        {
            // The arguments must follow the order of the interface method's parameters, because
            // Call names each XML child after the parameter at the same position. The same holds
            // where softClassify and softName swap places in the methods below.
            return Call<UpgradeFileList>("GetUpgradeList", userName, userIp, userKey, softName, softClassify, softVersion);
        }

        public string GetFileData(string userName, string userIp, string userKey, string softClassify, string softName, string fileName, int startPos, int bytes)
        {
            return Call<string>("GetFileData", userName, userIp, userKey, softClassify, softName, fileName, startPos, bytes);
        }

        public int GetFileSize(string userName, string userIp, string userKey, string softClassify, string softName, string fileName)
        {
            return Call<int>("GetFileSize", userName, userIp, userKey, softClassify, softName, fileName);
        }

        public string GetFileHash(string userName, string userIp, string userKey, string softClassify, string softName, string fileName)
        {
            return Call<string>("GetFileHash", userName, userIp, userKey, softClassify, softName, fileName);
        }

        public UpgradeFileList GetUpgradeListByPara(UpgradeFilePara para)
        {
            return Call<UpgradeFileList>("GetUpgradeListByPara", para);
        }

        public string GetFileDatabyPara(UpgradeFilePara para, int startPos, int bytes)
        {
            return Call<string>("GetFileDatabyPara", para, startPos, bytes);
        }

        public int GetFileSizeByPara(UpgradeFilePara para)
        {
            return Call<int>("GetFileSizeByPara", para);
        }

        public string GetFileHashByPara(UpgradeFilePara para)
        {
            return Call<string>("GetFileHashByPara", para);
        }

        public UpgradeFileList GetUpgradeListByParaList(string userName, string userIp, string userKey, string paraList)
        {
            return Call<UpgradeFileList>("GetUpgradeListByParaList", userName, userIp, userKey, paraList);
        }

        private T Call<T>(string method, params object[] args)
        {
            Type service = typeof(IUpgradeManageSvr);
            // The method name must match exactly one method of IUpgradeManageSvr. Its parameter
            // list supplies the element names, and args must not be longer than that list.
            ParameterInfo[] parameters = service.GetMethod(method).GetParameters();
            XmlDocument request = new XmlDocument();
            XmlElement call = (XmlElement)request.AppendChild(request.CreateElement("Call"));
            // The interface must carry a PublishNameAttribute, because its Name is read with no
            // check.
            call.SetAttribute("Service", ((PublishNameAttribute)Attribute.GetCustomAttribute(service, typeof(PublishNameAttribute))).Name);
            call.SetAttribute("Method", method);
            // Each argument becomes a child of Call in order. For example, GetFileSize yields six
            // children named userName through fileName.
            for (int i = 0; i < args.Length; i++)
                DataPacket.WriteXMLValue(call, parameters[i].Name, args[i]);
            XmlDocument reply = new XmlDocument();
            // A new client is created and disposed on each call, so no headers or connection state
            // carry over between calls.
            using (WebClient web = new WebClient())
            {
                web.Encoding = Encoding.UTF8;
                web.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // UploadString sends the request body with POST and returns the reply body as a
                // string, which is parsed whole before anything is read.
                reply.LoadXml(web.UploadString(Url, request.OuterXml));
            }
            // A DataPacket result is created first so that ReadXMLValue has an instance to fill.
            // Any other type, such as string or int, starts at its default value, null or 0.
            T result = typeof(DataPacket).IsAssignableFrom(typeof(T)) ? (T)Activator.CreateInstance(typeof(T)) : default(T);
            DataPacket.ReadXMLValue(reply.DocumentElement, "Result", ref result);
            return result;
        }
    }
}
