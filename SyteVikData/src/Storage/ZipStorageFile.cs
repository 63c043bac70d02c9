using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace SyteVik.Storage
{
    public enum StorageFileMode
    {
        Read
    }

    /// <summary>
    /// A model file stored as a zip archive of named streams.
    /// </summary>
    public class ZipStorageFile
    {
        private ZipArchive _Archive;

        /// <summary>Opens the archive; a missing or unreadable file returns false.</summary>
        public bool Open(string fileName, StorageFileMode mode)
        {
            Close();
            try
            {
                _Archive = ZipFile.OpenRead(fileName);
                return true;
            }
            catch (Exception e)
            {
                if (e is IOException || e is UnauthorizedAccessException || e is InvalidDataException)
                    return false;
                throw;
            }
        }

        /// <summary>Appends the names of the archive's entries.</summary>
        public void EnumElements(List<string> names)
        {
            foreach (ZipArchiveEntry entry in _Archive.Entries)
                names.Add(entry.FullName);
        }

        /// <summary>A seekable copy of the named entry, or null when there is none.</summary>
        public Stream OpenStream(string name, StorageFileMode mode)
        {
            ZipArchiveEntry entry = _Archive.GetEntry(name);
            if (entry == null)
                return null;
            MemoryStream copy = new MemoryStream();
            using (Stream data = entry.Open())
                data.CopyTo(copy);
            copy.Position = 0;
            return copy;
        }

        public void Close()
        {
            if (_Archive != null)
                _Archive.Dispose();
            _Archive = null;
        }
    }
}
