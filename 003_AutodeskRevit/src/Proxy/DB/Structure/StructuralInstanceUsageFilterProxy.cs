/*
 * Adds a disposal layer over the slow-filter base: both Dispose paths run the empty local release
 * hook and then the base disposal with the same flag. The finally blocks keep base disposal
 * running even when the local step throws, and the virtual hook lets a subclass add cleanup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB.Structure
{
    class StructuralInstanceUsageFilterProxy : Autodesk.Revit.Proxy.DB.ElementSlowFilterProxy
    {
        private void DoDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void DoUnmanagedDispose()
        {
            ReleaseUnmanagedResources(false);
        }

        internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DoDispose();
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
                    DoUnmanagedDispose();
                }
                finally
                {
                    base.Dispose(false);
                }

            }

        }
    }

}
