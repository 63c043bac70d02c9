/*
 * Entry point that passes the whole argument array to the example named by the first argument and
 * returns that example's exit code.
 */
using System;

namespace Examples
{
    /// <summary>
    /// One short example per library or host; the first argument picks it.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // With no arguments the name is "", which matches no case and falls through to the
            // usage message with exit code 1.
            string name = args.Length > 0 ? args[0] : "";
            switch (name)
            {
                // Each example gets the full args, including its own name at args[0], so its real
                // arguments start at args[1].
                case "fileoper": return FileOperExample.Run(args);
                case "treemge": return TreeMgeExample.Run(args);
                case "codegen": return CodeGenExample.Run(args);
                case "revit-proxy": return RevitProxyExample.Run(args);
                case "dwg": return DwgExample.Run(args);
                case "gjmodel": return GjModelExample.Run(args);
                case "revit-addin": return RevitAddinExample.Run(args);
            }
            Console.Error.WriteLine("usage: Examples.exe <example> <arguments>; README.md lists the examples");
            return 1;
        }
    }
}
