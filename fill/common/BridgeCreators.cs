using System;
using System.Collections.Generic;

namespace Autodesk.Revit.Proxy
{
    /// <summary>
    /// Makes the managed bridge for one native server interface.
    /// </summary>
    class InterfaceBridgeCreator
    {
    }

    /// <summary>
    /// The bridge creator registered for each server interface; a later registration replaces an
    /// earlier one, and the host looks them up by interface.
    /// </summary>
    static class MapOfBridgeCreators
    {
        private static readonly Dictionary<Type, InterfaceBridgeCreator> s_creators = new Dictionary<Type, InterfaceBridgeCreator>();

        internal static void add(Type interfaceType, InterfaceBridgeCreator creator)
        {
            s_creators[interfaceType] = creator;
        }

        internal static InterfaceBridgeCreator find(Type interfaceType)
        {
            InterfaceBridgeCreator creator;
            s_creators.TryGetValue(interfaceType, out creator);
            return creator;
        }
    }
}
