/*
 * Wraps a native family point location held either as an owned pointer or through a weak link, and
 * tears both down in a fixed order. getNativeObject prefers the owned pointer and otherwise asks
 * the weak link for its validated target. Managed disposal runs the owned release, then base
 * disposal, then weak-link destruction, with nested finally blocks so each later step still runs
 * if an earlier one throws; the unmanaged path skips the weak link.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB
{
    class FamilyPointLocationProxy : APIObjectProxy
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
        /// On the managed path an owned object is released and then deleted; on the other path it
        /// goes to the Revit application's discarded-objects hospice when an application exists, or
        /// is released and deleted directly if the default load flag is set. The pointer is cleared
        /// whenever it was non-null, so repeated calls do nothing.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            global::FamilyPointLocation * ownedObject = m_pOwnedObject;
            if (null != ownedObject)
            {
                if (disposing)
                {
                    Module1.ReleaseFamilyPointLocation(ownedObject);
                    Module1.delete((void*)ownedObject, 120ul);
                }
                else if (null != Module1.GetRevitApplication())
                {
                    global::RevitApplication * application = Module1.GetRevitApplication();
                    Module1.DiscardFamilyPointLocation(Module1.GetDiscardedObjectsHospice(application), m_pOwnedObject);
                }
                else if (Module1.GetDefaultLoadFlag())
                {
                    ownedObject = m_pOwnedObject;
                    if (null != ownedObject)
                    {
                        Module1.ReleaseFamilyPointLocation(ownedObject);
                        Module1.delete((void*)ownedObject, 120ul);
                    }
                }
                m_pOwnedObject = null;
            }
        }

        protected unsafe global::FamilyPointLocation * getNativeObject()
        {
            // The weak link is consulted only when no owned pointer is present.
            return null != m_pOwnedObject ? m_pOwnedObject : m_wpRefObject.getValidPtr();
        }

        internal unsafe global::FamilyPointLocation * getNativeObjectAsFamilyPointLocation()
        {
            return getNativeObject();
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
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_wpRefObject.Dispose();
                    }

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

        protected readonly Autodesk.Revit.FamilyPointLocationWeakRef m_wpRefObject = new Autodesk.Revit.FamilyPointLocationWeakRef(); protected unsafe global::FamilyPointLocation * m_pOwnedObject;
    }

}
