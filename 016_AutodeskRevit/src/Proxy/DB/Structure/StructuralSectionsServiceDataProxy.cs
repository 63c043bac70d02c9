/*
 * Wraps a native StructuralSectionsServiceData either as an owned pointer it releases or through
 * the m_wpRefObject link. The constructor's owned flag picks which one is set. getNativeObject
 * prefers the owned pointer, and disposal releases that pointer before disposing the link.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class StructuralSectionsServiceDataProxy : IDisposable {
    /// <summary>
    /// Assigned in every constructor call, so the disposing path can dispose it whichever mode was
    /// chosen.
    /// </summary>
    protected readonly Autodesk.Revit.StructuralSectionsServiceDataRef m_wpRefObject;
    protected unsafe StructuralSectionsServiceData* m_pOwnedObject;
    /// <summary>
    /// An owned object is held and deleted here; a borrowed one is reached through the weak link.
    /// </summary>
    internal unsafe StructuralSectionsServiceDataProxy(StructuralSectionsServiceData* @object, [MarshalAs(UnmanagedType.U1)] bool owned) {
      m_wpRefObject = new Autodesk.Revit.StructuralSectionsServiceDataRef();
      // Exactly one of the two is filled. For example, owned false leaves m_pOwnedObject null, so
      // release does nothing native and reads go through the link.
      if (owned)
        m_pOwnedObject = @object;
      else
        m_wpRefObject.assign(@object);
    }

    /// <summary>
    /// A non-null owned pointer is handled one of three ways. When disposing, it runs Module1.idz
    /// and then Module1.delete. Otherwise it passes the pointer with hsd of Module1.iqp's result to
    /// Module1.gtq when iqp is non-null, or runs idz and delete when Module1.iqo is true. If
    /// neither holds, nothing is called.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      StructuralSectionsServiceData* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
      {
        if (disposing)
        {
          StructuralSectionsServiceData* argument = pOwnedObject;
          Module1.idz(argument);
          Module1.delete((void*) argument, 40UL);
        }
        else if (Module1.iqp() != null)
        {
          RevitApplication* app = Module1.iqp();
          pOwnedObject = m_pOwnedObject;
          Module1.gtq(Module1.hsd(app), pOwnedObject);
        }
        else if (Module1.iqo())
        {
          pOwnedObject = m_pOwnedObject;
          StructuralSectionsServiceData* p = pOwnedObject;
          if (p != null)
          {
            StructuralSectionsServiceData* argument = p;
            Module1.idz(argument);
            Module1.delete((void*) argument, 40UL);
          }
        }
        // Reset on every branch, so a repeat call does nothing and getNativeObject switches to the
        // link.
        m_pOwnedObject = (StructuralSectionsServiceData*) 0;
      }
    }

    /// <summary>
    /// For example, after release has zeroed the owned pointer, this returns
    /// m_wpRefObject.getValidPtr() instead.
    /// </summary>
    protected unsafe StructuralSectionsServiceData* getNativeObject() {
      StructuralSectionsServiceData* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
        return pOwnedObject;
      return m_wpRefObject.getValidPtr();
    }

    internal unsafe StructuralSectionsServiceData* getNativeObjectAsStructuralSectionsServiceData() { return getNativeObject(); }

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
    /// A full dispose followed by GC.SuppressFinalize, so the runtime does not finalize the object
    /// again.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
