/*
 * Moves piping, duct, electrical, schema and view objects between native pointers and managed
 * proxy objects, and destroys some of those native objects. ToNative converters write a proxy's
 * native pointer into a caller's 8-byte slot, or handle a null proxy according to convParam.
 * FromNative converters either wrap a pointer the proxy borrows, or take a handle out of a slot,
 * zero the slot and wrap it. The Creator functions build a proxy from a native pointer and an
 * owned flag. The Delete functions run a destructor and then free memory according to flag bits,
 * and the bridge functions only call a static create(); nothing here keeps state between calls.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Writes the schema pointer held by managedObj into the 8-byte slot that nativeObj points to.
    /// A null managedObj takes one of three paths. With no convParam the method returns and the
    /// slot keeps its old contents, so the caller must have set it first. With ALLOW_NULL the slot
    /// gets 0, and with any other option the method throws before writing anything.
    /// </summary>
    internal static unsafe void ConvertSchemaProxyToNative(Autodesk.Revit.Proxy.DB.ExtensibleStorage.SchemaProxy managedObj, ESSchema** nativeObj, ManagedProxyToNativeParameter convParam)
    {
// Casting to object makes this a reference check that ignores any == overload on the proxy type.
if ((object) managedObj == null)
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
// The exception gets the converter's identity plus convParam.ArgName and convParam.ToString(), so
// the report names the argument that was null.
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\Foundation\UtilityAPI\inc\APIESSchemaProxyTypeConverter.h", 75, "APIESSchemaProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsESSchema();
}
    }

    /// <summary>
    /// Calls the static create() on the duct fitting and accessory bridge creator and discards any
    /// result. It keeps no state of its own, so two calls mean two create() calls.
    /// </summary>
    internal static void CreateDuctFittingAndAccessoryBridge()
    {
        Autodesk.Revit.Proxy.DB.Mechanical.IDuctFittingAndAccessoryPressureDropServerBridgeCreator.create();
    }

    /// <summary>
    /// Runs the same create() as CreateDuctFittingAndAccessoryBridge, then returns h untouched. h
    /// is never read, so a null h comes back null after create() has still run.
    /// </summary>
    internal static unsafe c.IDuctFittingAndAccessoryPressureDropServerBridgeCreatorConstructor* PassThroughDuctFittingAndAccessoryBridgeCtor(c.IDuctFittingAndAccessoryPressureDropServerBridgeCreatorConstructor* h)
    {
        Autodesk.Revit.Proxy.DB.Mechanical.IDuctFittingAndAccessoryPressureDropServerBridgeCreator.create();

        return h;
    }

    /// <summary>
    /// Same shape as CreateDuctFittingAndAccessoryBridge, for the duct pressure drop bridge
    /// creator.
    /// </summary>
    internal static void CreateDuctPressureDropBridge()
    {
        Autodesk.Revit.Proxy.DB.Mechanical.IDuctPressureDropServerBridgeCreator.create();
    }

    /// <summary>
    /// create() runs on every call before h is handed back unchanged, so a caller that uses this as
    /// a constructor hook triggers it each time.
    /// </summary>
    internal static unsafe c.IDuctPressureDropServerBridgeCreatorConstructor* PassThroughDuctPressureDropBridgeCtor(c.IDuctPressureDropServerBridgeCreatorConstructor* h)
    {
        Autodesk.Revit.Proxy.DB.Mechanical.IDuctPressureDropServerBridgeCreator.create();

        return h;
    }

    /// <summary>
    /// Wraps the native pointer in a new proxy without copying. false sits in the argument position
    /// that the Creator functions fill from owned, so the proxy is built as not owning nativeObj.
    /// </summary>
    internal static unsafe void ConvertPipeFittingAndAccessoryPressureDropDataFromNative(PipeFittingAndAccessoryPressureDropData* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropDataProxy managedObj)
    {
// A null pointer gives a null proxy, not an exception.
if ((nativeObj == null))
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropDataProxy(nativeObj, false);
}
    }

    /// <summary>
    /// Follows the same null rules as ConvertSchemaProxyToNative, but this test uses == without the
    /// object cast.
    /// </summary>
    internal static unsafe void ConvertPipeFittingAndAccessoryPressureDropDataProxyToNative(Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropDataProxy managedObj, PipeFittingAndAccessoryPressureDropData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if ((managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPipeFittingAndAccessoryPressureDropDataProxyTypeConverter.h", 75, "APIPipeFittingAndAccessoryPressureDropDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsPipeFittingAndAccessoryPressureDropData();
}
    }

    /// <summary>
    /// Calls create() on the pipe fitting and accessory bridge creator and discards the result.
    /// </summary>
    internal static void CreatePipeFittingAndAccessoryBridge()
    {
        Autodesk.Revit.Proxy.DB.Plumbing.IPipeFittingAndAccessoryPressureDropServerBridgeCreator.create();
    }

    /// <summary>
    /// Returns h unchanged after create() runs; h is never dereferenced.
    /// </summary>
    internal static unsafe c.IPipeFittingAndAccessoryPressureDropServerBridgeCreatorConstructor* PassThroughPipeFittingAndAccessoryBridgeCtor(c.IPipeFittingAndAccessoryPressureDropServerBridgeCreatorConstructor* h)
    {
        Autodesk.Revit.Proxy.DB.Plumbing.IPipeFittingAndAccessoryPressureDropServerBridgeCreator.create();

        return h;
    }

    /// <summary>
    /// Borrowing wrap like ConvertPipeFittingAndAccessoryPressureDropDataFromNative: the proxy gets
    /// the same address with false, and nothing is copied.
    /// </summary>
    internal static unsafe void ConvertPipePlumbingFixtureFlowDataFromNative(PipePlumbingFixtureFlowData* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipePlumbingFixtureFlowDataProxy managedObj)
    {
if ((nativeObj == null))
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipePlumbingFixtureFlowDataProxy(nativeObj, false);
}
    }

    /// <summary>
    /// Writes the proxy's native pointer into the slot, or follows the convParam rules when the
    /// proxy is null.
    /// </summary>
    internal static unsafe void ConvertPipePlumbingFixtureFlowDataProxyToNative(Autodesk.Revit.Proxy.DB.Plumbing.PipePlumbingFixtureFlowDataProxy managedObj, PipePlumbingFixtureFlowData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if ((managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPipePlumbingFixtureFlowDataProxyTypeConverter.h", 75, "APIPipePlumbingFixtureFlowDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsPipePlumbingFixtureFlowData();
}
    }

    /// <summary>
    /// Discards create()'s result for the plumbing fixture flow bridge creator.
    /// </summary>
    internal static void CreatePipePlumbingFixtureFlowBridge()
    {
        Autodesk.Revit.Proxy.DB.Plumbing.IPipePlumbingFixtureFlowServerBridgeCreator.create();
    }

    /// <summary>
    /// Same pass-through pattern: create() runs, then h returns unchanged.
    /// </summary>
    internal static unsafe c.IPipePlumbingFixtureFlowServerBridgeCreatorConstructor* PassThroughPipePlumbingFixtureFlowBridgeCtor(c.IPipePlumbingFixtureFlowServerBridgeCreatorConstructor* h)
    {
        Autodesk.Revit.Proxy.DB.Plumbing.IPipePlumbingFixtureFlowServerBridgeCreator.create();

        return h;
    }

    /// <summary>
    /// A null pointer yields null; otherwise the proxy is built as not owning the pointer.
    /// </summary>
    internal static unsafe void ConvertPipePressureDropDataFromNative(PipePressureDropData* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipePressureDropDataProxy managedObj)
    {
if ((nativeObj == null))
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipePressureDropDataProxy(nativeObj, false);
}
    }

    /// <summary>
    /// If convParam is null and the proxy is null, the slot is not written at all.
    /// </summary>
    internal static unsafe void ConvertPipePressureDropDataProxyToNative(Autodesk.Revit.Proxy.DB.Plumbing.PipePressureDropDataProxy managedObj, PipePressureDropData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if ((managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPipePressureDropDataProxyTypeConverter.h", 75, "APIPipePressureDropDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsPipePressureDropData();
}
    }

    /// <summary>
    /// Calls create() on the pipe pressure drop bridge creator and discards any result.
    /// </summary>
    internal static void CreatePipePressureDropBridge()
    {
        Autodesk.Revit.Proxy.DB.Plumbing.IPipePressureDropServerBridgeCreator.create();
    }

    /// <summary>
    /// h is passed back as received, and create() has run even when h is null.
    /// </summary>
    internal static unsafe c.IPipePressureDropServerBridgeCreatorConstructor* PassThroughPipePressureDropBridgeCtor(c.IPipePressureDropServerBridgeCreatorConstructor* h)
    {
        Autodesk.Revit.Proxy.DB.Plumbing.IPipePressureDropServerBridgeCreator.create();

        return h;
    }

    /// <summary>
    /// Hands the wrapper's own address to Dispose typed as a Plane, so Dispose works on whatever
    /// starts at that address. The method neither converts nor returns anything.
    /// </summary>
    internal static unsafe void ConvertPlaneWrapperToPlane(HandlePositions.PlaneWrapper* h)
    {
Dispose(((Plane*) (h)));
    }

    /// <summary>
    /// Writes the family instance pointer into the slot; a null proxy follows the same convParam
    /// rules as the other ToNative converters.
    /// </summary>
    internal static unsafe void ConvertFamilyInstanceProxyToNative(Autodesk.Revit.Proxy.DB.FamilyInstanceProxy managedObj, FamilyInstance** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if (((object) managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\Family\FamilyDBAPI\inc\APIFamilyInstanceProxyTypeConverter.h", 79, "APIFamilyInstanceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsFamilyInstance();
}
    }

    /// <summary>
    /// Here nativeObj is an 8-byte slot holding a handle, not the object itself. The handle is
    /// read, the slot is set to 0, and a proxy is built around the pointer. Example: a slot holding
    /// a non-zero handle ends up holding 0 while managedObj wraps the object; a slot holding 0
    /// yields a null proxy and stays 0.
    /// </summary>
    internal static unsafe void ConvertMepCalculationInfoFromNative(ReservedBlock042* nativeObj, ref Autodesk.Revit.Proxy.DB.MEPCalculationServerInfoProxy managedObj)
    {
// The slot is read as a raw 64-bit value, so the caller must pass a valid slot even when it holds
// no object.
long handle = *(((long*) (nativeObj)));
if ((handle == 0))
{
managedObj = null;
}
else
{
// The slot is zeroed before the proxy is built, so from here on the object is reachable only
// through the new proxy, and rereading the slot gives 0.
MEPCalculationServerInfo* temp_ = ((MEPCalculationServerInfo*) (handle));
*(((long*) (nativeObj))) = 0;
// This proxy constructor takes no owned flag, unlike the pointer-borrowing converters above.
managedObj = new Autodesk.Revit.Proxy.DB.MEPCalculationServerInfoProxy(temp_);
}
    }

    /// <summary>
    /// Uses == without the object cast, so any equality operator on the proxy type takes part in
    /// the null test.
    /// </summary>
    internal static unsafe void ConvertMepCalculationInfoProxyToNative(Autodesk.Revit.Proxy.DB.MEPCalculationServerInfoProxy managedObj, MEPCalculationServerInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if ((managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIMEPCalculationServerInfoProxyTypeConverter.h", 83, "APIMEPCalculationServerInfoProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsMEPCalculationServerInfo();
}
    }

    /// <summary>
    /// Runs the destructor, then frees the memory only when bit 1 of flags is set. When bit 1 is set,
    /// bit 4 selects the allocator: with bit 4 clear the memory goes to
    /// DeallocMEPCalculationServerInfo, and with it set it goes to the sized delete. For example,
    /// flags = 0 destroys without freeing, 1 destroys and deallocates, and 5 destroys and calls
    /// delete. The returned pointer is h, which is dangling whenever bit 1 was set.
    /// </summary>
    internal static unsafe void* DeleteMepCalculationInfo(MEPCalculationServerInfo* h, uint flags)
    {
// The destructor runs while the memory is still allocated. Freeing first would leave the
// destructor working on released memory.
MEPCalculationServerInfoDtor(h);
if (((flags & 1u) != 0u))
{
if ((((flags & 4u) == 0u)))
{
DeallocMEPCalculationServerInfo(((void*) (h)));
}
else
{
delete(((void*) (h)), ((ulong) (32u)));
}
}
return ((void*) (h));
    }

    /// <summary>
    /// Writes the panel schedule data pointer into the slot, or follows the convParam rules when
    /// the proxy is null.
    /// </summary>
    internal static unsafe void ConvertPanelScheduleDataProxyToNative(Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleDataProxy managedObj, PanelScheduleData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if (((object) managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPanelScheduleDataProxyTypeConverter.h", 79, "APIPanelScheduleDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsPanelScheduleData();
}
    }

    /// <summary>
    /// Forwards pNativeObj and owned unchanged. MarshalAs U1 makes owned cross the native boundary
    /// as one byte, where 0 is false and any other value is true. The result is typed object, so
    /// callers must cast it.
    /// </summary>
    internal static unsafe object PanelScheduleDataProxy_PanelScheduleData_Creator(PanelScheduleData* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleDataProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Reads the first eight bytes at h as a signed 64-bit value. h is not checked, so a null h
    /// faults here.
    /// </summary>
    internal static unsafe long GetInt64WrapperValue(Int64Wrapper* h)
    {
return *(((long*) (h)));
    }

    /// <summary>
    /// Returns h's own address as a double pointer, so element 0 is the first eight bytes of the
    /// ProjPt. Nothing is copied, so writes through the result change the ProjPt.
    /// </summary>
    internal static unsafe double* GetProjPtAsDoublePointer(ProjPt* h)
    {
return ((double*) (h));
    }

    /// <summary>
    /// Same cast as GetProjPtAsDoublePointer, so both return the same address for the same h.
    /// </summary>
    internal static unsafe double* GetProjPtCoordinates(ProjPt* h)
    {
return ((double*) (h));
    }

    /// <summary>
    /// Writes the view's native pointer into the slot; a null view with ALLOW_NULL writes 0.
    /// </summary>
    internal static unsafe void ConvertViewProxyToNative(Autodesk.Revit.Proxy.DB.ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if (((object) managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\Revit\RevitDBAPI\inc\APIDBViewProxyTypeConverter.h", 79, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsDBView();
}
    }

    /// <summary>
    /// Forwards owned unchanged, so ownership of the sheet instance is whatever the caller says.
    /// </summary>
    internal static unsafe object PanelScheduleSheetInstanceProxy_PanelScheduleSheetInstance_Creator(PanelScheduleSheetInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleSheetInstanceProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same ToNative pattern, for panel schedule templates.
    /// </summary>
    internal static unsafe void ConvertPanelScheduleTemplateProxyToNative(Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleTemplateProxy managedObj, PanelScheduleTemplate** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if (((object) managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIPanelScheduleTemplateProxyTypeConverter.h", 79, "APIPanelScheduleTemplateProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsPanelScheduleTemplate();
}
    }

    /// <summary>
    /// No null check: a null pNativeObj reaches the proxy constructor as is.
    /// </summary>
    internal static unsafe object PanelScheduleTemplateProxy_PanelScheduleTemplate_Creator(PanelScheduleTemplate* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleTemplateProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds a panel schedule view proxy with the caller's owned flag.
    /// </summary>
    internal static unsafe object PanelScheduleViewProxy_PanelScheduleView_Creator(PanelScheduleView* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Electrical.PanelScheduleViewProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Takes the handle out of the slot like ConvertMepCalculationInfoFromNative, but passes true
    /// where the Creator functions pass owned. The new proxy is therefore built as owning the
    /// object once the slot is cleared.
    /// </summary>
    internal static unsafe void ConvertPipeFittingConnectorDataFromNative(ReservedBlock068* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryConnectorDataProxy managedObj)
    {
long handle = *(((long*) (nativeObj)));
if ((handle == 0))
{
managedObj = null;
}
else
{
PipeFittingAndAccessoryConnectorData* temp_ = ((PipeFittingAndAccessoryConnectorData*) (handle));
*(((long*) (nativeObj))) = 0;
// The slot was zeroed on the line above, so only the proxy refers to the object now.
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryConnectorDataProxy(temp_, true);
}
    }

    /// <summary>
    /// Always destroys the object. The memory is released by sized delete only when bit 1 of flags is
    /// set, and there is no alternate deallocator path. The size must match the native allocation.
    /// </summary>
    internal static unsafe void* DeletePipeFittingConnectorData(PipeFittingAndAccessoryConnectorData* h, uint flags)
    {
PipeFittingAndAccessoryConnectorDataDtor(h);
if (((flags & 1u) != 0u))
{
// The delete overload in Module1 forwards to delete(p) and ignores nSize, so this number does not
// change what is freed.
delete(((void*) (h)), ((ulong) (208u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Always destroys the object. It frees with sized delete only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DeletePipeFittingData(PipeFittingAndAccessoryData* h, uint flags)
    {
PipeFittingAndAccessoryDataDtor(h);
if (((flags & 1u) != 0u))
{
// As in DeletePipeFittingConnectorData, the delete overload drops the size argument.
delete(((void*) (h)), ((ulong) (104u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Takes the handle out of the slot and zeroes it; the proxy is built with true, as for
    /// connector data.
    /// </summary>
    internal static unsafe void ConvertPipeFittingDataFromNative(ReservedBlock069* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryDataProxy managedObj)
    {
long handle = *(((long*) (nativeObj)));
if ((handle == 0))
{
managedObj = null;
}
else
{
PipeFittingAndAccessoryData* temp_ = ((PipeFittingAndAccessoryData*) (handle));
*(((long*) (nativeObj))) = 0;
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryDataProxy(temp_, true);
}
    }

    /// <summary>
    /// Borrowing wrap: the proxy gets the same pointer with false, and null maps to null.
    /// </summary>
    internal static unsafe void ConvertPipeFittingPressureDropItemFromNative(PipeFittingAndAccessoryPressureDropItem* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropItemProxy managedObj)
    {
if ((nativeObj == null))
{
managedObj = null;
}
else
{
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.PipeFittingAndAccessoryPressureDropItemProxy(nativeObj, false);
}
    }

    /// <summary>
    /// Always destroys the object. It frees with sized delete only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DeletePipeFittingPressureDropItem(PipeFittingAndAccessoryPressureDropItem* h, uint flags)
    {
// The destructor runs whether or not flags asks for the memory to be freed.
PipeFittingAndAccessoryPressureDropItemDtor(h);
if (((flags & 1u) != 0u))
{
delete(((void*) (h)), ((ulong) (40u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Always destroys the object. It frees with sized delete only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DeletePipeFittingPressureDropData(PipeFittingAndAccessoryPressureDropData* h, uint flags)
    {
// With flags 0 the object is destroyed but its memory stays allocated for the caller to reuse or
// release.
PipeFittingAndAccessoryPressureDropDataDtor(h);
if (((flags & 1u) != 0u))
{
delete(((void*) (h)), ((ulong) (56u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Always destroys the object. It frees with sized delete only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DeletePipePlumbingFixtureFlowData(PipePlumbingFixtureFlowData* h, uint flags)
    {
// The returned h is unusable once the 1 bit has caused delete to run.
PipePlumbingFixtureFlowDataDtor(h);
if (((flags & 1u) != 0u))
{
delete(((void*) (h)), ((ulong) (64u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Always destroys the object. It frees with sized delete only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DeletePipePressureDropData(PipePressureDropData* h, uint flags)
    {
// Destroys first, then frees only on the 1 bit; other bits are not read.
PipePressureDropDataDtor(h);
if (((flags & 1u) != 0u))
{
delete(((void*) (h)), ((ulong) (168u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Passes pNativeObj and owned straight through to the pipe segment proxy.
    /// </summary>
    internal static unsafe object PipeSegmentProxy_PipeSegment_Creator(PipeSegment* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Plumbing.PipeSegmentProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Nothing is copied; the proxy refers to pNativeObj directly.
    /// </summary>
    internal static unsafe object PrimarySizeCriterionProxy_PrimarySizeCriterion_Creator(PrimarySizeCriterion* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.PrimarySizeCriterionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Pairs the RbsCurve native type with MEPCurveProxy; the proxy's name does not follow the
    /// native one.
    /// </summary>
    internal static unsafe object MEPCurveProxy_RbsCurve_Creator(RbsCurve* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.MEPCurveProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Pairs RbsDistributionSysType with DistributionSysTypeProxy, forwarding owned.
    /// </summary>
    internal static unsafe object DistributionSysTypeProxy_RbsDistributionSysType_Creator(RbsDistributionSysType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Electrical.DistributionSysTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds a duct proxy over the duct curve pointer with the caller's owned flag.
    /// </summary>
    internal static unsafe object DuctProxy_RbsDuctCurve_Creator(RbsDuctCurve* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.DuctProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for duct insulation.
    /// </summary>
    internal static unsafe object DuctInsulationProxy_RbsDuctInsulation_Creator(RbsDuctInsulation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.DuctInsulationProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for duct insulation types.
    /// </summary>
    internal static unsafe object DuctInsulationTypeProxy_RbsDuctInsulationType_Creator(RbsDuctInsulationType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.DuctInsulationTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for duct lining.
    /// </summary>
    internal static unsafe object DuctLiningProxy_RbsDuctLining_Creator(RbsDuctLining* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.DuctLiningProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for duct lining types.
    /// </summary>
    internal static unsafe object DuctLiningTypeProxy_RbsDuctLiningType_Creator(RbsDuctLiningType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.DuctLiningTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Pairs the duct settings element with DuctSettingsProxy.
    /// </summary>
    internal static unsafe object DuctSettingsProxy_RbsDuctSettingsElem_Creator(RbsDuctSettingsElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.DuctSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Always destroys the object. It frees with sized delete only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteDuctSizeIterator(DuctSizeIterator* h, uint flags)
    {
// Destroys before any freeing, so the iterator's destructor never runs on released memory.
DuctSizeIteratorDtor(h);
if (((flags & 1u) != 0u))
{
delete(((void*) (h)), ((ulong) (32u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Uses the same flags scheme as DeleteMepCalculationInfo. The destructor always runs, the 1
    /// bit decides whether memory is freed, and only then does the 4 bit pick DeallocRbsDuctSizes
    /// when clear or sized delete when set. Example: flags 4 alone frees nothing, because the 4 bit
    /// is read only inside the 1-bit branch; flags 1 calls DeallocRbsDuctSizes, and flags 5 calls
    /// delete.
    /// </summary>
    internal static unsafe void* DeleteRbsDuctSizes(RbsDuctSizes* h, uint flags)
    {
RbsDuctSizesDtor(h);
if (((flags & 1u) != 0u))
{
if ((((flags & 4u) == 0u)))
{
DeallocRbsDuctSizes(((void*) (h)));
}
else
{
delete(((void*) (h)), ((ulong) (32u)));
}
}
return ((void*) (h));
    }

    /// <summary>
    /// Always destroys the object. It frees with sized delete only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteDuctSizeSettingIterator(DuctSizeSettingIterator* h, uint flags)
    {
// Only the 1 bit is read; there is no choice of deallocator, unlike DeleteRbsDuctSizes.
DuctSizeSettingIteratorDtor(h);
if (((flags & 1u) != 0u))
{
delete(((void*) (h)), ((ulong) (32u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Pairs RbsDuctSizesElem with DuctSizeSettingsProxy, forwarding owned.
    /// </summary>
    internal static unsafe object DuctSizeSettingsProxy_RbsDuctSizesElem_Creator(RbsDuctSizesElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.DuctSizeSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds an electrical system proxy with the caller's owned flag.
    /// </summary>
    internal static unsafe object ElectricalSystemProxy_RbsElectricalSystem_Creator(RbsElectricalSystem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Electrical.ElectricalSystemProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for flex duct curves.
    /// </summary>
    internal static unsafe object FlexDuctProxy_RbsFlexDuctCurve_Creator(RbsFlexDuctCurve* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.FlexDuctProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for flex pipe curves.
    /// </summary>
    internal static unsafe object FlexPipeProxy_RbsFlexPipeCurve_Creator(RbsFlexPipeCurve* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Plumbing.FlexPipeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for flex pipe types.
    /// </summary>
    internal static unsafe object FlexPipeTypeProxy_RbsFlexPipeType_Creator(RbsFlexPipeType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Plumbing.FlexPipeTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Handle-in-slot converter: a non-zero handle is moved into a new proxy and the slot is left
    /// at 0; a zero handle gives null.
    /// </summary>
    internal static unsafe void ConvertFluidTemperatureFromNative(ReservedBlock094* nativeObj, ref Autodesk.Revit.Proxy.DB.Plumbing.FluidTemperatureProxy managedObj)
    {
long handle = *(((long*) (nativeObj)));
if ((handle == 0))
{
managedObj = null;
}
else
{
RbsFluidTemperature* temp_ = ((RbsFluidTemperature*) (handle));
*(((long*) (nativeObj))) = 0;
// Single-argument constructor, as in ConvertMepCalculationInfoFromNative.
managedObj = new Autodesk.Revit.Proxy.DB.Plumbing.FluidTemperatureProxy(temp_);
}
    }

    /// <summary>
    /// This null test has no object cast; the convParam rules are otherwise the same as the other
    /// ToNative converters.
    /// </summary>
    internal static unsafe void ConvertFluidTemperatureProxyToNative(Autodesk.Revit.Proxy.DB.Plumbing.FluidTemperatureProxy managedObj, RbsFluidTemperature** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if ((managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIRbsFluidTemperatureProxyTypeConverter.h", 83, "APIRbsFluidTemperatureProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsRbsFluidTemperature();
}
    }

    /// <summary>
    /// The cast to object keeps this a plain reference test.
    /// </summary>
    internal static unsafe void ConvertFluidTypeProxyToNative(Autodesk.Revit.Proxy.DB.Plumbing.FluidTypeProxy managedObj, RbsFluidType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
if (((object) managedObj == null))
{
if (((object) convParam == null))
{
return;
}
if (convParam.Option != ManagedProxyToNativeOption.ALLOW_NULL)
{
throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy(@"D:\Ship\2017_px64\Source\BuildingSystems\BuildingSystemsDBAPI\inc\APIRbsFluidTypeProxyTypeConverter.h", 79, "APIRbsFluidTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
}
*(((long*) (nativeObj))) = 0;
}
else
{
*(((long*) (nativeObj))) = (long) managedObj.getNativeObjectAsRbsFluidType();
}
    }

    /// <summary>
    /// Always destroys the object. It frees with sized delete only when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteFluidTemperatureSetIterator(FluidTemperatureSetIterator* h, uint flags)
    {
// Sized delete runs only on the 1 bit; the size is then dropped by the delete overload.
FluidTemperatureSetIteratorDtor(h);
if (((flags & 1u) != 0u))
{
delete(((void*) (h)), ((ulong) (32u)));
}
return ((void*) (h));
    }

    /// <summary>
    /// Same scheme as DeleteRbsDuctSizes. Example: flags 1 hands the memory to
    /// DeallocRbsFluidTemperature, flags 5 uses sized delete, and flags 0 or 4 only destroy. The
    /// returned h dangles whenever memory was freed.
    /// </summary>
    internal static unsafe void* DeleteRbsFluidTemperature(RbsFluidTemperature* h, uint flags)
    {
RbsFluidTemperatureDtor(h);
if (((flags & 1u) != 0u))
{
if ((((flags & 4u) == 0u)))
{
DeallocRbsFluidTemperature(((void*) (h)));
}
else
{
delete(((void*) (h)), ((ulong) (24u)));
}
}
return ((void*) (h));
    }

    /// <summary>
    /// Builds a fluid type proxy with the caller's owned flag.
    /// </summary>
    internal static unsafe object FluidTypeProxy_RbsFluidType_Creator(RbsFluidType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Plumbing.FluidTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Pairs RbsHvacSystem with MechanicalSystemProxy.
    /// </summary>
    internal static unsafe object MechanicalSystemProxy_RbsHvacSystem_Creator(RbsHvacSystem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.MechanicalSystemProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Pairs RbsHvacSystemType with MechanicalSystemTypeProxy.
    /// </summary>
    internal static unsafe object MechanicalSystemTypeProxy_RbsHvacSystemType_Creator(RbsHvacSystemType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Mechanical.MechanicalSystemTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds the shared insulation and lining base proxy from its native base pointer.
    /// </summary>
    internal static unsafe object InsulationLiningBaseProxy_RbsInsulationLiningBase_Creator(RbsInsulationLiningBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.InsulationLiningBaseProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Builds a pipe proxy over the pipe curve pointer, forwarding owned.
    /// </summary>
    internal static unsafe object PipeProxy_RbsPipeCurve_Creator(RbsPipeCurve* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Plumbing.PipeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for pipe insulation.
    /// </summary>
    internal static unsafe object PipeInsulationProxy_RbsPipeInsulation_Creator(RbsPipeInsulation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Plumbing.PipeInsulationProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for pipe insulation types.
    /// </summary>
    internal static unsafe object PipeInsulationTypeProxy_RbsPipeInsulationType_Creator(RbsPipeInsulationType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Plumbing.PipeInsulationTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same creator pattern for pipe schedule types.
    /// </summary>
    internal static unsafe object PipeScheduleTypeProxy_RbsPipeScheduleType_Creator(RbsPipeScheduleType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
return new Autodesk.Revit.Proxy.DB.Plumbing.PipeScheduleTypeProxy(pNativeObj, owned);
    }

    internal static unsafe object PipeSettingsProxy_RbsPipeSettingsElem_Creator(RbsPipeSettingsElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
// Pairs the pipe settings element with PipeSettingsProxy; owned is passed through unchanged.
return new Autodesk.Revit.Proxy.DB.Plumbing.PipeSettingsProxy(pNativeObj, owned);
    }
}
