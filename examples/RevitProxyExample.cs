/*
 * The extern aliases let several proxy assemblies be referenced side by side even though each
 * defines NativeCore, Module1 and the same proxy namespaces. Run calls one section per assembly.
 * Each section allocates a native block, wraps it, converts the proxy back to a pointer, converts
 * a null proxy under one ManagedProxyToNativeOption, disposes the proxy and releases the block.
 * After each step it prints the native core's counters. Each assembly has its own NativeCore, so
 * Destructed and LiveBlocks are counted per section and do not add up across sections.
 */
extern alias Proxy003;
extern alias Proxy016;
extern alias Proxy014;
extern alias Proxy002;
extern alias Proxy008;
extern alias Proxy001;
using System;
using Proxy003::Autodesk.Revit.Proxy.DB;
using Proxy016::Autodesk.Revit.Proxy.DB.Structure;
using Core003 = Proxy003::NativeCore;
using Core016 = Proxy016::NativeCore;
using Module016 = Proxy016::Module1;
using Core014 = Proxy014::NativeCore;
using Module014 = Proxy014::Module1;
using Core002 = Proxy002::NativeCore;
using Module002 = Proxy002::Module1;
using Core008 = Proxy008::NativeCore;
using Module008 = Proxy008::Module1;
using Core001 = Proxy001::NativeCore;
using Module001 = Proxy001::Module1;

namespace Examples
{
    /// <summary>
    /// revit-proxy: does the native core's part for each Revit proxy assembly in the build (on the
    /// stand-in in stubs/RevitNative): allocates a native object, wraps it as its proxy, takes the
    /// native pointer back and destroys the object, printing each step.
    /// </summary>
    internal static unsafe class RevitProxyExample
    {
        public static int Run(string[] args)
        {
            Family003();
            Structural016();
            Rebar014();
            Views002();
            HostObj008();
            BuildingSystems001();
            // The exit code is always 0. Only an exception stops the run early.
            return 0;
        }

        private static string Hex(void* p)
        {
            // The address is printed as lowercase hexadecimal. For example, a block at 4096 prints
            // as 0x1000.
            return "0x" + ((long)p).ToString("x");
        }

        // 003 has no Module1 converters: its placement reference proxy owns the data it wraps and
        // deletes it when disposed.
        private static void Family003()
        {
            Console.WriteLine("003_AutodeskRevit");
            // The size is taken with sizeof on the native struct, so the block fits that type
            // exactly.
            ulong size = (ulong)sizeof(Proxy003::FamilyPointPlacementReference);
            var data = (Proxy003::FamilyPointPlacementReference*)Core003.New(size);
            // The name is written as UTF-16 characters, with its terminating '\0', at the start of
            // the block, so the Name printed next can be compared with this text.
            char* name = (char*)data;
            foreach (char c in "Center (Left/Right)\0")
                *name++ = c;
            Console.WriteLine("  native FamilyPointPlacementReference, " + size + " bytes at " + Hex(data));
            var proxy = new FamilyPointPlacementReferenceProxy(data, null);
            Console.WriteLine("  wrapped as FamilyPointPlacementReferenceProxy, Name \"" + proxy.Name + "\"");
            proxy.Dispose();
            Console.WriteLine("  disposed: destructors run " + Core003.Destructed + ", block freed " + !Core003.IsLive(data));
            Console.WriteLine("  live native blocks: " + Core003.LiveBlocks);
        }

