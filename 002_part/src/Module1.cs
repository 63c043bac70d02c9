/*
 * Helpers for the boundary between managed proxy objects and native pointers. Managed-to-native
 * converters take a proxy and write the matching native pointer into a slot the caller supplies. A
 * ManagedProxyToNativeParameter decides whether a null proxy is skipped, turned into a null
 * pointer, or rejected with an exception. Creator functions go the other way: each wraps a native
 * pointer in a new proxy and passes along a caller-supplied flag. Allocation, release and
 * size-limit helpers hand off to jje, jjf, jjg and jfr, while pointer-slot helpers either copy an
 * 8-byte pointer value or do nothing. EnterCriticalBlock and LeaveCriticalBlock share state only
 * through the block they receive, so they must be called as a pair on the same block.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Passes the pointer and element count unchanged to jje; the allocator pointer is never read.
    /// </summary>
    internal static unsafe void DeallocateChars(CharAllocator* allocator, char* _Ptr, ulong _Count)
    {
        jje(_Ptr, _Count);
    }

    /// <summary>
    /// Returns long.MaxValue (2^63 − 1) whatever the allocator. That is ulong.MaxValue halved and
    /// rounded down, so the char limit is half the byte limit below.
    /// </summary>
    internal static unsafe ulong GetMaxCharAllocationCount(CharAllocator* _Al)
    {
        return 9223372036854775807L;
    }

    /// <summary>
    /// Returns ulong.MaxValue without reading the allocator.
    /// </summary>
    internal static unsafe ulong GetMaxByteAllocationCount(ByteAllocator* _Al)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Calls jjf with the count and the fixed arguments 0 and true. The allocator pointer is not
    /// read, so its value has no effect on the result.
    /// </summary>
    internal static unsafe char* AllocateChars(CharAllocator* allocator, ulong _Count)
    {
        return jjf(_Count, 0, true);
    }

    /// <summary>
    /// Same shape as AllocateChars, but routed through jjg and returning a signed-byte pointer.
    /// </summary>
    internal static unsafe sbyte* AllocateBytes(ByteAllocator* allocator, ulong _Count)
    {
        return jjg(_Count, 0, true);
    }

    /// <summary>
    /// Repeats the constant in GetMaxCharAllocationCount; keep the two equal if either limit
    /// changes.
    /// </summary>
    internal static unsafe ulong GetMaxCharCount(CharAllocator* allocator)
    {
        return 9223372036854775807L;
    }

    /// <summary>
    /// Repeats GetMaxByteAllocationCount; both report ulong.MaxValue.
    /// </summary>
    internal static unsafe ulong GetMaxByteCount(ByteAllocator* allocator)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Delegates entirely to jfr; no other state is touched here.
    /// </summary>
    internal static unsafe void FreeAtlBlock(AtlBlockHeader* block)
    {
        jfr(block);
    }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign. Because + binds tighter than &amp;, this
    /// computes (n + nAlign − 1) &amp; ~(nAlign − 1), and the mask only works when nAlign is a
    /// power of two. Example: n = 13, nAlign = 8 gives 20 &amp; ~7 = 16; n = 16 stays 16 and n = 0
    /// stays 0. In an unchecked context, an n within nAlign − 1 of int.MaxValue wraps negative in
    /// the addition.
    /// </summary>
    internal static int AlignSize(int n, uint nAlign)
    {
        return n + (int)nAlign - 1 & ~((int)nAlign - 1);
    }

    /// <summary>
    /// Identity function: the allocator pointer comes back unchanged.
    /// </summary>
    internal static unsafe ByteAllocator* ForwardByteAllocator(ByteAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs no work; both the slot at _Ptr and the allocator are left as they were.
    /// </summary>
    internal static unsafe void ResetBytePointer(BytePointerAllocator* allocator, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Returns the pointer as given, without dereferencing it.
    /// </summary>
    internal static unsafe sbyte* PassThroughBytePointer(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the 8-byte pointer value stored at n into the slot at _Ptr, reading and writing it as
    /// a long. A null _Ptr makes the call a no-op, and n is dereferenced only when _Ptr is
    /// non-null. The allocator is ignored.
    /// </summary>
    internal static unsafe void AssignBytePointer(BytePointerAllocator* allocator, sbyte** _Ptr, sbyte** n)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)n;
        }
    }

    /// <summary>
    /// Identity for char allocators, mirroring ForwardByteAllocator.
    /// </summary>
    internal static unsafe CharAllocator* ForwardCharAllocator(CharAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Like ResetBytePointer, leaves the slot and allocator untouched.
    /// </summary>
    internal static unsafe void ResetCharPointer(CharPointerAllocator* allocator, char** _Ptr)
    {
    }

    /// <summary>
    /// Returns the char pointer unchanged.
    /// </summary>
    internal static unsafe char* PassThroughCharPointer(char* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Char counterpart of AssignBytePointer, with the same null-destination rule and the same
    /// 8-byte copy.
    /// </summary>
    internal static unsafe void AssignCharPointer(CharPointerAllocator* allocator, char** _Ptr, char** n)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)n;
        }
    }

    /// <summary>
    /// Another identity over byte allocators; its effect matches ForwardByteAllocator.
    /// </summary>
    internal static unsafe ByteAllocator* ForwardByteSource(ByteAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Does nothing; the slot keeps whatever pointer it already holds.
    /// </summary>
    internal static unsafe void ResetByteSlot(ByteAllocator* _Al, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// The tag parameter only distinguishes this signature; its value is never read, and _Val is
    /// returned unchanged.
    /// </summary>
    internal static unsafe sbyte* PassThroughByteWithTag(sbyte* _Val, AllocatorTag tag)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the slot address itself, not the pointer stored in the slot.
    /// </summary>
    internal static unsafe sbyte** ForwardBytePointerSlot(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes *value into *_Ptr when _Ptr is non-null and does nothing otherwise. Apart from the
    /// allocator parameter type, its effect matches AssignBytePointer.
    /// </summary>
    internal static unsafe void AssignByteSlot(ByteAllocator* _Al, sbyte** _Ptr, sbyte** value)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)value;
        }
    }

    /// <summary>
    /// Identity over char allocators.
    /// </summary>
    internal static unsafe CharAllocator* ForwardCharSource(CharAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Does nothing to the char slot.
    /// </summary>
    internal static unsafe void ResetCharSlot(CharAllocator* _Al, char** _Ptr)
    {
    }

    /// <summary>
    /// Ignores tag and returns _Val unchanged.
    /// </summary>
    internal static unsafe char* PassThroughCharWithTag(char* _Val, AllocatorTag tag)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the char slot address exactly as received.
    /// </summary>
    internal static unsafe char** ForwardCharSlot(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Char variant of AssignByteSlot: an 8-byte copy guarded only by the check on the destination.
    /// </summary>
    internal static unsafe void AssignCharSlot(CharAllocator* _Al, char** _Ptr, char** value)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)value;
        }
    }

    /// <summary>
    /// Does nothing; the slot at _Ptr is left as it was.
    /// </summary>
    internal static unsafe void ResetByteSink(ByteAllocator* allocator, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// The same guarded 8-byte copy as the other byte assign helpers; the allocator argument is
    /// unused.
    /// </summary>
    internal static unsafe void AssignByteSink(ByteAllocator* allocator, sbyte** _Ptr, sbyte** n)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)n;
        }
    }

    /// <summary>
    /// Does nothing; the char slot keeps its value.
    /// </summary>
    internal static unsafe void ResetCharSink(CharAllocator* allocator, char** _Ptr)
    {
    }

    /// <summary>
    /// The same guarded 8-byte copy as AssignCharPointer; the allocator argument is unused.
    /// </summary>
    internal static unsafe void AssignCharSink(CharAllocator* allocator, char** _Ptr, char** n)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)n;
        }
    }

    /// <summary>
    /// Builds a new proxy around the native pointer. The boolean is marshalled as a single byte and
    /// passed straight to the proxy constructor, and no null check is made on the pointer here.
    /// </summary>
    internal unsafe static object AdvancedLossFactorProxy_AdvancedLossFactor_Creator(AdvancedLossFactor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.AdvancedLossFactorProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Writes the native document pointer for managedObj into *nativeObj. A null proxy is handled
    /// by convParam: with no parameter the call just returns, with Option NilPointer it stores
    /// null, and with any other option it throws ArgumentNullExceptionProxy. The converters below
    /// repeat this shape and differ only in proxy type, native type, accessor and the text that
    /// identifies them in the exception.
    /// </summary>
    internal unsafe static void ConvertDocumentToNative(Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                // Returning here leaves *nativeObj holding whatever the caller put there, so a
                // caller passing no parameter must set the slot beforehand to get a known value.
                return;
            }
            // NilPointer is the only option that turns a null proxy into a null native pointer;
            // every other option falls through to the throw.
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            // The FunctionIdProxy carries a location string, a line number and the converter name,
            // so the exception identifies this converter. The argument name and
            // convParam.ToString() go in as extra detail.
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h", 79, "APIADocumentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsADocument();
    }

    /// <summary>
    /// Same null policy as ConvertDocumentToNative; the pointer comes from getNativeObjectAsDBView.
    /// </summary>
    internal unsafe static void ConvertViewToNative(Autodesk.Revit.Proxy.DB.ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDBViewProxyTypeConverter.h", 79, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsDBView();
    }

    /// <summary>
    /// Maps a DimensionTypeProxy to a DimensionStyle pointer; null handling follows the shared
    /// pattern.
    /// </summary>
    internal unsafe static void ConvertDimensionTypeToNative(Autodesk.Revit.Proxy.DB.DimensionTypeProxy managedObj, DimensionStyle** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIDimensionStyleProxyTypeConverter.h", 79, "APIDimensionStyleProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsDimensionStyle();
    }

    /// <summary>
    /// Fetches the pointer through getNativeObjectAsConstGArc rather than a non-const accessor;
    /// null handling is unchanged.
    /// </summary>
    internal unsafe static void ConvertArcToNative(Autodesk.Revit.Proxy.DB.ArcProxy managedObj, GArc** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGArcProxyTypeConverter.h", 97, "APIGArcProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsConstGArc();
    }

    /// <summary>
    /// Reads the Pick through getNativeObjectAsConstPick. ConvertReferenceToPick takes the same
    /// inputs but uses getNativeObjectAsPick and reports a different line number, so choose between
    /// them by the accessor needed.
    /// </summary>
    internal unsafe static void ConvertReferenceToConstPick(Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 75, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsConstPick();
    }

    /// <summary>
    /// Non-const counterpart of ConvertReferenceToConstPick, with the same null handling.
    /// </summary>
    internal unsafe static void ConvertReferenceToPick(Autodesk.Revit.Proxy.DB.ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 94, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsPick();
    }

    /// <summary>
    /// Writes eight zero bytes at handle and returns the same address, so callers can use the
    /// result directly.
    /// </summary>
    internal static unsafe bgt* ZeroHandle(bgt* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    /// <summary>
    /// Wraps an AngularDim pointer in an AngularDimensionProxy, forwarding the flag unchanged.
    /// </summary>
    internal unsafe static object AngularDimensionProxy_AngularDim_Creator(AngularDim* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.AngularDimensionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a BasePoint pointer in a BasePointProxy.
    /// </summary>
    internal unsafe static object BasePointProxy_BasePoint_Creator(BasePoint* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.BasePointProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a BasicLossFactor pointer in the lighting BasicLossFactorProxy.
    /// </summary>
    internal unsafe static object BasicLossFactorProxy_BasicLossFactor_Creator(BasicLossFactor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.BasicLossFactorProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a BlendElem pointer in a BlendProxy.
    /// </summary>
    internal unsafe static object BlendProxy_BlendElem_Creator(BlendElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.BlendProxy(pNativeObj, owned);
    }

    /// <summary>
    /// lvi yields a char pointer for the native string. new string(char*) copies characters up to
    /// the first NUL, so the managed string does not share memory with the native one.
    /// </summary>
    internal unsafe static void ConvertAStringToManaged(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(lvi(nativeObj));
    }

    /// <summary>
    /// Takes the first 4 bytes of the ElementId as its integer value, which relies on that int
    /// sitting at offset 0. For example, a stored 42 yields new ElementIdProxy(42).
    /// </summary>
    internal unsafe static void ConvertElementIdToManaged(ElementId* nativeObj, ref Autodesk.Revit.Proxy.DB.ElementIdProxy managedObj)
    {
        int id = *(int*)nativeObj;
        managedObj = new Autodesk.Revit.Proxy.DB.ElementIdProxy(id);
    }

    /// <summary>
    /// Delegates to CopyFolderItemInfoToManaged, passing managedObj by reference so the callee may
    /// assign or fill it.
    /// </summary>
    internal unsafe static void ConvertFolderItemInfoToManaged(FolderItemInfo* nativeObj, ref Autodesk.Revit.Proxy.DB.FolderItemInfoProxy managedObj)
    {
        CopyFolderItemInfoToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Stores cs in the first pointer-sized field of block, then enters the critical section,
    /// waiting until this thread owns it. LeaveCriticalBlock reads the stored pointer back, so the
    /// block must stay alive and unchanged until then.
    /// </summary>
    internal unsafe static DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock* block, _RTL_CRITICAL_SECTION* cs)
    {
        *(_RTL_CRITICAL_SECTION**)block = cs;
        EnterCriticalSection(cs);
        return block;
    }

    /// <summary>
    /// Needs a block filled by EnterCriticalBlock on the same thread, because a Win32 critical
    /// section must be left by the thread that entered it.
    /// </summary>
    internal unsafe static void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* block)
    {
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)block);
    }

    /// <summary>
    /// Does nothing with the pointer.
    /// </summary>
    internal unsafe static void ReleaseVoidPointer(void* pointer)
    {
    }

    /// <summary>
    /// Runs mae on info, then calls delete with size 16 only when bit 0 of flags is set. With flags
    /// = 0 only mae runs and the storage stays allocated; with flags = 1 both steps happen. The
    /// original pointer is returned in both cases.
    /// </summary>
    internal unsafe static void* DeleteFolderItemInfo(FolderItemInfo* info, uint flags)
    {
        mae(info);
        if ((flags & 1U) != 0U)
        {
            delete(info, 16UL);
        }
        return info;
    }

    /// <summary>
    /// Wraps a BrowserOrganization pointer in its proxy, forwarding the flag.
    /// </summary>
    internal unsafe static object BrowserOrganizationProxy_BrowserOrganization_Creator(BrowserOrganization* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.BrowserOrganizationProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a CircleLightShape pointer in the lighting CircleLightShapeProxy.
    /// </summary>
    internal unsafe static object CircleLightShapeProxy_CircleLightShape_Creator(CircleLightShape* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.CircleLightShapeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Maps a ConnectorElementProxy to a ConnectorElem pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertConnectorElementToNative(Autodesk.Revit.Proxy.DB.ConnectorElementProxy managedObj, ConnectorElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIConnectorElemProxyTypeConverter.h", 79, "APIConnectorElemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsConnectorElem();
    }

    /// <summary>
    /// Uses the const accessor getNativeObjectAsConstGEdge; the null handling is the same as the
    /// other converters.
    /// </summary>
    internal unsafe static void ConvertEdgeToNative(Autodesk.Revit.Proxy.DB.EdgeProxy managedObj, GEdge** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGEdgeProxyTypeConverter.h", 97, "APIGEdgeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsConstGEdge();
    }

    /// <summary>
    /// Wraps a ConnectorElem pointer in a ConnectorElementProxy.
    /// </summary>
    internal unsafe static object ConnectorElementProxy_ConnectorElem_Creator(ConnectorElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ConnectorElementProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Produces a ControlledConstDocAccess pointer from a DocumentProxy, not the ADocument pointer
    /// that ConvertDocumentToNative yields; null handling is identical.
    /// </summary>
    internal unsafe static void ConvertDocumentToControlledAccess(Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIControlledConstDocAccessProxyTypeConverter.h", 40, "APIControlledConstDocAccessProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsControlledConstDocAccess();
    }

    /// <summary>
    /// Maps a CurveElementProxy to a CurveElem pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertCurveElementToNative(Autodesk.Revit.Proxy.DB.CurveElementProxy managedObj, CurveElem** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APICurveElemProxyTypeConverter.h", 79, "APICurveElemProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsCurveElem();
    }

    /// <summary>
    /// Maps a ReferencePointProxy to a ReferencePoint pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertReferencePointToNative(Autodesk.Revit.Proxy.DB.ReferencePointProxy managedObj, ReferencePoint** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIReferencePointProxyTypeConverter.h", 79, "APIReferencePointProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsReferencePoint();
    }

    /// <summary>
    /// Same shape as DeleteFolderItemInfo but runs mai first. Bit 0 of flags again decides whether
    /// delete frees 16 bytes: flags = 3 deletes, flags = 2 does not.
    /// </summary>
    internal unsafe static void* DeleteCurveByPointsUtils(CurveByPointsUtils* utils, uint flags)
    {
        mai(utils);
        if ((flags & 1U) != 0U)
        {
            delete(utils, 16UL);
        }
        return utils;
    }

    /// <summary>
    /// Const variant. It pairs with ConvertCurveToNative, which uses getNativeObjectAsGCurve and
    /// reports a different line number when it throws.
    /// </summary>
    internal unsafe static void ConvertCurveToConstNative(Autodesk.Revit.Proxy.DB.CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 97, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsConstGCurve();
    }

    /// <summary>
    /// Non-const GCurve converter; null handling matches ConvertCurveToConstNative.
    /// </summary>
    internal unsafe static void ConvertCurveToNative(Autodesk.Revit.Proxy.DB.CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 116, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsGCurve();
    }

    /// <summary>
    /// Maps a SketchPlaneProxy to a SketchPlane pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertSketchPlaneToNative(Autodesk.Revit.Proxy.DB.SketchPlaneProxy managedObj, SketchPlane** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APISketchPlaneProxyTypeConverter.h", 79, "APISketchPlaneProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsSketchPlane();
    }

    /// <summary>
    /// Wraps a CurveElementFilter pointer in its proxy.
    /// </summary>
    internal unsafe static object CurveElementFilterProxy_CurveElementFilter_Creator(CurveElementFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.CurveElementFilterProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a CustomInitialColor pointer in the lighting CustomInitialColorProxy.
    /// </summary>
    internal unsafe static object CustomInitialColorProxy_CustomInitialColor_Creator(CustomInitialColor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Lighting.CustomInitialColorProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Maps a BoundingBoxXYZProxy to a BoundedSpace pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertBoundingBoxToNative(Autodesk.Revit.Proxy.DB.BoundingBoxXYZProxy managedObj, BoundedSpace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\UtilityAPI\\inc\\APIBoundedSpaceProxyTypeConverter.h", 75, "APIBoundedSpaceProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsBoundedSpace();
    }

    /// <summary>
    /// Maps a RenderingSettingsProxy to a GRenderSettings pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertRenderingSettingsToNative(Autodesk.Revit.Proxy.DB.RenderingSettingsProxy managedObj, GRenderSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GraphicsAPI\\inc\\APIGRenderSettingsProxyTypeConverter.h", 83, "APIGRenderSettingsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsGRenderSettings();
    }

    /// <summary>
    /// Maps a ViewOrientation3DProxy to a ViewOrientation3D pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertViewOrientation3DToNative(Autodesk.Revit.Proxy.DB.ViewOrientation3DProxy managedObj, ViewOrientation3D** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIViewOrientation3DProxyTypeConverter.h", 70, "APIViewOrientation3DProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsViewOrientation3D();
    }

    /// <summary>
    /// Wraps a DBView3d pointer in a View3DProxy.
    /// </summary>
    internal unsafe static object View3DProxy_DBView3d_Creator(DBView3d* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.View3DProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a DBViewAnonDrafting pointer in a ViewDraftingProxy.
    /// </summary>
    internal unsafe static object ViewDraftingProxy_DBViewAnonDrafting_Creator(DBViewAnonDrafting* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ViewDraftingProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Maps a ViewportProxy to a Viewport pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertViewportToNative(Autodesk.Revit.Proxy.DB.ViewportProxy managedObj, Viewport** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIViewportProxyTypeConverter.h", 79, "APIViewportProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsViewport();
    }

    /// <summary>
    /// Builds a ViewSheetProxy, not a ViewDraftingProxy, from a DBViewDrafting pointer; keep this
    /// pairing in mind when matching creators to native types.
    /// </summary>
    internal unsafe static object ViewSheetProxy_DBViewDrafting_Creator(DBViewDrafting* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ViewSheetProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Maps a PlanViewRangeProxy to a PlanViewRange pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertPlanViewRangeToNative(Autodesk.Revit.Proxy.DB.PlanViewRangeProxy managedObj, PlanViewRange** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIPlanViewRangeProxyTypeConverter.h", 70, "APIPlanViewRangeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsPlanViewRange();
    }

    /// <summary>
    /// Wraps a DBViewPlan pointer in a ViewPlanProxy.
    /// </summary>
    internal unsafe static object ViewPlanProxy_DBViewPlan_Creator(DBViewPlan* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ViewPlanProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a DBViewRendering pointer in an ImageViewProxy.
    /// </summary>
    internal unsafe static object ImageViewProxy_DBViewRendering_Creator(DBViewRendering* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ImageViewProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Computes the byte length as count × 4 and passes it to lql as both the destination and
    /// source size, so the two regions are treated as equal in length. For example, count = 5 gives
    /// 20 bytes. In an unchecked context, a count of 2^62 or more wraps the product.
    /// </summary>
    internal unsafe static void CopyFourByteElements(void* toObj, void* fromObj, ulong count)
    {
        ulong size = count * 4UL;
        lql(toObj, size, fromObj, size);
    }

    /// <summary>
    /// Does nothing; neither the size nor the block is used.
    /// </summary>
    internal unsafe static void ReleaseBlock(ulong size, void* block)
    {
    }

    /// <summary>
    /// Maps a null native schema to a null proxy. Otherwise it wraps the schema with false as the
    /// flag, unlike the creators, which forward the flag they receive.
    /// </summary>
    internal unsafe static void ConvertScheduleSchemaToManaged(ScheduleSchema* nativeObj, ref Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy managedObj)
    {
        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }
        managedObj = new Autodesk.Revit.Proxy.DB.ScheduleDefinitionProxy(nativeObj, false);
    }

    /// <summary>
    /// Maps a ViewScheduleExportOptionsProxy to its native pointer using the shared null policy.
    /// </summary>
    internal unsafe static void ConvertViewScheduleExportOptionsToNative(Autodesk.Revit.Proxy.DB.ViewScheduleExportOptionsProxy managedObj, ViewScheduleExportOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam == null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.NilPointer)
            {
                *nativeObj = null;
                return;
            }
            throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APIViewScheduleExportOptionsProxyTypeConverter.h", 70, "APIViewScheduleExportOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *nativeObj = managedObj.getNativeObjectAsViewScheduleExportOptions();
    }

    /// <summary>
    /// Wraps a DBViewSchedule pointer in a ViewScheduleProxy.
    /// </summary>
    internal unsafe static object ViewScheduleProxy_DBViewSchedule_Creator(DBViewSchedule* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ViewScheduleProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a DBViewSection pointer in a ViewSectionProxy.
    /// </summary>
    internal unsafe static object ViewSectionProxy_DBViewSection_Creator(DBViewSection* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.ViewSectionProxy(pNativeObj, owned);
    }
}
