using System;
using Autodesk.Revit.Proxy.DB.Structure;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ModuleImpl = global::Module1;

namespace Autodesk.Revit.Proxy.DB.Structure
{
  using Autodesk.Revit.Proxy.DB;
  
  /// <summary>
  /// Wraps a native RebarHostData in one of two ways. As owned, m_pOwnedObject is set and the
  /// object is freed here. As a weak reference, the pointer comes through m_wpRefObject, and this
  /// class never deletes that target.
  /// </summary>
  internal class RebarHostDataProxy : IDisposable 
  {
    protected readonly WeakPointerHolderB m_wpRefObject;
    protected unsafe RebarHostData* m_pOwnedObject;
    /// <summary>
    /// An owned object is held and deleted here; a borrowed one is reached through the weak holder.
    /// </summary>
    internal unsafe RebarHostDataProxy(RebarHostData* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_wpRefObject = new WeakPointerHolderB();
      if (owned)
        m_pOwnedObject = @object;
      else
        m_wpRefObject.assign(@object);
    }
    ~RebarHostDataProxy() { Dispose(false); }
    ///<summary(copied)>
    /// Releases the unmanaged resources used by the RebarHostDataProxy and optionally releases the managed resources.
    ///</summary>
    ///<param name="disposing">
    /// true to release both managed and unmanaged resources; false to release only unmanaged resources
    ///</param>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      RebarHostData* poNativeObject = m_pOwnedObject;
      // A null owned pointer means the object is only weakly referenced or was already released,
      // so nothing is deleted.
      if (poNativeObject != null)
      {
        // On explicit dispose the native object is destroyed first, then its memory is returned.
        if (disposing)
        {
          RebarHostData* tmpValue = poNativeObject;
          ModuleImpl.delete_RebarHostData(tmpValue);
          ModuleImpl.deallocate_memory(tmpValue);
        }
        else if (ModuleImpl.getRevitInstance() != null)
        {
          // When finalizing while the host instance exists, the pointer is passed to the proxy
          // data cache instead of being deleted here.
          ModuleImpl.clearCSharpDataWithoutManagedDeleteByRAO(ModuleImpl.get_ProxyDataCache(ModuleImpl.getRevitInstance()), m_pOwnedObject);
        }
        else if (ModuleImpl.existGlobalInternalData())
        {
          // With no host instance but global data still present, the object is deleted directly.
          // If neither exists, only the field is cleared.
          RebarHostData* poNativeObjectToDelete = m_pOwnedObject;
          if (poNativeObjectToDelete != null)
          {
            RebarHostData* tmpValue = poNativeObjectToDelete;
            ModuleImpl.delete_RebarHostData(tmpValue);
            ModuleImpl.deallocate_memory(tmpValue);
          }
        }

        // This is cleared in every branch so a repeated release cannot free the same object twice.
        m_pOwnedObject = null;
      }
    }

    /// <summary(Copied)>
    /// Get the pointer to this object instance from the object wrapper apiObject that supports the IDispose pattern
    /// </summary>
    /// <returns></returns>
    protected unsafe RebarHostData* getNativeObject()
    {
      RebarHostData* poTmpObject = m_pOwnedObject;
      // An owned pointer takes precedence. Otherwise the weak reference supplies the pointer.
      return ((poTmpObject != null) ? poTmpObject : m_wpRefObject.getValidPtr());
    }

    ///<summary(copied)>
    /// Get the pointer to this object instance from the object wrapper apiObject that supports the IDispose pattern
    ///</summary>
    ///<returns></returns>
    internal unsafe RebarHostData* getNativeObjectAsRebarHostData()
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
          // The weak holder is disposed only on the explicit path, even if the release step
          // throws. When finalizing, the holder relies on its own finalizer.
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
