/*
 * Keeps one link pointer to a native IStructuralConnectionsProvider, reads the object through it
 * with validation calls around the read, and drops the link on dispose. Nothing in this class sets
 * the link, so it starts null.
 */
using Autodesk.Revit;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit {
  internal class StructuralConnectionsProviderRef : IDisposable {
    unsafe StructuralConnectionsProviderLink* m_weakPtr;

    /// <summary>
    /// The link goes to Module1.validateManagedInstance. Module1.hpi reads the target through it,
    /// and the result goes to validateNativeInstance before it is returned.
    /// </summary>
    internal unsafe IStructuralConnectionsProvider* getValidPtr() {
      Module1.validateManagedInstance((void*) this.m_weakPtr);
      IStructuralConnectionsProvider* pNativeObject = (IStructuralConnectionsProvider*) Module1.hpi((ProxyLink*) m_weakPtr);
      Module1.validateNativeInstance((void*) pNativeObject);
      return pNativeObject;
    }

    /// <summary>
    /// For a non-null link it calls Module1.goa and ignores the result. The finally nulls the field
    /// even if that call throws, so the link is released at most once.
    /// </summary>
    private unsafe void deleteWeakPointer() {
      try
      {
        StructuralConnectionsProviderLink* pWeakCountHandle = m_weakPtr;
        if (pWeakCountHandle != null)
        {
          StructuralConnectionsProviderLink* pWeakCountHandle1 = pWeakCountHandle;
          void* voidPtr = Module1.goa(pWeakCountHandle1, 1U);
        }
      }
      finally
      {
        m_weakPtr = (StructuralConnectionsProviderLink*) 0;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing)
      {
        deleteWeakPointer();
      }
      else
      {
        deleteWeakPointer();
      }
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
