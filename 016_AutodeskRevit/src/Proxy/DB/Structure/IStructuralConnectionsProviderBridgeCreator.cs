/*
 * Registers one creator with MapOfBridgeCreators under the IStructuralConnectionsProviderBase
 * type. create builds the creator, the private constructor registers it, and the static field
 * holds it.
 */
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class IStructuralConnectionsProviderBridgeCreator : InterfaceBridgeCreator {
    /// <summary>
    /// Calling this again registers a second instance and replaces the stored one.
    /// </summary>
    public static void create() => s_bridgeCreator = new IStructuralConnectionsProviderBridgeCreator();

    private IStructuralConnectionsProviderBridgeCreator() => MapOfBridgeCreators.add(typeof (IStructuralConnectionsProviderBase), (InterfaceBridgeCreator) this);

    private static IStructuralConnectionsProviderBridgeCreator s_bridgeCreator = null;
  }
}
