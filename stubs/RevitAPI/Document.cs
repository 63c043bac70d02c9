// Stand-in for the document, transaction, collector, creation and host classes of Revit's public
// API that the TranToRevit add-in and its host call (Revit itself cannot be had here). A document
// holds its elements in memory in id order; every change needs an open transaction, and a rolled
// back transaction undoes its changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal readonly List<Element> Elements = new List<Element>();
        private int _nextId = 1;
        private List<Action> _undo;

        internal Document()
        {
            Create = new Autodesk.Revit.Creation.Document(this);
        }

        public Autodesk.Revit.Creation.Document Create { get; private set; }

        /// <summary>Nothing to do: new elements can be found at once.</summary>
        public void Regenerate()
        {
        }

        public Element GetElement(ElementId id)
        {
            if (id == null)
                throw new ArgumentNullException("id");
            return Elements.Find(e => e.Id == id);
        }

        /// <summary>
        /// Loads a family file: its name is the family's, and its lines are "category=", one
        /// "type=" per symbol and one "parameter=" per numeric type parameter. A family already in
        /// the document is not loaded twice: the options decide whether the call succeeds.
        /// </summary>
        public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
        {
            string name = Path.GetFileNameWithoutExtension(filename.Replace('\\', '/'));
            family = (Family)Elements.Find(e => e is Family && e.Name == name);
            if (family != null)
            {
                bool overwrite;
                return familyLoadOptions.OnFamilyFound(false, out overwrite);
            }
            ILookup<string, string> lines = File.ReadAllLines(filename).Where(l => l.Contains("="))
                .ToLookup(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
            BuiltInCategory category = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), lines["category"].First());
            family = new Family { Name = name };
            Add(family);
            foreach (string type in lines["type"])
            {
                FamilySymbol symbol = new FamilySymbol { Name = type, FamilyName = name, Category = category, Family = family };
                foreach (string parameter in lines["parameter"])
                    symbol.AddParameter(parameter, typeof(double), 0.0);
                Add(symbol);
            }
            return true;
        }

        internal void Add(Element element)
        {
            Changed(() => Elements.Remove(element));
            element.Document = this;
            element.Id = new ElementId(_nextId++);
            Elements.Add(element);
        }

        internal void Changed(Action undo)
        {
            if (_undo == null)
                throw new InvalidOperationException("Attempt to modify the model outside of a transaction.");
            _undo.Add(undo);
        }

        internal void Begin()
        {
            if (_undo != null)
                throw new InvalidOperationException("A transaction is already open.");
            _undo = new List<Action>();
        }

        internal void End(bool keep)
        {
            if (!keep)
            {
                for (int i = _undo.Count - 1; i >= 0; i--)
                    _undo[i]();
            }
            _undo = null;
        }
    }

    /// <summary>Changes between Start and Commit stay; RollBack, or Dispose while started, undoes them.</summary>
    public class Transaction : IDisposable
    {
        private readonly Document _document;
        private bool _started;

        public Transaction(Document document, string name)
        {
            _document = document;
        }

        public void Start()
        {
            _document.Begin();
            _started = true;
        }

        public void Commit()
        {
            Finish(true);
        }

        public void RollBack()
        {
            Finish(false);
        }

        public void Dispose()
        {
            if (_started)
                Finish(false);
        }

        private void Finish(bool keep)
        {
            if (!_started)
                throw new InvalidOperationException("The transaction has not been started.");
            _started = false;
            _document.End(keep);
        }
    }

    /// <summary>The elements of a document that pass every filter applied, in id order.</summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private readonly Document _document;
        private readonly List<Func<Element, bool>> _filters = new List<Func<Element, bool>>();

        public FilteredElementCollector(Document document)
        {
            _document = document;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _filters.Add(type.IsInstanceOfType);
            return this;
        }

        /// <summary>Types and instances of the category.</summary>
        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            _filters.Add(e => e.Category == category);
            return this;
        }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            _filters.Add(filter.Passes);
            return this;
        }

        public Element FirstElement()
        {
            return this.FirstOrDefault();
        }

        public IList<Element> ToElements()
        {
            return this.ToList();
        }

        public IEnumerator<Element> GetEnumerator()
        {
            return _document.Elements.Where(e => _filters.All(f => f(e))).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class ElementFilter
    {
        internal abstract bool Passes(Element element);
    }

    /// <summary>Elements whose box (a run's ends, an instance's point) meets the outline.</summary>
    public class BoundingBoxIntersectsFilter : ElementFilter
    {
        private readonly Outline _outline;

        public BoundingBoxIntersectsFilter(Outline outline)
        {
            _outline = outline;
        }

        internal override bool Passes(Element element)
        {
            return element.Meets(_outline);
        }
    }

    public enum UnitSystem
    {
        Imperial,
        Metric
    }
}

