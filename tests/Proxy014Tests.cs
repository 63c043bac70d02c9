/*
 * Checks the rebar-related proxies and Module1 functions of the Proxy014 build against NativeCore
 * bookkeeping. Creators wrap objects owned or borrowed, except the segment shape-definition
 * creator, which refuses to borrow. Converters write pointers into slots under a null option.
 * Handle cells pass their object to a new owning proxy and are zeroed. Further tests cover a
 * critical block entered twice, weak proxies that detect a freed object, shape constraints built
 * from parameters, and WeakPointerHolderC. Finalizer paths depend on NativeCore.Application and
 * NativeCore.DataLoaded. Tests assert counter deltas and free what they left alive.
 */
extern alias Proxy014;
using System;
using System.Threading;
using Proxy014::Autodesk.Revit;
using Proxy014::Autodesk.Revit.Proxy.DB;
using Proxy014::Autodesk.Revit.Proxy.DB.Structure;
using Proxy014::Autodesk.Revit.Proxy.Exceptions;
using Tests.Support;
using Xunit;
using CriticalBlock = Proxy014::DiscardedObjectsHospice.CriticalBlock;
using CriticalSection = Proxy014::_RTL_CRITICAL_SECTION;
using Module1 = Proxy014::Module1;
using NativeCore = Proxy014::NativeCore;
using Option = Proxy014::ManagedProxyToNativeOption;
using Parameter = Proxy014::ManagedProxyToNativeParameter;

public unsafe class Proxy014Tests
{
    [Fact]
    public void CreatorsWrapOwnedOrBorrowedAndShapeDefinitionsRefuseToBorrow()
    {
        void* owned = NativeCore.New(32);
        void* borrowed = NativeCore.New(32);
        int destructed = NativeCore.Destructed;

        // Passing true hands the block to the proxy, so Dispose destructs and frees it. Passing
        // false only borrows.
        Assert.IsType<RebarInSystemProxy>(Module1.RebarInSystemProxy_RebarInSystem_Creator((Proxy014::RebarInSystem*)owned, true)).Dispose();
        Assert.IsType<RebarContainerTypeProxy>(Module1.RebarContainerTypeProxy_RebarContainerType_Creator((Proxy014::RebarContainerType*)borrowed, false)).Dispose();
        Assert.False(NativeCore.IsLive(owned));
        Assert.True(NativeCore.IsLive(borrowed));
        Assert.Equal(destructed + 1, NativeCore.Destructed);

        // A segment shape definition created with ownership false throws an internal exception
        // whose message contains "not referenceable", with a pinned FunctionId line.
        var refused = Assert.Throws<InternalExceptionProxy>(() => Module1.RebarShapeDefinitionBySegmentsProxy_RebarShapeDefinitionBySegments_Creator((Proxy014::RebarShapeDefinitionBySegments*)borrowed, false));
        Assert.Contains("not referenceable", refused.Message);
        Assert.Equal(13, refused.FunctionId.Line);
        // The arc form given true takes and frees the same block, so the test does not free
        // borrowed afterwards.
        Assert.IsType<RebarShapeDefinitionByArcProxy>(Module1.RebarShapeDefinitionByArcProxy_RebarShapeDefinitionByArc_Creator((Proxy014::RebarShapeDefinitionByArc*)borrowed, true)).Dispose();
        Assert.False(NativeCore.IsLive(borrowed));
    }

