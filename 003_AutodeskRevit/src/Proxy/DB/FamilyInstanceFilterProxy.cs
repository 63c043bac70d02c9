/*
 * Adds a disposal layer over the slow-filter base: each Dispose path runs the local release hook
 * and then passes the same flag on to the base. The finally blocks make sure base disposal happens
 * even when the local step throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB.Mechanical;
using Autodesk.Revit.Proxy.DB.Architecture;
using Autodesk.Revit.Proxy.DB.Electrical;
namespace Autodesk.Revit.Proxy.DB
{
    class FamilyInstanceFilterProxy : ElementSlowFilterProxy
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
        /// Empty here; an override adds cleanup that runs before base disposal on both paths.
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