namespace Autodesk.Revit.Creation
{
    /// <summary>
    /// Places family instances and fittings. A fitting's symbol comes from the run's type: the
    /// first routing rule of its group, or for a cable tray the fitting parameter; none throws, as
    /// in Revit. The fitting has a connector at each joined end, linked to it.
    /// </summary>
    public class Document
    {
        private readonly Autodesk.Revit.DB.Document _document;

        internal Document(Autodesk.Revit.DB.Document document)
        {
            _document = document;
        }

        /// <summary>An instance with one connector at its point, facing up; the symbol must be active.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, Autodesk.Revit.DB.Structure.StructuralType structuralType)
        {
            if (!symbol.IsActive)
                throw new ArgumentException("The symbol is not active.");
            FamilyInstance instance = new FamilyInstance(symbol, level, location);
            instance.AddConnector(location, XYZ.BasisZ);
            _document.Add(instance);
            return instance;
        }

        public FamilyInstance NewElbowFitting(Connector connector1, Connector connector2)
        {
            string trayParameter = "水平弯头";
            foreach (Connector c in new[] { connector1, connector2 })
            {
                if (Math.Abs(c.CoordinateSystem.BasisZ.Z) > 1e-6)
                    trayParameter = c.CoordinateSystem.BasisZ.Z < 0 ? "垂直内弯头" : "垂直外弯头";
            }
            return Fitting(RoutingPreferenceRuleGroupType.Elbows, trayParameter, connector1, connector2);
        }

        public FamilyInstance NewTeeFitting(Connector connector1, Connector connector2, Connector connector3)
        {
            return Fitting(RoutingPreferenceRuleGroupType.Junctions, "T 形三通", connector1, connector2, connector3);
        }

        public FamilyInstance NewCrossFitting(Connector connector1, Connector connector2, Connector connector3, Connector connector4)
        {
            return Fitting(RoutingPreferenceRuleGroupType.Crosses, "交叉线", connector1, connector2, connector3, connector4);
        }

        private FamilyInstance Fitting(RoutingPreferenceRuleGroupType group, string trayParameter, params Connector[] ends)
        {
            MEPCurve run = ends[0].Owner as MEPCurve;
            if (run == null || ends.Any(c => !(c.Owner is MEPCurve)))
                throw new ArgumentException("A fitting joins the ends of runs.");
            MEPCurveType type = (MEPCurveType)_document.GetElement(run.GetTypeId());
            FamilySymbol symbol = type.Fitting(group, trayParameter);
            if (symbol == null)
                throw new InvalidOperationException("The type \"" + type.Name + "\" has no fitting for this connection.");
            FamilyInstance fitting = new FamilyInstance(symbol, run.Level, ends[0].Origin);
            _document.Add(fitting);
            foreach (Connector end in ends)
                fitting.AddConnector(end.Origin, end.CoordinateSystem.BasisZ.Multiply(-1)).ConnectTo(end);
            return fitting;
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        /// <summary>A new project holding what the default MEP template holds for the add-in.</summary>
        public Autodesk.Revit.DB.Document NewProjectDocument(UnitSystem unitSystem)
        {
            Autodesk.Revit.DB.Document document = new Autodesk.Revit.DB.Document();
            CableTrayType tray = new CableTrayType { Name = "槽式电缆桥架", FamilyName = "带配件的电缆桥架" };
            foreach (string fitting in new[] { "水平弯头", "垂直内弯头", "垂直外弯头", "T 形三通", "交叉线", "过渡件", "活接头" })
                tray.AddParameter(fitting, typeof(ElementId), ElementId.InvalidElementId);
            Element[] seed =
            {
                new Level { Name = "标高 1", Elevation = 0 },
                new ViewFamilyType { Name = "楼层平面", FamilyName = "楼层平面" },
                new PipeType { Name = "默认", FamilyName = "管道类型" },
                new DuctType { Name = "默认", FamilyName = "矩形风管" },
                new DuctType { Name = "默认", FamilyName = "圆形风管" },
                tray,
                new PipingSystemType { Name = "湿式消防系统", FamilyName = "管道系统" },
                new PipingSystemType { Name = "循环供水", FamilyName = "管道系统" },
                new MechanicalSystemType { Name = "送风", FamilyName = "风管系统" }
            };
            using (Transaction t = new Transaction(document, "template"))
            {
                t.Start();
                foreach (Element e in seed)
                    document.Add(e);
                t.Commit();
            }
            return document;
        }
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Automatic,
        Manual
    }

    /// <summary>How the host wraps the command: with Automatic, in one transaction of its own.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
            Mode = mode;
        }

        public TransactionMode Mode { get; private set; }
    }

    public enum RegenerationOption
    {
        Manual
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option)
        {
        }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    /// <summary>What the host hands a command; the host fills it.</summary>
    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application)
        {
            Application = application;
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; private set; }

        public UIDocument ActiveUIDocument { get; set; }
    }

    public class UIDocument
    {
        public UIDocument(Autodesk.Revit.DB.Document document)
        {
            Document = document;
        }

        public Autodesk.Revit.DB.Document Document { get; private set; }
    }
}
