/*
 * Exercises the bridge between managed proxy classes and native objects, using NativeCore's
 * tracked allocations to see which calls destruct or free. The tests cover creators that wrap an
 * owned or a borrowed pointer, converters in both directions with their null options, handle
 * converters that take ownership out of a slot, and destroyer flags. They also cover bridge
 * creator registration, in-place readers, and what finalizing an owned proxy does in three runtime
 * states. Small pointer values such as 0x1 are only sentinels for checking whether a slot was
 * written.
 */
extern alias Proxy001;
using System;
using Proxy001::Autodesk.Revit.Proxy;
using Proxy001::Autodesk.Revit.Proxy.DB;
using Proxy001::Autodesk.Revit.Proxy.DB.Electrical;
using Proxy001::Autodesk.Revit.Proxy.DB.Fabrication;
using Proxy001::Autodesk.Revit.Proxy.DB.Mechanical;
using Proxy001::Autodesk.Revit.Proxy.DB.Plumbing;
using Proxy001::Autodesk.Revit.Proxy.Exceptions;
using Tests.Support;
using Xunit;
using Module1 = Proxy001::Module1;
using NativeCore = Proxy001::NativeCore;
using Option = Proxy001::ManagedProxyToNativeOption;
using Parameter = Proxy001::ManagedProxyToNativeParameter;

public unsafe class Proxy001Tests
{
    [Fact]
    public void CreatorsOfBothHalvesWrapTheNativeObjectOwnedOrBorrowed()
    {
        // The owned pointer is passed with true and the borrowed one with false. Only the owned
        // one is destructed and freed on Dispose, so the counter rises by one and the test frees
        // the borrowed pointer itself.
        void* owned = NativeCore.New(64);
        void* borrowed = NativeCore.New(64);
        int destructed = NativeCore.Destructed;

        var conduit = Assert.IsType<ConduitProxy>(Module1.ConduitProxy_Conduit_Creator((Proxy001::Conduit*)owned, true));
        var pipe = Assert.IsType<PipeProxy>(Module1.PipeProxy_RbsPipeCurve_Creator((Proxy001::RbsPipeCurve*)borrowed, false));
        conduit.Dispose();
        pipe.Dispose();

        Assert.False(NativeCore.IsLive(owned));
        Assert.Equal(destructed + 1, NativeCore.Destructed);
        Assert.True(NativeCore.IsLive(borrowed));
        NativeCore.Free(borrowed);
    }

    [Fact]
    public void ConvertersOfBothHalvesWriteNullUnderEitherNameOfTheAllowNullOption()
    {
        // Both names of the allow-null option must behave the same.
        foreach (var option in new[] { Option.AllowNullObjectAndAssignNull, Option.ALLOW_NULL })
        {
            var allow = new Parameter { ArgName = "element", Option = option };
            // The slots start at a non-null sentinel, so the test can see that null was actually
            // written.
            var element = (Proxy001::Element*)0x1;
            var view = (Proxy001::DBView*)0x1;
            Module1.ElementToNative(null, &element, allow);
            Module1.ConvertViewProxyToNative(null, &view, allow);
            Assert.True(null == element);
            Assert.True(null == view);
        }
    }

