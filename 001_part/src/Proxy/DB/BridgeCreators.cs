// The bridge creators of the MEP calculation servers. Each one registers itself in
// MapOfBridgeCreators under its server interface when it is made; create() makes a new one, which
// replaces the earlier registration.

namespace Autodesk.Revit.Proxy.DB.Mechanical
{
    /// <summary>
    /// An empty interface with no members; this code uses it only as the typeof key that the duct
    /// fitting and accessory creator passes to MapOfBridgeCreators.add.
    /// </summary>
    internal interface IDuctFittingAndAccessoryPressureDropServerBase { }
    /// <summary>
    /// An empty key interface for the duct pressure drop creator. Its Type object must differ from
    /// the fitting key so the two creators register under separate entries.
    /// </summary>
    internal interface IDuctPressureDropServerBase { }

    internal class IDuctFittingAndAccessoryPressureDropServerBridgeCreator : InterfaceBridgeCreator
    {
        /// <summary>
        /// The new instance is discarded at once. The only reference that escapes is the one the
        /// constructor hands to MapOfBridgeCreators.add.
        /// </summary>
        public static void create()
        {
            new IDuctFittingAndAccessoryPressureDropServerBridgeCreator();
        }

        /// <summary>
        /// The constructor is private, so registration can only happen through create(). The key is
        /// the matching marker interface, not this creator's own type.
        /// </summary>
        private IDuctFittingAndAccessoryPressureDropServerBridgeCreator()
        {
            MapOfBridgeCreators.add(typeof(IDuctFittingAndAccessoryPressureDropServerBase), this);
        }
    }

    internal class IDuctPressureDropServerBridgeCreator : InterfaceBridgeCreator
    {
        public static void create()
        {
            new IDuctPressureDropServerBridgeCreator();
        }

        private IDuctPressureDropServerBridgeCreator()
        {
            MapOfBridgeCreators.add(typeof(IDuctPressureDropServerBase), this);
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.Plumbing
{
    /// <summary>
    /// Marker interfaces for the three plumbing servers. Each appears here only as the typeof key
    /// of the creator below it.
    /// </summary>
    internal interface IPipeFittingAndAccessoryPressureDropServerBase { }
    internal interface IPipePlumbingFixtureFlowServerBase { }
    internal interface IPipePressureDropServerBase { }

    internal class IPipeFittingAndAccessoryPressureDropServerBridgeCreator : InterfaceBridgeCreator
    {
        public static void create()
        {
            new IPipeFittingAndAccessoryPressureDropServerBridgeCreator();
        }

        /// <summary>
        /// This creator registers under the pipe fitting interface, not the duct one, so the pipe
        /// and duct fitting creators never overwrite each other.
        /// </summary>
        private IPipeFittingAndAccessoryPressureDropServerBridgeCreator()
        {
            MapOfBridgeCreators.add(typeof(IPipeFittingAndAccessoryPressureDropServerBase), this);
        }
    }

    internal class IPipePlumbingFixtureFlowServerBridgeCreator : InterfaceBridgeCreator
    {
        public static void create()
        {
            new IPipePlumbingFixtureFlowServerBridgeCreator();
        }

        /// <summary>
        /// Registers under the fixture flow key. This is the only plumbing creator whose key is not
        /// a pressure drop interface.
        /// </summary>
        private IPipePlumbingFixtureFlowServerBridgeCreator()
        {
            MapOfBridgeCreators.add(typeof(IPipePlumbingFixtureFlowServerBase), this);
        }
    }

    internal class IPipePressureDropServerBridgeCreator : InterfaceBridgeCreator
    {
        public static void create()
        {
            new IPipePressureDropServerBridgeCreator();
        }

        private IPipePressureDropServerBridgeCreator()
        {
            MapOfBridgeCreators.add(typeof(IPipePressureDropServerBase), this);
        }
    }
}
