/*
 * Runs the Module1 entry points of the Proxy008 build against NativeCore bookkeeping. It covers
 * wall and curtain creators, and the wall and curve converters with their null options. It also
 * covers compound-structure and other native-to-managed wraps, destroyer flags, allocator pairs,
 * the string reset, critical-section locking across threads, and a few layout readers. Each test
 * snapshots the Destructed or LiveBlocks counter first and asserts the change. It then frees the
 * blocks it left alive.
 */
extern alias Proxy008;
using System;
using System.Threading;
using Proxy008::Autodesk.Revit.Proxy.DB;
using Proxy008::Autodesk.Revit.Proxy.Exceptions;
using Xunit;
using CriticalBlock = Proxy008::DiscardedObjectsHospice.CriticalBlock;
using Module1 = Proxy008::Module1;
using NativeCore = Proxy008::NativeCore;
using Option = Proxy008::ManagedProxyToNativeOption;
using Parameter = Proxy008::ManagedProxyToNativeParameter;

public unsafe class Proxy008Tests
{
    [Fact]
    public void CreatorsWrapTheNativeObjectOwnedOrBorrowed()
    {
        void* owned = NativeCore.New(64);
        void* borrowed = NativeCore.New(64);
        int destructed = NativeCore.Destructed;

        // The wall gets ownership, so Dispose destructs and frees it. The curtain system only
        // borrows, and getNativeObjectAsHostObj returns the same address.
        var wall = Assert.IsType<WallProxy>(Module1.WallProxy_VWall_Creator((Proxy008::VWall*)owned, true));
        var curtain = Assert.IsType<CurtainSystemBaseProxy>(Module1.CurtainSystemBaseProxy_CurtaSystemBase_Creator((Proxy008::CurtaSystemBase*)borrowed, false));
        Assert.True(borrowed == curtain.getNativeObjectAsHostObj());
        wall.Dispose();
        curtain.Dispose();

        Assert.False(NativeCore.IsLive(owned));
        Assert.Equal(destructed + 1, NativeCore.Destructed);
        Assert.True(NativeCore.IsLive(borrowed));
        NativeCore.Free(borrowed);
    }

