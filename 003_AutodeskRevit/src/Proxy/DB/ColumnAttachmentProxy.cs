/*
 * Wraps a native column attachment that is either owned through m_pOwnedObject or reached through
 * the weak link in m_wpRefObject. getNativeObject prefers the owned pointer and otherwise falls
 * back to the link's validated target. Managed disposal releases an owned object and then destroys
 * the weak link, the second step running even if the first throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.Structure;
namespace Autodesk.Revit.Proxy.DB
{
    class ColumnAttachmentProxy : IDisposable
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
        /// With disposing false and a Revit application present, the object goes to the
        /// application's discarded-objects hospice rather than being released directly; with no
        /// application it is released directly only when the default load flag is set. The owned
        /// pointer is cleared after whichever branch runs, so a second call finds null and does
        /// nothing.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            global::ColumnAttachment * ownedObject = m_pOwnedObject;
            if (null != ownedObject)
            {
                if (disposing)
                {
                    Module1.ReleaseColumnAttachment(ownedObject);
                    Module1.ReleaseFilterHandle((void*)ownedObject);
                }
                else if (null != Module1.GetRevitApplication())
                {
                    global::RevitApplication * application = Module1.GetRevitApplication();
                    Module1.DiscardColumnAttachment(Module1.GetDiscardedObjectsHospice(application), m_pOwnedObject);
                }
                else if (Module1.GetDefaultLoadFlag())
                {
                    ownedObject = m_pOwnedObject;
                    if (null != ownedObject)
                    {
                        Module1.ReleaseColumnAttachment(ownedObject);
                        Module1.ReleaseFilterHandle((void*)ownedObject);
                    }
                }
                m_pOwnedObject = null;
            }
        }

        protected unsafe global::ColumnAttachment * getNativeObject()
        {
            // While an owned pointer is set the weak link is never consulted.
            return null != m_pOwnedObject ? m_pOwnedObject : m_wpRefObject.getValidPtr();
        }

        internal unsafe global::ColumnAttachment * getNativeObjectAsColumnAttachment()
        {
            return getNativeObject();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DoDispose();
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }

            }
            else
            {
                DoUnmanagedDispose();
            }

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected readonly Autodesk.Revit.ColumnAttachmentWeakRef m_wpRefObject = new Autodesk.Revit.ColumnAttachmentWeakRef(); protected unsafe global::ColumnAttachment * m_pOwnedObject;
    }

}