        private static void Structural016()
        {
            Console.WriteLine("016_AutodeskRevit");
            var data = (Proxy016::StructuralConnectionTypeInfoData*)Module016.@new(80UL);
            Console.WriteLine("  operator new: StructuralConnectionTypeInfoData, 80 bytes at " + Hex(data));
            StructuralConnectionTypeInfoDataProxy proxy = null;
            // The converter fills the ref argument, which is why proxy starts as null.
            Module016.StructuralConnectionTypeInfoDataToManaged(data, ref proxy);
            Console.WriteLine("  NativeToManaged: borrowed " + proxy.GetType().Name);
            Proxy016::StructuralConnectionTypeInfoData* back = null;
            // A null third argument means no conversion parameter is given. back is then compared
            // with data to show whether the same native object came back.
            Module016.StructuralConnectionTypeInfoDataToNative(proxy, &back, null);
            Console.WriteLine("  ManagedToNative: " + Hex(back) + (back == data ? ", the same object" : ", another object"));
            var param = new Proxy016::ManagedProxyToNativeParameter { ArgName = "typeInfo", Option = Proxy016::ManagedProxyToNativeOption.ReturnNullIfNotExist };
            Module016.StructuralConnectionTypeInfoDataToNative(null, &back, param);
            Console.WriteLine("  ManagedToNative of no proxy with ReturnNullIfNotExist: " + Hex(back));
            // The proxy is disposed before the native object is destroyed, so it never refers to
            // freed memory.
            proxy.Dispose();
            Console.WriteLine("  borrowed proxy disposed, object still live " + Core016.IsLive(data));
            Module016.DestroyStructuralConnectionTypeInfoData(data, 1);
            Console.WriteLine("  scalar deleting destructor, flags 1: destructors run " + Core016.Destructed + ", block freed " + !Core016.IsLive(data));
            Console.WriteLine("  live native blocks: " + Core016.LiveBlocks);
        }
    

        private static void Rebar014()
        {
            Console.WriteLine("014_AutodeskRevit");
            var barType = (Proxy014::RebarBarType*)Core014.New(16UL);
            Console.WriteLine("  native RebarBarType, 16 bytes at " + Hex(barType));
            // The cast picks the concrete proxy type out of the Creator's result. Passing true
            // asks for an owning proxy.
            var proxy = (Proxy014::Autodesk.Revit.Proxy.DB.Structure.RebarBarTypeProxy)Module014.RebarBarTypeProxy_RebarBarType_Creator(barType, true);
            Console.WriteLine("  Creator: owned " + proxy.GetType().Name);
            Proxy014::RebarBarType* back = null;
            Module014.ConvertRebarBarTypeToNative(proxy, &back, null);
            Console.WriteLine("  ManagedToNative: " + Hex(back) + (back == barType ? ", the same object" : ", another object"));
            var param = new Proxy014::ManagedProxyToNativeParameter { ArgName = "barType", Option = Proxy014::ManagedProxyToNativeOption.AllowNull };
            Module014.ConvertRebarBarTypeToNative(null, &back, param);
            Console.WriteLine("  ManagedToNative of no proxy with AllowNull: " + Hex(back));
            // This section has no explicit free. Disposing the owning proxy is the only release
            // step, and the following line shows whether the block went with it.
            proxy.Dispose();
            Console.WriteLine("  owning proxy disposed: destructors run " + Core014.Destructed + ", block freed " + !Core014.IsLive(barType));
            Console.WriteLine("  live native blocks: " + Core014.LiveBlocks);
        }

        private static void Views002()
        {
            Console.WriteLine("002_part");
            var plan = (Proxy002::DBViewPlan*)Core002.New(32UL);
            Console.WriteLine("  native DBViewPlan, 32 bytes at " + Hex(plan));
            // Passing false asks for a borrowing proxy. The view-plan Creator's result is used as
            // a ViewProxy, so it is converted back below as a DBView.
            var proxy = (Proxy002::Autodesk.Revit.Proxy.DB.ViewProxy)Module002.ViewPlanProxy_DBViewPlan_Creator(plan, false);
            Console.WriteLine("  Creator: borrowed " + proxy.GetType().Name);
            Proxy002::DBView* back = null;
            Module002.ConvertViewToNative(proxy, &back, null);
            // The cast to void* is needed because DBView* and DBViewPlan* are different pointer
            // types and cannot be compared directly.
            Console.WriteLine("  ManagedToNative as a view: " + Hex(back) + ((void*)back == plan ? ", the same object" : ", another object"));
            var param = new Proxy002::ManagedProxyToNativeParameter { ArgName = "view", Option = Proxy002::ManagedProxyToNativeOption.NilPointer };
            Module002.ConvertViewToNative(null, &back, param);
            Console.WriteLine("  ManagedToNative of no proxy with NilPointer: " + Hex(back));
            proxy.Dispose();
            Console.WriteLine("  borrowed proxy disposed, object still live " + Core002.IsLive(plan));
            // The borrowing proxy leaves the plan alive, so the plan is freed here directly. A
            // separate block then shows the deleting destructor.
            Core002.Free(plan);
            var info = (Proxy002::FolderItemInfo*)Core002.New(16UL);
            Console.WriteLine("  native FolderItemInfo, 16 bytes at " + Hex(info));
            Module002.DeleteFolderItemInfo(info, 1);
            Console.WriteLine("  scalar deleting destructor, flags 1: destructors run " + Core002.Destructed + ", block freed " + !Core002.IsLive(info));
            Console.WriteLine("  live native blocks: " + Core002.LiveBlocks);
        }

