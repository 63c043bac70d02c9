/*
 * Creates an application and a metric project, then wraps them in the command data the add-in
 * expects. It reads the command's TransactionAttribute to decide whether to wrap Execute in a
 * transaction. After the run, it queries the document with element collectors and prints levels,
 * plan views, the add-in's curve types, curves, fittings, sprinklers and connector links.
 */
using System;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;

namespace Examples
{
    /// <summary>
    /// revit-addin: does Revit's part for the TranToRevit add-in on the stand-in Revit: a new
    /// project, the command LoadPsAzGcl run as Revit runs it (for TransactionMode.Automatic inside
    /// one transaction, committed when it succeeds and rolled back otherwise), then what the
    /// project holds. The add-in's own dialogs ask for the .iAz file and the floors.
    /// </summary>
    internal static class RevitAddinExample
    {
        public static int Run(string[] args)
        {
            var app = new Autodesk.Revit.ApplicationServices.Application();
            Document doc = app.NewProjectDocument(UnitSystem.Metric);
            var data = new ExternalCommandData { Application = new UIApplication(app) { ActiveUIDocument = new UIDocument(doc) } };
            var command = new TranToRevit.LoadPsAzGcl();
            // The command class must carry a TransactionAttribute, because mode is used without a
            // null check.
            var mode = (TransactionAttribute)Attribute.GetCustomAttribute(command.GetType(), typeof(TransactionAttribute));
            string message = "";
            Result result;
            bool automatic = mode.Mode == TransactionMode.Automatic;
            // The transaction object is always created, but it is started only for Automatic mode.
            // In other modes the command must manage its own transactions.
            using (var transaction = new Transaction(doc, "LoadPsAzGcl"))
            {
                if (automatic)
                    transaction.Start();
                try
                {
                    result = command.Execute(data, ref message, new ElementSet());
                }
                catch (Exception e)
                {
                    result = Result.Failed;
                    message = e.ToString();
                }
                // Only Succeeded commits. Cancelled and Failed both roll back, so the project
                // keeps nothing from them.
                if (automatic && result == Result.Succeeded)
                    transaction.Commit();
                else if (automatic)
                    transaction.RollBack();
            }
            Console.WriteLine("result: " + result + (message == "" ? "" : " (" + message + ")"));
            Func<Type, Element[]> all = type => new FilteredElementCollector(doc).OfClass(type).ToArray();
            // The elevation is multiplied by 304.8 and printed as whole millimetres. For example,
            // 10 prints as 3048 mm.
            Console.WriteLine("levels: " + string.Join(", ", all(typeof(Level)).Cast<Level>().Select(l => l.Name + " " + (l.Elevation * 304.8).ToString("0") + " mm")));
            Console.WriteLine("floor plans: " + all(typeof(ViewPlan)).Length);
            // Only curve types whose names end in _Ps are listed, which leaves out the project's
            // other types.
            Console.WriteLine("types: " + string.Join(", ", all(typeof(MEPCurveType)).Where(t => t.Name.EndsWith("_Ps")).Select(t => t.Name)));
            Console.WriteLine("pipes: " + all(typeof(Pipe)).Length + ", ducts: " + all(typeof(Duct)).Length + ", cable trays: " + all(typeof(CableTray)).Length);
            Func<BuiltInCategory, FamilyInstance[]> placed = category =>
                new FilteredElementCollector(doc).OfCategory(category).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().ToArray();
            // Fittings from all three categories are grouped by family name, for example "Elbow 4,
            // Tee 2".
            Console.WriteLine("fittings: " + string.Join(", ", new[] { BuiltInCategory.OST_PipeFitting, BuiltInCategory.OST_DuctFitting, BuiltInCategory.OST_CableTrayFitting }
                .SelectMany(placed).GroupBy(i => i.Symbol.Family.Name).Select(g => g.Key + " " + g.Count())));
            Console.WriteLine("sprinklers: " + placed(BuiltInCategory.OST_Sprinklers).Length);
            int links = 0;
            // Each connection shows up in the AllRefs of both connectors it joins, so the sum
            // counts it twice and is halved. For example, one pipe-to-elbow joint adds 2 and
            // prints 1.
            foreach (Element e in all(typeof(Element)))
                links += Connectors(e).Sum(c => c.AllRefs.Size);
            Console.WriteLine("connections: " + links / 2);
            return result == Result.Succeeded ? 0 : 1;
        }

        private static Connector[] Connectors(Element e)
        {
            // Only MEP curves and family instances are asked for connectors. Every other element
            // gives an empty array and adds nothing to the count.
            ConnectorManager manager = e is MEPCurve ? ((MEPCurve)e).ConnectorManager : e is FamilyInstance ? ((FamilyInstance)e).MEPModel.ConnectorManager : null;
            return manager == null ? new Connector[0] : manager.Connectors.Cast<Connector>().ToArray();
        }
    }
}
