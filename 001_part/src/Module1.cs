/*
 * Bridges managed proxy objects and native objects for conduit, cable tray, duct fitting,
 * electrical, fabrication and entity types. The Creator methods wrap a native pointer in a proxy
 * and pass the caller's ownership flag through. The pointer-based ToManaged methods build
 * non-owning proxies, while the handle-based ones take the pointer out of the handle, zero the
 * handle and give the proxy the object. The ToNative methods write a proxy's native pointer into a
 * caller slot, and a ManagedProxyToNativeParameter decides what a null proxy produces. The Destroy
 * methods run a native destructor, then release the storage only when bit 0 of flags is set.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Electrical;
using Autodesk.Revit.Proxy.DB.ExtensibleStorage;
using Autodesk.Revit.Proxy.DB.Fabrication;
using Autodesk.Revit.Proxy.DB.Mechanical;
using Autodesk.Revit.Proxy.Exceptions;

internal partial class Module1
{
    /// <summary>
    /// Tears down a native iterator. Bit 0 of flags decides whether the memory is also freed after
    /// destruction; when that bit is clear, only the destructor runs and the storage stays with the
    /// caller. The pointer is returned unchanged in both cases.
    /// </summary>
    internal static unsafe void* DestroyCableTraySizeIterator(CableTraySizeIterator* h, uint flags)
    {
        // The destructor runs while the storage is still valid; releasing first would make the
        // destructor work on freed memory.
        DestructCableTraySizeIterator(h);
        if ((flags & 1) != 0)
        {
            // The sized delete is given the block size of this iterator type, so this routine only
            // suits blocks of exactly that size.
            delete((void*)h, 32L);
        }

        // After a delete the returned value is only an address, so the caller must not read
        // through it when bit 0 was set.
        return (void*)h;
    }

    /// <summary>
    /// Wraps a native cable tray sizes element in its proxy; owned is passed straight through, so
    /// the caller decides whether the proxy is responsible for the native object. The return type
    /// is object, which gives each creator here the same shape apart from the pointer type.
    /// </summary>
    internal static unsafe object CableTraySizesProxy_CableTraySizesElem_Creator(
        CableTraySizesElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new CableTraySizesProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same wrapping for a cable tray type: the proxy receives the raw pointer and the ownership
    /// flag unchanged.
    /// </summary>
    internal static unsafe object CableTrayTypeProxy_CableTrayType_Creator(
        CableTrayType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new CableTrayTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a native conduit; passing owned as true hands the native object's lifetime to the new
    /// proxy, and false leaves it with the caller.
    /// </summary>
    internal static unsafe object ConduitProxy_Conduit_Creator(
        Conduit* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ConduitProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a native conduit run with the caller's ownership flag.
    /// </summary>
    internal static unsafe object ConduitRunProxy_ConduitRun_Creator(
        ConduitRun* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ConduitRunProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps the native conduit settings element; note that the proxy type and native type names
    /// differ, so the pairing is fixed here rather than by name.
    /// </summary>
    internal static unsafe object ConduitSettingsProxy_ConduitSettingsElem_Creator(
        ConduitSettingsElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ConduitSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Writes the native conduit size behind a proxy into the slot that nativeObj points to,
    /// treating a null proxy according to convParam.
    /// </summary>
    internal static unsafe void ConduitSizeToNative(ConduitSizeProxy managedObj, ConduitSize** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // A null proxy has three outcomes: with no convParam the slot is left as it was, with
        // AllowNullObjectAndAssignNull the slot is set to zero, and any other option throws.
        if (managedObj == null)
        {
            // With no convParam nothing is written, so whatever value the caller put in the slot
            // beforehand survives; callers relying on this must initialise the slot themselves.
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // The exception carries a function identifier for the converter plus
                // convParam.ArgName and convParam's text, so the error names the argument that
                // arrived null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIConduitSizeProxyTypeConverter.h",
                        83, "APIConduitSizeProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsConduitSize();
        }
    }

    /// <summary>
    /// Produces a non-owning proxy: the native set stays with its current owner, and the proxy must
    /// not outlive it. A null pointer yields a null proxy instead of a wrapper around zero.
    /// </summary>
    internal static unsafe void ConduitSizesToManaged(ConduitSizeSet* nativeObj, ref ConduitSizesProxy managedObj)
    {
        if (nativeObj != null)
        {
            managedObj = new ConduitSizesProxy(nativeObj, false);
        }
        else
        {
            managedObj = (ConduitSizesProxy) null;
        }
    }

    /// <summary>
    /// This has the same shape as the other iterator destroyers: destruct first, then free 32 bytes
    /// if bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyConduitSizeSettingIterator(ConduitSizeSettingIterator* h, uint flags)
    {
        // Destructor first, so members of the iterator are torn down before its block can be
        // released.
        DestructConduitSizeSettingIterator(h);
        if ((flags & 1) != 0)
        {
            // A flags value of 0 skips this line, leaving the destructed block for the caller to
            // reuse or release.
            delete((void*)h, 32L);
        }

        return (void*)h;
    }

    /// <summary>
    /// Wraps the native conduit sizes element in a ConduitSizeSettingsProxy; the ownership flag is
    /// forwarded unchanged.
    /// </summary>
    internal static unsafe object ConduitSizeSettingsProxy_ConduitSizesElem_Creator(
        ConduitSizesElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ConduitSizeSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Bit 0 of flags asks for the memory to be released. Bit 2 then picks how: when bit 2 is clear,
    /// FreeConduitSize is used; when it is set, a sized delete of 40 bytes is used. With flags equal
    /// to 1 the Free routine runs, and with flags equal to 5 the sized delete runs.
    /// </summary>
    internal static unsafe void* DestroyConduitSize(ConduitSize* h, uint flags)
    {
        // The destructor runs for every flags value, including 0 and 4, before any release
        // decision.
        DestructConduitSize(h);
        if ((flags & 1) != 0)
        {
            // Bit 2 is only consulted once bit 0 is set; flags equal to 4 alone releases nothing.
            if ((flags & 4) == 0)
            {
                FreeConduitSize(h);
            }
            else
            {
                delete((void*)h, 40L);
            }
        }

        // The same pointer comes back whichever branch ran, so the return value does not tell the
        // caller whether memory was released.
        return (void*)h;
    }

    /// <summary>
    /// Destruct first, then free 32 bytes only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyConduitSizeIterator(ConduitSizeIterator* h, uint flags)
    {
        // Teardown runs before the optional 32-byte release so the iterator is never destructed
        // after its storage is gone.
        DestructConduitSizeIterator(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 32L);
        }

        // When bit 0 was set, the returned address points at released memory and is for comparison
        // only.
        return (void*)h;
    }

    /// <summary>
    /// Tears down a native conduit size set, then optionally releases it by one of two routines
    /// chosen by bit 2.
    /// </summary>
    internal static unsafe void* DestroyConduitSizeSet(ConduitSizeSet* h, uint flags)
    {
        // Runs unconditionally, so calling this with flags 0 on a set that is still in use leaves
        // it destructed but allocated.
        DestructConduitSizeSet(h);
        if ((flags & 1) != 0)
        {
            // Worked cases: flags 1 calls FreeConduitSizeSet, flags 5 performs a 32-byte sized
            // delete, and flags 4 releases nothing because bit 0 is clear.
            if ((flags & 4) == 0)
            {
                FreeConduitSizeSet(h);
            }
            else
            {
                delete((void*)h, 32L);
            }
        }

        // The input pointer is returned unchanged in every branch.
        return (void*)h;
    }

    /// <summary>
    /// Wraps a native conduit type in its proxy with the caller's ownership flag.
    /// </summary>
    internal static unsafe object ConduitTypeProxy_ConduitType_Creator(
        ConduitType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ConduitTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// The handle is reinterpreted as a ProxyLink pointer, so this relies on the handle and the
    /// link sharing one address; the release itself is done by ReleaseNativeProxyLink.
    /// </summary>
    internal static unsafe void ReleaseProxyLink(ProxyLinkHandle* h)
    {
        ReleaseNativeProxyLink((ProxyLink*) h);
    }

    /// <summary>
    /// Takes ownership of the object held in a handle slot: the pointer is read out of the handle,
    /// the slot is cleared and the proxy is created as the owner.
    /// </summary>
    internal static unsafe void ConfigurationReloadInfoToManaged(ConfigurationReloadInfoHandle* nativeObj, ref ConfigurationReloadInfoProxy managedObj)
    {
        long* local = (long*) nativeObj;
        // A zero slot means the handle holds nothing, and the result is a null proxy.
        if (*(long*) local == 0L)
        {
            managedObj = (ConfigurationReloadInfoProxy) null;
        }
        else
        {
            // The pointer is copied out before the slot is cleared; clearing first would lose it.
            ConfigurationReloadInfo* configurationReloadInfoPtr = (ConfigurationReloadInfo*) *(long*) local;
            *(long*) local = 0L;
            // Zeroing the slot and passing true together move ownership to the proxy, so the
            // handle no longer refers to the object and cannot release it a second time.
            managedObj = new ConfigurationReloadInfoProxy(configurationReloadInfoPtr, true);
        }
    }

    /// <summary>
    /// Builds a proxy that borrows the native info (owned is false), so releasing the native object
    /// stays with whoever provided it.
    /// </summary>
    internal static unsafe void ConnectionValidationInfoToManaged(ConnectionValidationInfo* nativeObj, ref ConnectionValidationInfoProxy managedObj)
    {
        if (nativeObj != null)
        {
            // Because the proxy does not own the object, it becomes invalid if the native info is
            // destroyed first.
            managedObj = new ConnectionValidationInfoProxy(nativeObj, false);
        }
        else
        {
            managedObj = (ConnectionValidationInfoProxy) null;
        }
    }

    /// <summary>
    /// Same borrowing pattern for a validation warning: non-null pointers get a non-owning proxy,
    /// null gives null.
    /// </summary>
    internal static unsafe void ConnectionValidationWarningToManaged(ConnectionValidationWarning* nativeObj,
        ref ConnectionValidationWarningProxy managedObj)
    {
        if (nativeObj != null)
        {
            managedObj = new ConnectionValidationWarningProxy(nativeObj, false);
        }
        else
        {
            managedObj = (ConnectionValidationWarningProxy) null;
        }
    }

    /// <summary>
    /// The destructor always runs; the 80-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyDesignToFabricationConverter(DesignToFabricationConverter* h, uint flags)
    {
        // Destruction happens before the optional 80-byte release for the same ordering reason as
        // the other destroyers.
        DestructDesignToFabricationConverter(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 80L);
        }

        // The caller receives its own pointer back regardless of flags.
        return (void*)h;
    }

    /// <summary>
    /// Moves a duct fitting connector data object out of its handle into an owning proxy.
    /// </summary>
    internal static unsafe void DuctFittingConnectorDataToManaged(DuctFittingConnectorDataHandle* nativeObj,
        ref DuctFittingAndAccessoryConnectorDataProxy managedObj)
    {
        long* local = (long*) nativeObj;
        // An empty handle gives a null proxy and leaves the slot untouched.
        if (*(long*) local == 0L)
        {
            managedObj = (DuctFittingAndAccessoryConnectorDataProxy) null;
        }
        else
        {
            // The pointer is read before the slot is zeroed so it can still be given to the proxy.
            DuctFittingAndAccessoryConnectorData* connectorData = (DuctFittingAndAccessoryConnectorData*) *(long*) local;
            *(long*) local = 0L;
            // From here the proxy owns the object; the cleared handle holds zero, so disposing the
            // handle afterwards has nothing to release.
            managedObj = new DuctFittingAndAccessoryConnectorDataProxy(connectorData, true);
        }
    }

    /// <summary>
    /// Writes the native entity behind an EntityProxy into the caller's slot, with the same
    /// three-way null handling as the other ToNative methods.
    /// </summary>
    internal static unsafe void EntityToNative(EntityProxy managedObj, ESEntity** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // Casting to object makes this a plain reference comparison, so any equality operator
        // defined on the proxy type is not consulted.
        if ((object) managedObj == null)
        {
            // No convParam means no write at all; the slot keeps its previous value.
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Raised when a null proxy arrives and convParam does not allow null; the argument
                // name comes from convParam.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIESEntityProxyTypeConverter.h", 70,
                        "APIESEntityProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsESEntity();
        }
    }

    /// <summary>
    /// The 208-byte block is freed only when bit 0 of flags is set; otherwise only the destructor
    /// runs.
    /// </summary>
    internal static unsafe void* DestroyDuctFittingConnectorData(DuctFittingAndAccessoryConnectorData* h, uint flags)
    {
        // The destructor always runs, even when flags is 0 and the 208-byte block stays with the
        // caller.
        DestructDuctFittingConnectorData(h);
        if ((flags & 1) != 0)
        {
            // The size here has to match the allocated block of this data type, so it differs from
            // the sizes used for the smaller types in this class.
            delete((void*)h, 208L);
        }

        return (void*)h;
    }

    /// <summary>
    /// The 88-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyDuctFittingAccessoryData(DuctFittingAndAccessoryData* h, uint flags)
    {
        // Tear down before release, as in the other destroyers.
        DestructDuctFittingAccessoryData(h);
        if ((flags & 1) != 0)
        {
            // Skipped when bit 0 is clear; flags 2 or 4 alone therefore release nothing for this
            // type.
            delete((void*)h, 88L);
        }

        return (void*)h;
    }

    /// <summary>
    /// Transfers the duct fitting and accessory data from a handle into an owning proxy, clearing
    /// the handle so only the proxy refers to it.
    /// </summary>
    internal static unsafe void DuctFittingAccessoryDataToManaged(DuctFittingAccessoryDataHandle* nativeObj,
        ref DuctFittingAndAccessoryDataProxy managedObj)
    {
        long* local = (long*) nativeObj;
        // A zero slot yields a null proxy.
        if (*(long*) local == 0L)
        {
            managedObj = (DuctFittingAndAccessoryDataProxy) null;
        }
        else
        {
            // Read the pointer before clearing the slot, or it would be lost.
            DuctFittingAndAccessoryData* fittingAndAccessoryData = (DuctFittingAndAccessoryData*) *(long*) local;
            *(long*) local = 0L;
            // The true argument pairs with the cleared slot: exactly one holder, the proxy,
            // remains responsible for the object.
            managedObj = new DuctFittingAndAccessoryDataProxy(fittingAndAccessoryData, true);
        }
    }

    /// <summary>
    /// Wraps a pressure drop item without taking ownership; its lifetime stays with the native
    /// side.
    /// </summary>
    internal static unsafe void DuctFittingPressureDropItemToManaged(DuctFittingAndAccessoryPressureDropItem* nativeObj,
        ref DuctFittingAndAccessoryPressureDropItemProxy managedObj)
    {
        if (nativeObj != null)
        {
            // Non-owning, so this proxy must not be used after the native item is destroyed.
            managedObj = new DuctFittingAndAccessoryPressureDropItemProxy(nativeObj, false);
        }
        else
        {
            managedObj = (DuctFittingAndAccessoryPressureDropItemProxy) null;
        }
    }

    /// <summary>
    /// The 40-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyDuctFittingPressureDropItem(DuctFittingAndAccessoryPressureDropItem* h, uint flags)
    {
        // Destruct first, then the optional 40-byte release.
        DestructDuctFittingPressureDropItem(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 40L);
        }

        return (void*)h;
    }

    /// <summary>
    /// The 56-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyDuctFittingPressureDropData(DuctFittingAndAccessoryPressureDropData* h, uint flags)
    {
        // Same teardown order for pressure drop data; its block is 56 bytes.
        DestructDuctFittingPressureDropData(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 56L);
        }

        return (void*)h;
    }

    /// <summary>
    /// Borrowing conversion: a non-null pointer becomes a proxy with owned false, null becomes a
    /// null proxy.
    /// </summary>
    internal static unsafe void DuctFittingPressureDropDataToManaged(DuctFittingAndAccessoryPressureDropData* nativeObj,
        ref DuctFittingAndAccessoryPressureDropDataProxy managedObj)
    {
        if (nativeObj != null)
        {
            managedObj = new DuctFittingAndAccessoryPressureDropDataProxy(nativeObj, false);
        }
        else
        {
            managedObj = (DuctFittingAndAccessoryPressureDropDataProxy) null;
        }
    }

    /// <summary>
    /// Converts a pressure drop data proxy to its native pointer for the caller's slot, following
    /// the null rules set by convParam.
    /// </summary>
    internal static unsafe void DuctFittingPressureDropDataToNative(DuctFittingAndAccessoryPressureDropDataProxy managedObj,
        DuctFittingAndAccessoryPressureDropData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // This uses the type's own == null, unlike the converters that cast to object first.
        if (managedObj == null)
        {
            // With no convParam nothing is written, so an earlier value in the slot survives.
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown for a null proxy when convParam exists but does not permit assigning
                // null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIDuctFittingAndAccessoryPressureDropDataProxyTypeConverter.h",
                        75, "APIDuctFittingAndAccessoryPressureDropDataProxyTypeConverter::ManagedToNative"),
                    convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsDuctFittingAndAccessoryPressureDropData();
        }
    }

    /// <summary>
    /// The 160-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyDuctPressureDropData(DuctPressureDropData* h, uint flags)
    {
        // The 160-byte release happens only after the destructor has run, and only when bit 0 of
        // flags is set.
        DestructDuctPressureDropData(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 160L);
        }

        return (void*)h;
    }

    /// <summary>
    /// Wraps duct pressure drop data without ownership; null in gives null out.
    /// </summary>
    internal static unsafe void DuctPressureDropDataToManaged(DuctPressureDropData* nativeObj, ref DuctPressureDropDataProxy managedObj)
    {
        if (nativeObj != null)
        {
            managedObj = new DuctPressureDropDataProxy(nativeObj, false);
        }
        else
        {
            managedObj = (DuctPressureDropDataProxy) null;
        }
    }

    /// <summary>
    /// Writes the native duct pressure drop data behind a proxy into the caller's slot, or handles
    /// a null proxy per convParam.
    /// </summary>
    internal static unsafe void DuctPressureDropDataToNative(DuctPressureDropDataProxy managedObj, DuctPressureDropData** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // Three outcomes for null: no write, write zero, or throw, depending on convParam and its
        // Option.
        if (managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Only reached when convParam is present and its Option is not
                // AllowNullObjectAndAssignNull.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIDuctPressureDropDataProxyTypeConverter.h",
                        75, "APIDuctPressureDropDataProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsDuctPressureDropData();
        }
    }

    /// <summary>
    /// Does no conversion of its own: both arguments go to ElectricalDemandFactorValueGetter, which
    /// sets the proxy through the ref parameter.
    /// </summary>
    internal static unsafe void ElectricalDemandFactorValueToManaged(ElectricalDemandFactorValue* nativeObj,
        ref ElectricalDemandFactorValueProxy managedObj)
    {
        ElectricalDemandFactorValueGetter(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Converts a demand factor value proxy to its native pointer for the caller's slot.
    /// </summary>
    internal static unsafe void ElectricalDemandFactorValueToNative(ElectricalDemandFactorValueProxy managedObj,
        ElectricalDemandFactorValue** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // A null proxy leaves the slot alone, zeroes it, or throws, as decided by convParam.
        if (managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // The error names the argument through convParam.ArgName.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIElectricalDemandFactorValueProxyTypeConverter.h",
                        83, "APIElectricalDemandFactorValueProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsElectricalDemandFactorValue();
        }
    }

    /// <summary>
    /// Wraps a native demand factor definition with the caller's ownership flag.
    /// </summary>
    internal static unsafe object ElectricalDemandFactorDefinitionProxy_ElectricalDemandFactorDefinition_Creator(
        ElectricalDemandFactorDefinition* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ElectricalDemandFactorDefinitionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Destructs a demand factor value, then on bit 0 releases it by
    /// FreeElectricalDemandFactorValue or, when bit 2 is also set, by a 24-byte sized delete.
    /// </summary>
    internal static unsafe void* DestroyElectricalDemandFactorValue(ElectricalDemandFactorValue* h, uint flags)
    {
        DestructElectricalDemandFactorValue(h);
        if ((flags & 1) != 0)
        {
            // Worked cases: flags 1 uses the Free routine, flags 5 the sized delete, flags 0 or 4
            // neither.
            if ((flags & 4) == 0)
            {
                FreeElectricalDemandFactorValue(h);
            }
            else
            {
                delete((void*)h, 24L);
            }
        }

        // The pointer comes back unchanged; after a release it must not be dereferenced.
        return (void*)h;
    }

    /// <summary>
    /// Wraps a native load classification in its proxy, forwarding the ownership flag.
    /// </summary>
    internal static unsafe object ElectricalLoadClassificationProxy_ElectricalLoadClassification_Creator(
        ElectricalLoadClassification* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ElectricalLoadClassificationProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps the native electrical setting with the caller's ownership flag.
    /// </summary>
    internal static unsafe object ElectricalSettingProxy_ElectricalSetting_Creator(
        ElectricalSetting* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ElectricalSettingProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Writes the native fabrication configuration info behind a proxy into the caller's slot,
    /// applying convParam's null rules.
    /// </summary>
    internal static unsafe void FabricationConfigurationInfoToNative(FabricationConfigurationInfoProxy managedObj,
        FabricationConfigurationInfo** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // A null proxy results in no write, a zero write, or an exception.
        if (managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown when convParam is present but does not allow a null object.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationConfigurationInfoProxyTypeConverter.h",
                        79, "APIFabricationConfigurationInfoProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsFabricationConfigurationInfo();
        }
    }

    /// <summary>
    /// Wraps native fabrication configuration info, forwarding the ownership flag.
    /// </summary>
    internal static unsafe object FabricationConfigurationInfoProxy_FabricationConfigurationInfo_Creator(
        FabricationConfigurationInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricationConfigurationInfoProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Takes a DocumentProxy and writes the controlled const document access it exposes, so the
    /// native type produced differs from the proxy's name.
    /// </summary>
    internal static unsafe void ControlledConstDocAccessToNative(DocumentProxy managedObj, ControlledConstDocAccess** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // The object cast forces a reference comparison with null.
        if ((object) managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown for a null document when convParam does not permit assigning null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIControlledConstDocAccessProxyTypeConverter.h",
                        40, "APIControlledConstDocAccessProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsControlledConstDocAccess();
        }
    }

    /// <summary>
    /// Converts a fabrication part proxy to its native pointer with the usual null handling.
    /// </summary>
    internal static unsafe void FabricationPartToNative(FabricationPartProxy managedObj, FabricationPart** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // The reference comparison ignores any equality operator the proxy type defines.
        if ((object) managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // The error names the converter and the argument that was null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationPartProxyTypeConverter.h",
                        79, "APIFabricationPartProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsFabricationPart();
        }
    }

    /// <summary>
    /// Takes a fabrication service out of a handle and gives it to a new owning proxy.
    /// </summary>
    internal static unsafe void FabricationServiceToManaged(FabricationServiceHandle* nativeObj, ref FabricationServiceProxy managedObj)
    {
        long* local = (long*) nativeObj;
        // An empty handle yields a null proxy.
        if (*(long*) local == 0L)
        {
            managedObj = (FabricationServiceProxy) null;
        }
        else
        {
            // The pointer is saved before the slot is cleared.
            FabricationService* fabricationServicePtr = (FabricationService*) *(long*) local;
            *(long*) local = 0L;
            // Clearing the slot and passing true leave the proxy as the only holder responsible
            // for the service.
            managedObj = new FabricationServiceProxy(fabricationServicePtr, true);
        }
    }

    internal static unsafe void* DestroyFabricationConfigurationInfo(FabricationConfigurationInfo* h, uint flags)
    {
        // Destruction precedes any release choice.
        DestructFabricationConfigurationInfo(h);
        if ((flags & 1) != 0)
        {
            // Worked cases: flags 1 calls FreeFabricationConfigurationInfo, flags 5 does a
            // 128-byte sized delete, flags 4 releases nothing.
            if ((flags & 4) == 0)
            {
                FreeFabricationConfigurationInfo(h);
            }
            else
            {
                delete((void*)h, 128L);
            }
        }

        return (void*)h;
    }

    /// <summary>
    /// The 32-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyConnectionValidationWarning(ConnectionValidationWarning* h, uint flags)
    {
        // The 32-byte warning block is destructed before the optional release.
        DestructConnectionValidationWarning(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 32L);
        }

        return (void*)h;
    }

    /// <summary>
    /// The 24-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyConnectionValidationInfo(ConnectionValidationInfo* h, uint flags)
    {
        // Same order for validation info, with a 24-byte block.
        DestructConnectionValidationInfo(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 24L);
        }

        return (void*)h;
    }

    /// <summary>
    /// The 56-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyConfigurationReloadInfo(ConfigurationReloadInfo* h, uint flags)
    {
        // Same order for reload info, with a 56-byte block.
        DestructConfigurationReloadInfo(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 56L);
        }

        return (void*)h;
    }

    /// <summary>
    /// Wraps a native fabrication configuration with the caller's ownership flag.
    /// </summary>
    internal static unsafe object FabricationConfigurationProxy_FabricationConfiguration_Creator(
        FabricationConfiguration* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricationConfigurationProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Destructs a fabrication dimension and, on bit 0, releases it with either the Free routine or
    /// a 104-byte delete, chosen by bit 2.
    /// </summary>
    internal static unsafe void* DestroyFabricationDim(FabricationDim* h, uint flags)
    {
        DestructFabricationDim(h);
        if ((flags & 1) != 0)
        {
            // Worked cases: flags 1 calls FreeFabricationDim and flags 5 deletes 104 bytes.
            if ((flags & 4) == 0)
            {
                FreeFabricationDim(h);
            }
            else
            {
                delete((void*)h, 104L);
            }
        }

        return (void*)h;
    }

    /// <summary>
    /// Writes the native dimension behind a FabricationDimensionDefinitionProxy into the caller's
    /// slot with the usual null rules.
    /// </summary>
    internal static unsafe void FabricationDimToNative(FabricationDimensionDefinitionProxy managedObj, FabricationDim** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // A null proxy yields no write, a zero write, or a throw, depending on convParam.
        if (managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown when convParam is present and its Option does not allow null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationDimProxyTypeConverter.h",
                        79, "APIFabricationDimProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsFabricationDim();
        }
    }

    /// <summary>
    /// Wraps a native fabrication dimension in the definition proxy; the ownership flag is
    /// forwarded.
    /// </summary>
    internal static unsafe object FabricationDimensionDefinitionProxy_FabricationDim_Creator(FabricationDim* pNativeObj,
        [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricationDimensionDefinitionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Converts a connector proxy to its native pointer for the caller's slot.
    /// </summary>
    internal static unsafe void ConnectorToNative(ConnectorProxy managedObj, Connector** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // The object cast keeps this a reference check.
        if ((object) managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown when the connector is null and convParam disallows null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIConnectorProxyTypeConverter.h", 79,
                        "APIConnectorProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsConnector();
        }
    }

    /// <summary>
    /// Destructs hosted info, then on bit 0 releases it with FreeFabricationHostedInfo or, when bit
    /// 2 is also set, an 88-byte delete.
    /// </summary>
    internal static unsafe void* DestroyFabricationHostedInfo(FabricationHostedInfo* h, uint flags)
    {
        DestructFabricationHostedInfo(h);
        if ((flags & 1) != 0)
        {
            // Worked cases: flags 1 calls Free, flags 5 deletes 88 bytes, flags 4 releases
            // nothing.
            if ((flags & 4) == 0)
            {
                FreeFabricationHostedInfo(h);
            }
            else
            {
                delete((void*)h, 88L);
            }
        }

        return (void*)h;
    }

    /// <summary>
    /// Wraps native hosted info with the caller's ownership flag.
    /// </summary>
    internal static unsafe object FabricationHostedInfoProxy_FabricationHostedInfo_Creator(
        FabricationHostedInfo* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricationHostedInfoProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Moves a route end out of its handle into a proxy and clears the handle; unlike the other
    /// handle converters, the proxy constructor here receives only the pointer.
    /// </summary>
    internal static unsafe void FabricationPartRouteEndToManaged(FabricationPartRouteEndHandle* nativeObj, ref FabricationPartRouteEndProxy managedObj)
    {
        long* local = (long*) nativeObj;
        // A zero handle slot gives a null proxy.
        if (*(long*) local == 0L)
        {
            managedObj = (FabricationPartRouteEndProxy) null;
        }
        else
        {
            // The pointer is read out before the slot is zeroed.
            FabricationPartRouteEnd* partRouteEnd = (FabricationPartRouteEnd*) *(long*) local;
            *(long*) local = 0L;
            managedObj = new FabricationPartRouteEndProxy(partRouteEnd);
        }
    }

    /// <summary>
    /// Writes the native route end behind a proxy into the caller's slot, following convParam for a
    /// null proxy.
    /// </summary>
    internal static unsafe void FabricationPartRouteEndToNative(FabricationPartRouteEndProxy managedObj, FabricationPartRouteEnd** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // A null proxy leads to no write, a zero write, or an exception.
        if (managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown for a null route end when convParam exists but does not permit null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationPartRouteEndProxyTypeConverter.h",
                        83, "APIFabricationPartRouteEndProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsFabricationPartRouteEnd();
        }
    }

    /// <summary>
    /// Takes a service button out of its handle into an owning proxy, clearing the handle so it no
    /// longer refers to the button.
    /// </summary>
    internal static unsafe void FabricationServiceButtonToManaged(FabricationServiceButtonHandle* nativeObj, ref FabricationServiceButtonProxy managedObj)
    {
        long* local = (long*) nativeObj;
        // An empty handle gives a null proxy.
        if (*(long*) local == 0L)
        {
            managedObj = (FabricationServiceButtonProxy) null;
        }
        else
        {
            // The pointer is saved before the slot is cleared.
            FabricationServiceButton* serviceButton = (FabricationServiceButton*) *(long*) local;
            *(long*) local = 0L;
            // The proxy is created as owner, matching the cleared handle.
            managedObj = new FabricationServiceButtonProxy(serviceButton, true);
        }
    }

    /// <summary>
    /// Converts a service button proxy to its native pointer with the usual convParam null
    /// handling.
    /// </summary>
    internal static unsafe void FabricationServiceButtonToNative(FabricationServiceButtonProxy managedObj, FabricationServiceButton** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // A null proxy results in no write, a zero write, or a throw.
        if (managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown when convParam is present but its Option is not
                // AllowNullObjectAndAssignNull.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationServiceButtonProxyTypeConverter.h",
                        75, "APIFabricationServiceButtonProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsFabricationServiceButton();
        }
    }

    /// <summary>
    /// Wraps a native fabrication part, forwarding the ownership flag.
    /// </summary>
    internal static unsafe object FabricationPartProxy_FabricationPart_Creator(FabricationPart* pNativeObj,
        [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricationPartProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Writes the native element behind an ElementProxy into the caller's slot, applying convParam
    /// to a null proxy.
    /// </summary>
    internal static unsafe void ElementToNative(ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The object cast makes this a plain reference check against null.
        if ((object) managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown for a null element when convParam disallows null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIElementProxyTypeConverter.h", 79,
                        "APIElementProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsElement();
        }
    }

    /// <summary>
    /// The 64-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyFabricationPartRouteEnd(FabricationPartRouteEnd* h, uint flags)
    {
        // The route end is destructed before its optional 64-byte release.
        DestructFabricationPartRouteEnd(h);
        if ((flags & 1) != 0)
        {
            delete((void*)h, 64L);
        }

        return (void*)h;
    }

    /// <summary>
    /// Converts a fabrication part type proxy to its native pointer, with the same three-way null
    /// handling.
    /// </summary>
    internal static unsafe void FabricationPartTypeToNative(FabricationPartTypeProxy managedObj, FabricationPartType** nativeObj,
        ManagedProxyToNativeParameter convParam)
    {
        // Reference comparison through the object cast.
        if ((object) managedObj == null)
        {
            if (object.ReferenceEquals(convParam, (object) null))
            {
                // Assign nothing to native object if not requested
            }
            else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObjectAndAssignNull)
            {
                *(long*) nativeObj = 0L;
            }
            else // unless specifically specified.
            {
                // Thrown when the proxy is null and convParam does not allow assigning null.
                throw new ArgumentNullExceptionProxy(
                    new FunctionIdProxy(
                        "D:\\Ship\\2017_px64\\Source\\BuildingSystems\\BuildingSystemsDBAPI\\inc\\APIFabricationPartTypeProxyTypeConverter.h",
                        79, "APIFabricationPartTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName,
                    convParam.ToString());
            }
        }
        else
        {
            *(long*) nativeObj = (long) managedObj.getNativeObjectAsFabricationPartType();
        }
    }

    /// <summary>
    /// Wraps a native fabrication part type with the caller's ownership flag.
    /// </summary>
    internal static unsafe object FabricationPartTypeProxy_FabricationPartType_Creator(FabricationPartType* pNativeObj,
        [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricationPartTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Destructs rod info, then on bit 0 releases it with FreeFabricationRodInfo or, when bit 2 is
    /// also set, a 40-byte delete.
    /// </summary>
    internal static unsafe void* DestroyFabricationRodInfo(FabricationRodInfo* h, uint flags)
    {
        DestructFabricationRodInfo(h);
        if ((flags & 1) != 0)
        {
            // Worked cases: flags 1 calls the Free routine and flags 5 deletes 40 bytes; with
            // flags 0 or 4 the storage is left in place.
            if ((flags & 4) == 0)
            {
                FreeFabricationRodInfo(h);
            }
            else
            {
                delete((void*)h, 40L);
            }
        }

        return (void*)h;
    }

    /// <summary>
    /// Wraps native rod info in its proxy, forwarding the ownership flag.
    /// </summary>
    internal static unsafe object FabricationRodInfoProxy_FabricationRodInfo_Creator(FabricationRodInfo* pNativeObj,
        [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FabricationRodInfoProxy(pNativeObj, owned);
    }
}
