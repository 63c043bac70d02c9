/*
 * Keeps one link pointer to a native StructuralSectionsServiceData. assign swaps in a fresh link,
 * getValidPtr reads through it with validation calls before and after, and dispose drops it.
 * Because the old link is dropped first, no more than one link is held.
 */
using Autodesk.Revit;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit {
  internal class StructuralSectionsServiceDataRef : IDisposable {
    unsafe StructuralSectionsServiceDataLink* m_weakPtr;
    /// <summary>
    /// Starts with no link, so the first assign has nothing to drop.
    /// </summary>
    internal unsafe StructuralSectionsServiceDataRef() => this.m_weakPtr = (StructuralSectionsServiceDataLink*) 0;

    /// <summary>
    /// Dropping the old link first means that if building the new one throws, the field ends up
    /// null.
    /// </summary>
    internal unsafe void assign(StructuralSectionsServiceData* pObject) {
      deleteWeakPointer();
      // flag turns true only after Module1.hpk succeeds or the allocation came back null. If hpj
      // or hpk throws, the finally deletes the unused allocation.
      StructuralSectionsServiceDataLink* voidPtr = (StructuralSectionsServiceDataLink*) Module1.@new(8UL);
      bool flag = false;
      StructuralSectionsServiceDataLink* linkPtr;
      try
      {
        if (voidPtr != null)
        {
          ReferenceableClass* pOwner;
          // A null object is passed on as a null owner and never handed to Module1.hpj.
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
          // A null allocation simply leaves no link. It is not treated as an error, and nothing is
          // deleted.
          linkPtr = (StructuralSectionsServiceDataLink*) 0;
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
    /// The link goes to Module1.validateManagedInstance. Module1.hpi then reads the target through
    /// it, and validateNativeInstance checks the result before it is returned.
    /// </summary>
    internal unsafe StructuralSectionsServiceData* getValidPtr() {
      Module1.validateManagedInstance((void*) this.m_weakPtr);
      StructuralSectionsServiceData* pNativeObject = (StructuralSectionsServiceData*) Module1.hpi((ProxyLink*) m_weakPtr);
      Module1.validateNativeInstance((void*) pNativeObject);
      return pNativeObject;
    }

    /// <summary>
    /// Calls Module1.gnx on a non-null link and discards the result. The finally clears the field
    /// even if that call throws, so the link is never passed twice.
    /// </summary>
    private unsafe void deleteWeakPointer() {
      try
      {
        StructuralSectionsServiceDataLink* pWeakCountHandle = m_weakPtr;
        if (pWeakCountHandle != null)
        {
          StructuralSectionsServiceDataLink* pWeakCountHandle1 = pWeakCountHandle;
          void* voidPtr = Module1.gnx(pWeakCountHandle1, 1U);
        }
      }
      finally
      {
        m_weakPtr = (StructuralSectionsServiceDataLink*) 0;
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
