/*
 * Tests the managed proxy layer over native objects reached through the Proxy016 alias, using
 * NativeCore to count destructor calls and live blocks and to report whether a pointer is still
 * allocated. Each test allocates native memory with Module1.@new, wraps or converts it with the
 * Module1 creators and converters, and then checks ownership by whether Dispose or a
 * finalizer-path release frees the block. NativeCore's counters, its Application pointer and the
 * bridge-creator map are static and shared by every test. Tests therefore compare against counts
 * read at their start, and the Application test resets that pointer in a finally block.
 */
extern alias Proxy016;
using System;
using Proxy016::Autodesk.Revit.Proxy;
using Proxy016::Autodesk.Revit.Proxy.DB.Structure;
using Proxy016::Autodesk.Revit.Proxy.DB.Structure.StructuralSections;
using Proxy016::Autodesk.Revit.Proxy.Exceptions;
using Xunit;
using LoadComponent = Proxy016::LoadComponent;
using Module1 = Proxy016::Module1;
using NativeCore = Proxy016::NativeCore;
using Option = Proxy016::ManagedProxyToNativeOption;
using Parameter = Proxy016::ManagedProxyToNativeParameter;

/// <summary>
/// Unsafe because the tests pass raw native pointers, stackalloc cells and pointer-to-pointer slots
/// to the converters.
/// </summary>
public unsafe class Proxy016Tests
{
    [Fact]
    public void CreatorsWrapTheNativeObjectOwnedOrBorrowed()
    {
        // One block is handed over as owned and one is lent, and the destructor count is read
        // first so the check below is relative.
        void* owned = Module1.@new(64UL);
        void* borrowed = Module1.@new(64UL);
        int destructed = NativeCore.Destructed;

        // The bool chooses ownership: true makes the proxy's Dispose destroy and free the object,
        // while false leaves it with the caller.
        var loadCase = Assert.IsType<LoadCaseProxy>(Module1.LoadCaseProxy_LoadCase_Creator((Proxy016::LoadCase*)owned, true));
        var section = Assert.IsType<StructuralSectionLAngleProxy>(Module1.StructuralSectionLAngleProxy_StructuralSectionLAngle_Creator((Proxy016::StructuralSectionLAngle*)borrowed, false));
        loadCase.Dispose();
        section.Dispose();

        // Only the owned block is gone and exactly one destructor ran; the borrowed block stays
        // live until the test deletes it.
        Assert.False(NativeCore.IsLive(owned));
        Assert.Equal(destructed + 1, NativeCore.Destructed);
        Assert.True(NativeCore.IsLive(borrowed));
        Module1.delete(borrowed);
    }

