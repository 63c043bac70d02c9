using System;
using System.Data;

namespace Examples
{
    /// <summary>
    /// treemge &lt;xml file&gt; [node]: the tables of the file through TreeMgeSvr.XmlHelper, or the
    /// text of the first node of that name.
    /// </summary>
    internal static class TreeMgeExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Examples.exe treemge <xml file> [node]");
                return 1;
            }
            if (args.Length > 2)
            {
                Console.WriteLine(TreeMgeSvr.XmlHelper.GetNodeValue(args[1], args[2]));
                return 0;
            }
            DataSet ds = TreeMgeSvr.XmlHelper.GetXmlDataSet(args[1]);
            foreach (DataTable table in ds.Tables)
                Console.WriteLine(table.TableName + ": " + table.Rows.Count + " rows");
            return 0;
        }
    }
}
