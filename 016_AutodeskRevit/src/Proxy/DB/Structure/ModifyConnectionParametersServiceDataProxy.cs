/*
 * Reaches a native ModifyConnectionParametersServiceData through an owned pointer or, when that
 * pointer is null, through the m_wpRefObject link. Disposing releases the owned pointer first and
 * the link second. The release is written so that it runs at most once per pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class ModifyConnectionParametersServiceDataProxy : IDisposable {
    /// <summary>
    /// Readonly and created with the instance, so it is there for getNativeObject's fallback and
    /// for Dispose(true) even if nothing was assigned to it.
    /// </summary>
    protected readonly Autodesk.Revit.ModifyConnectionParametersServiceDataRef m_wpRefObject = new Autodesk.Revit.ModifyConnectionParametersServiceDataRef();
    protected unsafe ModifyConnectionParametersServiceData* m_pOwnedObject;
    /// <summary>
    /// For a non-null owned pointer there are three paths. When disposing, it runs Module1.htn and
    /// then Module1.delete on the pointer. Otherwise, if Module1.iqp is non-null, the pointer goes
    /// with hsd of that result to Module1.gsa. If instead Module1.iqo is true, it runs htn and
    /// delete. If neither holds, nothing is called on the pointer.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      ModifyConnectionParametersServiceData* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
      {
        if (disposing)
        {
          ModifyConnectionParametersServiceData* argument = pOwnedObject;
          Module1.htn(argument);
          Module1.delete((void*) argument, 48UL);
        }
        else if (Module1.iqp() != null)
        {
          RevitApplication* app = Module1.iqp();
          pOwnedObject = m_pOwnedObject;
          Module1.gsa(Module1.hsd(app), pOwnedObject);
        }
        else if (Module1.iqo())
        {
          pOwnedObject = m_pOwnedObject;
          ModifyConnectionParametersServiceData* p = pOwnedObject;
          if (p != null)
          {
            ModifyConnectionParametersServiceData* argument = p;
            Module1.htn(argument);
            Module1.delete((void*) argument, 48UL);
          }
        }
        // Zeroing the field on every branch makes repeated calls harmless and sends
        // getNativeObject to the link.
        m_pOwnedObject = (ModifyConnectionParametersServiceData*) 0;
      }
    }

    /// <summary>
    /// For example, after ReleaseUnmanagedResources has zeroed m_pOwnedObject, this returns
    /// whatever m_wpRefObject.getValidPtr yields, not the released pointer.
    /// </summary>
    protected unsafe ModifyConnectionParametersServiceData* getNativeObject() {
      ModifyConnectionParametersServiceData* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
        return pOwnedObject;
      return m_wpRefObject.getValidPtr();
    }

    internal unsafe ModifyConnectionParametersServiceData* getNativeObjectAsModifyConnectionParametersServiceData() { return getNativeObject(); }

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
    /// Disposes fully, then GC.SuppressFinalize tells the runtime not to finalize this object.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