    [Fact]
    public void ManagedToNativeConvertersWriteThePointerOrTreatANullProxyByTheOption()
    {
        var barType = (Proxy014::RebarBarType*)NativeCore.New(16);
        var proxy = (RebarBarTypeProxy)Module1.RebarBarTypeProxy_RebarBarType_Creator(barType, false);
        long* cell = stackalloc long[1];
        var slot = (Proxy014::RebarBarType**)cell;
        *slot = (Proxy014::RebarBarType*)0x1;

        // With a live proxy, the converter overwrites the marker with the proxy's native pointer.
        Module1.ConvertRebarBarTypeToNative(proxy, slot, null);
        Assert.True(barType == *slot);
        *slot = (Proxy014::RebarBarType*)0x1;
        // A null proxy with no parameter leaves the marker in place.
        Module1.ConvertRebarBarTypeToNative(null, slot, null);
        Assert.True((Proxy014::RebarBarType*)0x1 == *slot);
        // Naming the argument without an option makes a null proxy throw with that name, and the
        // slot keeps its marker.
        var refused = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertRebarBarTypeToNative(null, slot, new Parameter { ArgName = "barType" }));
        Assert.Equal("barType", refused.ParamName);
        Assert.Equal(79, refused.FunctionId.Line);
        Assert.True((Proxy014::RebarBarType*)0x1 == *slot);
        // Option.AllowNull lets a null proxy write null to the slot.
        Module1.ConvertRebarBarTypeToNative(null, slot, new Parameter { ArgName = "barType", Option = Option.AllowNull });
        Assert.True(null == *slot);