        private static void HostObj008()
        {
            Console.WriteLine("008_part");
            var info = (Proxy008::WallSweepInfo*)Core008.New(64);
            Console.WriteLine("  native WallSweepInfo, 64 bytes at " + Hex(info));
            Proxy008::Autodesk.Revit.Proxy.DB.WallSweepInfoProxy proxy = null;
            // WrapWallSweepInfoOut fills the ref proxy in the same way the other NativeToManaged
            // converters do.
            Module008.WrapWallSweepInfoOut(info, ref proxy);
            Console.WriteLine("  NativeToManaged: borrowed " + proxy.GetType().Name);
            Proxy008::WallSweepInfo* back = null;
            Module008.ConvertWallSweepInfoToNative(proxy, &back, null);
            Console.WriteLine("  ManagedToNative: " + Hex(back) + (back == info ? ", the same object" : ", another object"));
            var param = new Proxy008::ManagedProxyToNativeParameter { ArgName = "wallSweepInfo", Option = Proxy008::ManagedProxyToNativeOption.PassNullNativeObject };
            Module008.ConvertWallSweepInfoToNative(null, &back, param);
            Console.WriteLine("  ManagedToNative of no proxy with PassNullNativeObject: " + Hex(back));
            proxy.Dispose();
            Console.WriteLine("  borrowed proxy disposed, object still live " + Core008.IsLive(info));
            // The flag value differs from the other sections. The printed text states which delete
            // path it names.
            Module008.DeleteWallSweepInfo(info, 5);
            Console.WriteLine("  deleting destructor, flags 5 (sized delete): destructors run " + Core008.Destructed + ", block freed " + !Core008.IsLive(info));
            Console.WriteLine("  live native blocks: " + Core008.LiveBlocks);
        }

        private static void BuildingSystems001()
        {
            Console.WriteLine("001_part");
            var data = (Proxy001::PipePressureDropData*)Core001.New(168);
            Console.WriteLine("  native PipePressureDropData, 168 bytes at " + Hex(data));
            Proxy001::Autodesk.Revit.Proxy.DB.Plumbing.PipePressureDropDataProxy proxy = null;
            // This assembly's converter names differ from the others, but the order of steps is
            // the same: wrap, convert back, null conversion, dispose, delete.
            Module001.ConvertPipePressureDropDataFromNative(data, ref proxy);
            Console.WriteLine("  NativeToManaged: borrowed " + proxy.GetType().Name);
            Proxy001::PipePressureDropData* back = null;
            Module001.ConvertPipePressureDropDataProxyToNative(proxy, &back, null);
            Console.WriteLine("  ManagedToNative: " + Hex(back) + (back == data ? ", the same object" : ", another object"));
            var param = new Proxy001::ManagedProxyToNativeParameter { ArgName = "data", Option = Proxy001::ManagedProxyToNativeOption.AllowNullObjectAndAssignNull };
            Module001.ConvertPipePressureDropDataProxyToNative(null, &back, param);
            Console.WriteLine("  ManagedToNative of no proxy with AllowNullObjectAndAssignNull (= ALLOW_NULL): " + Hex(back));
            proxy.Dispose();
            Console.WriteLine("  borrowed proxy disposed, object still live " + Core001.IsLive(data));
            Module001.DeletePipePressureDropData(data, 1);
            Console.WriteLine("  deleting destructor, flags 1: destructors run " + Core001.Destructed + ", block freed " + !Core001.IsLive(data));
            Console.WriteLine("  live native blocks: " + Core001.LiveBlocks);
        }
    }
}
