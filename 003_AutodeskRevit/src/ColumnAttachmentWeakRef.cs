/*
 * Keeps a native link to a column attachment and turns it into a checked native pointer when
 * asked. getValidPtr validates the link, resolves its target through the shared proxy-link lookup
 * and validates that target before returning it. Both dispose paths destroy the link in the same
 * way and leave the field null, so disposing twice does nothing further.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit
{
    class ColumnAttachmentWeakRef : IDisposable
    {
        private unsafe global::ColumnAttachmentLink * m_weakPtr;
        private void DoJustDispose()
        {
            deleteWeakPointer();
        }

        private void DoJustUnmanagedDispose()
        {
            deleteWeakPointer();
        }

        internal unsafe global::ColumnAttachment * getValidPtr()
        {
            Module1.validateManagedInstance((void*)m_weakPtr);
            global::ColumnAttachment * nativeObject = (global::ColumnAttachment*)Module1.GetProxyLinkTarget((global::ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance((void*)nativeObject);
            return nativeObject;
        }

        private unsafe void deleteWeakPointer()
        {
            try
            {
                global::ColumnAttachmentLink * weakPtr = m_weakPtr;
                if (null != weakPtr)
                {
                    Module1.DestroyColumnAttachmentLink(weakPtr, 1u);
                }
            }
            finally
            {
                // Cleared in finally, so even a throwing destroy call leaves the field null and a
                // later call skips the destroy.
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
