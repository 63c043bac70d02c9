/*
 * Reaches a native SteelConnectionsServiceData through an owned pointer, or through a
 * SteelConnectionsServiceRef link when that pointer is null. Disposal releases the owned pointer
 * and then the link, and the field reset keeps the release to at most one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class SteelConnectionsServiceDataProxy : IDisposable {
    /// <summary>
    /// Readonly and built with the instance, so getNativeObject's fallback and Dispose(true) can
    /// rely on it being non-null.
    /// </summary>
    protected readonly Autodesk.Revit.SteelConnectionsServiceRef m_wpRefObject = new Autodesk.Revit.SteelConnectionsServiceRef();
    protected unsafe SteelConnectionsServiceData* m_pOwnedObject;
    /// <summary>
    /// A non-null owned pointer is handled one of three ways. When disposing, it runs Module1.hto
    /// and then Module1.delete. Otherwise it passes the pointer with hsd of Module1.iqp's result to
    /// Module1.gsc when iqp is non-null, or runs hto and delete when Module1.iqo is true. If
    /// neither holds, nothing is called.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      SteelConnectionsServiceData* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
      {
        if (disposing)
        {
          SteelConnectionsServiceData* argument = pOwnedObject;
          Module1.hto(argument);
          Module1.delete((void*) argument, 48UL);
        }
        else if (Module1.iqp() != null)
        {
          RevitApplication* app = Module1.iqp();
          pOwnedObject = m_pOwnedObject;
          Module1.gsc(Module1.hsd(app), pOwnedObject);
        }
        else if (Module1.iqo())
        {
          pOwnedObject = m_pOwnedObject;
          SteelConnectionsServiceData* p = pOwnedObject;
          if (p != null)
          {
            SteelConnectionsServiceData* argument = p;
            Module1.hto(argument);
            Module1.delete((void*) argument, 48UL);
          }
        }
        // Cleared on every branch, so a second call does nothing and getNativeObject falls back to
        // the link.
        m_pOwnedObject = (SteelConnectionsServiceData*) 0;
      }
    }

    /// <summary>
    /// Example: once release has zeroed m_pOwnedObject, this returns m_wpRefObject.getValidPtr(),
    /// which reads through the link.
    /// </summary>
    protected unsafe SteelConnectionsServiceData* getNativeObject() {
      SteelConnectionsServiceData* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
        return pOwnedObject;
      return m_wpRefObject.getValidPtr();
    }

    internal unsafe SteelConnectionsServiceData* getNativeObjectAsSteelConnectionsServiceData() { return getNativeObject(); }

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
    /// GC.SuppressFinalize after Dispose(true) keeps the runtime from finalizing the object again.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
