/*
 * Runs the fileoper example: prints the length and the full text returned for the file in args[1],
 * or a message when no text comes back.
 */
using System;

namespace Examples
{
    /// <summary>
    /// fileoper &lt;file&gt;: reads the file through FileOperSvr.IOAccess.
    /// </summary>
    internal static class FileOperExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
                return Usage();
            string text = FileOperSvr.IOAccess.GetWordText(args[1]);
            // A null result is the only case treated as failure. Any non-null text, even one of
            // length 0, is printed with exit code 0.
            if (text == null)
            {
                Console.WriteLine("no such file: " + args[1]);
                return 1;
            }
            Console.WriteLine(text.Length + " characters");
            Console.WriteLine(text);
            return 0;
        }

        private static int Usage()
        {
            Console.Error.WriteLine("usage: Examples.exe fileoper <file>");
            return 1;
        }
    }
}
