using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    /// <summary>
    /// Base of the proxies: holds one native object, owned or borrowed. Releasing deletes an owned
    /// object and forgets a borrowed one. The finalizer, as the first commit's proxies do, hands an
    /// owned object to the running application's hospice, deletes it while the core's data is loaded,
    /// and otherwise leaves it alone.
    /// </summary>
    class APIObjectProxy : IDisposable
    {
        protected APIObjectProxy()
        {
        }

        internal unsafe APIObjectProxy(void* @object, [MarshalAs(UnmanagedType.U1)] bool owned = false)
        {
            m_pNativeObject = @object;
            m_owned = owned;
        }

        ~APIObjectProxy() { Dispose(false); }

        public virtual unsafe void ReleaseUnmanagedResources()
        {
            if (m_owned && null != m_pNativeObject)
            {
                NativeCore.Delete(m_pNativeObject);
            }
            m_pNativeObject = null;
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing && m_owned && null != m_pNativeObject && (null != NativeCore.Application || !NativeCore.DataLoaded))
            {
                if (null != NativeCore.Application)
                    NativeCore.Discard(NativeCore.Hospice(NativeCore.Application), m_pNativeObject);
                m_pNativeObject = null;
            }
            ReleaseUnmanagedResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected unsafe void* m_pNativeObject;
        private bool m_owned;
    }

    /// <summary>
    /// Proxy of an element; an owned element is deleted with the proxy.
    /// </summary>
    class ElementProxy : APIObjectProxy
    {
        protected ElementProxy()
        {
        }

        internal unsafe ElementProxy(void* @object, [MarshalAs(UnmanagedType.U1)] bool owned = false) : base(@object, owned)
        {
        }

        internal unsafe Element* getNativeObjectAsElement()
        {
            return (Element*)m_pNativeObject;
        }
    }
}
