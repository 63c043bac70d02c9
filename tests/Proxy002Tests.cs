/*
 * Exercises the Module1 entry points of the Proxy002 build against the NativeCore bookkeeping.
 * New, Free, IsLive and the Destructed and LiveBlocks counters show whether a call destructed,
 * freed or allocated a native block. The tests cover creators, converters in both directions,
 * destroyers, allocators, slot helpers and critical-block locking. Each test snapshots a counter
 * first and asserts only the change, so tests do not depend on each other's totals. Each test also
 * frees whatever it left alive.
 */
extern alias Proxy002;
using System;
using System.Threading;
using Proxy002::Autodesk.Revit.Proxy.DB;
using Proxy002::Autodesk.Revit.Proxy.DB.Lighting;
using Proxy002::Autodesk.Revit.Proxy.Exceptions;
using Xunit;
using CriticalBlock = Proxy002::DiscardedObjectsHospice.CriticalBlock;
using CriticalSection = Proxy002::_RTL_CRITICAL_SECTION;
using Module1 = Proxy002::Module1;
using NativeCore = Proxy002::NativeCore;
using Option = Proxy002::ManagedProxyToNativeOption;
using Parameter = Proxy002::ManagedProxyToNativeParameter;

public unsafe class Proxy002Tests
{
    [Fact]
    public void CreatorsWrapTheNativeObjectOwnedOrBorrowed()
    {
        void* owned = NativeCore.New(32);
        void* borrowed = NativeCore.New(32);
        // Destructed is a running counter shared by all tests, so only the difference from this
        // snapshot counts. Only the owned wrap should add one.
        int destructed = NativeCore.Destructed;

        // Passing true hands the block to the proxy, so Dispose must destruct and free it. The
        // next call passes false and only borrows, so its block stays live.
        Assert.IsType<View3DProxy>(Module1.View3DProxy_DBView3d_Creator((Proxy002::DBView3d*)owned, true)).Dispose();
        Assert.IsType<CircleLightShapeProxy>(Module1.CircleLightShapeProxy_CircleLightShape_Creator((Proxy002::CircleLightShape*)borrowed, false)).Dispose();

        Assert.False(NativeCore.IsLive(owned));
        Assert.True(NativeCore.IsLive(borrowed));
        Assert.Equal(destructed + 1, NativeCore.Destructed);
        // The borrowed block survived the proxy and must be freed here.
        NativeCore.Free(borrowed);
    }

    [Fact]
    public void ManagedToNativeConvertersWriteThePointerOrTreatANullProxyByTheOption()
    {
        var drafting = (Proxy002::DBViewDrafting*)NativeCore.New(32);
        var sheet = (ViewProxy)Module1.ViewSheetProxy_DBViewDrafting_Creator(drafting, false);
        // A one-element long on the stack gives a pointer-sized slot for the converter to write
        // through.
        long* cell = stackalloc long[1];
        var slot = (Proxy002::DBView**)cell;

        // With a live proxy and a null parameter, the converter writes the proxy's native pointer
        // into the slot.
        Module1.ConvertViewToNative(sheet, slot, null);
        Assert.True((void*)drafting == *slot);
        *slot = (Proxy002::DBView*)0x1;
        // The slot was preset to a non-null marker, so an untouched slot is visible. A null proxy
        // with no parameter is ignored.
        Module1.ConvertViewToNative(null, slot, null);
        Assert.True((Proxy002::DBView*)0x1 == *slot);
        // Naming the argument without an option makes a null proxy an error. The exception carries
        // that name and a pinned FunctionId line, and the slot keeps its marker.
        var refused = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertViewToNative(null, slot, new Parameter { ArgName = "view" }));
        Assert.Equal("view", refused.ParamName);
        Assert.Equal(79, refused.FunctionId.Line);
        Assert.True((Proxy002::DBView*)0x1 == *slot);
        // Option.NilPointer turns the null proxy into a null write instead of an exception.
        Module1.ConvertViewToNative(null, slot, new Parameter { ArgName = "view", Option = Option.NilPointer });
        Assert.True(null == *slot);