    [Fact]
    public void ConvertersWriteThePointerLeaveTheSlotWithoutParameterAndRefuseOtherwise()
    {
        var native = (Proxy001::ConduitSize*)NativeCore.New(40);
        // A long cell gives eight bytes of stack storage to hold the slot's pointer.
        long* slotCell = stackalloc long[1];
        var slot = (Proxy001::ConduitSize**)slotCell;
        *slot = (Proxy001::ConduitSize*)0x1;
        // With no Parameter at all, a null proxy leaves the slot as it was.
        Module1.ConduitSizeToNative(null, slot, null);
        Assert.True((Proxy001::ConduitSize*)0x1 == *slot);

        long* schemaCell = stackalloc long[1];
        var schema = (Proxy001::ESSchema**)schemaCell;
        *schema = (Proxy001::ESSchema*)0x1;
        // A Parameter without the allow-null option makes a null proxy throw an exception naming
        // the argument, and the slot keeps its sentinel.
        var refused = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertSchemaProxyToNative(null, schema, new Parameter { ArgName = "schema" }));
        Assert.Equal("schema", refused.ParamName);
        Assert.Equal(75, refused.FunctionId.Line);
        Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConduitSizeToNative(null, slot, new Parameter { ArgName = "size" }));
        Assert.True((Proxy001::ESSchema*)0x1 == *schema);
        Assert.True((Proxy001::ConduitSize*)0x1 == *slot);

        // A proxy built from a pointer alone owns it. The converter writes that same pointer out,
        // and Dispose frees it.
        var route = new FabricationPartRouteEndProxy((Proxy001::FabricationPartRouteEnd*)native);
        var routeSlot = (Proxy001::FabricationPartRouteEnd*)null;
        Module1.FabricationPartRouteEndToNative(route, &routeSlot, null);
        Assert.True((void*)native == routeSlot);
        route.Dispose();
        Assert.False(NativeCore.IsLive(native));
    }

    [Fact]
    public void PointerConvertersBorrowTheNativeObjectAndGiveNullForNull()
    {
        var data = (Proxy001::DuctPressureDropData*)NativeCore.New(160);
        DuctPressureDropDataProxy proxy = null;
        // ToManaged wraps the pointer without taking ownership. Disposing the proxy leaves the
        // data live, so the test frees it.
        Module1.DuctPressureDropDataToManaged(data, ref proxy);
        Assert.True(data == proxy.getNativeObjectAsDuctPressureDropData());
        proxy.Dispose();
        Assert.True(NativeCore.IsLive(data));

        PipePressureDropDataProxy pipe = new PipePressureDropDataProxy(null, false);
        // A null native pointer sets the reference to null, even though it held a proxy before the
        // call.
        Module1.ConvertPipePressureDropDataFromNative(null, ref pipe);
        Assert.Null(pipe);

        var value = (Proxy001::ElectricalDemandFactorValue*)NativeCore.New(24);
        ElectricalDemandFactorValueProxy factor = null;
        Module1.ElectricalDemandFactorValueToManaged(value, ref factor);
        Assert.True(value == factor.getNativeObjectAsElectricalDemandFactorValue());
        factor.Dispose();
        Assert.True(NativeCore.IsLive(value));
        NativeCore.Free(value);
        NativeCore.Free(data);
    }

    [Fact]
    public void HandleConvertersTakeOwnershipOutOfTheSlot()
    {
        long slot = (long)NativeCore.New(56);
        var info = (void*)slot;
        ConfigurationReloadInfoProxy reload = null;
        // The handle converter moves the pointer out of the slot and zeroes it. The proxy then
        // owns the pointer, so Dispose frees it.
        Module1.ConfigurationReloadInfoToManaged((Proxy001::ConfigurationReloadInfoHandle*)&slot, ref reload);
        Assert.Equal(0L, slot);
        reload.Dispose();
        Assert.False(NativeCore.IsLive(info));

        slot = (long)NativeCore.New(24);
        var temperature = (void*)slot;
        FluidTemperatureProxy fluid = null;
        Module1.ConvertFluidTemperatureFromNative((Proxy001::ReservedBlock094*)&slot, ref fluid);
        Assert.Equal(0L, slot);
        Assert.True(temperature == fluid.getNativeObjectAsRbsFluidTemperature());
        var taken = fluid;
        // Run again on the zeroed slot, the converter yields null, while the proxy taken earlier
        // still owns the pointer.
        Module1.ConvertFluidTemperatureFromNative((Proxy001::ReservedBlock094*)&slot, ref fluid);
        Assert.Null(fluid);
        taken.Dispose();
        Assert.False(NativeCore.IsLive(temperature));
    }

    [Fact]
    public void DestroyersDestructAlwaysAndFreeByTheirFlags()
    {
        var iterator = (Proxy001::CableTraySizeIterator*)NativeCore.New(32);
        var size = (Proxy001::ConduitSize*)NativeCore.New(40);
        var sizes = (Proxy001::RbsDuctSizes*)NativeCore.New(32);
        int destructed = NativeCore.Destructed;

        // Flag 0 destructs without freeing and returns the pointer, while flag 1 destructs and
        // frees. Two calls each on the iterator and the size, plus the delete of sizes, give the
        // five destructions counted below.
        Assert.True(iterator == Module1.DestroyCableTraySizeIterator(iterator, 0));
        Module1.DestroyConduitSize(size, 0);
        Assert.True(NativeCore.IsLive(iterator) && NativeCore.IsLive(size));
        Module1.DestroyCableTraySizeIterator(iterator, 1);
        Module1.DestroyConduitSize(size, 1);
        Module1.DeleteRbsDuctSizes(sizes, 5);

        Assert.False(NativeCore.IsLive(iterator) || NativeCore.IsLive(size) || NativeCore.IsLive(sizes));
        Assert.Equal(destructed + 5, NativeCore.Destructed);
    }

    [Fact]
    public void BridgeCreatorsRegisterUnderTheirServerInterfaces()
    {
        // Creating a bridge registers its creator under the server interface. A later pass-through
        // call replaces it with a new instance.
        Module1.CreateDuctPressureDropBridge();
        var first = MapOfBridgeCreators.find(typeof(IDuctPressureDropServerBase));
        Assert.IsType<IDuctPressureDropServerBridgeCreator>(first);
        Module1.PassThroughDuctPressureDropBridgeCtor(null);
        Assert.NotSame(first, MapOfBridgeCreators.find(typeof(IDuctPressureDropServerBase)));

        // The handle is only passed through and compared, never dereferenced.
        var h = (Proxy001::c.IPipePlumbingFixtureFlowServerBridgeCreatorConstructor*)0x20;
        Assert.True(h == Module1.PassThroughPipePlumbingFixtureFlowBridgeCtor(h));
        Assert.IsType<IPipePlumbingFixtureFlowServerBridgeCreator>(MapOfBridgeCreators.find(typeof(IPipePlumbingFixtureFlowServerBase)));
    }

    [Fact]
    public void LayoutHelpersReleaseTheLinkDisposeThePlaneAndReadInPlace()
    {
        var link = (Proxy001::ProxyLink*)NativeCore.New(8);
        int destructed = NativeCore.Destructed;
        Module1.ReleaseProxyLink((Proxy001::ProxyLinkHandle*)link);
        Assert.False(NativeCore.IsLive(link));
        Module1.ConvertPlaneWrapperToPlane(null);
        // Releasing the link frees it, and the two calls together add two destructions.
        Assert.Equal(destructed + 2, NativeCore.Destructed);

        // Both wrappers are read in place: the value 2^40 at the pointer comes back whole, and so
        // does the point's third coordinate.
        long value = 1L << 40;
        Assert.Equal(1L << 40, Module1.GetInt64WrapperValue((Proxy001::Int64Wrapper*)&value));
        var point = stackalloc double[3];
        point[2] = -1.5;
        Assert.Equal(-1.5, Module1.GetProjPtCoordinates((Proxy001::ProjPt*)point)[2]);
    }

    [Fact]
    public void ADroppedOwnedProxyIsDeletedHandedToTheRunningApplicationOrLeftAloneWithTheDataNotLoaded()
    {
        void* deleted = NativeCore.New(56);
        void* kept = NativeCore.New(56);
        void* left = NativeCore.New(56);
        // With no application running, finalizing an owned proxy deletes its native object.
        Assert.True(Dropped.Finalized(() => ReloadInfo(deleted)));
        Assert.False(NativeCore.IsLive(deleted));

        // With an application set, the finalizer hands the pointer over, records it in Discarded
        // and leaves it live.
        NativeCore.Application = (Proxy001::RevitApplication*)NativeCore.New(8);
        try
        {
            Assert.True(Dropped.Finalized(() => ReloadInfo(kept)));
        }
        finally
        {
            NativeCore.Free(NativeCore.Application);
            NativeCore.Application = null;
        }
        Assert.Contains((IntPtr)kept, NativeCore.Discarded);

        // With DataLoaded false, the finalizer leaves the native object alone.
        NativeCore.DataLoaded = false;
        try
        {
            Assert.True(Dropped.Finalized(() => ReloadInfo(left)));
        }
        finally
        {
            NativeCore.DataLoaded = true;
        }
        Assert.True(NativeCore.IsLive(kept));
        Assert.True(NativeCore.IsLive(left));
        NativeCore.Free(kept);
        NativeCore.Free(left);
    }

    private static ConfigurationReloadInfoProxy ReloadInfo(void* info)
    {
        // The pointer is copied into a local slot because the converter zeroes the slot as it
        // takes ownership. The returned proxy then owns info.
        long slot = (long)info;
        ConfigurationReloadInfoProxy reload = null;
        Module1.ConfigurationReloadInfoToManaged((Proxy001::ConfigurationReloadInfoHandle*)&slot, ref reload);
        return reload;
    }
}
