/*
 * Owns a generic native weak link and destroys it on disposal; unlike the typed link holders it
 * offers no way to resolve the link's target. Both dispose paths run the same deletion.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit
{
    class NativeWeakReference : IDisposable
    {
        private unsafe global::GenericWeakLink * m_weakPtr;
        private void DoJustDispose()
        {
            deleteWeakPointer();
        }

        private void DoJustUnmanagedDispose()
        {
            deleteWeakPointer();
        }

        private unsafe void deleteWeakPointer()
        {
            // Reads the field once into a local, destroys only a non-null link and clears the
            // field in finally, so repeated disposal does nothing further.
            try
            {
                global::GenericWeakLink * weakPtr = m_weakPtr;
                if (null != weakPtr)
                {
                    Module1.DestroyGenericWeakLink(weakPtr, 1u);
                }
            }
            finally
            {
                m_weakPtr = null;
            }

        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DoJustDispose();
            }
            else
            {
                DoJustUnmanagedDispose();
            }

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