        // The sheet proxy was created borrowing, so its block is freed by the test.
        sheet.Dispose();
        NativeCore.Free(drafting);
    }

    [Fact]
    public void NativeToManagedConvertersCopyStringsIdsAndFolderItemsAndBorrowSchemas()
    {
        // One 16-byte block is passed as the native argument to the string, folder-item and schema
        // conversions below.
        var text = (char*)NativeCore.New(16);
        text[0] = 'A'; text[1] = '1'; text[2] = '\0';
        string copied = null;
        Module1.ConvertAStringToManaged((Proxy002::AString*)text, ref copied);
        // Changing the source after conversion shows the managed string is a copy: it still reads
        // "A1".
        text[0] = 'B';
        Assert.Equal("A1", copied);

        int id = 4711;
        ElementIdProxy elementId = null;
        // The id is read from the four bytes of a stack int, so the value 4711 comes through
        // unchanged.
        Module1.ConvertElementIdToManaged((Proxy002::ElementId*)&id, ref elementId);
        Assert.Equal(4711, elementId.Value);

        var info = (Proxy002::FolderItemInfo*)text;
        FolderItemInfoProxy item = null;
        int blocks = NativeCore.LiveBlocks;
        // Wrapping a FolderItemInfo is expected to allocate exactly one native block for the
        // proxy. Dispose gives that block back.
        Module1.ConvertFolderItemInfoToManaged(info, ref item);
        Assert.Equal(blocks + 1, NativeCore.LiveBlocks);
        item.Dispose();
        Assert.Equal(blocks, NativeCore.LiveBlocks);
        // A null native pointer sets the ref to null rather than keeping the previous proxy.
        Module1.ConvertFolderItemInfoToManaged(null, ref item);
        Assert.Null(item);

        ScheduleDefinitionProxy schedule = null;
        // Schedule schemas are wrapped borrowing, so disposing the proxy must leave the block
        // live.
        Module1.ConvertScheduleSchemaToManaged((Proxy002::ScheduleSchema*)text, ref schedule);
        schedule.Dispose();
        Assert.True(NativeCore.IsLive(text));
        Module1.ConvertScheduleSchemaToManaged(null, ref schedule);
        Assert.Null(schedule);
        NativeCore.Free(text);
    }

    [Fact]
    public void DestroyersDestructAndFreeOnlyWithBitZero()
    {
        var info = (Proxy002::FolderItemInfo*)NativeCore.New(16);
        var utils = (Proxy002::CurveByPointsUtils*)NativeCore.New(16);
        // Every destroyer call destructs, so the three calls below add three. Bit 0 of the flags
        // decides freeing: 0 keeps the block, while 5 (binary 101) and 1 also free it.
        int destructed = NativeCore.Destructed;

        // With flags 0 the block is only destructed and the same pointer is returned.
        Assert.True(info == Module1.DeleteFolderItemInfo(info, 0));
        Assert.True(NativeCore.IsLive(info));
        Module1.DeleteFolderItemInfo(info, 5);
        Module1.DeleteCurveByPointsUtils(utils, 1);

        Assert.False(NativeCore.IsLive(info));
        Assert.False(NativeCore.IsLive(utils));
        Assert.Equal(destructed + 3, NativeCore.Destructed);
    }

    [Fact]
    public void AllocatorsHandOutAndTakeBackBlocksAndTheCopyIsInFourByteElements()
    {
        int blocks = NativeCore.LiveBlocks;
        // The allocators are given a null allocator object. Each call adds one live block, three
        // in all.
        char* chars = Module1.AllocateChars(null, 3);
        sbyte* bytes = Module1.AllocateBytes(null, 8);
        var atl = (Proxy002::AtlBlockHeader*)Module1.AllocateBytes(null, 32);
        Assert.Equal(blocks + 3, NativeCore.LiveBlocks);

        int* from = stackalloc int[3];
        from[0] = 1; from[1] = 2; from[2] = 3;
        // The count is in four-byte elements, not bytes. A count of 2 from from + 1 copies the
        // ints 2 and 3, eight bytes.
        Module1.CopyFourByteElements(chars, from, 1);
        Module1.CopyFourByteElements(bytes, from + 1, 2);
        Assert.Equal(1, *(int*)chars);
        Assert.Equal(new[] { 2, 3 }, new[] { ((int*)bytes)[0], ((int*)bytes)[1] });

        // Two of the three blocks go back through the module, leaving one more than the baseline.
        // The byte buffer is freed directly.
        Module1.DeallocateChars(null, chars, 3);
        Module1.FreeAtlBlock(atl);
        Assert.Equal(blocks + 1, NativeCore.LiveBlocks);
        NativeCore.Free(bytes);

        Assert.Equal((ulong)long.MaxValue, Module1.GetMaxCharAllocationCount(null));
        Assert.Equal(ulong.MaxValue, Module1.GetMaxByteCount(null));
        // AlignSize rounds up to a multiple of the alignment: 13 becomes 16, 16 stays 16, and 1
        // becomes 8.
        Assert.Equal(new[] { 16, 16, 8 }, new[] { Module1.AlignSize(13, 8), Module1.AlignSize(16, 8), Module1.AlignSize(1, 8) });
    }

    [Fact]
    public void SlotHelpersCopyIntoAGivenSlotAndZeroHandles()
    {
        // Only the pointer value is copied and compared, so a fixed non-null address serves as the
        // source.
        sbyte* value = (sbyte*)0x1234;
        sbyte* target = null;
        Module1.AssignBytePointer(null, &target, &value);
        Assert.True(value == target);
        // A null target slot must not make the call throw.
        Module1.AssignByteSlot(null, null, &value);

        long handle = 9;
        // ZeroHandle clears the eight-byte handle in place and returns its own address.
        Assert.True(&handle == Module1.ZeroHandle((Proxy002::bgt*)&handle));
        Assert.Equal(0L, handle);
    }

    [Fact]
    public void ACriticalBlockHoldsItsSectionAgainstOtherThreadsUntilLeft()
    {
        // A 40-byte block serves as the section and an 8-byte block as the critical block.
        // Entering stores the section pointer in the block's first field.
        var section = (IntPtr)NativeCore.New(40);
        var block = (CriticalBlock*)NativeCore.New(8);
        Assert.True(block == Module1.EnterCriticalBlock(block, (CriticalSection*)section));
        Assert.True((CriticalSection*)section == *(CriticalSection**)block);

        var entered = new ManualResetEventSlim();
        // A second thread enters the same section with its own block. It can only signal once the
        // main thread has left.
        var other = new Thread(() =>
        {
            long b = 0;
            Module1.EnterCriticalBlock((CriticalBlock*)&b, (CriticalSection*)section);
            entered.Set();
            Module1.LeaveCriticalBlock((CriticalBlock*)&b);
        });
        other.Start();
        // The 200 ms wait must time out, which shows the section is held. After the leave, the
        // other thread must get in within five seconds.
        Assert.False(entered.Wait(200));
        Module1.LeaveCriticalBlock(block);
        Assert.True(entered.Wait(5000));
        // Joining before freeing keeps the section memory valid until the other thread has left
        // it.
        other.Join();
        NativeCore.Free(block);
        NativeCore.Free((void*)section);
    }
}
