/*
 * Converts a DWG file into the library's own document format and hands it to COM clients as a byte
 * array. LoadFile keeps the conversion status and file version in fields, so GetDWGStatus and
 * GetDWGVersion report on the latest LoadFile call; before one, they return 0 and null.
 */
using System.Linq;
using System.Runtime.InteropServices;
using SyteVik.Data;

namespace NETDWG
{
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("ACE70FD9-AF7F-413F-BD8D-ACBDF6737868")]
    [ProgIdAttribute("NETDWG.NETDWGLoad")]
    [ComVisible(true)]
    public class NETDWGLoad : NETDWGLoadInf
    {
        private int DWGStatus = 0;
        private string DWGVersion;
        public NETDWGLoad()
        {
            SyteVik.Graph.GraphObjHelper.RegisterGraphObj();
        }
        public byte[] LoadFile(string filePath)
        {
            SyteVik.Graph.CADConverter objCad = new SyteVik.Graph.CADConverter();
            SyteVik.Graph.Document thisDoc = new SyteVik.Graph.Document();
            // The status is written through ref straight into the field, so it outlives this call.
            objCad.TransFromDWG(filePath, thisDoc, ref DWGStatus);
            DWGVersion = thisDoc.FileVersion;
            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            thisDoc.SaveToStream(memStream);
            // ToArray copies all saved bytes, whatever the stream's position.
            return memStream.ToArray();
        }
        public int GetDWGStatus()
        {
            return DWGStatus;
        }
        public string GetDWGVersion()
        {
            return DWGVersion;
        }
    }
}
