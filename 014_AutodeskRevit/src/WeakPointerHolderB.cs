using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ModuleImpl = global::Module1;

namespace Autodesk.Revit
{
  ///<summary(short)>
  /// An internal helper wrapper for managing unmanaged memory views (of WeakPointer type)
  ///</summary>
  internal unsafe class WeakPointerHolderB : IDisposable 
  {
    private NativeTargetB* m_weakPtr;

    /// <summary>
    /// The finalizer frees the weak pointer for any holder that was never disposed explicitly.
    /// </summary>
    ~WeakPointerHolderB() { Dispose(false); }

    /// <summary>
    /// Points the holder at the object through a new weak pointer; the old one is freed first.
    /// </summary>
    internal void assign(RebarHostData* pObject)
    {
      deleteWeakPointer();
      m_weakPtr = (NativeTargetB*)NativeCore.New((ulong)sizeof(NativeTargetB));
      NativeCore.Link((ProxyLink*)m_weakPtr, pObject);
    }

    /// <summary>
    /// Validates the weak pointer and then its target, so a freed target is reported and not used.
    /// </summary>
    internal RebarHostData* getValidPtr()
    {
      ModuleImpl.validateManagedInstance(m_weakPtr);
      RebarHostData* pNativeObject = (RebarHostData*)NativeCore.LinkTarget((ProxyLink*)m_weakPtr);
      ModuleImpl.validateNativeInstance(pNativeObject);
      return pNativeObject;
    }

    private void deleteWeakPointer()
    {
      try
      {
        NativeTargetB* tmp = this.m_weakPtr;
        if (null != tmp)
        {
          // The count of 1 frees a single NativeTargetB allocation.
          ModuleImpl.deallocate_NativeTargetB(tmp, 1u);
        }
      }
      finally
      {
        // This is cleared in finally, so repeated Dispose or finalization never frees the same
        // memory twice.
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
