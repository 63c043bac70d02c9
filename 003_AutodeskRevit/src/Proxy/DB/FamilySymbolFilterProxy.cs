/*
 * Adds a disposal layer over the quick-filter base: each Dispose path calls the local release
 * hook, then passes the same flag to the base class. The try/finally guarantees base disposal even
 * when the local step throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.Mechanical;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB.Architecture;
namespace Autodesk.Revit.Proxy.DB
{
    class FamilySymbolFilterProxy : Autodesk.Revit.Proxy.DB.ElementQuickFilterProxy
    {
        private void DoDispose()
        {
            ReleaseUnmanagedResources(true);
        }

        private void DoUnmanagedDispose()
        {
            ReleaseUnmanagedResources(false);
        }

        /// <summary>
        /// Holds no resources of its own; a subclass overriding it gets cleanup that runs before
        /// base disposal.
        /// </summary>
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
