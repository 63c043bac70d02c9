/*
 * Translates between native rebar and fabric objects and their managed proxy wrappers, in both
 * directions. The Convert...ToNative methods write a proxy's native pointer into a slot the caller
 * supplies. When the proxy is null they instead consult a ManagedProxyToNativeParameter, which
 * decides between writing null and throwing ArgumentNullExceptionProxy. The ConvertNativeTo...
 * methods read a native pointer and either wrap it or produce null, and some of them take
 * ownership by clearing the source slot. The *_Creator methods build a proxy from a native pointer
 * and an ownership flag, and two of them reject unowned pointers. A pair of helpers enters and
 * leaves a Win32 critical section through a block that remembers which section it entered.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;

internal partial class Module1
{
    /// <summary>
    /// A non-null proxy wins regardless of convParam, and its native pointer goes straight into
    /// *nativeObj. Only a null proxy reaches the option check, so AllowNull governs null input and
    /// nothing else.
    /// </summary>
    internal static unsafe void ConvertFabricWireItemToNative(FabricWireItemProxy managedObj, FabricWireItem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Unlike most converters here, this null test has no (object) cast, so it goes through any
        // == operator FabricWireItemProxy defines.
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsFabricWireItem();
            return;
        }
        // With no parameter object, the method returns without writing *nativeObj, so the slot
        // keeps whatever the caller put there beforehand.
        if ((object)convParam == null)
            return;
        // Any option other than AllowNull turns a null proxy into ArgumentNullExceptionProxy
        // carrying convParam.ArgName. With AllowNull, control falls through and the slot is set to
        // null.
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIFabricWireItemProxyTypeConverter.h", 79, "APIFabricWireItemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// The ownership flag passes through unchanged. MarshalAs U1 makes it cross the boundary as a
    /// single byte, so native callers supply 0 or 1 rather than a four-byte BOOL.
    /// </summary>
    internal static unsafe object FabricSheetTypeProxy_FabricSheetType_Creator(FabricSheetType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricSheetTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Stores cs in the block's first pointer-sized field before entering. LeaveCriticalBlock can
    /// then recover the same section from the block alone. The block is returned so the caller can
    /// keep it for the matching leave.
    /// </summary>
    internal static unsafe DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock* block, _RTL_CRITICAL_SECTION* cs)
    {
        *(_RTL_CRITICAL_SECTION**)block = cs;
        // Blocks until the calling thread owns cs. A Win32 critical section lets its owning thread
        // enter again, and each enter needs its own leave.
        EnterCriticalSection(cs);
        return block;
    }

    /// <summary>
    /// Needs a block already filled by EnterCriticalBlock, and should run on the thread that
    /// entered. It takes no section argument and releases whatever pointer that earlier call
    /// stored.
    /// </summary>
    internal static unsafe void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* block)
    {
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)block);
    }

    /// <summary>
    /// The body is empty, so passing any pointer, including null, has no effect on it or on what it
    /// points to.
    /// </summary>
    internal static unsafe void ReleaseNothing(void* pointer)
    {
    }

    /// <summary>
    /// Same pass-through as the other creators: the proxy receives the pointer and the flag exactly
    /// as given.
    /// </summary>
    internal static unsafe object FabricWireItemProxy_FabricWireItem_Creator(FabricWireItem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricWireItemProxy(pNativeObj, owned);
    }

    internal static unsafe object FabricWireTypeProxy_FabricWireType_Creator(FabricWireType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricWireTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps the native pointer with no null check of its own, so a null pointer reaches the proxy
    /// constructor as is.
    /// </summary>
    internal static unsafe object PathReinSpanSymbolProxy_PathReinSpanSymbol_Creator(PathReinSpanSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PathReinSpanSymbolProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Follows the FabricWireItem converter step for step, with the proxy's own accessor supplying
    /// the pointer.
    /// </summary>
    internal static unsafe void ConvertPathReinforcementToNative(PathReinforcementProxy managedObj, PathReinforcement** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The (object) cast forces a plain reference comparison, which bypasses any == operator
        // the proxy type might overload.
        if ((object)managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsPathReinforcement();
            return;
        }
        if ((object)convParam == null)
            return;
        // The numeric argument to FunctionIdProxy differs between converters (79, 70, 75, 83). It
        // is passed along with the function name to identify where the error came from.
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIPathReinforcementProxyTypeConverter.h", 79, "APIPathReinforcementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    internal static unsafe object PathReinforcementProxy_PathReinforcement_Creator(PathReinforcement* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PathReinforcementProxy(pNativeObj, owned);
    }

    internal static unsafe object PathReinforcementTypeProxy_PathReinforcementType_Creator(PathReinforcementType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PathReinforcementTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// A bar type proxy becomes its native pointer. A null proxy is either written out as null or
    /// rejected, depending on convParam.Option.
    /// </summary>
    internal static unsafe void ConvertRebarBarTypeToNative(RebarBarTypeProxy managedObj, RebarBarType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsRebarBarType();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIRebarBarTypeProxyTypeConverter.h", 79, "APIRebarBarTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    internal static unsafe object RebarBarTypeProxy_RebarBarType_Creator(RebarBarType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarBarTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same three outcomes as the other ToNative converters: a non-null proxy writes its pointer, a
    /// null convParam returns with nothing written, and otherwise AllowNull decides between null
    /// and an exception.
    /// </summary>
    internal static unsafe void ConvertRebarHookTypeToNative(RebarHookTypeProxy managedObj, RebarHookType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsRebarHookType();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIRebarHookTypeProxyTypeConverter.h", 79, "APIRebarHookTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// Moves the native handle out of the block. The first pointer-sized field is read, then
    /// cleared, then wrapped with owned set to true.
    /// </summary>
    internal static unsafe void ConvertNativeToRebarConstrainedHandle(NativeBlockTango* nativeObj, ref RebarConstrainedHandleProxy managedObj)
    {
        RebarConstrainedHandle* handle = *(RebarConstrainedHandle**)nativeObj;
        // When the block holds no handle, the result is a null proxy and the block is left
        // unchanged.
        if (handle == null)
        {
            managedObj = null;
            return;
        }
        *(RebarConstrainedHandle**)nativeObj = null;
        managedObj = new RebarConstrainedHandleProxy(handle, true);
    }

    internal static unsafe void ConvertRebarConstrainedHandleToNative(RebarConstrainedHandleProxy managedObj, RebarConstrainedHandle** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // No (object) cast here either, so this comparison uses whatever equality
        // RebarConstrainedHandleProxy exposes.
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsRebarConstrainedHandle();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIRebarConstrainedHandleProxyTypeConverter.h", 70, "APIRebarConstrainedHandleProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// ReferenceProxy maps onto a native Pick. The pointer comes from getNativeObjectAsConstPick
    /// and is stored into the Pick** slot.
    /// </summary>
    internal static unsafe void ConvertReferenceToNativePick(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsConstPick();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 75, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// Same take-and-clear pattern as the handle converter. The proxy is built with the
    /// one-argument constructor, though, so no ownership flag is passed here.
    /// </summary>
    internal static unsafe void ConvertNativeToRebarConstraint(NativeBlockUniform* nativeObj, ref RebarConstraintProxy managedObj)
    {
        RebarConstraint* constraint = *(RebarConstraint**)nativeObj;
        if (constraint == null)
        {
            managedObj = null;
            return;
        }
        *(RebarConstraint**)nativeObj = null;
        // By this point the block's slot is already null, so this proxy is the block's last
        // reference to the constraint.
        managedObj = new RebarConstraintProxy(constraint);
    }

    internal static unsafe void ConvertRebarConstraintToNative(RebarConstraintProxy managedObj, RebarConstraint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsRebarConstraint();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIRebarConstraintProxyTypeConverter.h", 83, "APIRebarConstraintProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// Also take-and-clear: a non-null manager pointer leaves the block and is wrapped as an owned
    /// proxy. An empty slot yields null and nothing is cleared.
    /// </summary>
    internal static unsafe void ConvertNativeToRebarConstraintsManager(NativeBlockVictor* nativeObj, ref RebarConstraintsManagerProxy managedObj)
    {
        RebarConstraintsManager* manager = *(RebarConstraintsManager**)nativeObj;
        if (manager == null)
        {
            managedObj = null;
            return;
        }
        *(RebarConstraintsManager**)nativeObj = null;
        managedObj = new RebarConstraintsManagerProxy(manager, true);
    }

    /// <summary>
    /// A Rebar proxy becomes its native pointer. A null proxy follows the convParam rules shared by
    /// every ToNative converter here.
    /// </summary>
    internal static unsafe void ConvertRebarToNative(RebarProxy managedObj, Rebar** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsRebar();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIRebarProxyTypeConverter.h", 79, "APIRebarProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// Same as the Rebar converter, but for shapes, using getNativeObjectAsRebarShape.
    /// </summary>
    internal static unsafe void ConvertRebarShapeToNative(RebarShapeProxy managedObj, RebarShape** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsRebarShape();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIRebarShapeProxyTypeConverter.h", 79, "APIRebarShapeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// This null test has no (object) cast either, so it relies on RebarContainerItemProxy's
    /// equality operator, if it defines one.
    /// </summary>
    internal static unsafe void ConvertRebarContainerItemToNative(RebarContainerItemProxy managedObj, RebarContainerItem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsRebarContainerItem();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIRebarContainerItemProxyTypeConverter.h", 79, "APIRebarContainerItemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// The container creators hand their flag straight through. Any decision about whether an
    /// unowned pointer is acceptable is left to the proxy constructor.
    /// </summary>
    internal static unsafe object RebarContainerItemProxy_RebarContainerItem_Creator(RebarContainerItem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarContainerItemProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarContainerParameterManagerProxy_RebarContainerParameterManager_Creator(RebarContainerParameterManager* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarContainerParameterManagerProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarContainerProxy_RebarContainer_Creator(RebarContainer* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarContainerProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarContainerTypeProxy_RebarContainerType_Creator(RebarContainerType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarContainerTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The same null-handling protocol as the rebar converters, applied to ReinforcementData.
    /// </summary>
    internal static unsafe void ConvertReinforcementDataToNative(ReinforcementDataProxy managedObj, ReinforcementData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object)managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsReinforcementData();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIReinforcementDataProxyTypeConverter.h", 79, "APIReinforcementDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    internal static unsafe object RebarCouplerProxy_RebarCoupler_Creator(RebarCoupler* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarCouplerProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarHookTypeProxy_RebarHookType_Creator(RebarHookType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarHookTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarHostDataProxy_RebarHostData_Creator(RebarHostData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarHostDataProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarInSystemProxy_RebarInSystem_Creator(RebarInSystem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarInSystemProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Pairs with ConvertRebarToNative: this builds a proxy from a pointer, and that method
    /// extracts the pointer back out of the proxy.
    /// </summary>
    internal static unsafe object RebarProxy_Rebar_Creator(Rebar* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarReinforcementDataProxy_RebarReinforcementData_Creator(RebarReinforcementData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarReinforcementDataProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarRoundingManagerProxy_RebarRoundingManager_Creator(RebarRoundingManager* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarRoundingManagerProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Each shape-constraint creator wraps its own native constraint type in the matching proxy,
    /// with no check on the pointer or the flag.
    /// </summary>
    internal static unsafe object RebarShapeConstraint180DegreeBendArcLengthProxy_RebarShapeConstraint180DegreeBendArcLength_Creator(RebarShapeConstraint180DegreeBendArcLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraint180DegreeBendArcLengthProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraint180DegreeBendRadiusProxy_RebarShapeConstraint180DegreeBendRadius_Creator(RebarShapeConstraint180DegreeBendRadius* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraint180DegreeBendRadiusProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraint180DegreeDefaultBendProxy_RebarShapeConstraint180DegreeDefaultBend_Creator(RebarShapeConstraint180DegreeDefaultBend* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraint180DegreeDefaultBendProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintAngleFromFixedDirProxy_RebarShapeConstraintAngleFromFixedDir_Creator(RebarShapeConstraintAngleFromFixedDir* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintAngleFromFixedDirProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintArcLengthProxy_RebarShapeConstraintArcLength_Creator(RebarShapeConstraintArcLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintArcLengthProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintChordLengthProxy_RebarShapeConstraintChordLength_Creator(RebarShapeConstraintChordLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintChordLengthProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintCircumferenceProxy_RebarShapeConstraintCircumference_Creator(RebarShapeConstraintCircumference* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintCircumferenceProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintDiameterProxy_RebarShapeConstraintDiameter_Creator(RebarShapeConstraintDiameter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintDiameterProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The native type is named for edges while the proxy is named for segments. The pointer passes
    /// through unchanged.
    /// </summary>
    internal static unsafe object RebarShapeConstraintSegmentLengthProxy_RebarShapeConstraintEdgeLength_Creator(RebarShapeConstraintEdgeLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintSegmentLengthProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintFixedSegmentDirProxy_RebarShapeConstraintFixedEdgeDir_Creator(RebarShapeConstraintFixedEdgeDir* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintFixedSegmentDirProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintProjectedSegmentLengthProxy_RebarShapeConstraintProjectedEdgeLength_Creator(RebarShapeConstraintProjectedEdgeLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintProjectedSegmentLengthProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Converts any shape-constraint proxy to the base native constraint pointer through
    /// getNativeObjectAsRebarShapeConstraint.
    /// </summary>
    internal static unsafe void ConvertRebarShapeConstraintToNative(RebarShapeConstraintProxy managedObj, RebarShapeConstraint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsRebarShapeConstraint();
            return;
        }
        if ((object)convParam == null)
            return;
        if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Rebar\\RebarDBAPI\\inc\\APIRebarShapeConstraintProxyTypeConverter.h", 79, "APIRebarShapeConstraintProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        *nativeObj = null;
    }

    /// <summary>
    /// Wraps a pointer typed as the base constraint. This creator does not choose a more specific
    /// proxy subclass.
    /// </summary>
    internal static unsafe object RebarShapeConstraintProxy_RebarShapeConstraint_Creator(RebarShapeConstraint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintRadiusProxy_RebarShapeConstraintRadius_Creator(RebarShapeConstraintRadius* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintRadiusProxy(pNativeObj, owned);
    }

    internal static unsafe object RebarShapeConstraintSagittaLengthProxy_RebarShapeConstraintSagittaLength_Creator(RebarShapeConstraintSagittaLength* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new RebarShapeConstraintSagittaLengthProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Writes null into the cell's first pointer-sized field and returns the same cell, so clearing
    /// and using it fit in one expression.
    /// </summary>
    internal static unsafe NativeHandleCell* ClearNativeHandleCell(NativeHandleCell* cell)
    {
        *(void**)cell = null;
        return cell;
    }

    /// <summary>
    /// Accepts owned pointers only. A false flag throws InternalExceptionProxy before any proxy is
    /// built, so this method never produces an unowned wrapper of this type.
    /// </summary>
    internal static unsafe object RebarShapeDefinitionByArcProxy_RebarShapeDefinitionByArc_Creator(RebarShapeDefinitionByArc* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        if (!owned)
            throw new InternalExceptionProxy(new FunctionIdProxy("d:\\ship\\2017_px64\\source\\rebar\\rebardbapi\\gensrc\\APIRebarShapeDefinitionByArcProxyTypeConverter.cpp", 13, "RebarShapeDefinitionByArcProxy_RebarShapeDefinitionByArc_Creator"), "owned should be true for the Creator of class RebarShapeDefinitionByArcProxy, the class is not referenceable.");
        // The flag is necessarily true here, so the new proxy is created as the owner of
        // pNativeObj.
        return new RebarShapeDefinitionByArcProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps without ownership (false) and leaves the native pointer where it was, so the proxy
    /// does not own the edge. A null pointer gives a null proxy.
    /// </summary>
    internal static unsafe void ConvertNativeToRebarShapeSegment(RebarShapeEdge* nativeObj, ref RebarShapeSegmentProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new RebarShapeSegmentProxy(nativeObj, false);
    }

    /// <summary>
    /// Same borrowing wrap as the segment converter: null maps to null, and a non-null vertex is
    /// wrapped with owned set to false.
    /// </summary>
    internal static unsafe void ConvertNativeToRebarShapeVertex(RebarShapeVertex* nativeObj, ref RebarShapeVertexProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new RebarShapeVertexProxy(nativeObj, false);
    }

    /// <summary>
    /// Same ownership guard as the arc definition creator: an unowned pointer raises
    /// InternalExceptionProxy, and an owned one is wrapped with the flag passed through.
    /// </summary>
    internal static unsafe object RebarShapeDefinitionBySegmentsProxy_RebarShapeDefinitionBySegments_Creator(RebarShapeDefinitionBySegments* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        if (!owned)
            throw new InternalExceptionProxy(new FunctionIdProxy("d:\\ship\\2017_px64\\source\\rebar\\rebardbapi\\gensrc\\APIRebarShapeDefinitionBySegmentsProxyTypeConverter.cpp", 13, "RebarShapeDefinitionBySegmentsProxy_RebarShapeDefinitionBySegments_Creator"), "owned should be true for the Creator of class RebarShapeDefinitionBySegmentsProxy, the class is not referenceable.");
        return new RebarShapeDefinitionBySegmentsProxy(pNativeObj, owned);
    }
}
