/*
 * Keeps a native link to a family point location and resolves it into a validated native pointer
 * on demand. getValidPtr checks the link, looks up its target through the common proxy-link type
 * and checks that target as well. Managed and unmanaged disposal both go through
 * deleteWeakPointer, which destroys the link once and nulls the field.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit
{
    class FamilyPointLocationWeakRef : IDisposable
    {
        private unsafe global::FamilyPointLink * m_weakPtr;
        private void DoJustDispose()
        {
            deleteWeakPointer();
        }

        private void DoJustUnmanagedDispose()
        {
            deleteWeakPointer();
        }

        internal unsafe global::FamilyPointLocation * getValidPtr()
        {
            Module1.validateManagedInstance((void*)m_weakPtr);
            // The family-point link is treated as a generic proxy link for the lookup, and the
            // result is cast back to a family point location.
            global::FamilyPointLocation * nativeObject = (global::FamilyPointLocation*)Module1.GetProxyLinkTarget((global::ProxyLink*)m_weakPtr);
            Module1.validateNativeInstance((void*)nativeObject);
            return nativeObject;
        }

        private unsafe void deleteWeakPointer()
        {
            try
            {
                global::FamilyPointLink * weakPtr = m_weakPtr;
                if (null != weakPtr)
                {
                    Module1.DestroyFamilyPointLink(weakPtr, 1u);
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
