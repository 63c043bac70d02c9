using System;
using Autodesk.Revit.Proxy.DB.Structure;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ModuleImpl = global::Module1;

namespace Autodesk.Revit.Proxy.DB.Structure
{
  using Autodesk.Revit.Proxy.DB;
  
  internal partial class RebarShapeConstraintProxy : IDisposable 
  {
    /// <summary>
    /// Base for all shape constraint proxies. Either the owned pointer is set, or the object is
    /// reached through this weak holder.
    /// </summary>
    protected readonly WeakPointerHolderC m_wpRefObject;
    protected unsafe RebarShapeConstraint* m_pOwnedObject;
    /// <summary>
    /// The finalizer releases only what the owned pointer covers. The weak holder is finalized on
    /// its own.
    /// </summary>
    ~RebarShapeConstraintProxy() { Dispose(false); }

    /// <summary(Copied)>
    /// Get the pointer to this object instance from the object wrapper apiObject that supports the IDispose pattern
    /// </summary>
    /// <returns></returns>
    protected unsafe RebarShapeConstraint* getNativeObject()
    {
      RebarShapeConstraint* tmpValue = m_pOwnedObject;
      // An owned pointer takes precedence. Otherwise the weak reference supplies the pointer.
      return ((tmpValue != null) ? tmpValue : m_wpRefObject.getValidPtr());
    }

    ///<summary(copied)>
    /// Get the pointer to this object instance from the object wrapper apiObject that supports the IDispose pattern
    ///</summary>
    ///<returns></returns>
    internal unsafe RebarShapeConstraint* getNativeObjectAsRebarShapeConstraint()
    {
      return getNativeObject(); 
    }

    [HandleProcessCorruptedStateExceptions]  
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          // The weak holder is disposed even if releasing the owned object throws.
          m_wpRefObject.Dispose();
        }
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
