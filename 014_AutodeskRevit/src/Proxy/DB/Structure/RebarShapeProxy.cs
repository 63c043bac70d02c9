using Autodesk.Revit.Proxy.DB.Structure;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ModuleImpl = global::Module1;

namespace Autodesk.Revit.Proxy.DB.Structure
{
  using Autodesk.Revit.Proxy.DB;
  
  /// <summary>
  /// Wraps a native rebar shape as an element type. This class holds no native pointer of its own,
  /// so freeing memory is left to ElementTypeProxy.
  /// </summary>
  internal class RebarShapeProxy : ElementTypeProxy 
  {
    internal unsafe global::RebarShape* getNativeObjectAsRebarShape()
    {
      return (global::RebarShape*)m_pNativeObject;
    }

    ///<summary(copied)>
    /// Releases the unmanaged resources used by the RebarShapeProxy and optionally releases the managed resources.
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
      // Both branches run the local release step first and the base class second, so the base
      // never releases before this class has released its part.
      if (disposing)
      {
        try
        {
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          // The finally makes the base class release its resources even when the local release
          // step throws.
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
