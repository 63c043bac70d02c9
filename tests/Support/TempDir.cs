/*
 * Gives each test its own uniquely named temporary folder and builds file paths inside it.
 */
using System;
using System.IO;

namespace Tests.Support
{
    /// <summary>A fresh folder under the system temp folder, removed on Dispose.</summary>
    internal sealed class TempDir : IDisposable
    {
        /// <summary>
        /// The N format drops the dashes, giving "t" plus 32 hex digits.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t" + Guid.NewGuid().ToString("N"));

        public TempDir()
        {
            Directory.CreateDirectory(Path);
        }

        public string File(string name)
        {
            return System.IO.Path.Combine(Path, name);
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }
}
