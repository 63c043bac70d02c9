using System;
using System.Xml;
using AnalysisEngine;
using ModelSvr;

namespace Examples
{
    /// <summary>
    /// codegen &lt;kind&gt; &lt;model.xml&gt;: reads a ProjectInfo and a DBInfoList from the file's root
    /// element through their XMLDecode and prints the text AnalysisSvr generates for that kind.
    /// </summary>
    internal static class CodeGenExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Examples.exe codegen <kind> <model.xml>");
                return 1;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(args[2]);
            // A missing element is passed on as null, so the generator reports it.
            ProjectInfo info = null;
            XmlNode node = doc.DocumentElement.SelectSingleNode("ProjectInfo");
            if (node != null)
            {
                info = new ProjectInfo();
                info.XMLDecode(node);
            }
            DBInfoList list = null;
            node = doc.DocumentElement.SelectSingleNode("DBInfoList");
            if (node != null)
            {
                list = new DBInfoList();
                list.XMLDecode(node);
            }
            Console.WriteLine(new AnalysisSvr(args[1]).GetTemplateText(list, info));
            return 0;
        }
    }
}
