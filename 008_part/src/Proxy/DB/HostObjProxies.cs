/*
 * Managed proxies wrap native host objects: walls, floors, ceilings, roofs, curtain systems,
 * openings, elevation markers and foundations, together with their type, layer and sweep data.
 * Each constructor passes a native pointer and ownership flag to ElementProxy or APIObjectProxy.
 * CurtainSystemBaseProxy instead derives from HostObjectProxy and so inherits
 * getNativeObjectAsHostObj. Accessors cast the inherited pointer back without any check, and
 * CompoundStructureProxy alone always takes ownership.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	internal class HostObjectProxy : ElementProxy
	{
		internal unsafe HostObjectProxy(HostObj* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

		/// <summary>
		/// Unchecked cast to HostObj*. It also serves CurtainSystemBaseProxy, whose constructor
		/// passes a HostObj through this class.
		/// </summary>
		internal unsafe HostObj* getNativeObjectAsHostObj() { return (HostObj*)m_pNativeObject; }
	}

	internal class CeilingAndFloorProxy : ElementProxy
	{
		internal unsafe CeilingAndFloorProxy(CeilingAndFloor* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class CeilingProxy : ElementProxy
	{
		/// <summary>
		/// Derives directly from ElementProxy, not CeilingAndFloorProxy, so a CeilingProxy is not a
		/// CeilingAndFloorProxy in managed code.
		/// </summary>
		internal unsafe CeilingProxy(Ceiling* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class CeilingTypeProxy : ElementProxy
	{
		/// <summary>
		/// Ceiling types wrap CompoundCeilingType, so a plain ceiling type pointer won't fit.
		/// </summary>
		internal unsafe CeilingTypeProxy(CompoundCeilingType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class CompoundStructureProxy : APIObjectProxy
	{
		/// <summary>
		/// Always owns the object it wraps, which is deleted with the proxy.
		/// </summary>
		internal unsafe CompoundStructureProxy(CompoundStructure* @object) : base(@object, true) { }

		/// <summary>
		/// The pointer read back here is the owned one. It becomes invalid once this proxy deletes
		/// the structure.
		/// </summary>
		internal unsafe CompoundStructure* getNativeObjectAsCompoundStructure() { return (CompoundStructure*)m_pNativeObject; }
	}

	internal class CompoundStructureLayerProxy : APIObjectProxy
	{
		internal unsafe CompoundStructureLayerProxy(CompoundStructureLayer* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

		/// <summary>
		/// Unchecked cast back to CompoundStructureLayer*. Ownership of the layer follows the
		/// caller's flag.
		/// </summary>
		internal unsafe CompoundStructureLayer* getNativeObjectAsCompoundStructureLayer() { return (CompoundStructureLayer*)m_pNativeObject; }
	}

	internal class CurtainGridLineProxy : ElementProxy
	{
		internal unsafe CurtainGridLineProxy(CurtainGridLine* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class CurtainSystemBaseProxy : HostObjectProxy
	{
		/// <summary>
		/// Passes the HostObj pointer through HostObjectProxy, so getNativeObjectAsHostObj works on
		/// this class too.
		/// </summary>
		internal unsafe CurtainSystemBaseProxy(HostObj* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class CurtainSystemProxy : ElementProxy
	{
		/// <summary>
		/// Wraps CurtaSystem, and CurtainSystemTypeProxy below wraps CurtaSystemAttr. Use those
		/// exact native names.
		/// </summary>
		internal unsafe CurtainSystemProxy(CurtaSystem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class CurtainSystemTypeProxy : ElementProxy
	{
		internal unsafe CurtainSystemTypeProxy(CurtaSystemAttr* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class DefaultDivideSettingsProxy : ElementProxy
	{
		internal unsafe DefaultDivideSettingsProxy(DefaultDivideSettings* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class DividedSurfaceProxy : ElementProxy
	{
		internal unsafe DividedSurfaceProxy(DividedSurface* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class ElevationMarkerProxy : ElementProxy
	{
		/// <summary>
		/// Elevation markers take an InteriorElev pointer.
		/// </summary>
		internal unsafe ElevationMarkerProxy(InteriorElev* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class ExtrusionRoofProxy : ElementProxy
	{
		/// <summary>
		/// The extrusion roof takes Roof*, while the footprint roof takes ProfileRoof* and
		/// RoofBaseProxy takes RoofBase*. Each constructor needs its own pointer type.
		/// </summary>
		internal unsafe ExtrusionRoofProxy(Roof* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class FaceWallProxy : ElementProxy
	{
		internal unsafe FaceWallProxy(FaceWall* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class FloorProxy : ElementProxy
	{
		internal unsafe FloorProxy(Floor* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class FloorTypeProxy : ElementProxy
	{
		/// <summary>
		/// Floor types wrap FloorAttributes, and roof types below wrap RoofAttributesBase.
		/// </summary>
		internal unsafe FloorTypeProxy(FloorAttributes* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class FootPrintRoofProxy : ElementProxy
	{
		internal unsafe FootPrintRoofProxy(ProfileRoof* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class HostObjAttributesProxy : ElementProxy
	{
		internal unsafe HostObjAttributesProxy(HostObjAttr* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class HostedSweepTypeProxy : ElementProxy
	{
		internal unsafe HostedSweepTypeProxy(SweepHostAttr* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class OpeningProxy : ElementProxy
	{
		internal unsafe OpeningProxy(OpeningBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class RoofBaseProxy : ElementProxy
	{
		internal unsafe RoofBaseProxy(RoofBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class RoofTypeProxy : ElementProxy
	{
		internal unsafe RoofTypeProxy(RoofAttributesBase* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class SlabEdgeTypeProxy : ElementProxy
	{
		internal unsafe SlabEdgeTypeProxy(EdgeSlabAttr* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class ThermalPropertiesProxy : APIObjectProxy
	{
		/// <summary>
		/// Thermal properties take an AnalyticalPropertiesCell and sit on APIObjectProxy, not
		/// ElementProxy.
		/// </summary>
		internal unsafe ThermalPropertiesProxy(AnalyticalPropertiesCell* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class WallFoundationProxy : ElementProxy
	{
		internal unsafe WallFoundationProxy(WallFoundation* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class WallFoundationTypeProxy : ElementProxy
	{
		internal unsafe WallFoundationTypeProxy(WallFoundationType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

		/// <summary>
		/// Reinterprets the stored pointer as WallFoundationType* without checking.
		/// </summary>
		internal unsafe WallFoundationType* getNativeObjectAsWallFoundationType() { return (WallFoundationType*)m_pNativeObject; }
	}

	internal class WallProxy : ElementProxy
	{
		internal unsafe WallProxy(VWall* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

		/// <summary>
		/// Walls are read back as VWall*, the same native type the constructor takes.
		/// </summary>
		internal unsafe VWall* getNativeObjectAsVWall() { return (VWall*)m_pNativeObject; }
	}

	internal class WallSweepInfoProxy : APIObjectProxy
	{
		internal unsafe WallSweepInfoProxy(WallSweepInfo* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

		/// <summary>
		/// Unchecked cast to WallSweepInfo*. Ownership follows the caller's flag.
		/// </summary>
		internal unsafe WallSweepInfo* getNativeObjectAsWallSweepInfo() { return (WallSweepInfo*)m_pNativeObject; }
	}
}

namespace Autodesk.Revit.Proxy.DB.Architecture
{
	internal class FasciaTypeProxy : ElementProxy
	{
		/// <summary>
		/// Fascia and gutter types take FasciaAttr and GutterAttr pointers respectively.
		/// </summary>
		internal unsafe FasciaTypeProxy(FasciaAttr* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}

	internal class GutterTypeProxy : ElementProxy
	{
		internal unsafe GutterTypeProxy(GutterAttr* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class StructuralWallUsageFilterProxy : APIObjectProxy
	{
		/// <summary>
		/// The caller's flag sets ownership of the structural wall usage filter.
		/// </summary>
		internal unsafe StructuralWallUsageFilterProxy(StructuralWallUsageFilter* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
	}
}
