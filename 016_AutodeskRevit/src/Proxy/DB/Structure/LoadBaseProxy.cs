/*
 * Wraps a native LoadBase pointer as an ElementProxy and hands the pointer and owned flag to the
 * base constructor. Disposal runs the overridable release hook before the base disposal.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class LoadBaseProxy : ElementProxy {
    internal unsafe LoadBaseProxy(LoadBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}

    internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {}

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing)
      {
        try
        {
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          base.Dispose(true);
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
          base.Dispose(false);
        }
      }
    }
  }
}
