using Autodesk.Revit.Proxy.DB.Structure;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ModuleImpl = global::Module1;

namespace Autodesk.Revit.Proxy.DB.Structure
{
  using Autodesk.Revit.Proxy.DB;
  
  /// <summary>
  /// Wraps a native rebar-in-system element. It holds no native pointer itself, so freeing memory
  /// is left to ElementProxy.
  /// </summary>
  internal class RebarInSystemProxy : ElementProxy 
  {
    internal unsafe RebarInSystemProxy(global::RebarInSystem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    ///<summary(copied)>
    /// Releases the unmanaged resources used by the RebarInSystemProxy and optionally releases the managed resources.
    ///</summary>
    ///<param name="disposing">
    /// true to release both managed and unmanaged resources; false to release only unmanaged resources
    ///</param>
    internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      
    }

    [HandleProcessCorruptedStateExceptions]  
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches release local resources first and then call the base class, keeping
      // derived-before-base order.
      if (disposing)
      {
        try
        {
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          // The finally makes the base class still release its resources if the local step throws.
          base.Dispose(disposing);
        }
      }
      else
      {
        try
        {
          ReleaseUnmanagedResources(false);
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
    }


  }
}
