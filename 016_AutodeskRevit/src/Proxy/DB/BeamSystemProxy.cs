/*
 * Wraps a native JoistSystem pointer as an ElementProxy and passes the pointer and its owned flag
 * straight to the base constructor. Disposal first runs the overridable ReleaseUnmanagedResources
 * hook, then the base disposal with the same flag.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB {
  internal class BeamSystemProxy : ElementProxy {
    internal unsafe BeamSystemProxy(JoistSystem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}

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
