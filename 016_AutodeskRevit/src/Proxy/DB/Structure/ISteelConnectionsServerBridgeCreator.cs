/*
 * Registers one creator with MapOfBridgeCreators under the ISteelConnectionsServerBase type.
 * create builds the creator, the private constructor registers it, and the static field keeps it
 * reachable.
 */
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class ISteelConnectionsServerBridgeCreator : InterfaceBridgeCreator {
    /// <summary>
    /// Each call builds and registers a new instance and replaces the stored one.
    /// </summary>
    public static void create() => s_bridgeCreator = new ISteelConnectionsServerBridgeCreator();

    private ISteelConnectionsServerBridgeCreator() => MapOfBridgeCreators.add(typeof (ISteelConnectionsServerBase), (InterfaceBridgeCreator) this);

    private static ISteelConnectionsServerBridgeCreator s_bridgeCreator = null;
  }
}
