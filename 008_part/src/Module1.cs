/*
 * Static helpers that connect native structures with managed proxy objects. Identity accessors and
 * reinterpret casts return their argument unchanged or view the same address as another structure
 * type. Size, alignment and max-size helpers return constants, and the allocation and fill helpers
 * hand a pointer and count to other routines. Creator functions wrap a native pointer and an
 * ownership flag in a new proxy, while the ManagedToNative converters apply one shared contract
 * for null input driven by ManagedProxyToNativeParameter. Deleting helpers run a cleanup call,
 * then free according to flag bits, and the critical-block pair stores the section pointer so that
 * leave can find it after enter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Architecture;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;

internal partial class Module1
{
	/// <summary>
	/// Returns the same address it receives, so no field is copied or initialized here.
	/// </summary>
	internal unsafe static UVInitGarbage* PassThroughUVInit(UVInitGarbage* self)
	{
		return self;
	}

	/// <summary>
	/// Only self comes back; other is never read, so no data moves from it into self.
	/// </summary>
	[SpecialName]
	internal unsafe static aaq* ReturnFirstAaq(aaq* self, aaq* other)
	{
		return self;
	}

	internal unsafe static aaq* AsAaq(aaq* self)
	{
		return self;
	}

	/// <summary>
	/// The size is fixed at 24 bytes whatever self holds; 24 is a multiple of the 8-byte alignment
	/// from GetBcoAlignment, so back-to-back elements stay aligned.
	/// </summary>
	internal unsafe static ulong GetBcoSizeBytes(bco* self)
	{
		return 24uL;
	}

	internal unsafe static ulong GetBcoAlignment(bco* self)
	{
		return 8uL;
	}

	/// <summary>
	/// Reads the pointer-sized value stored at the start of self and returns it as a FieldLocation
	/// pointer, so self must point to readable memory at least that large.
	/// </summary>
	internal unsafe static FieldLocation* ReadBcpLocation(bcp* self)
	{
		return *(FieldLocation**)self;
	}

	/// <summary>
	/// Forwards self to ims with a true flag and a zero count; nothing is returned.
	/// </summary>
	internal unsafe static void ResetPf(std.pf* self)
	{
		ims(self, true, 0uL);
	}

	/// <summary>
	/// The mirror of ReturnFirstAaq: self and the tag are ignored and other is returned.
	/// </summary>
	internal unsafe static std.yb* SelectYbSecond(std.yb* self, std.yb* other, std._Nil unused)
	{
		return other;
	}

	/// <summary>
	/// Reinterprets the address without conversion; reads through the result follow yb's layout
	/// starting at the ya object's address.
	/// </summary>
	internal unsafe static std.yb* CastYaToYb(std.ya* self)
	{
		return (std.yb*)self;
	}

	/// <summary>
	/// Same body as CastYaToYb, so both give the same address.
	/// </summary>
	internal unsafe static std.yb* CastYaToYbOut(std.ya* self)
	{
		return (std.yb*)self;
	}

	/// <summary>
	/// Same pattern as ResetPf, forwarding self to inm with true and zero.
	/// </summary>
	internal unsafe static void ClearPg(std.pg* self)
	{
		inm(self, true, 0uL);
	}

	internal unsafe static std.xu* SelectXuSecond(std.xu* self, std.xu* other, std._Nil unused)
	{
		return other;
	}

	internal unsafe static std.xu* CastXtToXu(std.xt* self)
	{
		return (std.xu*)self;
	}

	internal unsafe static std.yb* CastXzToYb(std.xz* self)
	{
		return (std.yb*)self;
	}

	internal unsafe static std.yb* CastXzToYbOut(std.xz* self)
	{
		return (std.yb*)self;
	}

	internal unsafe static std.xy* ReturnFirstXy(std.xy* self, std.xy* _Al)
	{
		return self;
	}

	/// <summary>
	/// self is not used; only the pointer and count reach the deallocator.
	/// </summary>
	internal unsafe static void FillYbBuffer(std.yb* self, sbyte* _Ptr, ulong _Count)
	{
		ipl(_Ptr, _Count);
	}

	/// <summary>
	/// _Right is never read; the result is always self.
	/// </summary>
	internal unsafe static std.yb* ReturnYbFromXy(std.yb* self, std.xy* _Right)
	{
		return self;
	}

	internal unsafe static std.zo._Bxty* CastYaToZoBxty(std.ya* self)
	{
		return (std.zo._Bxty*)self;
	}

	internal unsafe static std.zo* CastYaToZo(std.ya* self)
	{
		return (std.zo*)self;
	}

	internal unsafe static std.zo* CastYaToZoOut(std.ya* self)
	{
		return (std.zo*)self;
	}

	internal unsafe static std.xu* CastXsToXu(std.xs* self)
	{
		return (std.xu*)self;
	}

	internal unsafe static std.xr* ReturnFirstXr(std.xr* self, std.xr* _Al)
	{
		return self;
	}

	/// <summary>
	/// Only the pointer and count reach ipm; self is not read.
	/// </summary>
	internal unsafe static void FillXuChars(std.xu* self, char* _Ptr, ulong _Count)
	{
		ipm(_Ptr, _Count);
	}

	internal unsafe static std.xu* ReturnXuFromXr(std.xu* self, std.xr* _Right)
	{
		return self;
	}

	internal unsafe static std.zm._Bxty* CastXtToZmBxty(std.xt* self)
	{
		return (std.zm._Bxty*)self;
	}

	internal unsafe static std.zm* CastXtToZm(std.xt* self)
	{
		return (std.zm*)self;
	}

	internal unsafe static std.zm* CastXtToZmOut(std.xt* self)
	{
		return (std.zm*)self;
	}

	internal unsafe static std.xu* CastXtToXuOut(std.xt* self)
	{
		return (std.xu*)self;
	}

	internal unsafe static std.zo* CastXzToZo(std.xz* self)
	{
		return (std.zo*)self;
	}

	internal unsafe static std.zo* CastXzToZoOut(std.xz* self)
	{
		return (std.zo*)self;
	}

	/// <summary>
	/// 9223372036854775806 is 2^63 - 2, exactly half of MaxSizePf's 2^64 - 2, so this limit is the
	/// pf count divided by two.
	/// </summary>
	internal unsafe static ulong MaxSizePg(std.pg* self)
	{
		return 9223372036854775806uL;
	}

	/// <summary>
	/// This is the largest element count for this container, one below the unsigned 64-bit maximum.
	/// </summary>
	internal unsafe static ulong MaxSizePf(std.pf* self)
	{
		return 18446744073709551614uL;
	}

	internal unsafe static void FillXyBytes(std.xy* self, sbyte* _Ptr, ulong _Count)
	{
		ipl(_Ptr, _Count);
	}

	internal unsafe static std.zm* CastXsToZm(std.xs* self)
	{
		return (std.zm*)self;
	}

	internal unsafe static std.zm* CastXsToZmOut(std.xs* self)
	{
		return (std.zm*)self;
	}

	internal unsafe static std.xu* CastXsToXuOut(std.xs* self)
	{
		return (std.xu*)self;
	}

	/// <summary>
	/// long.MaxValue (2^63 - 1), the value the xu and xr char helpers share, while the byte-based
	/// yb and xy helpers return ulong.MaxValue.
	/// </summary>
	internal unsafe static ulong MaxSizeXu(std.xu* self, std._Nil unused)
	{
		return 9223372036854775807uL;
	}

	/// <summary>
	/// The count goes to ipn unscaled, together with 0 and true, and ipn's char pointer is returned
	/// as is; no element-to-byte scaling happens here.
	/// </summary>
	internal unsafe static char* AllocXuChars(std.xu* self, ulong _Count)
	{
		return ipn(_Count, 0L, true);
	}

	internal unsafe static ulong MaxSizeYb(std.yb* self, std._Nil unused)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// Byte counterpart of AllocXuChars: the count goes unscaled to ipo with the same 0 and true
	/// arguments.
	/// </summary>
	internal unsafe static sbyte* AllocYbBytes(std.yb* self, ulong _Count)
	{
		return ipo(_Count, 0L, true);
	}

	internal unsafe static void FillXrChars(std.xr* self, char* _Ptr, ulong _Count)
	{
		ipm(_Ptr, _Count);
	}

	/// <summary>
	/// Same value as MaxSizeXu and MaxSizeXrCount; the argument is not read.
	/// </summary>
	internal unsafe static ulong MaxSizeXr(std.xr* _Al)
	{
		return 9223372036854775807uL;
	}

	/// <summary>
	/// Same as MaxSizeYb and MaxSizeXyCount; the argument is not read.
	/// </summary>
	internal unsafe static ulong MaxSizeXy(std.xy* _Al)
	{
		return ulong.MaxValue;
	}

	internal unsafe static char* AllocXrChars(std.xr* self, ulong _Count)
	{
		return ipn(_Count, 0L, true);
	}

	internal unsafe static sbyte* AllocXyBytes(std.xy* self, ulong _Count)
	{
		return ipo(_Count, 0L, true);
	}

	internal unsafe static ulong MaxSizeXrCount(std.xr* self)
	{
		return 9223372036854775807uL;
	}

	internal unsafe static ulong MaxSizeXyCount(std.xy* self)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// Forwards self to ily with no other work.
	/// </summary>
	internal unsafe static void ReleaseBef(ATL.bef* self)
	{
		ily(self);
	}

	/// <summary>
	/// Rounds n up to the next multiple of nAlign by adding nAlign - 1 and masking off the low
	/// bits, which works only when nAlign is a power of two. Example: n = 13, nAlign = 8 gives 20
	/// &amp; ~7 = 16, and n = 16 stays 16. With nAlign = 0 the mask is ~(-1) = 0, so the result is
	/// 0. With n near int.MaxValue the addition wraps negative.
	/// </summary>
	internal static int AlignUp(int n, uint nAlign)
	{
		return (n + (int)nAlign - 1) & ~((int)nAlign - 1);
	}

	internal unsafe static std.xy* ReturnXyArg(std.xy* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Empty body; the pointer slot is left as it was.
	/// </summary>
	internal unsafe static void NoOpYbPtr(std.yb* self, sbyte** _Ptr)
	{
	}

	internal unsafe static sbyte* ReturnSbytePtr(sbyte* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the pointer held in *value into *_Ptr only when _Ptr is non-null. value is
	/// dereferenced without a check, so it must point to a readable slot.
	/// </summary>
	internal unsafe static void CopyYbPointer(std.yb* self, sbyte** _Ptr, sbyte** value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	internal unsafe static std.xr* ReturnXrArg(std.xr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Empty body, the char counterpart of NoOpYbPtr.
	/// </summary>
	internal unsafe static void NoOpXuPtr(std.xu* self, char** _Ptr)
	{
	}

	internal unsafe static char* ReturnCharPtr(char* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same null-guarded copy as CopyYbPointer, for char slots.
	/// </summary>
	internal unsafe static void CopyXuPointer(std.xu* self, char** _Ptr, char** value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	internal unsafe static std.xy* ReturnXyArgAlt(std.xy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpXyPtr(std.xy* _Al, sbyte** _Ptr)
	{
	}

	/// <summary>
	/// tag does not change the result; _Val is returned unchanged.
	/// </summary>
	internal unsafe static sbyte* ReturnSbytePtrWithTag(sbyte* _Val, std.av tag)
	{
		return _Val;
	}

	internal unsafe static sbyte** ReturnSbytePtrPtr(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same null-guarded copy, taking the xy argument as its first parameter.
	/// </summary>
	internal unsafe static void CopyXyPointer(std.xy* _Al, sbyte** _Ptr, sbyte** value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	internal unsafe static std.xr* ReturnXrArgAlt(std.xr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpXrPtr(std.xr* _Al, char** _Ptr)
	{
	}

	/// <summary>
	/// tag does not change the result; _Val is returned unchanged.
	/// </summary>
	internal unsafe static char* ReturnCharPtrWithTag(char* _Val, std.av tag)
	{
		return _Val;
	}

	internal unsafe static char** ReturnCharPtrPtr(char** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same null-guarded copy for char slots with an xr first argument.
	/// </summary>
	internal unsafe static void CopyXrPointer(std.xr* _Al, char** _Ptr, char** value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	internal unsafe static void ResetXyPointer(std.xy* self, sbyte** _Ptr)
	{
	}

	/// <summary>
	/// Same body as CopyXyPointer; both copy only when _Ptr is non-null.
	/// </summary>
	internal unsafe static void CopyXyPointerAlt(std.xy* self, sbyte** _Ptr, sbyte** value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	internal unsafe static void ResetXrPointer(std.xr* self, char** _Ptr)
	{
	}

	/// <summary>
	/// Same body as CopyXrPointer.
	/// </summary>
	internal unsafe static void CopyXrPointerAlt(std.xr* self, char** _Ptr, char** value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	/// <summary>
	/// Empty body; no count is read or changed.
	/// </summary>
	internal unsafe static void TouchReferenceCount(ThreadSafeReferenceCount* self)
	{
	}

	/// <summary>
	/// Writes cs into the block's first pointer-sized field before entering, so LeaveCriticalBlock
	/// can read it back later. Returns self so a block can be set up in place. EnterCriticalSection
	/// waits until the calling thread owns the section.
	/// </summary>
	internal unsafe static DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock* self, _RTL_CRITICAL_SECTION* cs)
	{
		*(_RTL_CRITICAL_SECTION**)self = cs;
		EnterCriticalSection(cs);
		return self;
	}

	internal unsafe static void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* self)
	{
		// Reads back the pointer saved by EnterCriticalBlock, so the block must have gone through
		// that call first. The same thread that entered must make this call, once for each enter.
		LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)self);
	}

	internal unsafe static void NoOpVoidPtr(void* unused)
	{
	}

	/// <summary>
	/// Always runs kgt on the object first, then frees memory only when bit 1 of P_1 is set. Bit 4
	/// then selects a sized delete of 48 bytes instead of jwb. Example: P_1 = 1 calls kgt then jwb;
	/// P_1 = 5 calls kgt then delete(P_0, 48); P_1 = 0 runs only kgt and keeps the memory. P_0 is
	/// returned in every case, even after it was freed.
	/// </summary>
	internal unsafe static void* DeleteAnalyticalPropertiesCell(AnalyticalPropertiesCell* P_0, uint P_1)
	{
		kgt(P_0);
		if ((P_1 & 1) != 0)
		{
			if ((P_1 & 4) == 0)
			{
				jwb((void*)P_0);
			}
			else
			{
				delete((void*)P_0, 48uL);
			}
		}
		return (void*)P_0;
	}

	/// <summary>
	/// owned arrives as a one-byte native bool and is passed to the proxy constructor unchanged,
	/// like in every creator below.
	/// </summary>
	internal unsafe static object ThermalPropertiesProxy_AnalyticalPropertiesCell_Creator(AnalyticalPropertiesCell* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ThermalPropertiesProxy(pNativeObj, owned);
	}

	internal unsafe static object CeilingAndFloorProxy_CeilingAndFloor_Creator(CeilingAndFloor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new CeilingAndFloorProxy(pNativeObj, owned);
	}

	internal unsafe static object CeilingProxy_Ceiling_Creator(Ceiling* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new CeilingProxy(pNativeObj, owned);
	}

	internal unsafe static object CeilingTypeProxy_CompoundCeilingType_Creator(CompoundCeilingType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new CeilingTypeProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Delegates to CompoundStructureLayerToManaged, which receives managedObj by reference.
	/// </summary>
	internal unsafe static void WrapCompoundStructureLayer(CompoundStructureLayer* nativeObj, ref CompoundStructureLayerProxy managedObj)
	{
		CompoundStructureLayerToManaged(nativeObj, ref managedObj);
	}

	/// <summary>
	/// With a null proxy and no convParam, the method returns without writing, so *nativeObj keeps
	/// whatever the caller put there. PassNullNativeObject writes null, and any other option throws
	/// ArgumentNullExceptionProxy with the converter's function id, the argument name and
	/// convParam's text. A non-null proxy supplies its native pointer.
	/// </summary>
	internal unsafe static void ConvertCompoundStructureLayerToNative(CompoundStructureLayerProxy managedObj, CompoundStructureLayer** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\HostObj\\HostObjDBAPI\\inc\\APICompoundStructureLayerProxyTypeConverter.h", 83, "APICompoundStructureLayerProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsCompoundStructureLayer();
	}

	/// <summary>
	/// Reads the CompoundStructure pointer held in the bou slot. On null, managedObj becomes null
	/// and the slot is untouched. Otherwise the slot is cleared before the proxy is built, so only
	/// the new proxy refers to the structure afterwards.
	/// </summary>
	internal unsafe static void WrapCompoundStructure(bou* nativeObj, ref CompoundStructureProxy managedObj)
	{
		CompoundStructure* val = *(CompoundStructure**)nativeObj;
		if (val == null)
		{
			managedObj = null;
			return;
		}
		*(CompoundStructure**)nativeObj = null;
		managedObj = new CompoundStructureProxy(val);
	}

	/// <summary>
	/// Same null contract as ConvertCompoundStructureLayerToNative.
	/// </summary>
	internal unsafe static void ConvertCompoundStructureToNative(CompoundStructureProxy managedObj, CompoundStructure** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\HostObj\\HostObjDBAPI\\inc\\APICompoundStructureProxyTypeConverter.h", 83, "APICompoundStructureProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsCompoundStructure();
	}

	/// <summary>
	/// Same null contract; a non-null document yields its controlled const access pointer.
	/// </summary>
	internal unsafe static void ConvertDocumentToControlledAccess(DocumentProxy managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIControlledConstDocAccessProxyTypeConverter.h", 40, "APIControlledConstDocAccessProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsControlledConstDocAccess();
	}

	/// <summary>
	/// Reads the first 32-bit integer of the native id and always replaces managedObj with a new
	/// proxy built from it, so the result is never null.
	/// </summary>
	internal unsafe static void WrapElementId(ElementId* nativeObj, ref ElementIdProxy managedObj)
	{
		int integer = *(int*)nativeObj;
		managedObj = new ElementIdProxy(integer);
	}

	internal unsafe static void WrapWallSweepInfoOut(WallSweepInfo* nativeObj, ref WallSweepInfoProxy managedObj)
	{
		WallSweepInfoToManaged(nativeObj, ref managedObj);
	}

	/// <summary>
	/// Same null contract as the other converters, ending in the proxy's WallSweepInfo pointer.
	/// </summary>
	internal unsafe static void ConvertWallSweepInfoToNative(WallSweepInfoProxy managedObj, WallSweepInfo** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\HostObj\\HostObjDBAPI\\inc\\APIWallSweepInfoProxyTypeConverter.h", 83, "APIWallSweepInfoProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsWallSweepInfo();
	}

	/// <summary>
	/// Same deleting pattern as DeleteAnalyticalPropertiesCell: jxn always runs, bit 1 enables
	/// freeing, and bit 4 picks a sized delete of 64 bytes over jxm.
	/// </summary>
	internal unsafe static void* DeleteCompoundStructure(CompoundStructure* P_0, uint P_1)
	{
		jxn(P_0);
		if ((P_1 & 1) != 0)
		{
			if ((P_1 & 4) == 0)
			{
				jxm((void*)P_0);
			}
			else
			{
				delete((void*)P_0, 64uL);
			}
		}
		return (void*)P_0;
	}

	internal unsafe static object CurtainSystemTypeProxy_CurtaSystemAttr_Creator(CurtaSystemAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new CurtainSystemTypeProxy(pNativeObj, owned);
	}

	internal unsafe static object CurtainSystemBaseProxy_CurtaSystemBase_Creator(CurtaSystemBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		// The only creator here that casts its argument, viewing CurtaSystemBase as HostObj before
		// constructing the proxy.
		return new CurtainSystemBaseProxy((HostObj*)pNativeObj, owned);
	}

	internal unsafe static object CurtainSystemProxy_CurtaSystem_Creator(CurtaSystem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new CurtainSystemProxy(pNativeObj, owned);
	}

	internal unsafe static object CurtainGridLineProxy_CurtainGridLine_Creator(CurtainGridLine* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new CurtainGridLineProxy(pNativeObj, owned);
	}

	internal unsafe static object DefaultDivideSettingsProxy_DefaultDivideSettings_Creator(DefaultDivideSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new DefaultDivideSettingsProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Same null contract; a non-null document supplies its ADocument pointer.
	/// </summary>
	internal unsafe static void ConvertDocumentToADocument(DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h", 79, "APIADocumentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsADocument();
	}

	/// <summary>
	/// Differs from ConvertReferenceToPick only in taking the const pick accessor and in the id
	/// recorded in the thrown exception.
	/// </summary>
	internal unsafe static void ConvertReferenceToConstPick(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 75, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsConstPick();
	}

	/// <summary>
	/// Non-const counterpart of ConvertReferenceToConstPick, with its own id in the exception.
	/// </summary>
	internal unsafe static void ConvertReferenceToPick(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 94, "APIPickProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsPick();
	}

	internal unsafe static object DividedSurfaceProxy_DividedSurface_Creator(DividedSurface* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new DividedSurfaceProxy(pNativeObj, owned);
	}

	internal unsafe static object SlabEdgeTypeProxy_EdgeSlabAttr_Creator(EdgeSlabAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new SlabEdgeTypeProxy(pNativeObj, owned);
	}

	internal unsafe static object FaceWallProxy_FaceWall_Creator(FaceWall* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new FaceWallProxy(pNativeObj, owned);
	}

	internal unsafe static object FasciaTypeProxy_FasciaAttr_Creator(FasciaAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new FasciaTypeProxy(pNativeObj, owned);
	}

	internal unsafe static object FloorTypeProxy_FloorAttributes_Creator(FloorAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new FloorTypeProxy(pNativeObj, owned);
	}

	internal unsafe static object FloorProxy_Floor_Creator(Floor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new FloorProxy(pNativeObj, owned);
	}

	internal unsafe static object GutterTypeProxy_GutterAttr_Creator(GutterAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new GutterTypeProxy(pNativeObj, owned);
	}

	internal unsafe static object HostObjAttributesProxy_HostObjAttr_Creator(HostObjAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new HostObjAttributesProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Same null contract, yielding the HostObj pointer of any host object proxy.
	/// </summary>
	internal unsafe static void ConvertHostObjectToNative(HostObjectProxy managedObj, HostObj** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\HostObj\\HostObjDBAPI\\inc\\APIHostObjProxyTypeConverter.h", 79, "APIHostObjProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsHostObj();
	}

	internal unsafe static object HostObjectProxy_HostObj_Creator(HostObj* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new HostObjectProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Returns the first 64-bit value stored at nativeObj.
	/// </summary>
	internal unsafe static long ReadInt64Wrapper(Int64Wrapper* nativeObj)
	{
		return *(long*)nativeObj;
	}

	/// <summary>
	/// Views the point as a run of doubles at the same address; indexing past the coordinates
	/// ProjPt holds reads unrelated memory.
	/// </summary>
	internal unsafe static double* CastProjPtToDoublePtr(ProjPt* h)
	{
		return (double*)h;
	}

	internal unsafe static double* CastProjPtToDoublePtrOut(ProjPt* h)
	{
		return (double*)h;
	}

	internal unsafe static object ElevationMarkerProxy_InteriorElev_Creator(InteriorElev* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ElevationMarkerProxy(pNativeObj, owned);
	}

	internal unsafe static object OpeningProxy_OpeningBase_Creator(OpeningBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new OpeningProxy(pNativeObj, owned);
	}

	internal unsafe static object FootPrintRoofProxy_ProfileRoof_Creator(ProfileRoof* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new FootPrintRoofProxy(pNativeObj, owned);
	}

	internal unsafe static object RoofTypeProxy_RoofAttributesBase_Creator(RoofAttributesBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new RoofTypeProxy(pNativeObj, owned);
	}

	internal unsafe static object RoofBaseProxy_RoofBase_Creator(RoofBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new RoofBaseProxy(pNativeObj, owned);
	}

	internal unsafe static object ExtrusionRoofProxy_Roof_Creator(Roof* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new ExtrusionRoofProxy(pNativeObj, owned);
	}

	internal unsafe static object StructuralWallUsageFilterProxy_StructuralWallUsageFilter_Creator(StructuralWallUsageFilter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new StructuralWallUsageFilterProxy(pNativeObj, owned);
	}

	internal unsafe static object HostedSweepTypeProxy_SweepHostAttr_Creator(SweepHostAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new HostedSweepTypeProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Unlike the other converters, which cast to object for a pure reference test, this null test
	/// compares as GeometryObjectProxy, so that type's equality operator decides. A non-null curve
	/// yields the const GCurve pointer.
	/// </summary>
	internal unsafe static void ConvertCurveToGCurve(CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((GeometryObjectProxy)managedObj == (GeometryObjectProxy)null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 97, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsConstGCurve();
	}

	/// <summary>
	/// Same null contract, yielding the proxy's VWall pointer.
	/// </summary>
	internal unsafe static void ConvertWallToVWall(WallProxy managedObj, VWall** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\HostObj\\HostObjDBAPI\\inc\\APIVWallProxyTypeConverter.h", 79, "APIVWallProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsVWall();
	}

	internal unsafe static object WallProxy_VWall_Creator(VWall* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new WallProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Same null contract, yielding the WallFoundationType pointer.
	/// </summary>
	internal unsafe static void ConvertWallFoundationTypeToNative(WallFoundationTypeProxy managedObj, WallFoundationType** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if ((object)managedObj == null)
		{
			if ((object)convParam == null)
			{
				return;
			}
			if (convParam.Option == ManagedProxyToNativeOption.PassNullNativeObject)
			{
				*nativeObj = null;
				return;
			}
			throw new ArgumentNullExceptionProxy(new FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\HostObj\\HostObjDBAPI\\inc\\APIWallFoundationTypeProxyTypeConverter.h", 79, "APIWallFoundationTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
		}
		*nativeObj = managedObj.getNativeObjectAsWallFoundationType();
	}

	internal unsafe static object WallFoundationProxy_WallFoundation_Creator(WallFoundation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new WallFoundationProxy(pNativeObj, owned);
	}

	internal unsafe static object WallFoundationTypeProxy_WallFoundationType_Creator(WallFoundationType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
	{
		return new WallFoundationTypeProxy(pNativeObj, owned);
	}

	/// <summary>
	/// Same deleting pattern again: jxt always runs, bit 1 enables freeing, and bit 4 picks a
	/// 64-byte sized delete over jwj.
	/// </summary>
	internal unsafe static void* DeleteWallSweepInfo(WallSweepInfo* P_0, uint P_1)
	{
		jxt(P_0);
		if ((P_1 & 1) != 0)
		{
			if ((P_1 & 4) == 0)
			{
				jwj((void*)P_0);
			}
			else
			{
				delete((void*)P_0, 64uL);
			}
		}
		return (void*)P_0;
	}
}
