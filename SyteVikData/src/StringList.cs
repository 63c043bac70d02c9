using System.Collections.Generic;
using System.IO;

namespace SyteVik.Data
{
    /// <summary>
    /// A list of strings that saves itself as a string array (int32 count, then each string).
    /// </summary>
    public class StringList : List<string>, IBinSerial
    {
        /// <summary>Replaces the contents with a copy of source's; null leaves the list empty.</summary>
        public void Assign(StringList source)
        {
            Clear();
            if (source != null)
                AddRange(source);
        }

        public void SaveToStream(Stream stream)
        {
            BinSerial.WriteToStream(stream, ToArray());
        }

        public void LoadFromStream(Stream stream)
        {
            string[] items = null;
            BinSerial.ReadFromStream(stream, ref items);
            Clear();
            AddRange(items);
        }
    }
}
