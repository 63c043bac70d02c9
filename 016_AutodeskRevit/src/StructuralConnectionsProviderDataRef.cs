/*
 * Keeps one link pointer to a native StructuralConnectionsProviderData. assign replaces the link,
 * getValidPtr reads through it with validation calls before and after, and dispose drops it. Each
 * assign first drops the old link, so at most one link is held at a time.
 */
using Autodesk.Revit;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit {
  internal class StructuralConnectionsProviderDataRef : IDisposable {
    unsafe StructuralConnectionsProviderDataLink* m_weakPtr;
    /// <summary>
    /// Starts with no link, so until assign runs there is nothing to drop.
    /// </summary>
    internal unsafe StructuralConnectionsProviderDataRef() => this.m_weakPtr = (StructuralConnectionsProviderDataLink*) 0;

    /// <summary>
    /// The old link is dropped before the new one is built. If anything below throws, the field is
    /// left null rather than pointing at the old link.
    /// </summary>
    internal unsafe void assign(StructuralConnectionsProviderData* pObject) {
      deleteWeakPointer();
      // flag becomes true only once the new link is set up or the allocation returned null. If
      // Module1.hpj or Module1.hpk throws, flag is still false and the finally deletes the new
      // allocation instead of leaking it.
      StructuralConnectionsProviderDataLink* voidPtr = (StructuralConnectionsProviderDataLink*) Module1.@new(8UL);
      bool flag = false;
      StructuralConnectionsProviderDataLink* linkPtr;
      try
      {
        if (voidPtr != null)
        {
          ReferenceableClass* pOwner;
          // A null object is passed on as a null owner rather than handed to Module1.hpj.
          if (pObject != null)
          {
            pOwner = Module1.hpj((ReferenceableClass*) pObject);
          }
          else
          {
            pOwner = (ReferenceableClass*) 0;
          }
          Module1.hpk((ProxyLink*) voidPtr, pOwner);
          linkPtr = voidPtr;
          flag = true;
        }
        else
        {
          // A null allocation leaves the field null. It is not treated as a failure, so nothing is
          // deleted.
          linkPtr = (StructuralConnectionsProviderDataLink*) 0;
          flag = true;
        }
      }
      finally
      {
        if (!flag)
        {
          Module1.delete((void*) voidPtr, 8UL);
        }
      }
      m_weakPtr = linkPtr;
    }

    /// <summary>
    /// The link goes to Module1.validateManagedInstance first. Module1.hpi then reads the target
    /// through it, and validateNativeInstance checks the result before it is returned.
    /// </summary>
    internal unsafe StructuralConnectionsProviderData* getValidPtr() {
      Module1.validateManagedInstance((void*) this.m_weakPtr);
      StructuralConnectionsProviderData* pNativeObject = (StructuralConnectionsProviderData*) Module1.hpi((ProxyLink*) m_weakPtr);
      Module1.validateNativeInstance((void*) pNativeObject);
      return pNativeObject;
    }

    /// <summary>
    /// Calls Module1.gnz on a non-null link and discards the result. The finally always nulls the
    /// field, so a repeat call or a later assign does not pass the same link again.
    /// </summary>
    private unsafe void deleteWeakPointer() {
      try
      {
        StructuralConnectionsProviderDataLink* pWeakCountHandle = m_weakPtr;
        if (pWeakCountHandle != null)
        {
          StructuralConnectionsProviderDataLink* pWeakCountHandle1 = pWeakCountHandle;
          void* voidPtr = Module1.gnz(pWeakCountHandle1, 1U);
        }
      }
      finally
      {
        m_weakPtr = (StructuralConnectionsProviderDataLink*) 0;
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
