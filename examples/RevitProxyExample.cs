extern alias Proxy003;
extern alias Proxy016;
using System;
using Proxy003::Autodesk.Revit.Proxy.DB;
using Proxy016::Autodesk.Revit.Proxy.DB.Structure;
using Core003 = Proxy003::NativeCore;
using Core016 = Proxy016::NativeCore;
using Module016 = Proxy016::Module1;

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
            return 0;
        }

        private static string Hex(void* p)
        {
            return "0x" + ((long)p).ToString("x");
        }

        // 003 has no Module1 converters: its placement reference proxy owns the data it wraps and
        // deletes it when disposed.
        private static void Family003()
        {
            Console.WriteLine("003_AutodeskRevit");
            ulong size = (ulong)sizeof(Proxy003::FamilyPointPlacementReference);
            var data = (Proxy003::FamilyPointPlacementReference*)Core003.New(size);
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
            var data = (Proxy016::StructuralConnectionTypeInfoData*)Module016.gbz(80UL);
            Console.WriteLine("  operator new: StructuralConnectionTypeInfoData, 80 bytes at " + Hex(data));
            StructuralConnectionTypeInfoDataProxy proxy = null;
            Module016.gat(data, ref proxy);
            Console.WriteLine("  NativeToManaged: borrowed " + proxy.GetType().Name);
            Proxy016::StructuralConnectionTypeInfoData* back = null;
            Module016.gau(proxy, &back, null);
            Console.WriteLine("  ManagedToNative: " + Hex(back) + (back == data ? ", the same object" : ", another object"));
            var param = new Proxy016::ManagedProxyToNativeParameter { ArgName = "typeInfo", Option = Proxy016::ManagedProxyToNativeOption.ReturnNullIfNotExist };
            Module016.gau(null, &back, param);
            Console.WriteLine("  ManagedToNative of no proxy with ReturnNullIfNotExist: " + Hex(back));
            proxy.Dispose();
            Console.WriteLine("  borrowed proxy disposed, object still live " + Core016.IsLive(data));
            Module016.ged(data, 1);
            Console.WriteLine("  scalar deleting destructor, flags 1: destructors run " + Core016.Destructed + ", block freed " + !Core016.IsLive(data));
            Console.WriteLine("  live native blocks: " + Core016.LiveBlocks);
        }
    }
}
