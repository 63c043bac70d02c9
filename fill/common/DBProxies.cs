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
        internal unsafe GCurve* getNativeObjectAsConstGCurve()
        {
            return (GCurve*)m_pNativeObject;
        }
    }

    class ReferenceProxy : APIObjectProxy
    {
    }

    class DocumentProxy : APIObjectProxy
    {
        internal unsafe ControlledConstDocAccess* getNativeObjectAsControlledConstDocAccess()
        {
            return (ControlledConstDocAccess*)m_pNativeObject;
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

        internal unsafe FamilyInstanceProxy(FamilyInstance* @object) : base(@object)
        {
        }
    }
}
