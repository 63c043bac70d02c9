/*
 * Runs the dwg example: loads the file named in args[1] and decodes the returned bytes as a
 * Document. It then prints the loader's status, its version and the entity count.
 */
using System;
using System.IO;

namespace Examples
{
    /// <summary>
    /// dwg &lt;file&gt;: loads the file through NETDWG.NETDWGLoad and decodes the Document it returns.
    /// </summary>
    internal static class DwgExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Examples.exe dwg <file>");
                return 1;
            }
            var loader = new NETDWG.NETDWGLoad();
            // The bytes returned by the loader are the only input to the Document. The file itself
            // is never read here.
            byte[] bytes = loader.LoadFile(args[1]);
            var doc = new SyteVik.Graph.Document();
            doc.LoadFromStream(new MemoryStream(bytes));
            Console.WriteLine("status: " + loader.GetDWGStatus());
            Console.WriteLine("version: " + (loader.GetDWGVersion() ?? "(none)"));
            Console.WriteLine("entities: " + doc.Entities.Count);
            // The exit code is 0 only when GetDWGStatus returns 1.
            return loader.GetDWGStatus() == 1 ? 0 : 1;
        }
    }
}
