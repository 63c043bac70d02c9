/*
 * Managed proxies for native Revit structural and rebar objects. Most classes only forward the
 * native pointer and an owned flag to their base proxy. Their getNativeObjectAs… methods cast the
 * base's untyped m_pNativeObject back to a concrete native type, so that type must match the
 * pointer the proxy was built with. RebarShapeConstraintProxy handles ownership itself: an owned
 * constraint sits in m_pOwnedObject and is released in ReleaseUnmanagedResources, while a borrowed
 * one sits in a weak pointer holder. The shape constraint subclasses upcast their typed pointer so
 * that this one release path serves all of them.
 */
using System.Runtime.InteropServices;
using ModuleImpl = global::Module1;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// Built on APIObjectProxy, which holds the native pointer and the owned flag for it.
  /// </summary>
  internal class ReinforcementDataProxy : APIObjectProxy
  {
    /// <summary>
    /// Takes an untyped pointer; the caller must pass a ReinforcementData, since
    /// getNativeObjectAsReinforcementData casts it without any check.
    /// </summary>
    internal unsafe ReinforcementDataProxy(void* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    internal unsafe global::ReinforcementData* getNativeObjectAsReinforcementData()
    {
      // No check is made that the pointer is non-null or of this type; the result is whatever the
      // constructor received.
      return (global::ReinforcementData*)m_pNativeObject;
    }
  }

  internal class UVProxy
  {
  }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
  using Autodesk.Revit.Proxy.DB;

  internal enum RebarShapeArcReferenceTypeProxy
  {
  }

  internal enum RebarShapeSegmentEndReferenceTypeProxy
  {
  }

  internal partial class RebarShapeConstraintProxy
  {
    /// <summary>
    /// An owned constraint is held and deleted here; a borrowed one is reached through the weak holder.
    /// </summary>
    internal unsafe RebarShapeConstraintProxy(RebarShapeConstraint* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      // The weak holder is created on both paths, so it is never null even when the constraint is
      // owned.
      m_wpRefObject = new WeakPointerHolderC();
      if (owned)
        m_pOwnedObject = @object;
      else
        m_wpRefObject.assign(@object);
    }

    /// <summary>
    /// Without an owned flag the proxy owns the constraint.
    /// </summary>
    internal unsafe RebarShapeConstraintProxy(RebarShapeConstraint* @object) : this(@object, true) { }

    /// <summary>
    /// As RebarHostDataProxy: the explicit path deletes the owned constraint, the finalizer hands it
    /// to the proxy data cache while the host runs, or deletes it when global data exists.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Reads the owned pointer once; a borrowed constraint leaves m_pOwnedObject null, so release
      // does nothing for it.
      RebarShapeConstraint* poNativeObject = m_pOwnedObject;
      if (poNativeObject != null)
      {
        if (disposing || (ModuleImpl.getRevitInstance() == null && ModuleImpl.existGlobalInternalData()))
        {
          // The constraint is destroyed first and its memory is freed afterwards; freeing first
          // would leave the destructor running on released memory.
          ModuleImpl.delete_RebarShapeConstraint(poNativeObject);
          ModuleImpl.deallocate_memory(poNativeObject);
        }
        else if (ModuleImpl.getRevitInstance() != null)
        {
          ModuleImpl.clearCSharpDataWithoutManagedDeleteByRAO(ModuleImpl.get_ProxyDataCache(ModuleImpl.getRevitInstance()), poNativeObject);
        }
        // Cleared on every path, so a second call, such as the finalizer after Dispose, finds null
        // and does nothing; with no host and no global data, the constraint is only dropped here.
        m_pOwnedObject = null;
      }
    }
  }

  internal class FabricSheetTypeProxy : ElementTypeProxy
  {
    /// <summary>
    /// Passes the pointer and the owned flag to ElementTypeProxy unchanged.
    /// </summary>
    internal unsafe FabricSheetTypeProxy(FabricSheetType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class FabricWireItemProxy : APIObjectProxy
  {
    internal unsafe FabricWireItemProxy(FabricWireItem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    internal unsafe FabricWireItem* getNativeObjectAsFabricWireItem() { return (FabricWireItem*)m_pNativeObject; }
  }

  internal class FabricWireTypeProxy : ElementTypeProxy
  {
    internal unsafe FabricWireTypeProxy(FabricWireType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class PathReinSpanSymbolProxy : ElementProxy
  {
    internal unsafe PathReinSpanSymbolProxy(PathReinSpanSymbol* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class PathReinforcementProxy : ElementProxy
  {
    internal unsafe PathReinforcementProxy(PathReinforcement* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    internal unsafe PathReinforcement* getNativeObjectAsPathReinforcement() { return (PathReinforcement*)m_pNativeObject; }
  }

  internal class PathReinforcementTypeProxy : ElementTypeProxy
  {
    internal unsafe PathReinforcementTypeProxy(PathReinforcementType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class RebarBarTypeProxy : ElementTypeProxy
  {
    internal unsafe RebarBarTypeProxy(RebarBarType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    internal unsafe RebarBarType* getNativeObjectAsRebarBarType() { return (RebarBarType*)m_pNativeObject; }
  }

  internal class RebarConstrainedHandleProxy : APIObjectProxy
  {
    internal unsafe RebarConstrainedHandleProxy(RebarConstrainedHandle* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    internal unsafe RebarConstrainedHandle* getNativeObjectAsRebarConstrainedHandle() { return (RebarConstrainedHandle*)m_pNativeObject; }
  }

  /// <summary>
  /// Always owns its constraint.
  /// </summary>
  internal class RebarConstraintProxy : APIObjectProxy
  {
    internal unsafe RebarConstraintProxy(RebarConstraint* @object) : base(@object, true) { }

    internal unsafe RebarConstraint* getNativeObjectAsRebarConstraint() { return (RebarConstraint*)m_pNativeObject; }
  }

  internal class RebarConstraintsManagerProxy : APIObjectProxy
  {
    internal unsafe RebarConstraintsManagerProxy(RebarConstraintsManager* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class RebarContainerItemProxy : APIObjectProxy
  {
    internal unsafe RebarContainerItemProxy(RebarContainerItem* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    internal unsafe RebarContainerItem* getNativeObjectAsRebarContainerItem() { return (RebarContainerItem*)m_pNativeObject; }
  }

  internal class RebarContainerProxy : ElementProxy
  {
    internal unsafe RebarContainerProxy(RebarContainer* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class RebarHookTypeProxy : ElementTypeProxy
  {
    internal unsafe RebarHookTypeProxy(RebarHookType* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    internal unsafe RebarHookType* getNativeObjectAsRebarHookType() { return (RebarHookType*)m_pNativeObject; }
  }

  internal class RebarProxy : ElementProxy
  {
    /// <summary>
    /// Rebar elements go through ElementProxy; getNativeObjectAsRebar assumes that the pointer
    /// given here was a Rebar.
    /// </summary>
    internal unsafe RebarProxy(Rebar* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

    internal unsafe Rebar* getNativeObjectAsRebar() { return (Rebar*)m_pNativeObject; }
  }

  internal class RebarRoundingManagerProxy : APIObjectProxy
  {
    internal unsafe RebarRoundingManagerProxy(RebarRoundingManager* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  // The three constraints missing beside the ten present ones, made like them.
  internal class RebarShapeConstraintProjectedSegmentLengthProxy : RebarShapeConstraintProxy
  {
    /// <summary>
    /// The cast to the base RebarShapeConstraint pointer lets the base constructor store it and the
    /// base release path delete it; the same holds for the radius and sagitta proxies below.
    /// </summary>
    internal unsafe RebarShapeConstraintProjectedSegmentLengthProxy(RebarShapeConstraintProjectedEdgeLength* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((RebarShapeConstraint*)@object, owned) { }
  }

  internal class RebarShapeConstraintRadiusProxy : RebarShapeConstraintProxy
  {
    internal unsafe RebarShapeConstraintRadiusProxy(RebarShapeConstraintRadius* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((RebarShapeConstraint*)@object, owned) { }
  }

  internal class RebarShapeConstraintSagittaLengthProxy : RebarShapeConstraintProxy
  {
    internal unsafe RebarShapeConstraintSagittaLengthProxy(RebarShapeConstraintSagittaLength* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((RebarShapeConstraint*)@object, owned) { }
  }

  internal class RebarShapeDefinitionByArcProxy : APIObjectProxy
  {
    /// <summary>
    /// The definitions by arc and by segments are plain APIObjectProxy wrappers with no typed
    /// accessor, so only the base works with their pointer.
    /// </summary>
    internal unsafe RebarShapeDefinitionByArcProxy(RebarShapeDefinitionByArc* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class RebarShapeDefinitionBySegmentsProxy : APIObjectProxy
  {
    internal unsafe RebarShapeDefinitionBySegmentsProxy(RebarShapeDefinitionBySegments* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class RebarShapeSegmentProxy : APIObjectProxy
  {
    /// <summary>
    /// RebarShapeSegmentProxy wraps a native RebarShapeEdge pointer, which the base stores as
    /// given.
    /// </summary>
    internal unsafe RebarShapeSegmentProxy(RebarShapeEdge* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }

  internal class RebarShapeVertexProxy : APIObjectProxy
  {
    internal unsafe RebarShapeVertexProxy(RebarShapeVertex* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }
  }
}
