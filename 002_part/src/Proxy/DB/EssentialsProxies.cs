/*
 * Managed proxies for core model objects: dimensions, base points, blends, filters, views,
 * geometry, viewports and lighting loss factors. Each is a thin shell over a native pointer.
 * Constructors pass the pointer and ownership flag to ElementProxy, APIObjectProxy or ViewProxy,
 * and every view proxy goes through ViewProxy. Accessors cast the inherited m_pNativeObject back
 * to a concrete native type without checking it. Native names carry global:: so they resolve in
 * the global namespace and can never bind to a same-named type in the enclosing
 * Autodesk.Revit.Proxy.DB namespaces.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    class AngularDimensionProxy : ElementProxy
    {
        /// <summary>
        /// Takes a global::AngularDim. The native name differs from the proxy name.
        /// </summary>
        internal unsafe AngularDimensionProxy(global::AngularDim* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class BasePointProxy : ElementProxy
    {
        internal unsafe BasePointProxy(global::BasePoint* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class BlendProxy : ElementProxy
    {
        internal unsafe BlendProxy(global::BlendElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class BrowserOrganizationProxy : ElementProxy
    {
        internal unsafe BrowserOrganizationProxy(global::BrowserOrganization* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class CurveElementFilterProxy : APIObjectProxy
    {
        internal unsafe CurveElementFilterProxy(global::CurveElementFilter* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ScheduleDefinitionProxy : APIObjectProxy
    {
        /// <summary>
        /// The schedule definition proxy wraps global::ScheduleSchema, so callers must pass a
        /// ScheduleSchema pointer.
        /// </summary>
        internal unsafe ScheduleDefinitionProxy(global::ScheduleSchema* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ImageViewProxy : ViewProxy
    {
        /// <summary>
        /// An image view is built on DBViewRendering and goes through the ViewProxy base rather
        /// than ElementProxy.
        /// </summary>
        internal unsafe ImageViewProxy(global::DBViewRendering* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class View3DProxy : ViewProxy
    {
        internal unsafe View3DProxy(global::DBView3d* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ViewDraftingProxy : ViewProxy
    {
        /// <summary>
        /// ViewDraftingProxy wraps DBViewAnonDrafting, while ViewSheetProxy below takes
        /// DBViewDrafting. Pass the pointer type each constructor declares.
        /// </summary>
        internal unsafe ViewDraftingProxy(global::DBViewAnonDrafting* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ViewPlanProxy : ViewProxy
    {
        internal unsafe ViewPlanProxy(global::DBViewPlan* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ViewScheduleProxy : ViewProxy
    {
        internal unsafe ViewScheduleProxy(global::DBViewSchedule* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ViewSectionProxy : ViewProxy
    {
        internal unsafe ViewSectionProxy(global::DBViewSection* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ViewSheetProxy : ViewProxy
    {
        /// <summary>
        /// Takes global::DBViewDrafting, not a sheet-named native type.
        /// </summary>
        internal unsafe ViewSheetProxy(global::DBViewDrafting* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class FolderItemInfoProxy : APIObjectProxy
    {
        internal unsafe FolderItemInfoProxy(global::FolderItemInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class ConnectorElementProxy : ElementProxy
    {
        internal unsafe ConnectorElementProxy(global::ConnectorElem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }

        /// <summary>
        /// Unchecked cast of the stored pointer to ConnectorElem*, the same type the constructor
        /// above accepts.
        /// </summary>
        internal unsafe global::ConnectorElem* getNativeObjectAsConnectorElem()
        {
            return (global::ConnectorElem*)m_pNativeObject;
        }
    }

    class ArcProxy : CurveProxy
    {
        /// <summary>
        /// Returns GArc* read straight from m_pNativeObject. Nothing confirms that the curve stored
        /// by the CurveProxy base is an arc.
        /// </summary>
        internal unsafe global::GArc* getNativeObjectAsConstGArc()
        {
            return (global::GArc*)m_pNativeObject;
        }
    }

    class BoundingBoxXYZProxy : APIObjectProxy
    {
        /// <summary>
        /// Bounding boxes are read back as BoundedSpace*, with no check.
        /// </summary>
        internal unsafe global::BoundedSpace* getNativeObjectAsBoundedSpace()
        {
            return (global::BoundedSpace*)m_pNativeObject;
        }
    }

    class CurveElementProxy : ElementProxy
    {
        internal unsafe global::CurveElem* getNativeObjectAsCurveElem()
        {
            return (global::CurveElem*)m_pNativeObject;
        }
    }

    class DimensionTypeProxy : ElementTypeProxy
    {
        /// <summary>
        /// A dimension type is read back as DimensionStyle*. This proxy sits on ElementTypeProxy,
        /// not ElementProxy.
        /// </summary>
        internal unsafe global::DimensionStyle* getNativeObjectAsDimensionStyle()
        {
            return (global::DimensionStyle*)m_pNativeObject;
        }
    }

    class EdgeProxy : GeometryObjectProxy
    {
        /// <summary>
        /// Edges are read as GEdge* from the GeometryObjectProxy base pointer, unchecked.
        /// </summary>
        internal unsafe global::GEdge* getNativeObjectAsConstGEdge()
        {
            return (global::GEdge*)m_pNativeObject;
        }
    }

    class PlanViewRangeProxy : APIObjectProxy
    {
        internal unsafe global::PlanViewRange* getNativeObjectAsPlanViewRange()
        {
            return (global::PlanViewRange*)m_pNativeObject;
        }
    }

    class ReferencePointProxy : ElementProxy
    {
        internal unsafe global::ReferencePoint* getNativeObjectAsReferencePoint()
        {
            // Reinterprets the stored pointer as ReferencePoint*. It is valid only when the proxy
            // wraps one.
            return (global::ReferencePoint*)m_pNativeObject;
        }
    }

    class RenderingSettingsProxy : APIObjectProxy
    {
        internal unsafe global::GRenderSettings* getNativeObjectAsGRenderSettings()
        {
            return (global::GRenderSettings*)m_pNativeObject;
        }
    }

    class ViewOrientation3DProxy : APIObjectProxy
    {
        internal unsafe global::ViewOrientation3D* getNativeObjectAsViewOrientation3D()
        {
            return (global::ViewOrientation3D*)m_pNativeObject;
        }
    }

    class ViewScheduleExportOptionsProxy : APIObjectProxy
    {
        internal unsafe global::ViewScheduleExportOptions* getNativeObjectAsViewScheduleExportOptions()
        {
            return (global::ViewScheduleExportOptions*)m_pNativeObject;
        }
    }

    class ViewportProxy : ElementProxy
    {
        internal unsafe global::Viewport* getNativeObjectAsViewport()
        {
            // Unchecked cast to Viewport*. Here global:: keeps the name from resolving to a
            // proxy-side type.
            return (global::Viewport*)m_pNativeObject;
        }
    }
}

namespace Autodesk.Revit.Proxy.DB.Lighting
{
    class AdvancedLossFactorProxy : APIObjectProxy
    {
        /// <summary>
        /// Both loss factor proxies derive from APIObjectProxy and take distinct native types, so
        /// an advanced factor can't be passed as a basic one.
        /// </summary>
        internal unsafe AdvancedLossFactorProxy(global::AdvancedLossFactor* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class BasicLossFactorProxy : APIObjectProxy
    {
        internal unsafe BasicLossFactorProxy(global::BasicLossFactor* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class CircleLightShapeProxy : APIObjectProxy
    {
        /// <summary>
        /// The caller's flag decides whether this proxy owns the circle light shape.
        /// </summary>
        internal unsafe CircleLightShapeProxy(global::CircleLightShape* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }

    class CustomInitialColorProxy : APIObjectProxy
    {
        internal unsafe CustomInitialColorProxy(global::CustomInitialColor* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned)
        {
        }
    }
}
