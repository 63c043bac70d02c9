/*
 * Keeps one link pointer to a native SteelConnectionsServiceData, reads the object through it with
 * validation calls before and after, and drops the link on dispose. Nothing in this class assigns
 * the link, so it starts out null.
 */
using Autodesk.Revit;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit {
  internal class SteelConnectionsServiceRef : IDisposable {
    unsafe SteelConnectionsServiceLink* m_weakPtr;

    /// <summary>
    /// The link itself goes to Module1.validateManagedInstance. Module1.hpi then reads the target
    /// through it, and the result goes to validateNativeInstance before it is returned.
    /// </summary>
    internal unsafe SteelConnectionsServiceData* getValidPtr() {
      Module1.validateManagedInstance((void*) this.m_weakPtr);
      SteelConnectionsServiceData* pNativeObject = (SteelConnectionsServiceData*) Module1.hpi((ProxyLink*) m_weakPtr);
      Module1.validateNativeInstance((void*) pNativeObject);
      return pNativeObject;
    }

    /// <summary>
    /// Calls Module1.gob on a non-null link and discards the result. The finally clears the field
    /// even if that call throws, so the link is never passed twice.
    /// </summary>
    private unsafe void deleteWeakPointer() {
      try
      {
        SteelConnectionsServiceLink* pWeakCountHandle = m_weakPtr;
        if (pWeakCountHandle != null)
        {
          SteelConnectionsServiceLink* pWeakCountHandle1 = pWeakCountHandle;
          void* voidPtr = Module1.gob(pWeakCountHandle1, 1U);
        }
      }
      finally
      {
        m_weakPtr = (SteelConnectionsServiceLink*) 0;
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
