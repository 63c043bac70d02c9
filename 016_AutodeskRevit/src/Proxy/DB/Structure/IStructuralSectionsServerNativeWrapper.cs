/*
 * Gives IExternalServerNativeWrapper an overridable, empty ReleaseUnmanagedResources hook for the
 * IStructuralSectionsServerBase interface, then chains disposal to the base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class IStructuralSectionsServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IStructuralSectionsServerBase {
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
