/*
 * Holds a native StructuralConnectionMatchType pointer that it alone releases; there is no link to
 * fall back on. ReleaseUnmanagedResources picks how to free the pointer and then clears the field,
 * so getNativeObject returns null afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class StructuralConnectionMatchTypeProxy : IDisposable {
    protected unsafe StructuralConnectionMatchType* m_pOwnedObject;
    /// <summary>
    /// The pointer is stored unchecked. A null pointer makes every release a no-op and
    /// getNativeObject return null.
    /// </summary>
    internal unsafe StructuralConnectionMatchTypeProxy(StructuralConnectionMatchType* @object) { m_pOwnedObject = @object; }

    /// <summary>
    /// For a non-null pointer there are three paths. When disposing, it calls Module1.htq and then
    /// Module1.delete. Otherwise, if Module1.iqp is non-null, it hands the pointer with hsd of that
    /// result to Module1.gsm. If instead Module1.iqo is true, it runs htq and delete. If neither
    /// holds, nothing is called on the pointer.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      StructuralConnectionMatchType* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
      {
        if (disposing)
        {
          StructuralConnectionMatchType* argument = pOwnedObject;
          Module1.htq(argument);
          Module1.delete((void*) argument, 24UL);
        }
        else if (Module1.iqp() != null)
        {
          RevitApplication* app = Module1.iqp();
          pOwnedObject = m_pOwnedObject;
          Module1.gsm(Module1.hsd(app), pOwnedObject);
        }
        else if (Module1.iqo())
        {
          pOwnedObject = m_pOwnedObject;
          StructuralConnectionMatchType* p = pOwnedObject;
          if (p != null)
          {
            StructuralConnectionMatchType* argument = p;
            Module1.htq(argument);
            Module1.delete((void*) argument, 24UL);
          }
        }
        // Reset on every branch, so later calls and getNativeObject see null.
        m_pOwnedObject = (StructuralConnectionMatchType*) 0;
      }
    }

    protected unsafe StructuralConnectionMatchType* getNativeObject() { return m_pOwnedObject; }

    internal unsafe StructuralConnectionMatchType* getNativeObjectAsStructuralConnectionMatchType() { return getNativeObject(); }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing)
      {
        ReleaseUnmanagedResources(true);
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// Releases with disposing true, then GC.SuppressFinalize stops later finalization.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
