/*
 * Each proxy here views the one native pointer held by APIObjectProxy as a particular native type,
 * through getters that return m_pNativeObject with a plain cast. Geometry, curve, reference and
 * document proxies derive from APIObjectProxy directly. Level, sketch plane, family instance,
 * element type and view proxies derive from ElementProxy. Either way, release deletes an owned
 * object and forgets a borrowed one. ElementIdProxy holds no native object and needs no release.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    class GeometryObjectProxy : APIObjectProxy
    {
        internal unsafe GNode* getNativeObjectAsGNode()
        {
            return (GNode*)m_pNativeObject;
        }
    }

    class CurveProxy : GeometryObjectProxy
    {
        /// <summary>
        /// Both curve getters return the same pointer with the same cast.
        /// </summary>
        internal unsafe GCurve* getNativeObjectAsConstGCurve()
        {
            return (GCurve*)m_pNativeObject;
        }

        internal unsafe GCurve* getNativeObjectAsGCurve()
        {
            return (GCurve*)m_pNativeObject;
        }
    }

    class ReferenceProxy : APIObjectProxy
    {
        internal unsafe Pick* getNativeObjectAsConstPick()
        {
            return (Pick*)m_pNativeObject;
        }

        internal unsafe Pick* getNativeObjectAsPick()
        {
            return (Pick*)m_pNativeObject;
        }
    }

    class DocumentProxy : APIObjectProxy
    {
        /// <summary>
        /// Both document getters cast the one stored pointer, so the same object is read as
        /// ControlledConstDocAccess or ADocument depending on which getter is called.
        /// </summary>
        internal unsafe ControlledConstDocAccess* getNativeObjectAsControlledConstDocAccess()
        {
            return (ControlledConstDocAccess*)m_pNativeObject;
        }

        internal unsafe ADocument* getNativeObjectAsADocument()
        {
            return (ADocument*)m_pNativeObject;
        }
    }

    class LevelProxy : ElementProxy
    {
        internal unsafe Level* getNativeObjectAsLevel()
        {
            return (Level*)m_pNativeObject;
        }
    }

    class SketchPlaneProxy : ElementProxy
    {
        internal unsafe SketchPlane* getNativeObjectAsSketchPlane()
        {
            return (SketchPlane*)m_pNativeObject;
        }
    }

    class FamilyInstanceProxy : ElementProxy
    {
        internal unsafe FamilyInstanceProxy(FamilyInstance* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        /// <summary>
        /// This constructor leaves owned at ElementProxy's default of false, so the instance is
        /// borrowed and releasing it only drops the pointer.
        /// </summary>
        internal unsafe FamilyInstanceProxy(FamilyInstance* @object) : base(@object)
        {
        }

        internal unsafe FamilyInstance* getNativeObjectAsFamilyInstance()
        {
            return (FamilyInstance*)m_pNativeObject;
        }
    }

    class ElementTypeProxy : ElementProxy
    {
        protected ElementTypeProxy()
        {
        }

        internal unsafe ElementTypeProxy(void* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ViewProxy : ElementProxy
    {
        /// <summary>
        /// Unlike ElementProxy, owned has no default here and must be passed.
        /// </summary>
        internal unsafe ViewProxy(void* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        internal unsafe DBView* getNativeObjectAsDBView()
        {
            return (DBView*)m_pNativeObject;
        }
    }

    /// <summary>
    /// The id of an element, held by value.
    /// </summary>
    class ElementIdProxy
    {
        internal ElementIdProxy(int value)
        {
            Value = value;
        }

        /// <summary>
        /// Copied in at construction and readonly afterwards.
        /// </summary>
        internal readonly int Value;
    }
}