    [Fact]
    public void ManagedToNativeConvertersWriteThePointerOrTreatANullProxyByTheOption()
    {
        void* native = NativeCore.New(8);
        var wall = new WallProxy((Proxy008::VWall*)native, false);
        // The slot starts at a non-null marker so a skipped write shows.
        var slot = (Proxy008::VWall*)0x1;
        Module1.ConvertWallToVWall(wall, &slot, null);
        Assert.True(native == slot);

        slot = (Proxy008::VWall*)0x1;
        // A null wall with no parameter leaves the slot alone, while Option.PassNullNativeObject
        // writes null.
        Module1.ConvertWallToVWall(null, &slot, null);
        Assert.True((Proxy008::VWall*)0x1 == slot);
        Module1.ConvertWallToVWall(null, &slot, new Parameter { ArgName = "wall", Option = Option.PassNullNativeObject });
        Assert.True(null == slot);

        long* curveCell = stackalloc long[1];
        var curve = (Proxy008::GCurve**)curveCell;
        *curve = (Proxy008::GCurve*)0x1;
        // For curves, naming the argument without an option makes a null proxy throw with that
        // name and a pinned FunctionId line. The slot keeps its marker.
        var refused = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertCurveToGCurve(null, curve, new Parameter { ArgName = "curve" }));
        Assert.Equal("curve", refused.ParamName);
        Assert.Equal(97, refused.FunctionId.Line);
        Assert.True((Proxy008::GCurve*)0x1 == *curve);
        NativeCore.Free(native);
    }

    [Fact]
    public void NativeToManagedWrapsTakeTheCompoundStructureOutOfItsHolderAndReadTheId()
    {
        // holder is a pointer-sized cell with the structure address. WrapCompoundStructure takes
        // the object out and zeroes the cell, leaving the proxy as sole owner.
        long holder = (long)NativeCore.New(64);
        var structure = (void*)holder;
        CompoundStructureProxy proxy = null;
        Module1.WrapCompoundStructure((Proxy008::bou*)&holder, ref proxy);
        Assert.Equal(0L, holder);
        Assert.True(structure == proxy.getNativeObjectAsCompoundStructure());
        // Wrapping the emptied cell again yields null, replacing the proxy passed in.
        CompoundStructureProxy none = proxy;
        Module1.WrapCompoundStructure((Proxy008::bou*)&holder, ref none);
        Assert.Null(none);
        // The owning proxy frees the structure it took.
        proxy.Dispose();
        Assert.False(NativeCore.IsLive(structure));

        int id = 1234;
        ElementIdProxy elementId = null;
        // The id is read from the four bytes of the native ElementId, giving 1234.
        Module1.WrapElementId((Proxy008::ElementId*)&id, ref elementId);
        Assert.Equal(1234, elementId.Value);

        var info = (Proxy008::WallSweepInfo*)NativeCore.New(64);
        WallSweepInfoProxy sweep = null;
        // WallSweepInfo is wrapped borrowing: the proxy resolves to the same pointer and Dispose
        // leaves the block live.
        Module1.WrapWallSweepInfoOut(info, ref sweep);
        Assert.True(info == sweep.getNativeObjectAsWallSweepInfo());
        sweep.Dispose();
        Assert.True(NativeCore.IsLive(info));
        CompoundStructureLayerProxy layer = new CompoundStructureLayerProxy(null, false);
        // A null native layer sets the ref to null even though it held a proxy.
        Module1.WrapCompoundStructureLayer(null, ref layer);
        Assert.Null(layer);
        NativeCore.Free(info);
    }

    [Fact]
    public void DestroyersDestructAlwaysAndFreeByTheirFlags()
    {
        var cell = (Proxy008::AnalyticalPropertiesCell*)NativeCore.New(48);
        var other = (Proxy008::AnalyticalPropertiesCell*)NativeCore.New(48);
        int destructed = NativeCore.Destructed;

        // Every call destructs, three in all. Flags 0 keeps the block and returns it, while 1 and
        // 5 have bit 0 set and also free.
        Assert.True(cell == Module1.DeleteAnalyticalPropertiesCell(cell, 0));
        Assert.True(NativeCore.IsLive(cell));
        Module1.DeleteAnalyticalPropertiesCell(cell, 1);
        Module1.DeleteAnalyticalPropertiesCell(other, 5);

        Assert.False(NativeCore.IsLive(cell));
        Assert.False(NativeCore.IsLive(other));
        Assert.Equal(destructed + 3, NativeCore.Destructed);
    }

    [Fact]
    public void AllocatorPairsGiveBackWhatTheyAllocateAndStringsResetToEmpty()
    {
        int blocks = NativeCore.LiveBlocks;
        // Each allocation adds one live block. The matching FillXuChars and FillYbBuffer calls
        // with the same count give both back.
        char* chars = Module1.AllocXuChars(null, 10);
        sbyte* bytes = Module1.AllocYbBytes(null, 10);
        // Writing the tenth char checks the block holds ten chars.
        chars[9] = 'x';
        Assert.Equal(blocks + 2, NativeCore.LiveBlocks);
        Module1.FillXuChars(null, chars, 10);
        Module1.FillYbBuffer(null, bytes, 10);
        Assert.Equal(blocks, NativeCore.LiveBlocks);
        Assert.Equal(ulong.MaxValue - 1, Module1.MaxSizePf(null));

        // Four ulongs give the string layout: the first word holds a 40-byte heap buffer, the
        // third word is 30 and the fourth is 39.
        var text = stackalloc ulong[4];
        void* buffer = NativeCore.New(40);
        text[0] = (ulong)buffer; text[2] = 30; text[3] = 39;
        // ResetPf frees the buffer and leaves an empty string: the third word is 0, the fourth is
        // 15 and the first byte is 0.
        Module1.ResetPf((Proxy008::std.pf*)text);
        Assert.False(NativeCore.IsLive(buffer));
        Assert.Equal(new ulong[] { 0, 15 }, new[] { text[2], text[3] });
        Assert.Equal(0, *(byte*)text);

        var block = (Proxy008::ATL.bef*)NativeCore.New(16);
        // ReleaseBef frees the block it is given.
        Module1.ReleaseBef(block);
        Assert.False(NativeCore.IsLive(block));
    }

    [Fact]
    public void ACriticalBlockHoldsItsSectionAgainstOtherThreadsUntilLeft()
    {
        // A stack long serves as the critical block, and entering stores the section pointer in
        // it.
        var block = stackalloc long[1];
        var cs = (Proxy008::_RTL_CRITICAL_SECTION*)NativeCore.New(40);
        Module1.EnterCriticalBlock((CriticalBlock*)block, cs);
        Assert.Equal((long)cs, *block);
        // While held, another thread cannot enter within 100 ms. After LeaveCriticalBlock it must
        // get in within five seconds.
        Assert.False(EntersOnAnotherThread(cs, 100));

        Module1.LeaveCriticalBlock((CriticalBlock*)block);
        Assert.True(EntersOnAnotherThread(cs, 5000));
        NativeCore.Free(cs);
    }

    /// <summary>
    /// Enters and leaves the section on a new thread and reports whether that happened before the
    /// timeout. Being a background thread, a thread still blocked on the section does not keep the
    /// process alive.
    /// </summary>
    private static bool EntersOnAnotherThread(Proxy008::_RTL_CRITICAL_SECTION* cs, int milliseconds)
    {
        var entered = new ManualResetEventSlim();
        var section = (IntPtr)cs;
        new Thread(() =>
        {
            Module1.EnterCriticalSection((Proxy008::_RTL_CRITICAL_SECTION*)section);
            entered.Set();
            Module1.LeaveCriticalSection((Proxy008::_RTL_CRITICAL_SECTION*)section);
        }) { IsBackground = true }.Start();
        return entered.Wait(milliseconds);
    }

    [Fact]
    public void LayoutReadersReadTheValueAndCoordinatesInPlace()
    {
        long value = -42;
        // The 64-bit value is read in place with its sign.
        Assert.Equal(-42L, Module1.ReadInt64Wrapper((Proxy008::Int64Wrapper*)&value));
        var point = stackalloc double[2];
        point[1] = 2.5;
        // The result views the same memory as doubles, so index 1 is the second coordinate, 2.5.
        Assert.Equal(2.5, Module1.CastProjPtToDoublePtr((Proxy008::ProjPt*)point)[1]);
        // AlignUp rounds 5 up to the next multiple of 8.
        Assert.Equal(8, Module1.AlignUp(5, 8));
    }
}