        proxy.Dispose();
        NativeCore.Free(barType);
    }

    [Fact]
    public void HandleBlocksHandTheirObjectToAnOwningProxyAndAreLeftEmpty()
    {
        // block is a pointer-sized cell with the handle's address. The conversion moves the object
        // into an owning proxy and zeroes the cell.
        long block = (long)NativeCore.New(16);
        var handle = (Proxy014::RebarConstrainedHandle*)block;
        RebarConstrainedHandleProxy proxy = null;
        Module1.ConvertNativeToRebarConstrainedHandle((Proxy014::NativeBlockTango*)&block, ref proxy);
        Assert.Equal(0L, block);
        Assert.True(handle == proxy.getNativeObjectAsRebarConstrainedHandle());
        RebarConstrainedHandleProxy none = proxy;
        // Converting the emptied cell yields null, overwriting the proxy passed in.
        Module1.ConvertNativeToRebarConstrainedHandle((Proxy014::NativeBlockTango*)&block, ref none);
        Assert.Null(none);
        proxy.Dispose();
        Assert.False(NativeCore.IsLive(handle));

        block = (long)NativeCore.New(16);
        var constraint = (Proxy014::RebarConstraint*)block;
        RebarConstraintProxy owner = null;
        // The constraint cell follows the same rule: the cell is zeroed, and the proxy owns and
        // frees the object.
        Module1.ConvertNativeToRebarConstraint((Proxy014::NativeBlockUniform*)&block, ref owner);
        Assert.Equal(0L, block);
        owner.Dispose();
        Assert.False(NativeCore.IsLive(constraint));

        block = 42;
        // ClearNativeHandleCell zeroes the cell and returns its address.
        Assert.True(&block == Module1.ClearNativeHandleCell((Proxy014::NativeHandleCell*)&block));
        Assert.Equal(0L, block);
    }

    [Fact]
    public void ShapeSegmentsAndVerticesAreBorrowed()
    {
        void* edge = NativeCore.New(16);
        RebarShapeSegmentProxy segment = null;
        // Segments wrap an edge borrowing, so Dispose leaves it live.
        Module1.ConvertNativeToRebarShapeSegment((Proxy014::RebarShapeEdge*)edge, ref segment);
        segment.Dispose();
        Assert.True(NativeCore.IsLive(edge));
        RebarShapeVertexProxy vertex = new RebarShapeVertexProxy(null, false);
        // A null native vertex resets the ref to null.
        Module1.ConvertNativeToRebarShapeVertex(null, ref vertex);
        Assert.Null(vertex);
        NativeCore.Free(edge);
    }

    [Fact]
    public void ACriticalBlockHoldsItsSectionAgainstOtherThreadsUntilLeft()
    {
        var section = (IntPtr)NativeCore.New(40);
        var a = (CriticalBlock*)NativeCore.New(8);
        Assert.True(a == Module1.EnterCriticalBlock(a, (CriticalSection*)section));
        Assert.True((CriticalSection*)section == *(CriticalSection**)a);
        // After two enters and one leave with the same block, the section must still be held. The
        // other thread then stays blocked until the second leave.
        Module1.EnterCriticalBlock(a, (CriticalSection*)section);
        Module1.LeaveCriticalBlock(a);

        var entered = new ManualResetEventSlim();
        var other = new Thread(() =>
        {
            long b = 0;
            Module1.EnterCriticalBlock((CriticalBlock*)&b, (CriticalSection*)section);
            entered.Set();
            Module1.LeaveCriticalBlock((CriticalBlock*)&b);
        });
        other.Start();
        // The 200 ms wait must time out. After the second leave, the other thread must get in
        // within five seconds.
        Assert.False(entered.Wait(200));
        Module1.LeaveCriticalBlock(a);
        Assert.True(entered.Wait(5000));
        // Joining before freeing keeps the section memory valid until the other thread has left
        // it.
        other.Join();
        NativeCore.Free(a);
        NativeCore.Free((void*)section);
    }

    [Fact]
    public void OwnedOrWeakProxiesDeleteTheirOwnObjectAndReachABorrowedOneUntilItIsFreed()
    {
        var owned = (Proxy014::RebarHostData*)NativeCore.New(32);
        var borrowed = (Proxy014::RebarContainerParameterManager*)NativeCore.New(32);
        int destructed = NativeCore.Destructed;
        int blocks = NativeCore.LiveBlocks;

        // The owned host proxy resolves to its block, and Dispose destructs and frees it.
        var host = (RebarHostDataProxy)Module1.RebarHostDataProxy_RebarHostData_Creator(owned, true);
        Assert.True(owned == host.getNativeObjectAsRebarHostData());
        host.Dispose();
        Assert.False(NativeCore.IsLive(owned));
        Assert.Equal(destructed + 1, NativeCore.Destructed);

        // The borrowed manager resolves while its block lives. Once the test frees the block,
        // resolving throws InvalidOperationException.
        var manager = (RebarContainerParameterManagerProxy)Module1.RebarContainerParameterManagerProxy_RebarContainerParameterManager_Creator(borrowed, false);
        Assert.True(borrowed == manager.getNativeObjectAsRebarContainerParameterManager());
        NativeCore.Free(borrowed);
        Assert.Throws<InvalidOperationException>(() => { manager.getNativeObjectAsRebarContainerParameterManager(); });
        // Disposing twice after the free must not destruct again. Destructed stays at one above
        // the snapshot and both blocks are gone.
        manager.Dispose();
        manager.Dispose();
        Assert.Equal(blocks - 2, NativeCore.LiveBlocks);
        Assert.Equal(destructed + 1, NativeCore.Destructed);
    }

    [Fact]
    public void AnOwnedProxyLeftToTheFinalizerGoesToTheProxyDataCacheWhileTheHostRuns()
    {
        var kept = (Proxy014::RebarHostData*)NativeCore.New(32);
        var deleted = (Proxy014::RebarHostData*)NativeCore.New(32);
        // Both proxies own their blocks. ReleaseUnmanagedResources is called with false, as for a
        // proxy left to the finalizer.
        var keptProxy = new RebarHostDataProxy(kept, true);
        var deletedProxy = new RebarHostDataProxy(deleted, true);
        // While an application is set, the owned object goes to NativeCore.Discarded and stays
        // live. After it is cleared, the same call deletes the other object.
        NativeCore.Application = (Proxy014::RevitApplication*)NativeCore.New(8);
        try
        {
            keptProxy.ReleaseUnmanagedResources(false);
        }
        finally
        {
            NativeCore.Free(NativeCore.Application);
            NativeCore.Application = null;
        }
        deletedProxy.ReleaseUnmanagedResources(false);

        Assert.Contains((IntPtr)kept, NativeCore.Discarded);
        Assert.True(NativeCore.IsLive(kept));
        Assert.False(NativeCore.IsLive(deleted));
        NativeCore.Free(kept);
    }

    [Fact]
    public void ShapeConstraintsMadeFromParametersOwnTheirNativeObjectAndCreatedOnesFollowTheFlag()
    {
        int blocks = NativeCore.LiveBlocks;
        // Each constraint built from parameters allocates one native block it owns, two in all.
        var made = new RebarShapeConstraint180DegreeBendRadiusProxy(new ElementIdProxy(7), default(RebarShapeArcReferenceTypeProxy));
        var fixedDir = new RebarShapeConstraintFixedSegmentDirProxy(new UVProxy());
        Proxy014::RebarShapeConstraint* native = null;
        // The converter writes the constraint's own native pointer, not a copy, so the pointer
        // dies when the proxy is disposed.
        Module1.ConvertRebarShapeConstraintToNative(made, &native, null);
        Assert.True(NativeCore.IsLive(native));
        Assert.Equal(blocks + 2, NativeCore.LiveBlocks);
        made.Dispose();
        fixedDir.Dispose();
        Assert.False(NativeCore.IsLive(native));
        Assert.Equal(blocks, NativeCore.LiveBlocks);

        void* radius = NativeCore.New(16);
        // The radius creator given false borrows the block. The projected-length creator given
        // true takes the same block and frees it, bringing the live count back to the snapshot.
        var borrowed = Assert.IsType<RebarShapeConstraintRadiusProxy>(Module1.RebarShapeConstraintRadiusProxy_RebarShapeConstraintRadius_Creator((Proxy014::RebarShapeConstraintRadius*)radius, false));
        Assert.True(radius == borrowed.getNativeObjectAsRebarShapeConstraint());
        borrowed.Dispose();
        var owner = (RebarShapeConstraintProxy)Module1.RebarShapeConstraintProjectedSegmentLengthProxy_RebarShapeConstraintProjectedEdgeLength_Creator((Proxy014::RebarShapeConstraintProjectedEdgeLength*)radius, true);
        owner.Dispose();
        Assert.Equal(blocks, NativeCore.LiveBlocks);
    }

    [Fact]
    public void WeakPointerHoldersReplaceTheirPointerOnAssignAndFreeItOnce()
    {
        var target = (Proxy014::RebarShapeConstraint*)NativeCore.New(16);
        var other = (Proxy014::RebarShapeConstraint*)NativeCore.New(16);
        int blocks = NativeCore.LiveBlocks;
        // An empty holder refuses getValidPtr. Each assign replaces the pointer, and the holder
        // keeps one block of its own, which Dispose frees once even when called twice.
        var holder = new WeakPointerHolderC();
        Assert.Throws<InvalidOperationException>(() => { holder.getValidPtr(); });
        holder.assign(target);
        holder.assign(other);
        Assert.Equal(blocks + 1, NativeCore.LiveBlocks);
        Assert.True(other == holder.getValidPtr());
        holder.Dispose();
        holder.Dispose();
        Assert.Equal(blocks, NativeCore.LiveBlocks);
        NativeCore.Free(target);
        NativeCore.Free(other);
    }

    [Fact]
    public void ADroppedOwnedProxyLeavesItsObjectAloneWithNoApplicationAndTheDataNotLoaded()
    {
        var host = (Proxy014::RebarHostData*)NativeCore.New(32);
        // With DataLoaded false and no application, a dropped owned proxy must leave its object
        // live. The flag is restored in finally for later tests.
        NativeCore.DataLoaded = false;
        try
        {
            Assert.True(Dropped.Finalized(() => new RebarHostDataProxy(host, true)));
        }
        finally
        {
            NativeCore.DataLoaded = true;
        }
        Assert.True(NativeCore.IsLive(host));
        NativeCore.Free(host);
    }
}
