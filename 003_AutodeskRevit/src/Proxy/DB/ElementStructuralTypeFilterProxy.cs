/*
 * Adds a disposal layer on top of the quick-filter base: both Dispose paths first run this class's
 * ReleaseUnmanagedResources, which frees nothing here, and then pass the same flag to the base
 * class. The try/finally makes the base disposal run even when the local release throws, and the
 * virtual release hook lets a subclass add its own cleanup.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB
{
    class ElementStructuralTypeFilterProxy : Autodesk.Revit.Proxy.DB.ElementQuickFilterProxy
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
