/*
 * Wraps a native StructuralConnectionsProviderData either as an owned pointer it releases or
 * through the m_wpRefObject link it does not release. The constructor's owned flag chooses which
 * one is filled. getNativeObject prefers the owned pointer, and disposal releases that pointer
 * before disposing the link.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class StructuralConnectionsProviderDataProxy : IDisposable {
    /// <summary>
    /// Readonly and always assigned in the constructor, so Dispose(true) can dispose it in either
    /// ownership mode.
    /// </summary>
    protected readonly Autodesk.Revit.StructuralConnectionsProviderDataRef m_wpRefObject;
    protected unsafe StructuralConnectionsProviderData* m_pOwnedObject;
    /// <summary>
    /// An owned object is held and deleted here; a borrowed one is reached through the weak link.
    /// </summary>
    internal unsafe StructuralConnectionsProviderDataProxy(StructuralConnectionsProviderData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) {
      m_wpRefObject = new Autodesk.Revit.StructuralConnectionsProviderDataRef();
      // Only one of the two holds the object. For example, with owned false, m_pOwnedObject stays
      // null, release does nothing native, and every access goes through the link.
      if (owned)
        m_pOwnedObject = @object;
      else
        m_wpRefObject.assign(@object);
    }

    /// <summary>
    /// For a non-null owned pointer there are three paths. When disposing, it calls Module1.htr and
    /// then Module1.delete. Otherwise, if Module1.iqp is non-null, the pointer goes with hsd of
    /// that result to Module1.gsq. If instead Module1.iqo is true, it takes the htr and delete
    /// path. If neither holds, nothing is called on the pointer.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      StructuralConnectionsProviderData* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
      {
        if (disposing)
        {
          StructuralConnectionsProviderData* argument = pOwnedObject;
          Module1.htr(argument);
          Module1.delete((void*) argument, 40UL);
        }
        else if (Module1.iqp() != null)
        {
          RevitApplication* app = Module1.iqp();
          pOwnedObject = m_pOwnedObject;
          Module1.gsq(Module1.hsd(app), pOwnedObject);
        }
        else if (Module1.iqo())
        {
          pOwnedObject = m_pOwnedObject;
          StructuralConnectionsProviderData* p = pOwnedObject;
          if (p != null)
          {
            StructuralConnectionsProviderData* argument = p;
            Module1.htr(argument);
            Module1.delete((void*) argument, 40UL);
          }
        }
        // Clearing the field on every branch keeps a repeat call from releasing the pointer twice.
        m_pOwnedObject = (StructuralConnectionsProviderData*) 0;
      }
    }

    /// <summary>
    /// With owned true and a null object, both fields are empty, so the result depends entirely on
    /// what getValidPtr does with an unassigned link.
    /// </summary>
    protected unsafe StructuralConnectionsProviderData* getNativeObject() {
      StructuralConnectionsProviderData* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
        return pOwnedObject;
      return m_wpRefObject.getValidPtr();
    }

    internal unsafe StructuralConnectionsProviderData* getNativeObjectAsStructuralConnectionsProviderData() { return getNativeObject(); }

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
    /// GC.SuppressFinalize after the full dispose asks the runtime not to finalize this object.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
