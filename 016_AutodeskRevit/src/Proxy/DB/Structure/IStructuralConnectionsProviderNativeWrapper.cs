/*
 * Reaches a native IStructuralConnectionsProvider either through an owned pointer or, when that
 * pointer is null, through the m_wpRefObject link. Disposing releases the owned pointer and then
 * disposes the link.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal partial class IStructuralConnectionsProviderNativeWrapper : IStructuralConnectionsProviderBase, IDisposable {
    /// <summary>
    /// Created with the instance and readonly, so Dispose(true) can always dispose it, even if it
    /// was never given a target.
    /// </summary>
    readonly Autodesk.Revit.StructuralConnectionsProviderRef m_wpRefObject = new Autodesk.Revit.StructuralConnectionsProviderRef();
    unsafe IStructuralConnectionsProvider* m_pOwnedObject;

    /// <summary>
    /// Prefers the owned pointer. When that is null, the link's getValidPtr supplies the pointer
    /// after running its validation calls.
    /// </summary>
    protected unsafe IStructuralConnectionsProvider* getNativeObject() {
      IStructuralConnectionsProvider* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
        return pOwnedObject;
      return m_wpRefObject.getValidPtr();
    }

    internal unsafe IStructuralConnectionsProvider* getNativeObjectAsIStructuralConnectionsProvider() { return getNativeObject(); }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing)
      {
        try
        {
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          ((IDisposable) m_wpRefObject).Dispose();
        }
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// GC.SuppressFinalize after a full dispose asks the runtime not to finalize this object again.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
