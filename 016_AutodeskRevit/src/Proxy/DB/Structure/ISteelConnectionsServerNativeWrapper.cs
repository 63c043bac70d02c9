/*
 * Adds an overridable, empty ReleaseUnmanagedResources hook to IExternalServerNativeWrapper for
 * the ISteelConnectionsServerBase interface, and chains its disposal to the base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class ISteelConnectionsServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, ISteelConnectionsServerBase {
    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {}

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
