/*
 * More managed proxies for native Revit objects, each passing its native pointer and owned flag to
 * ElementProxy or APIObjectProxy. IExternalServerNativeWrapper supplies the standard dispose
 * pattern for native external-server wrappers, and IStructuralConnectionsProviderNativeWrapper
 * releases a provider it owns. The empty …Base interfaces carry no members and act only as
 * markers.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB {
  internal class BeamSystemTypeProxy : ElementProxy {
    /// <summary>
    /// The native type behind this proxy is JoistSystemAttr; callers must pass that pointer.
    /// </summary>
    internal unsafe BeamSystemTypeProxy(JoistSystemAttr* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class TransformProxy : APIObjectProxy {
    /// <summary>
    /// Only adds a cast of the base pointer to Trf, so a Trf must be what the base holds.
    /// </summary>
    internal unsafe Trf* getNativeObjectAsTrf() { return (Trf*) m_pNativeObject; }
  }
}

namespace Autodesk.Revit.Proxy.DB.ExternalService {
  /// <summary>
  /// Base of the managed wrappers of native external servers; it holds nothing itself.
  /// </summary>
  internal class IExternalServerNativeWrapper : IDisposable {
    /// <summary>
    /// Does nothing here; derived wrappers override it to free what they hold, and the public
    /// Dispose below always calls it with true.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {}

    public void Dispose() {
      Dispose(true);
      // Dispose(true) runs first, then the finalizer is suppressed so the garbage collector does
      // not repeat the cleanup.
      GC.SuppressFinalize(this);
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Structure {
  /// <summary>
  /// Marker interfaces with no members; implementing one only tags a type.
  /// </summary>
  internal interface ISteelConnectionsServerBase {}
  internal interface IStructuralConnectionsProviderBase {}
  internal interface IStructuralSectionsServerBase {}

  internal partial class IStructuralConnectionsProviderNativeWrapper {
    /// <summary>
    /// An owned provider is deleted with the wrapper; a linked one stays with its owner.
    /// </summary>
    protected virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // The disposing flag does not change the outcome: the explicit path and the finalizer path
      // both delete an owned provider.
      if (m_pOwnedObject != null)
        NativeCore.Delete(m_pOwnedObject);
      // Reset to null after every call, so a repeated release finds nothing to delete.
      m_pOwnedObject = (IStructuralConnectionsProvider*) 0;
    }
  }

  internal class StructuralConnectionTypeInfoDataProxy : APIObjectProxy {
    internal unsafe StructuralConnectionTypeInfoDataProxy(StructuralConnectionTypeInfoData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
    /// <summary>
    /// Casts the stored pointer back to StructuralConnectionTypeInfoData, the type given to the
    /// constructor.
    /// </summary>
    internal unsafe StructuralConnectionTypeInfoData* getNativeObjectAsStructuralConnectionTypeInfoData() { return (StructuralConnectionTypeInfoData*) m_pNativeObject; }
  }

  internal class StructuralConnectionsProviderRegistryProxy : APIObjectProxy {
    internal unsafe StructuralConnectionsProviderRegistryProxy(StructuralConnectionsProviderRegistry* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class LineLoadTypeProxy : ElementProxy {
    internal unsafe LineLoadTypeProxy(LineLoadType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class LoadNatureProxy : ElementProxy {
    internal unsafe LoadNatureProxy(LoadNatureElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class LoadTypeBaseProxy : ElementProxy {
    internal unsafe LoadTypeBaseProxy(LoadTypeBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class PointLoadTypeProxy : ElementProxy {
    internal unsafe PointLoadTypeProxy(PointLoadType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralConnectionApprovalTypeProxy : ElementProxy {
    internal unsafe StructuralConnectionApprovalTypeProxy(StructuralConnectionApprovalType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralConnectionHandlerProxy : ElementProxy {
    internal unsafe StructuralConnectionHandlerProxy(StructuralConnectionHandler* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralConnectionHandlerTypeProxy : ElementProxy {
    internal unsafe StructuralConnectionHandlerTypeProxy(StructuralConnectionHandlerType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralConnectionSettingsProxy : ElementProxy {
    internal unsafe StructuralConnectionSettingsProxy(StructuralConnectionSettings* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralConnectionTypeProxy : ElementProxy {
    internal unsafe StructuralConnectionTypeProxy(StructuralConnectionType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }
}
