/*
 * Holds a native point placement reference together with a document access pointer, frees the
 * reference on release and reads its name on demand.
 */
using System.Diagnostics.CodeAnalysis;
using Autodesk.Revit.Proxy.Exceptions;
namespace Autodesk.Revit.Proxy.DB
{
    class FamilyPointPlacementReferenceProxy : APIObjectProxy
    {
        internal unsafe FamilyPointPlacementReferenceProxy(global::FamilyPointPlacementReference * pData, global::ControlledDocAccess * pCDA) : base(null, true)
        {
            m_pData = pData;
            m_pCDA = pCDA;
        }

        /// <summary>
        /// The placement reference is released and deleted only when present and then nulled; the
        /// document access pointer is merely forgotten, not freed, before the base release runs.
        /// </summary>
        public override unsafe void ReleaseUnmanagedResources()
        {
            global::FamilyPointPlacementReference * data = m_pData;
            if (null != data)
            {
                Module1.ReleasePointPlacementReference(data);
                Module1.delete((void*)data, 144ul);
                m_pData = null;
            }
            m_pCDA = null;
            base.ReleaseUnmanagedResources();
        }

        public unsafe string Name
        {
            get { return new string(Module1.GetStringBuffer(Module1.GetPointPlacementName(m_pData))); }
        }

        internal unsafe global::ControlledDocAccess * getCDA()
        {
            return m_pCDA;
        }

        private unsafe global::FamilyPointPlacementReference * m_pData; private unsafe global::ControlledDocAccess * m_pCDA;
    }

}
