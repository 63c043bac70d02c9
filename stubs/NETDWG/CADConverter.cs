// Stand-in for the DWG reader that NETDWGLoad calls (the original is built on the Teigha
// library, which is not available here). It reads only the version tag that opens a DWG file;
// it converts no entities, so the Document keeps whatever entities it already had.
using System.IO;
using System.Text;

namespace SyteVik.Graph
{
    public class CADConverter
    {
        /// <summary>
        /// Reads the file's version tag (its first six bytes, e.g. "AC1027") into doc.FileVersion
        /// and sets status: 1 the tag was read; -1 the file cannot be opened or is shorter than six
        /// bytes; -2 the first six bytes are not a DWG version tag (they do not start with "AC").
        /// FileVersion is set only for status 1.
        /// </summary>
        public void TransFromDWG(string filePath, Document doc, ref int status)
        {
            byte[] tag = new byte[6];
            try
            {
                using (FileStream fs = File.OpenRead(filePath))
                {
                    if (fs.Read(tag, 0, 6) < 6)
                    {
                        status = -1;
                        return;
                    }
                }
            }
            catch (IOException)
            {
                status = -1;
                return;
            }
            string version = Encoding.ASCII.GetString(tag);
            if (!version.StartsWith("AC"))
            {
                status = -2;
                return;
            }
            doc.FileVersion = version;
            status = 1;
        }
    }
}
