using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ModuleImpl = global::Module1;

namespace Autodesk.Revit
{
  ///<summary(short)>
  /// An internal helper wrapper for managing unmanaged memory views (of WeakPointer type)
  ///</summary>
  internal unsafe class WeakPointerHolderA : IDisposable 
  {
    private NativeTargetA* m_weakPtr;

    /// <summary>
    /// The finalizer frees the weak pointer for any holder that was never disposed explicitly.
    /// </summary>
    ~WeakPointerHolderA() { Dispose(false); }

    /// <summary>
    /// Points the holder at the object through a new weak pointer; the old one is freed first.
    /// </summary>
    internal void assign(RebarContainerParameterManager* pObject)
    {
      deleteWeakPointer();
      m_weakPtr = (NativeTargetA*)NativeCore.New((ulong)sizeof(NativeTargetA));
      NativeCore.Link((ProxyLink*)m_weakPtr, pObject);
    }

    /// <summary>
    /// Validates the weak pointer and then its target, so a freed target is reported and not used.
    /// </summary>
    internal RebarContainerParameterManager* getValidPtr()
    {
      ModuleImpl.validateManagedInstance(m_weakPtr);
      RebarContainerParameterManager* pNativeObject = (RebarContainerParameterManager*)NativeCore.LinkTarget((ProxyLink*)m_weakPtr);
      ModuleImpl.validateNativeInstance(pNativeObject);
      return pNativeObject;
    }

    private void deleteWeakPointer()
    {
      try
      {
        NativeTargetA* tmp = this.m_weakPtr;
        if (null != tmp)
        {
          // The count of 1 frees a single NativeTargetA allocation.
          ModuleImpl.deallocate_NativeTargetA(tmp, 1u);
        }
      }
      finally
      {
        // This is cleared in finally, so a second Dispose, or the finalizer after a failed free,
        // finds null and does not free the same memory again.
        this.m_weakPtr = null;
      }
    }

    [HandleProcessCorruptedStateExceptions]  
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.deleteWeakPointer();
      }
      else
      {
        this.deleteWeakPointer();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // After an explicit Dispose there is nothing left for the finalizer to free.
      GC.SuppressFinalize(this);
    }
  }
}
