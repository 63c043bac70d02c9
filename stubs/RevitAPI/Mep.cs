// Stand-in for the MEP classes of Revit's public API that the TranToRevit add-in calls (Revit
// itself cannot be had here): pipes, ducts and cable trays with a connector at each end, their
// types with routing rules or fitting parameters, connectors and their links.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A straight run between two points, on a level. Its connectors face out of its ends; their
    /// BasisY is the run's up direction: vertical for a level run, +Y for an upright one until the
    /// run is rotated.
    /// </summary>
    public class MEPCurve : Element
    {
        private XYZ _start;
        private XYZ _end;
        private XYZ _up;
        private readonly List<Connector> _connectors = new List<Connector>();

        internal MEPCurve()
        {
        }

        public ConnectorManager ConnectorManager
        {
            get { return new ConnectorManager(_connectors); }
        }

        public override Location Location
        {
            get { return new LocationCurve(this); }
        }

        /// <summary>Checks the ids as Revit does, sets the ends and adds the run to the document.</summary>
        internal void Place(Document document, Type typeClass, ElementId typeId, Type systemClass, ElementId systemTypeId, ElementId levelId, XYZ start, XYZ end)
        {
            if (typeId == null || levelId == null || (systemClass != null && systemTypeId == null))
                throw new ArgumentNullException(typeId == null ? "typeId" : levelId == null ? "levelId" : "systemTypeId");
            if (!typeClass.IsInstanceOfType(document.GetElement(typeId)) || !(document.GetElement(levelId) is Level)
                || (systemClass != null && !systemClass.IsInstanceOfType(document.GetElement(systemTypeId))))
                throw new ArgumentException("The type, the system type or the level is not valid.");
            if (start.DistanceTo(end) < 1e-6)
                throw new ArgumentException("The ends are too close together.");
            TypeId = typeId;
            Level = (Level)document.GetElement(levelId);
            _start = start;
            _end = end;
            XYZ dir = Direction;
            _up = Math.Abs(dir.Z) > 0.999 ? new XYZ(0, 1, 0) : XYZ.BasisZ.Subtract(dir.Multiply(dir.Z)).Normalize();
            _connectors.Add(new Connector(this, () => _start, () => new Transform(_up, Direction.Multiply(-1))));
            _connectors.Add(new Connector(this, () => _end, () => new Transform(_up, Direction)));
            document.Add(this);
        }

        internal Level Level { get; private set; }

        private XYZ Direction
        {
            get { return _end.Subtract(_start).Normalize(); }
        }

        internal void Turn(Line axis, double angle)
        {
            XYZ start = _start, end = _end, up = _up;
            Modify(() =>
            {
                _start = start;
                _end = end;
                _up = up;
            });
            _start = axis.Rotate(start, angle);
            _end = axis.Rotate(end, angle);
            _up = axis.RotateVector(up, angle);
        }

        internal override bool Meets(Outline box)
        {
            return box.Meets(_start, _end);
        }
    }

    internal class LocationCurve : Location
    {
        private readonly MEPCurve _owner;

        internal LocationCurve(MEPCurve owner)
        {
            _owner = owner;
        }

        public override bool Rotate(Line axis, double angle)
        {
            _owner.Turn(axis, angle);
            return true;
        }
    }

    /// <summary>A type of run; a copy gets empty routing rules.</summary>
    public class MEPCurveType : ElementType
    {
        internal MEPCurveType()
        {
            RoutingPreferenceManager = new RoutingPreferenceManager(this);
        }

        public RoutingPreferenceManager RoutingPreferenceManager { get; private set; }

        internal override void Duplicated()
        {
            RoutingPreferenceManager = new RoutingPreferenceManager(this);
        }

        /// <summary>The symbol of the first rule of the group, or null.</summary>
        internal virtual FamilySymbol Fitting(RoutingPreferenceRuleGroupType group, string trayParameter)
        {
            RoutingPreferenceRule rule = RoutingPreferenceManager.GetNumberOfRules(group) > 0 ? RoutingPreferenceManager.GetRule(group, 0) : null;
            return rule == null ? null : Document.GetElement(rule.MEPPartId) as FamilySymbol;
        }
    }

    public enum RoutingPreferenceRuleGroupType
    {
        Elbows,
        Junctions,
        Crosses,
        Transitions,
        Unions,
        TransitionsRectangularToRound
    }

    public class RoutingPreferenceManager
    {
        private readonly Element _owner;
        private readonly Dictionary<RoutingPreferenceRuleGroupType, List<RoutingPreferenceRule>> _rules = new Dictionary<RoutingPreferenceRuleGroupType, List<RoutingPreferenceRule>>();

        internal RoutingPreferenceManager(Element owner)
        {
            _owner = owner;
        }

        /// <summary>Appends the rule to its group: the first rule of a group is tried first.</summary>
        public void AddRule(RoutingPreferenceRuleGroupType groupType, RoutingPreferenceRule rule)
        {
            if (!_rules.ContainsKey(groupType))
                _rules[groupType] = new List<RoutingPreferenceRule>();
            List<RoutingPreferenceRule> rules = _rules[groupType];
            _owner.Modify(() => rules.Remove(rule));
            rules.Add(rule);
        }

        public int GetNumberOfRules(RoutingPreferenceRuleGroupType groupType)
        {
            return _rules.ContainsKey(groupType) ? _rules[groupType].Count : 0;
        }

        public RoutingPreferenceRule GetRule(RoutingPreferenceRuleGroupType groupType, int index)
        {
            return _rules[groupType][index];
        }
    }

    public class RoutingPreferenceRule
    {
        private readonly List<RoutingCriterionBase> _criteria = new List<RoutingCriterionBase>();

        public RoutingPreferenceRule(ElementId MEPPartId, string description)
        {
            this.MEPPartId = MEPPartId;
        }

        public ElementId MEPPartId { get; private set; }

        public void AddCriterion(RoutingCriterionBase criterion)
        {
            _criteria.Add(criterion);
        }
    }

    public class RoutingCriterionBase
    {
        internal RoutingCriterionBase()
        {
        }
    }

    /// <summary>A rule's size range; All() takes every size.</summary>
    public class PrimarySizeCriterion : RoutingCriterionBase
    {
        private PrimarySizeCriterion()
        {
        }

        public static PrimarySizeCriterion All()
        {
            return new PrimarySizeCriterion();
        }
    }

    /// <summary>An end of a run or of a family instance; links go both ways.</summary>
    public class Connector
    {
        private readonly Func<XYZ> _origin;
        private readonly Func<Transform> _frame;
        private readonly List<Connector> _refs = new List<Connector>();

        internal Connector(Element owner, Func<XYZ> origin, Func<Transform> frame)
        {
            Owner = owner;
            _origin = origin;
            _frame = frame;
        }

        public Element Owner { get; private set; }

        public XYZ Origin
        {
            get { return _origin(); }
        }

        public Transform CoordinateSystem
        {
            get { return _frame(); }
        }

        /// <summary>The connectors linked to this one.</summary>
        public ConnectorSet AllRefs
        {
            get { return new ConnectorSet(_refs); }
        }

        public void ConnectTo(Connector connector)
        {
            if (connector == this || _refs.Contains(connector))
                throw new InvalidOperationException("The connectors cannot be connected.");
            Owner.Modify(() =>
            {
                _refs.Remove(connector);
                connector._refs.Remove(this);
            });
            _refs.Add(connector);
            connector._refs.Add(this);
        }
    }

    public class ConnectorSet : IEnumerable
    {
        private readonly List<Connector> _items;

        internal ConnectorSet(List<Connector> items)
        {
            _items = new List<Connector>(items);
        }

        public int Size
        {
            get { return _items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class ConnectorManager
    {
        private readonly List<Connector> _connectors;

        internal ConnectorManager(List<Connector> connectors)
        {
            _connectors = connectors;
        }

        public ConnectorSet Connectors
        {
            get { return new ConnectorSet(_connectors); }
        }
    }

    public class MEPModel
    {
        internal MEPModel()
        {
        }

        public ConnectorManager ConnectorManager { get; internal set; }
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public class PipeType : MEPCurveType
    {
        internal PipeType()
        {
            Category = BuiltInCategory.OST_PipeCurves;
        }
    }

    public class PipingSystemType : MEPSystemType
    {
        internal PipingSystemType()
        {
            Category = BuiltInCategory.OST_PipingSystem;
        }
    }

    /// <summary>A pipe; "直径" is its diameter in feet.</summary>
    public class Pipe : MEPCurve
    {
        private Pipe()
        {
            Category = BuiltInCategory.OST_PipeCurves;
            AddParameter("直径", typeof(double), 0.0);
        }

        public static Pipe Create(Document document, ElementId systemTypeId, ElementId pipeTypeId, ElementId levelId, XYZ startPoint, XYZ endPoint)
        {
            Pipe pipe = new Pipe();
            pipe.Place(document, typeof(PipeType), pipeTypeId, typeof(PipingSystemType), systemTypeId, levelId, startPoint, endPoint);
            return pipe;
        }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class DuctType : MEPCurveType
    {
        internal DuctType()
        {
            Category = BuiltInCategory.OST_DuctCurves;
        }
    }

    public class MechanicalSystemType : MEPSystemType
    {
        internal MechanicalSystemType()
        {
            Category = BuiltInCategory.OST_DuctSystem;
        }
    }

    /// <summary>A duct; "宽度", "高度" and "直径" in feet.</summary>
    public class Duct : MEPCurve
    {
        private Duct()
        {
            Category = BuiltInCategory.OST_DuctCurves;
            AddParameter("宽度", typeof(double), 0.0);
            AddParameter("高度", typeof(double), 0.0);
            AddParameter("直径", typeof(double), 0.0);
        }

        public static Duct Create(Document document, ElementId systemTypeId, ElementId ductTypeId, ElementId levelId, XYZ startPoint, XYZ endPoint)
        {
            Duct duct = new Duct();
            duct.Place(document, typeof(DuctType), ductTypeId, typeof(MechanicalSystemType), systemTypeId, levelId, startPoint, endPoint);
            return duct;
        }
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    /// <summary>A tray type: its fittings are the ElementId values of its fitting parameters.</summary>
    public class CableTrayType : MEPCurveType
    {
        internal CableTrayType()
        {
            Category = BuiltInCategory.OST_CableTray;
        }

        internal override FamilySymbol Fitting(RoutingPreferenceRuleGroupType group, string trayParameter)
        {
            Parameter parameter = LookupParameter(trayParameter);
            return parameter == null ? null : Document.GetElement(parameter.AsElementId()) as FamilySymbol;
        }
    }

    /// <summary>A cable tray; "宽度" and "高度" in feet.</summary>
    public class CableTray : MEPCurve
    {
        private CableTray()
        {
            Category = BuiltInCategory.OST_CableTray;
            AddParameter("宽度", typeof(double), 0.0);
            AddParameter("高度", typeof(double), 0.0);
        }

        public static CableTray Create(Document document, ElementId cableTrayType, XYZ startPoint, XYZ endPoint, ElementId levelId)
        {
            CableTray tray = new CableTray();
            tray.Place(document, typeof(CableTrayType), cableTrayType, null, null, levelId, startPoint, endPoint);
            return tray;
        }
    }
}