    [Fact]
    public void ManagedToNativeConvertersWriteThePointerOrTreatANullProxyByTheOption()
    {
        var component = (LoadComponent*)Module1.@new(16UL);
        var proxy = new LoadComponentProxy(component);

        // One stack cell is viewed as a LoadComponent** slot and preset to 0x1 as a sentinel, so
        // each assert can tell whether a converter wrote the slot.
        long* cell = stackalloc long[1];
        var slot = (LoadComponent**)cell;
        *slot = (LoadComponent*)0x1;
        // With a live proxy the converter writes that proxy's native pointer into the slot.
        Module1.LoadComponentToNative(proxy, slot, null);
        Assert.True(component == *slot);
        *slot = (LoadComponent*)0x1;
        // A null proxy with no parameter at all is tolerated and leaves the slot as it was.
        Module1.LoadComponentToNative(null, slot, null);
        Assert.True((LoadComponent*)0x1 == *slot);
        // With ReturnNullIfNotExist, a null proxy is reported by writing null into the slot.
        Module1.LoadComponentToNative(null, slot, new Parameter { ArgName = "component", Option = Option.ReturnNullIfNotExist });
        Assert.True(null == *slot);
        *slot = (LoadComponent*)0x1;
        // With the option left at its default, a null proxy is refused. The exception carries
        // ArgName as ParamName plus the converter's function id, and the slot keeps the sentinel
        // because the throw comes before any write.
        var refused = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.LoadComponentToNative(null, slot, new Parameter { ArgName = "component" }));
        Assert.Equal("component", refused.ParamName);
        Assert.Equal(83, refused.FunctionId.Line);
        Assert.True((LoadComponent*)0x1 == *slot);
        proxy.Dispose();
    }

    [Fact]
    public void NativeToManagedConvertersTakeOwnershipOutOfTheHandleOrOfACopy()
    {
        // The handle is one native pointer word; the converter moves the pointer out and zeroes
        // the word, so the proxy becomes the only owner.
        var handle = stackalloc long[1];
        var component = (LoadComponent*)Module1.@new(16UL);
        *(LoadComponent**)handle = component;
        LoadComponentProxy proxy = null;
        Module1.LoadComponentToManaged((Proxy016::NativeLoadComponentHandle*)handle, ref proxy);
        Assert.Equal(0L, *handle);
        Assert.True(component == proxy.getNativeObjectAsLoadComponent());
        LoadComponentProxy none = proxy;
        // Converting the now-empty handle assigns null even though the ref already held a proxy.
        Module1.LoadComponentToManaged((Proxy016::NativeLoadComponentHandle*)handle, ref none);
        Assert.Null(none);
        proxy.Dispose();
        Assert.False(NativeCore.IsLive(component));

        // StructuralConnectionMatchType is converted by value, so the proxy owns a fresh copy. The
        // stack buffer can therefore go out of scope while the proxy lives, and Dispose frees the
        // copy rather than the original.
        var value = stackalloc long[3];
        value[0] = 7; value[2] = 9;
        StructuralConnectionMatchTypeProxy match = null;
        Module1.StructuralConnectionMatchTypeToManaged((Proxy016::StructuralConnectionMatchType*)value, ref match);
        var copy = (long*)match.getNativeObjectAsStructuralConnectionMatchType();
        Assert.True(copy != value);
        // Checking the first and third word shows that the copy spans the whole value, not just
        // its first word.
        Assert.Equal(new[] { 7L, 9L }, new[] { copy[0], copy[2] });
        match.Dispose();
        Assert.False(NativeCore.IsLive(copy));
    }

    [Fact]
    public void BorrowedProxiesReachTheirObjectThroughAWeakLinkUntilItIsFreed()
    {
        // A raw pointer, unlike a handle, yields a borrowed proxy that reaches the object through
        // a weak link instead of owning it.
        var data = (Proxy016::StructuralSectionsServiceData*)Module1.@new(40UL);
        StructuralSectionsServiceDataProxy proxy = null;
        Module1.StructuralSectionsServiceDataToManaged(data, ref proxy);
        Assert.True(data == proxy.getNativeObjectAsStructuralSectionsServiceData());
        var slot = (Proxy016::StructuralSectionsServiceData*)null;
        // Converting back yields the very same pointer, not a copy.
        Module1.StructuralSectionsServiceDataToNative(proxy, &slot, null);
        Assert.True(data == slot);
        // Counted after the proxy exists, so the drop below covers only the delete and what the
        // disposes release.
        int blocks = NativeCore.LiveBlocks;

        // Freeing the object behind the proxy's back breaks the weak link, so access throws
        // InvalidOperationException instead of returning a dangling pointer.
        Module1.delete(data);
        Assert.Throws<InvalidOperationException>(() => { proxy.getNativeObjectAsStructuralSectionsServiceData(); });
        // Dispose is repeatable, and together with the delete it lowers the live count by exactly
        // two.
        proxy.Dispose();
        proxy.Dispose();
        Assert.Equal(blocks - 2, NativeCore.LiveBlocks);

        StructuralConnectionsProviderDataProxy none = null;
        // A null native pointer converts to a null proxy rather than to a proxy around nothing.
        Module1.StructuralConnectionsProviderDataToManaged(null, ref none);
        Assert.Null(none);
    }

    [Fact]
    public void ScalarDeletingDestructorsDestructAndFreeOnlyWithBitZero()
    {
        var component = (LoadComponent*)Module1.@new(16UL);
        int destructed = NativeCore.Destructed;
        // Flag 0 runs the destructor only and returns the same pointer, leaving the block
        // allocated.
        Assert.True(component == Module1.DestroyLoadComponent(component, 0));
        Assert.True(NativeCore.IsLive(component));
        // 5 is binary 101, so bit zero is set and the block is destructed and then freed; the
        // destructor count rises by two across both calls.
        Module1.DestroyLoadComponent(component, 5);
        Assert.False(NativeCore.IsLive(component));
        Assert.Equal(destructed + 2, NativeCore.Destructed);
    }

    [Fact]
    public void OperatorNewAndDeleteAllocateAndFreeInEveryForm()
    {
        // plain, traced and joined each add one block, while placement new and placement delete
        // neither allocate nor free, which gives blocks + 3.
        int blocks = NativeCore.LiveBlocks;
        void* plain = Module1.@new(8UL);
        sbyte* file = stackalloc sbyte[1];
        void* traced = Module1.@new(8UL, file, 12);
        void* joined = Module1.@new(8UL);
        // Placement new returns the address it is given without allocating.
        Assert.True(plain == Module1.@new(8UL, plain));
        Module1.delete(plain, plain);
        Assert.Equal(blocks + 3, NativeCore.LiveBlocks);

        // Each block is freed by the delete overload that mirrors its new: plain, file-and-line,
        // and sized.
        Module1.delete(plain);
        Module1.delete(traced, file, 12);
        Module1.delete(joined, 8UL);
        Assert.Equal(blocks, NativeCore.LiveBlocks);
    }

    [Fact]
    public void BridgeCreatorsRegisterUnderTheirInterfaceAndReplaceAnEarlierOne()
    {
        // The pass-through call returns h unchanged and, as a side effect, registers the server's
        // bridge creator under its Base interface.
        var h = (Proxy016::c.ISteelConnectionsServerBridgeCreatorConstructor*)0x20;
        Assert.True(h == Module1.PassThroughSteelConnectionsServerBridgeCtor(h));
        Assert.IsType<ISteelConnectionsServerBridgeCreator>(MapOfBridgeCreators.find(typeof(ISteelConnectionsServerBase)));

        // The map is keyed by the Base interface type, and a later registration replaces the
        // earlier creator object, which NotSame proves.
        Module1.CreateStructuralConnectionsProviderBridge();
        var first = MapOfBridgeCreators.find(typeof(IStructuralConnectionsProviderBase));
        Module1.PassThroughStructuralConnectionsProviderBridgeCtor(null);
        var second = MapOfBridgeCreators.find(typeof(IStructuralConnectionsProviderBase));
        Assert.IsType<IStructuralConnectionsProviderBridgeCreator>(second);
        Assert.NotSame(first, second);

        Module1.CreateStructuralSectionsServerBridge();
        Assert.IsType<IStructuralSectionsServerBridgeCreator>(MapOfBridgeCreators.find(typeof(IStructuralSectionsServerBase)));
    }

    [Fact]
    public void AnOwnedProxyLeftToTheFinalizerGoesToTheHospiceWhileAnApplicationRuns()
    {
        var kept = (LoadComponent*)Module1.@new(16UL);
        var deleted = (LoadComponent*)Module1.@new(16UL);
        var keptProxy = new LoadComponentProxy(kept);
        var deletedProxy = new LoadComponentProxy(deleted);
        // While NativeCore.Application is set, the finalizer path ReleaseUnmanagedResources(false)
        // hands the owned object to NativeCore.Discarded and leaves it allocated. Without an
        // application, the same path frees the object.
        NativeCore.Application = (Proxy016::RevitApplication*)Module1.@new(8UL);
        // The finally clears the static application pointer so that a failing release can't leak
        // it into other tests.
        try
        {
            keptProxy.ReleaseUnmanagedResources(false);
        }
        finally
        {
            Module1.delete(NativeCore.Application);
            NativeCore.Application = null;
        }
        deletedProxy.ReleaseUnmanagedResources(false);

        // The proxy forgets its pointer in both cases, so only the Discarded list and the test's
        // own delete still reach the kept object.
        Assert.Contains((IntPtr)kept, NativeCore.Discarded);
        Assert.True(NativeCore.IsLive(kept));
        Assert.False(NativeCore.IsLive(deleted));
        Assert.True(null == keptProxy.getNativeObjectAsLoadComponent());
        // The constructor rejects a null native pointer, naming its parameter "object".
        Assert.Equal("object", Assert.Throws<ArgumentNullExceptionProxy>(() => new LoadComponentProxy(null)).ParamName);
        Module1.delete(kept);
    }

    [Fact]
    public void HandleHelpersZeroTheSlotAndCopyTheOptions()
    {
        long slot = 42;
        // Zeroes the whole slot and returns the address it was given.
        Assert.True(&slot == Module1.AssignEmptyLoadComponentHandle((Proxy016::NativeHandleHolder*)&slot));
        Assert.Equal(0L, slot);
        int options = 0, from = 3;
        // Options are copied from the second argument into the first.
        Module1.AssignElementIterationOptions((Proxy016::ElementIterationOptions*)&options, (Proxy016::ElementIterationOptions*)&from);
        Assert.Equal(3, options);
    }

    [Fact]
    public void ProxiesWithoutAnObjectDisposeCleanly()
    {
        // Parameterless constructors leave a proxy with no native object, and Dispose must cope
        // with that.
        new ModifyConnectionParametersServiceDataProxy().Dispose();
        new SteelConnectionsServiceDataProxy().Dispose();
        new IStructuralConnectionsProviderNativeWrapper().Dispose();
        new ISteelConnectionsServerNativeWrapper().Dispose();
        new IStructuralSectionsServerNativeWrapper().Dispose();
        // Asking such a proxy for its object throws rather than returning null.
        Assert.Throws<InvalidOperationException>(() => { new SteelConnectionsServiceDataProxy().getNativeObjectAsSteelConnectionsServiceData(); });
    }

    [Fact]
    public void ABorrowedProxyRefusesItsFreedObjectAfterANewBlockOfTheSameSizeIsMade()
    {
        var data = (Proxy016::StructuralSectionsServiceData*)Module1.@new(40UL);
        StructuralSectionsServiceDataProxy proxy = null;
        Module1.StructuralSectionsServiceDataToManaged(data, ref proxy);
        Module1.delete(data);
        // A same-size block made right after the free may land at the freed address, yet the proxy
        // must still throw, so the weak link cannot rest on the address alone.
        void* successor = Module1.@new(40UL);

        Assert.Throws<InvalidOperationException>(() => { proxy.getNativeObjectAsStructuralSectionsServiceData(); });
        proxy.Dispose();
        Module1.delete(successor);
    }
}
