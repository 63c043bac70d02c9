/*
 * Shells around family symbols, curves, faces, locations, MEP models and element filters. Several
 * classes have no base class and no members. Two of them only keep, in a readonly field, the
 * object given at construction.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    class FamilySymbolProxy : ElementProxy
    {
        internal unsafe FamilySymbolProxy(global::FamilySymbol * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        /// <summary>
        /// The one-argument form passes no flag and leaves ownership to whatever ElementProxy's
        /// one-argument constructor does.
        /// </summary>
        internal unsafe FamilySymbolProxy(global::FamilySymbol * @object) : base(@object)
        {
        }
    }

    class XYZProxy
    {
    }

    class LineProxy : CurveProxy
    {
    }

    class CurveArrArrayProxy
    {
    }

    /// <summary>
    /// Reference is null when the face was taken from geometry computed without references.
    /// </summary>
    class FaceProxy : GeometryObjectProxy
    {
        /// <summary>
        /// Any internal code can set or replace this property. Code reading it must be ready for
        /// null.
        /// </summary>
        internal ReferenceProxy Reference { get; set; }
    }

    class LocationProxy
    {
    }

    class LocationPointImpl
    {
        /// <summary>
        /// Stores the given location as is, including null. The readonly field can't be reassigned
        /// after construction.
        /// </summary>
        internal LocationPointImpl(LocationProxy pLocation)
        {
            m_pLocation = pLocation;
        }

        private readonly LocationProxy m_pLocation;
    }

    /// <summary>
    /// The MEP view of a family instance.
    /// </summary>
    class MEPModelProxy
    {
        /// <summary>
        /// Keeps the family instance it was made for. The field is readonly, so the link is fixed
        /// for this object's life.
        /// </summary>
        internal MEPModelProxy(FamilyInstanceProxy familyInstance)
        {
            m_familyInstance = familyInstance;
        }

        private readonly FamilyInstanceProxy m_familyInstance;
    }

    class ElementQuickFilterProxy : APIObjectProxy
    {
    }

    class ElementSlowFilterProxy : APIObjectProxy
    {
    }
}
