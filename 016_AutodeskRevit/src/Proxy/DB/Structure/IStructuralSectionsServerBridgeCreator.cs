/*
 * Registers one creator with MapOfBridgeCreators under the IStructuralSectionsServerBase type.
 * create builds the creator, the private constructor registers it, and the static field holds it.
 */
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class IStructuralSectionsServerBridgeCreator : InterfaceBridgeCreator {
    /// <summary>
    /// Each call builds a new instance, which registers itself and replaces the stored one.
    /// </summary>
    public static void create() => s_bridgeCreator = new IStructuralSectionsServerBridgeCreator();

    private IStructuralSectionsServerBridgeCreator() => MapOfBridgeCreators.add(typeof (IStructuralSectionsServerBase), (InterfaceBridgeCreator) this);

    private static IStructuralSectionsServerBridgeCreator s_bridgeCreator = null;
  }
}
