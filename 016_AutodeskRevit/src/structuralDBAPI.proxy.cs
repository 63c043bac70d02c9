/*
 * Converts between native structural objects and their managed proxy wrappers, and supplies the
 * allocation and teardown helpers those objects use. ToManaged converters turn a native pointer
 * into a proxy, or into null when the pointer is null. ToNative converters pull the native pointer
 * out of a proxy; for a null proxy they let the ManagedProxyToNativeParameter option choose
 * between writing null and throwing. Creator functions wrap a raw pointer plus an owned flag in a
 * new proxy returned as object. The operator new and delete forms forward to iqz, iqx and iqy, and
 * the destructor helpers run teardown before freeing memory when bit 0 of their flags is set.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
using System.Reflection.Emit;
using System.Security.Permissions;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB.Structure.StructuralSections;


internal partial class Module1
{
    
    //
    // c::ISteelConnectionsServerBridgeCreatorConstructor* __cdecl c_ISteelConnectionsServerBridgeCreatorConstructor_initialize(
    //      c::ISteelConnectionsServerBridgeCreatorConstructor* )
    //
    internal static unsafe c.ISteelConnectionsServerBridgeCreatorConstructor* PassThroughSteelConnectionsServerBridgeCtor(c.ISteelConnectionsServerBridgeCreatorConstructor* h)
    {
        // Runs the steel connections server bridge creator's static create() before returning. h
        // is neither read nor changed, so the caller gets back exactly the pointer it passed in.
        Autodesk.Revit.Proxy.DB.Structure.ISteelConnectionsServerBridgeCreator.create();
        
        // Returning the incoming pointer lets the initializer call be chained. The object at h is
        // the one the caller built, with bridge creation done as a side effect.
        return h;
    }
    
    //
    // void __cdecl T_APIStructuralConnectionsProviderDataProxyTypeConverter_NativeToManaged(
    //      StructuralConnectionsProviderData*,
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionsProviderDataProxy^* )
    //
    internal static unsafe void StructuralConnectionsProviderDataToManaged(StructuralConnectionsProviderData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy managedObj)
    {
        // A null native pointer maps to a null proxy, not to a proxy that wraps nothing, so
        // managed callers can test for absence with an ordinary null check.
        if (nativeObj == null)
        {
            // managedObj is a ref parameter, so this overwrites whatever proxy the caller's
            // variable held before the call.
            managedObj = null;
        }
        else
        {
            // The proxy wraps the same native address; nothing is copied here. The constant false
            // goes into the constructor's second argument, which the Creator methods further down
            // fill from their owned parameter.
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy(nativeObj, false);
        }
    }
    
    //
    // void __cdecl T_APIStructuralConnectionsProviderDataProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionsProviderDataProxy^,
    //      StructuralConnectionsProviderData**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void StructuralConnectionsProviderDataToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy managedObj, StructuralConnectionsProviderData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // A null proxy has three outcomes, depending on convParam. A null convParam leaves
        // *nativeObj untouched, ReturnNullIfNotExist writes null, and any other option throws. For
        // example, Option = ReturnNullIfNotExist with a null proxy gives *nativeObj == null and no
        // exception.
        if (managedObj == null)
        {
            // When convParam is null this whole branch is skipped and nothing is written through
            // nativeObj. The caller's slot keeps its earlier content, so it must be initialized
            // beforehand if it will be read afterwards.
            if (convParam != null)
            {
                // This is the only option that lets a missing object through. Every other option
                // value treats a null proxy as a caller error.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // The exception carries a function identifier for this converter, plus
                    // convParam's ArgName and its ToString() text, so the report can name the
                    // argument that was null.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIStructuralConnectionsProviderDataProxyTypeConverter.h", 75, "APIStructuralConnectionsProviderDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsStructuralConnectionsProviderData();
        }
    }
    
    //
    // void __cdecl T_APIStructuralConnectionTypeInfoDataProxyTypeConverter_NativeToManaged(
    //      StructuralConnectionTypeInfoData*,
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionTypeInfoDataProxy^* )
    //
    internal static unsafe void StructuralConnectionTypeInfoDataToManaged(StructuralConnectionTypeInfoData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy managedObj)
    {
        // Mirrors StructuralConnectionsProviderDataToManaged for type-info data. The native
        // pointer alone decides whether a proxy is created.
        if (nativeObj == null)
        {
            // A null input gives a null proxy rather than an exception, so a missing type-info
            // record is a normal result for the caller.
            managedObj = null;
        }
        else
        {
            // The new proxy shares the native address and gets false as its second constructor
            // argument, the same as the provider-data converter above.
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy(nativeObj, false);
        }
    }
    
    //
    // void __cdecl T_APIStructuralConnectionTypeInfoDataProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionTypeInfoDataProxy^,
    //      StructuralConnectionTypeInfoData**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void StructuralConnectionTypeInfoDataToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy managedObj, StructuralConnectionTypeInfoData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Follows the same three-way rule for a null proxy: a null convParam writes nothing,
        // ReturnNullIfNotExist writes null, and any other option throws.
        if (managedObj == null)
        {
            // Without a conversion parameter there is no policy to consult, so a null proxy
            // silently leaves *nativeObj as the caller set it.
            if (convParam != null)
            {
                // Example: a null proxy with Option = ReturnNullIfNotExist stores null and returns
                // normally. The same proxy with another option reaches the throw below.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // The argument name and text come from convParam, so the message reflects
                    // whichever call site supplied the parameter.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIStructuralConnectionTypeInfoDataProxyTypeConverter.h", 75, "APIStructuralConnectionTypeInfoDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsStructuralConnectionTypeInfoData();
        }
    }
    
    //
    // void __cdecl c_IStructuralConnectionsProviderBridgeCreatorConstructor_create( )
    //
    internal static void CreateStructuralConnectionsProviderBridge()
    {
        // Invokes the provider bridge creator's static create() without any handle.
        // PassThroughStructuralConnectionsProviderBridgeCtor below makes the same call, so a path
        // that reaches both runs create() twice.
        Autodesk.Revit.Proxy.DB.Structure.IStructuralConnectionsProviderBridgeCreator.create();
    }
    
    //
    // c::IStructuralConnectionsProviderBridgeCreatorConstructor* __cdecl c_IStructuralConnectionsProviderBridgeCreatorConstructor_initialize(
    //      c::IStructuralConnectionsProviderBridgeCreatorConstructor* )
    //
    internal static unsafe c.IStructuralConnectionsProviderBridgeCreatorConstructor* PassThroughStructuralConnectionsProviderBridgeCtor(c.IStructuralConnectionsProviderBridgeCreatorConstructor* h)
    {
        // Same create() call as CreateStructuralConnectionsProviderBridge, done here as part of
        // initializing the object at h.
        Autodesk.Revit.Proxy.DB.Structure.IStructuralConnectionsProviderBridgeCreator.create();
        
        // h comes back unchanged; only the static create() call has an effect.
        return h;
    }
    
    //
    // void __cdecl T_APIStructuralSectionsServiceDataProxyTypeConverter_NativeToManaged(
    //      StructuralSectionsServiceData*,
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralSectionsServiceDataProxy^* )
    //
    internal static unsafe void StructuralSectionsServiceDataToManaged(StructuralSectionsServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy managedObj)
    {
        // Sections-service data follows the same null-to-null rule as the connection data
        // converters above.
        if (nativeObj == null)
        {
            // The ref output is set even on the null path, so a proxy the caller held before is
            // dropped from that variable.
            managedObj = null;
        }
        else
        {
            // Each call builds a new proxy object, so converting the same native pointer twice
            // gives two distinct managed instances around one address.
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy(nativeObj, false);
        }
    }
    
    //
    // void __cdecl T_APIStructuralSectionsServiceDataProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralSectionsServiceDataProxy^,
    //      StructuralSectionsServiceData**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void StructuralSectionsServiceDataToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy managedObj, StructuralSectionsServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Null-proxy policy for sections-service data: decided only by convParam, as in the other
        // ToNative converters here.
        if (managedObj == null)
        {
            // Skipping on a null convParam means no write and no exception. The output slot is
            // then whatever the caller placed there.
            if (convParam != null)
            {
                // ReturnNullIfNotExist is the single option that accepts absence and turns it into
                // a null native pointer.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // The thrown exception names this converter and includes the argument name
                    // taken from convParam.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIStructuralSectionsServiceDataProxyTypeConverter.h", 75, "APIStructuralSectionsServiceDataProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsStructuralSectionsServiceData();
        }
    }
    
    //
    // void __cdecl c_IStructuralSectionsServerBridgeCreatorConstructor_create( )
    //
    internal static void CreateStructuralSectionsServerBridge()
    {
        // Calls the sections server bridge creator's static create() without any handle.
        Autodesk.Revit.Proxy.DB.Structure.IStructuralSectionsServerBridgeCreator.create();
    }
    
    //
    // c::IStructuralSectionsServerBridgeCreatorConstructor* __cdecl c_IStructuralSectionsServerBridgeCreatorConstructor_initialize(
    //      c::IStructuralSectionsServerBridgeCreatorConstructor* )
    //
    internal static unsafe c.IStructuralSectionsServerBridgeCreatorConstructor* PassThroughStructuralSectionsServerBridgeCtor(c.IStructuralSectionsServerBridgeCreatorConstructor* h)
    {
        // Triggers the same static create() as CreateStructuralSectionsServerBridge while
        // initializing the object at h.
        Autodesk.Revit.Proxy.DB.Structure.IStructuralSectionsServerBridgeCreator.create();
        
        // Returns the incoming pointer untouched so the initializer call can be chained.
        return h;
    }
    
    //
    // Autodesk::Revit::Proxy::DB::BeamSystemTypeProxy^ __clrcall BeamSystemTypeProxy::BeamSystemTypeProxy::DB::BeamSystemType::JoistSystemAttr::JoistSystemAttr::get(
    //      JoistSystemAttr*,
    //      bool )
    //
    internal static unsafe object BeamSystemTypeProxy_JoistSystemAttr_Creator(JoistSystemAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Wraps a JoistSystemAttr pointer in a BeamSystemTypeProxy and passes owned straight
        // through. The result is typed as object, so callers cast it back. MarshalAs U1 makes the
        // native side pass the bool as a single byte.
        return new Autodesk.Revit.Proxy.DB.BeamSystemTypeProxy(pNativeObj, owned);
    }
    
    //
    // void __cdecl T_APIGCurveProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::CurveProxy^,
    //      GCurve**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void CurveToNative(Autodesk.Revit.Proxy.DB.CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Curve conversion uses the same null-proxy rule as the structural converters. A non-null
        // proxy yields its pointer through getNativeObjectAsConstGCurve.
        if (managedObj == null)
        {
            // With no conversion parameter, a null curve proxy leaves *nativeObj unwritten.
            if (convParam != null)
            {
                // Only ReturnNullIfNotExist lets a missing curve become a null GCurve pointer.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // Raised for a null curve under any other option. The function identifier here
                    // names the curve converter, not a structural one.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 97, "APIGCurveProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsConstGCurve();
        }
    }
    
    //
    // void __cdecl `wchar_t __cdecl stdext::event(unsigned int const *__ptr64 &)'::`2'::`dynamic initializer for 'g_iEventId''(
    //      )
    //
    internal static void InitializeEventId()
    {
    }
    
    //
    // char const* __cdecl stdext::event(
    //      unsigned short const*const )
    //
    internal static unsafe sbyte* EventName(void* text)
    {
        return default(sbyte*);
    }
    
    
    //
    // void* __cdecl operator new(
    //      unsigned long long )
    //
    internal static unsafe void* @new(ulong nSize)
    {
        // Plain allocation forwards the requested size to iqz between the fixed arguments 1U and
        // 0L, and returns iqz's result as is.
        return iqz(1U, nSize, 0L);
    }
    
    
    //
    // void __cdecl operator delete(
    //      void* )
    //
    internal static unsafe void delete(void* p)
    {
        // Releases p through iqy. The three delete overloads here that free memory all route to
        // this one call.
        iqy(p);
    }
    
    
    //
    // void* __cdecl operator new(
    //      unsigned long long,
    //      char const* const _Filename,
    //      int _LineNumber )
    //
    internal static unsafe void* @new(ulong nSize, sbyte* lpszFileName, int nLine)
    {
        // The tracking form passes the file-name pointer and line number on to iqx. It uses the
        // same 1U and 0L arguments as the plain form, with nSize in second position in both.
        return iqx(1U, nSize, 0L, lpszFileName, nLine);
    }
    
    
    //
    // void __cdecl operator delete(
    //      void* const,
    //      char const* const _Filename,
    //      int _LineNumber )
    //
    internal static unsafe void delete(void* p, sbyte* lpszFileName, int nLine)
    {
        // File name and line are accepted so the signature matches the tracking new, but only p
        // reaches iqy.
        iqy(p);
    }
    
    
    //
    // void* __cdecl operator new(
    //      unsigned long long,
    //      void* _Where )
    //
    internal static unsafe void* @new(ulong nSize, void* p)
    {
        // Placement form: nothing is allocated and nSize is ignored, so the supplied address comes
        // back as is. The matching two-pointer delete below therefore frees nothing.
        return p;
    }
    
    
    //
    // void __cdecl operator delete(
    //      void* _Where,
    //      void* _Where )
    //
    internal static unsafe void delete(void* p, void* place)
    {
        
    }
    
    //
    // void __cdecl operator delete(
    //      void*,
    //      WithFill* )
    //
    internal static unsafe void delete(void* p, WithFill* fill)
    {
        // The WithFill argument is ignored, and release is the same iqy call as plain delete.
        iqy(p);
    }
    
    //
    // bool __cdecl JoistSystemBase::ownsRevitObject(
    //      JoistSystemBase* )
    //
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JoistSystemOwnsRevitObject(JoistSystemBase* h)
    {
        // Returns false whatever h points to. h is never dereferenced, so a null pointer is
        // accepted as well.
        return false;
    }
    
    //
    // ElementIterationOptions* __cdecl operator assign(
    //      ElementIterationOptions*,
    //      ElementIterationOptions* )
    //
    internal static unsafe ElementIterationOptions* AssignElementIterationOptions(ElementIterationOptions* h, ElementIterationOptions* rhs)
    {
        *(int*)h = *(int*)rhs;
        
        // Only the first 4 bytes move from rhs to h, through a single int-sized read and write;
        // any bytes after them keep their old values. h is returned so assignments can chain, and
        // h == rhs is harmless.
        return h;
    }
    
    //
    // void __cdecl T_APILevelProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::LevelProxy^,
    //      Level**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void LevelToNative(Autodesk.Revit.Proxy.DB.LevelProxy managedObj, Level** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Level conversion: a non-null proxy yields getNativeObjectAsLevel(), and a null one is
        // handled by convParam.
        if (managedObj == null)
        {
            // A null convParam with a null Level proxy writes nothing and throws nothing.
            if (convParam != null)
            {
                // ReturnNullIfNotExist turns a missing Level into a null pointer in *nativeObj.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // Any other option raises the null-argument exception, tagged with the Level
                    // converter's function identifier.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APILevelProxyTypeConverter.h", 79, "APILevelProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsLevel();
        }
    }
    
    
    //
    // void __cdecl T_APISketchPlaneProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::SketchPlaneProxy^,
    //      SketchPlane**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void SketchPlaneToNative(Autodesk.Revit.Proxy.DB.SketchPlaneProxy managedObj, SketchPlane** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Sketch-plane conversion keeps the same three-way handling of a null proxy as the Level
        // converter above.
        if (managedObj == null)
        {
            // No write occurs on this path when convParam is null, so *nativeObj keeps its prior
            // value.
            if (convParam != null)
            {
                // With ReturnNullIfNotExist, a null SketchPlaneProxy produces a null SketchPlane
                // pointer.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // Under other options the exception reports the argument name taken from
                    // convParam.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APISketchPlaneProxyTypeConverter.h", 79, "APISketchPlaneProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsSketchPlane();
        }
    }
    
    //
    // Autodesk::Revit::Proxy::DB::BeamSystemProxy^ __clrcall BeamSystemProxy::BeamSystemProxy::DB::BeamSystem::JoistSystem::JoistSystem::get(
    //      JoistSystem*,
    //      bool )
    //
    internal static unsafe object BeamSystemProxy_JoistSystem_Creator(JoistSystem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Wraps a JoistSystem in a BeamSystemProxy. Unlike the ToManaged converters, there is no
        // null test here: pNativeObj goes to the constructor as given.
        return new Autodesk.Revit.Proxy.DB.BeamSystemProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::LineLoadTypeProxy^ __clrcall LineLoadTypeProxy::LineLoadTypeProxy::DB::Structure::LineLoadType::LineLoadType::get(
    //      LineLoadType*,
    //      bool )
    //
    internal static unsafe object LineLoadTypeProxy_LineLoadType_Creator(LineLoadType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Forwards a LineLoadType pointer and the owned flag unchanged into a new
        // LineLoadTypeProxy, and reads nothing else from the native object.
        return new Autodesk.Revit.Proxy.DB.Structure.LineLoadTypeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::LoadBaseProxy^ __clrcall LoadBaseProxy::LoadBaseProxy::DB::Structure::LoadBase::LoadBase::get(
    //      LoadBase*,
    //      bool )
    //
    internal static unsafe object LoadBaseProxy_LoadBase_Creator(LoadBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Each call creates a new LoadBaseProxy, so two calls with the same pointer give two
        // distinct managed objects sharing one native address.
        return new Autodesk.Revit.Proxy.DB.Structure.LoadBaseProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::LoadCaseProxy^ __clrcall LoadCaseProxy::LoadCaseProxy::DB::Structure::LoadCase::LoadCase::get(
    //      LoadCase*,
    //      bool )
    //
    internal static unsafe object LoadCaseProxy_LoadCase_Creator(LoadCase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // LoadCase pointer into LoadCaseProxy; owned is forwarded unchanged, as in the other
        // Creator methods.
        return new Autodesk.Revit.Proxy.DB.Structure.LoadCaseProxy(pNativeObj, owned);
    }
    
    //
    // void __cdecl T_APILoadComponentProxyTypeConverter_NativeToManaged(
    //      LoadComponent*,
    //      Autodesk::Revit::Proxy::DB::Structure::LoadComponentProxy^* )
    //
    internal static unsafe void LoadComponentToManaged(NativeLoadComponentHandle* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.LoadComponentProxy managedObj)
    {
        // The handle is read as if its first field were a LoadComponent pointer. A null there
        // gives a null proxy and leaves the handle unchanged.
        if (*(LoadComponent**)nativeObj == null)
        {
            // On the null path the handle is not modified, so the caller can still reuse it.
            managedObj = null;
        }
        else
        {
            // The pointer is copied out before the slot is cleared; clearing first would lose it.
            LoadComponent* tmp = *(LoadComponent**)nativeObj;
            *(LoadComponent**)nativeObj = null;
            // After the clear the handle reads as empty, and the proxy, built with the
            // one-argument constructor, gets the address. Calling this twice on one handle gives a
            // proxy the first time and null the second, because the second call sees the cleared
            // slot.
            managedObj = new Autodesk.Revit.Proxy.DB.Structure.LoadComponentProxy(tmp);
        }
    }
    
    //
    // void __cdecl T_APILoadComponentProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::Structure::LoadComponentProxy^,
    //      LoadComponent**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void LoadComponentToNative(Autodesk.Revit.Proxy.DB.Structure.LoadComponentProxy managedObj, LoadComponent** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // LoadComponent conversion keeps the usual rule for a null proxy. A non-null proxy hands
        // over getNativeObjectAsLoadComponent() and leaves the proxy itself unchanged by this
        // code.
        if (managedObj == null)
        {
            // If convParam is null, a null LoadComponentProxy produces no write and no exception.
            if (convParam != null)
            {
                // ReturnNullIfNotExist is the only path that stores null for a missing load
                // component.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // The exception for other options identifies the LoadComponent converter and
                    // includes convParam's ArgName.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APILoadComponentProxyTypeConverter.h", 83, "APILoadComponentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsLoadComponent();
        }
    }
    
    //
    // LoadComponentHandle* __cdecl operator assign(
    //      LoadComponentHandle* )
    //
    internal static unsafe NativeHandleHolder* AssignEmptyLoadComponentHandle(NativeHandleHolder* h)
    {
        *(long*)h = 0L;
        // Writes 0 into the first 8 bytes of the holder and returns it, so the handle's pointer
        // field reads as null afterwards.
        return h;
    }
    
    
    //
    // void* __cdecl LoadComponent::`scalar deleting destructor'(
    //      LoadComponent*,
    //      unsigned int )
    //
    internal static unsafe void* DestroyLoadComponent(LoadComponent* h, uint flags)
    {
        // Runs inv on the object first, whatever the flags, so teardown always happens before any
        // release.
        inv(h);
        // Bit 0 of flags alone decides whether memory is released. Flags 1 or 3 free it; flags 0
        // or 2 only tear the object down and leave its storage allocated.
        if ((flags & 1U) != 0)
        {
            // Release goes through delete, passing 16 as the size argument.
            delete((void*)h, 16UL);
        }
        
        // The pointer is returned in both cases. After a freeing call it no longer refers to
        // usable memory and must not be dereferenced.
        return (void*)h;
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::LoadCombinationProxy^ __clrcall LoadCombinationProxy::LoadCombinationProxy::DB::Structure::LoadCombination::LoadCombination::get(
    //      LoadCombination*,
    //      bool )
    //
    internal static unsafe object LoadCombinationProxy_LoadCombination_Creator(LoadCombination* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // LoadCombination pointer into a new LoadCombinationProxy, with owned passed through.
        return new Autodesk.Revit.Proxy.DB.Structure.LoadCombinationProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::LoadNatureProxy^ __clrcall LoadNatureProxy::LoadNatureProxy::DB::Structure::LoadNature::LoadNatureElem::LoadNatureElem::get(
    //      LoadNatureElem*,
    //      bool )
    //
    internal static unsafe object LoadNatureProxy_LoadNatureElem_Creator(LoadNatureElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // The native type here is LoadNatureElem while the proxy is LoadNatureProxy; the pointer
        // is handed over with the owned flag and nothing else.
        return new Autodesk.Revit.Proxy.DB.Structure.LoadNatureProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::LoadTypeBaseProxy^ __clrcall LoadTypeBaseProxy::LoadTypeBaseProxy::DB::Structure::LoadTypeBase::LoadTypeBase::get(
    //      LoadTypeBase*,
    //      bool )
    //
    internal static unsafe object LoadTypeBaseProxy_LoadTypeBase_Creator(LoadTypeBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // LoadTypeBase pointer into LoadTypeBaseProxy. The object return type means the caller
        // must cast to use the proxy.
        return new Autodesk.Revit.Proxy.DB.Structure.LoadTypeBaseProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::LoadUsageProxy^ __clrcall LoadUsageProxy::LoadUsageProxy::DB::Structure::LoadUsage::LoadUsageElem::LoadUsageElem::get(
    //      LoadUsageElem*,
    //      bool )
    //
    internal static unsafe object LoadUsageProxy_LoadUsageElem_Creator(LoadUsageElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // LoadUsageElem maps to LoadUsageProxy, with the owned byte marshalled as U1 and forwarded
        // unchanged.
        return new Autodesk.Revit.Proxy.DB.Structure.LoadUsageProxy(pNativeObj, owned);
    }
    
    //
    // void* __cdecl ModifyConnectionParametersServiceData::`scalar deleting destructor'(
    //      ModifyConnectionParametersServiceData*,
    //      unsigned int )
    //
    internal static unsafe void* DestroyModifyConnectionParametersServiceData(ModifyConnectionParametersServiceData* h, uint flags)
    {
        // htn runs first, whatever the flags, so the object is always torn down before any
        // release.
        htn(h);
        // Bit 0 again decides freeing: flags = 1 frees, and flags = 0 leaves the memory in place
        // after teardown.
        if ((flags & 1U) != 0)
        {
            // Freed through delete with 48 as the size argument.
            delete((void*)h, 48UL);
        }
        
        // Returns h in both cases; after a freeing call the address is only good for identity
        // comparison.
        return (void*)h;
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::PointLoadTypeProxy^ __clrcall PointLoadTypeProxy::PointLoadTypeProxy::DB::Structure::PointLoadType::PointLoadType::get(
    //      PointLoadType*,
    //      bool )
    //
    internal static unsafe object PointLoadTypeProxy_PointLoadType_Creator(PointLoadType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // PointLoadType pointer into PointLoadTypeProxy, with ownership taken from the owned
        // argument.
        return new Autodesk.Revit.Proxy.DB.Structure.PointLoadTypeProxy(pNativeObj, owned);
    }
    
    //
    // void __cdecl T_APIGNodeProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::GeometryObjectProxy^,
    //      GNode**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void GeometryObjectToNative(Autodesk.Revit.Proxy.DB.GeometryObjectProxy managedObj, GNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Geometry-object conversion: a non-null GeometryObjectProxy yields its GNode pointer, and
        // a null one goes through the convParam rule.
        if (managedObj == null)
        {
            // Null convParam means a null geometry proxy writes nothing to *nativeObj.
            if (convParam != null)
            {
                // ReturnNullIfNotExist maps a missing geometry object to a null GNode pointer.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // Other options throw, with the function identifier of the GNode converter
                    // rather than a structural one.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGNodeProxyTypeConverter.h", 116, "APIGNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsGNode();
        }
    }
    
    //
    // void __cdecl T_APITrfProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::TransformProxy^,
    //      Trf**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void TransformToNative(Autodesk.Revit.Proxy.DB.TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Transform conversion: a non-null TransformProxy hands over its Trf pointer, and a null
        // proxy follows the convParam rule.
        if (managedObj == null)
        {
            // With no conversion parameter a null transform proxy causes no write and no
            // exception.
            if (convParam != null)
            {
                // Only ReturnNullIfNotExist stores a null Trf pointer for a missing transform.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // Any other option raises the null-argument exception naming the Trf converter
                    // and the offending argument.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Foundation\\UtilityAPI\\inc\\APITrfProxyTypeConverter.h", 70, "APITrfProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsTrf();
        }
    }
    
    //
    // void* __cdecl SteelConnectionsServiceData::`scalar deleting destructor'(
    //      SteelConnectionsServiceData*,
    //      unsigned int )
    //
    internal static unsafe void* DestroySteelConnectionsServiceData(SteelConnectionsServiceData* h, uint flags)
    {
        // hto runs before the flags are examined, so the object is torn down even when its memory
        // is kept.
        hto(h);
        // Worked example: flags = 3 gives 3 & 1 = 1, so the memory is freed; flags = 2 gives 0, so
        // only teardown happens.
        if ((flags & 1U) != 0)
        {
            // Freed through delete with 48 as the size argument, the same value used for
            // ModifyConnectionParametersServiceData above.
            delete((void*)h, 48UL);
        }
        
        // The same pointer is returned whether or not it was freed.
        return (void*)h;
    }
    
    //
    // SteelConnectionsServiceDataHandle* __cdecl operator assign(
    //      SteelConnectionsServiceDataHandle* )
    //
    internal static unsafe NativeCounterHandle* AssignEmptySteelConnectionsServiceDataHandle(NativeCounterHandle* h)
    {
        *(long*)h = 0L;
        // Zeroes the first 8 bytes of the counter handle and returns it for chaining, like
        // AssignEmptyLoadComponentHandle. Only the pointer-sized field at offset 0 is cleared.
        return h;
    }
    
    //
    // StructuralConnectionTypeHandle* __cdecl operator assign(
    //      StructuralConnectionTypeHandle* )
    //
    internal static unsafe NativeRefHandle* AssignEmptyStructuralConnectionTypeHandle(NativeRefHandle* h)
    {
        *(long*)h = 0L;
        // Same empty-assignment pattern for the connection type handle: the first 8 bytes become 0
        // and h is returned.
        return h;
    }
    
    //
    // void* __cdecl StructuralConnectionTypeInfoData::`scalar deleting destructor'(
    //      StructuralConnectionTypeInfoData*,
    //      unsigned int )
    //
    internal static unsafe void* DestroyStructuralConnectionTypeInfoData(StructuralConnectionTypeInfoData* h, uint flags)
    {
        // htp performs the teardown before the conditional release.
        htp(h);
        // Bit 0 of flags controls freeing; any other bits have no effect here.
        if ((flags & 1U) != 0)
        {
            // Freed through delete with 80 as the size argument.
            delete((void*)h, 80UL);
        }
        
        // Returns h unchanged regardless of which branch ran.
        return (void*)h;
    }
    
    //
    // void __cdecl T_APIStructuralConnectionMatchTypeProxyTypeConverter_NativeToManaged(
    //      StructuralConnectionMatchType*,
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionMatchTypeProxy^* )
    //
    internal static unsafe void StructuralConnectionMatchTypeToManaged(StructuralConnectionMatchType* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionMatchTypeProxy managedObj)
    {
        // Conversion is delegated straight to CopyStructuralConnectionMatchTypeToManaged with the
        // same by-reference output, so null handling is whatever that does.
        CopyStructuralConnectionMatchTypeToManaged(nativeObj, ref managedObj);
    }
    
    //
    // void __cdecl T_APIStructuralConnectionMatchTypeProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionMatchTypeProxy^,
    //      StructuralConnectionMatchType**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void StructuralConnectionMatchTypeToNative(Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionMatchTypeProxy managedObj, StructuralConnectionMatchType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Match-type conversion to native: a non-null proxy gives
        // getNativeObjectAsStructuralConnectionMatchType(), and a null one is handled by
        // convParam.
        if (managedObj == null)
        {
            // A null convParam with a null proxy leaves the output slot untouched.
            if (convParam != null)
            {
                // ReturnNullIfNotExist yields a null match-type pointer without raising anything.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // Other options throw the null-argument exception identifying the match-type
                    // converter.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIStructuralConnectionMatchTypeProxyTypeConverter.h", 70, "APIStructuralConnectionMatchTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsStructuralConnectionMatchType();
        }
    }
    
    //
    // void* __cdecl StructuralConnectionMatchType::`scalar deleting destructor'(
    //      StructuralConnectionMatchType*,
    //      unsigned int )
    //
    internal static unsafe void* DestroyStructuralConnectionMatchType(StructuralConnectionMatchType* h, uint flags)
    {
        // htq tears the match-type object down before any release.
        htq(h);
        // With flags bit 0 clear the object is torn down but stays allocated; with it set the
        // memory is freed as well.
        if ((flags & 1U) != 0)
        {
            // Freed through delete with 24 as the size argument.
            delete((void*)h, 24UL);
        }
        
        // Returns the same address the caller passed.
        return (void*)h;
    }
    
    //
    // void* __cdecl StructuralConnectionsProviderData::`scalar deleting destructor'(
    //      StructuralConnectionsProviderData*,
    //      unsigned int )
    //
    internal static unsafe void* DestroyStructuralConnectionsProviderData(StructuralConnectionsProviderData* h, uint flags)
    {
        // htr runs first, so teardown of the provider data always precedes freeing.
        htr(h);
        // Only the lowest bit of flags is tested; flags = 1 frees and flags = 0 does not.
        if ((flags & 1U) != 0)
        {
            // Freed through delete with 40 as the size argument.
            delete((void*)h, 40UL);
        }
        
        // The pointer goes back unchanged, whether or not it was freed.
        return (void*)h;
    }
    
    //
    // void* __cdecl StructuralConnectionsProviderRegistry::`scalar deleting destructor'(
    //      StructuralConnectionsProviderRegistry*,
    //      unsigned int )
    //
    internal static unsafe void* DestroyStructuralConnectionsProviderRegistry(StructuralConnectionsProviderRegistry* h, uint flags)
    {
        // ilw performs the registry's teardown before the flag test.
        ilw(h);
        // As in the other destructor helpers, bit 0 of flags selects whether memory is released.
        if ((flags & 1U) != 0)
        {
            // Freed through delete with 32 as the size argument.
            delete((void*)h, 32UL);
        }
        
        // Returns h, which is no longer valid memory if the freeing branch ran.
        return (void*)h;
    }
    
    //
    // void __cdecl T_APIControlledConstDocAccessProxyTypeConverter_ManagedToNative(
    //      Autodesk::Revit::Proxy::DB::DocumentProxy^,
    //      ControlledConstDocAccess**,
    //      ManagedProxyToNativeParameter const* )
    //
    internal static unsafe void ControlledConstDocAccessToNative(Autodesk.Revit.Proxy.DB.DocumentProxy managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Converts a DocumentProxy into a ControlledConstDocAccess pointer through
        // getNativeObjectAsControlledConstDocAccess when the proxy is non-null.
        if (managedObj == null)
        {
            // Without convParam, a null document proxy leaves *nativeObj as the caller set it.
            if (convParam != null)
            {
                // ReturnNullIfNotExist allows a missing document and writes a null access pointer.
                if (convParam.Option == ManagedProxyToNativeOption.ReturnNullIfNotExist)
                {
                    *nativeObj = null;
                }
                else
                {
                    // Other options throw, with the function identifier of the document-access
                    // converter.
                    throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("D:\\Ship\\2017_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIControlledConstDocAccessProxyTypeConverter.h", 40, "APIControlledConstDocAccessProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
        }
        else
        {
            *nativeObj = managedObj.getNativeObjectAsControlledConstDocAccess();
        }
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionApprovalTypeProxy^ __clrcall StructuralConnectionApprovalTypeProxy::StructuralConnectionApprovalTypeProxy::DB::Structure::StructuralConnectionApprovalType::StructuralConnectionApprovalType::get(
    //      StructuralConnectionApprovalType*,
    //      bool )
    //
    internal static unsafe object StructuralConnectionApprovalTypeProxy_StructuralConnectionApprovalType_Creator(StructuralConnectionApprovalType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // StructuralConnectionApprovalType pointer into its proxy, with owned forwarded.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionApprovalTypeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionHandlerProxy^ __clrcall StructuralConnectionHandlerProxy::StructuralConnectionHandlerProxy::DB::Structure::StructuralConnectionHandler::StructuralConnectionHandler::get(
    //      StructuralConnectionHandler*,
    //      bool )
    //
    internal static unsafe object StructuralConnectionHandlerProxy_StructuralConnectionHandler_Creator(StructuralConnectionHandler* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Wraps a StructuralConnectionHandler pointer; a new proxy is created on every call.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionHandlerTypeProxy^ __clrcall StructuralConnectionHandlerTypeProxy::StructuralConnectionHandlerTypeProxy::DB::Structure::StructuralConnectionHandlerType::StructuralConnectionHandlerType::get(
    //      StructuralConnectionHandlerType*,
    //      bool )
    //
    internal static unsafe object StructuralConnectionHandlerTypeProxy_StructuralConnectionHandlerType_Creator(StructuralConnectionHandlerType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // StructuralConnectionHandlerType pointer into its proxy, passing owned unchanged.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerTypeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionSettingsProxy^ __clrcall StructuralConnectionSettingsProxy::StructuralConnectionSettingsProxy::DB::Structure::StructuralConnectionSettings::StructuralConnectionSettings::get(
    //      StructuralConnectionSettings*,
    //      bool )
    //
    internal static unsafe object StructuralConnectionSettingsProxy_StructuralConnectionSettings_Creator(StructuralConnectionSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Wraps StructuralConnectionSettings; the returned object must be cast to
        // StructuralConnectionSettingsProxy before use.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionSettingsProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionTypeProxy^ __clrcall StructuralConnectionTypeProxy::StructuralConnectionTypeProxy::DB::Structure::StructuralConnectionType::StructuralConnectionType::get(
    //      StructuralConnectionType*,
    //      bool )
    //
    internal static unsafe object StructuralConnectionTypeProxy_StructuralConnectionType_Creator(StructuralConnectionType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // StructuralConnectionType pointer into StructuralConnectionTypeProxy, with the owned byte
        // marshalled as U1.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionsProviderRegistryProxy^ __clrcall StructuralConnectionsProviderRegistryProxy::StructuralConnectionsProviderRegistryProxy::DB::Structure::StructuralConnectionsProviderRegistry::StructuralConnectionsProviderRegistry::get(
    //      StructuralConnectionsProviderRegistry*,
    //      bool )
    //
    internal static unsafe object StructuralConnectionsProviderRegistryProxy_StructuralConnectionsProviderRegistry_Creator(StructuralConnectionsProviderRegistry* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Wraps the connections provider registry pointer.
        // DestroyStructuralConnectionsProviderRegistry above is the teardown helper for the same
        // native type.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderRegistryProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionCParallelFlangeProxy^ __clrcall StructuralSectionCParallelFlangeProxy::StructuralSectionCParallelFlangeProxy::DB::Structure::StructuralSections::StructuralSectionCParallelFlange::StructuralSectionCParallelFlange::get(
    //      StructuralSectionCParallelFlange*,
    //      bool )
    //
    internal static unsafe object StructuralSectionCParallelFlangeProxy_StructuralSectionCParallelFlange_Creator(StructuralSectionCParallelFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Section creators from here down wrap a StructuralSections native type in the matching
        // proxy from that namespace; this one handles the C parallel-flange section.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCParallelFlangeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionCProfileProxy^ __clrcall StructuralSectionCProfileProxy::StructuralSectionCProfileProxy::DB::Structure::StructuralSections::StructuralSectionCProfile::StructuralSectionCProfile::get(
    //      StructuralSectionCProfile*,
    //      bool )
    //
    internal static unsafe object StructuralSectionCProfileProxy_StructuralSectionCProfile_Creator(StructuralSectionCProfile* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // C-profile section pointer into its proxy, with owned passed through.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCProfileProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionCProfileWithFoldProxy^ __clrcall StructuralSectionCProfileWithFoldProxy::StructuralSectionCProfileWithFoldProxy::DB::Structure::StructuralSections::StructuralSectionCProfileWithFold::StructuralSectionCProfileWithFold::get(
    //      StructuralSectionCProfileWithFold*,
    //      bool )
    //
    internal static unsafe object StructuralSectionCProfileWithFoldProxy_StructuralSectionCProfileWithFold_Creator(StructuralSectionCProfileWithFold* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // C-profile-with-fold section; as elsewhere, pNativeObj is not tested for null before
        // construction.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCProfileWithFoldProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionCProfileWithLipsProxy^ __clrcall StructuralSectionCProfileWithLipsProxy::StructuralSectionCProfileWithLipsProxy::DB::Structure::StructuralSections::StructuralSectionCProfileWithLips::StructuralSectionCProfileWithLips::get(
    //      StructuralSectionCProfileWithLips*,
    //      bool )
    //
    internal static unsafe object StructuralSectionCProfileWithLipsProxy_StructuralSectionCProfileWithLips_Creator(StructuralSectionCProfileWithLips* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // C-profile-with-lips section pointer wrapped with the caller's owned flag.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCProfileWithLipsProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionCSlopedFlangeProxy^ __clrcall StructuralSectionCSlopedFlangeProxy::StructuralSectionCSlopedFlangeProxy::DB::Structure::StructuralSections::StructuralSectionCSlopedFlange::StructuralSectionCSlopedFlange::get(
    //      StructuralSectionCSlopedFlange*,
    //      bool )
    //
    internal static unsafe object StructuralSectionCSlopedFlangeProxy_StructuralSectionCSlopedFlange_Creator(StructuralSectionCSlopedFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // C sloped-flange section pointer into its proxy; each call returns a new object.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionCSlopedFlangeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionColdFormedProxy^ __clrcall StructuralSectionColdFormedProxy::StructuralSectionColdFormedProxy::DB::Structure::StructuralSections::StructuralSectionColdFormed::StructuralSectionColdFormed::get(
    //      StructuralSectionColdFormed*,
    //      bool )
    //
    internal static unsafe object StructuralSectionColdFormedProxy_StructuralSectionColdFormed_Creator(StructuralSectionColdFormed* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Cold-formed section pointer wrapped, with owned forwarded unchanged.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionColdFormedProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionConcreteCrossProxy^ __clrcall StructuralSectionConcreteCrossProxy::StructuralSectionConcreteCrossProxy::DB::Structure::StructuralSections::StructuralSectionConcreteCross::StructuralSectionConcreteCross::get(
    //      StructuralSectionConcreteCross*,
    //      bool )
    //
    internal static unsafe object StructuralSectionConcreteCrossProxy_StructuralSectionConcreteCross_Creator(StructuralSectionConcreteCross* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Concrete cross section into StructuralSectionConcreteCrossProxy.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionConcreteCrossProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionConcreteRectangleCutProxy^ __clrcall StructuralSectionConcreteRectangleCutProxy::StructuralSectionConcreteRectangleCutProxy::DB::Structure::StructuralSections::StructuralSectionConcreteRectangleCut::StructuralSectionConcreteRectangleCut::get(
    //      StructuralSectionConcreteRectangleCut*,
    //      bool )
    //
    internal static unsafe object StructuralSectionConcreteRectangleCutProxy_StructuralSectionConcreteRectangleCut_Creator(StructuralSectionConcreteRectangleCut* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Concrete rectangle-cut section pointer wrapped with the owned flag.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionConcreteRectangleCutProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionConcreteRectangleProxy^ __clrcall StructuralSectionConcreteRectangleProxy::StructuralSectionConcreteRectangleProxy::DB::Structure::StructuralSections::StructuralSectionConcreteRectangle::StructuralSectionConcreteRectangle::get(
    //      StructuralSectionConcreteRectangle*,
    //      bool )
    //
    internal static unsafe object StructuralSectionConcreteRectangleProxy_StructuralSectionConcreteRectangle_Creator(StructuralSectionConcreteRectangle* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Concrete rectangle section into its proxy, returned as object.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionConcreteRectangleProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionConcreteRoundProxy^ __clrcall StructuralSectionConcreteRoundProxy::StructuralSectionConcreteRoundProxy::DB::Structure::StructuralSections::StructuralSectionConcreteRound::StructuralSectionConcreteRound::get(
    //      StructuralSectionConcreteRound*,
    //      bool )
    //
    internal static unsafe object StructuralSectionConcreteRoundProxy_StructuralSectionConcreteRound_Creator(StructuralSectionConcreteRound* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Concrete round section pointer wrapped; owned is passed through as given.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionConcreteRoundProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionConcreteTProxy^ __clrcall StructuralSectionConcreteTProxy::StructuralSectionConcreteTProxy::DB::Structure::StructuralSections::StructuralSectionConcreteT::StructuralSectionConcreteT::get(
    //      StructuralSectionConcreteT*,
    //      bool )
    //
    internal static unsafe object StructuralSectionConcreteTProxy_StructuralSectionConcreteT_Creator(StructuralSectionConcreteT* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Concrete T section into StructuralSectionConcreteTProxy.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionConcreteTProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionHotRolledProxy^ __clrcall StructuralSectionHotRolledProxy::StructuralSectionHotRolledProxy::DB::Structure::StructuralSections::StructuralSectionHotRolled::StructuralSectionHotRolled::get(
    //      StructuralSectionHotRolled*,
    //      bool )
    //
    internal static unsafe object StructuralSectionHotRolledProxy_StructuralSectionHotRolled_Creator(StructuralSectionHotRolled* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // Hot-rolled section pointer wrapped with the caller's owned flag.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionHotRolledProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionIParallelFlangeProxy^ __clrcall StructuralSectionIParallelFlangeProxy::StructuralSectionIParallelFlangeProxy::DB::Structure::StructuralSections::StructuralSectionIParallelFlange::StructuralSectionIParallelFlange::get(
    //      StructuralSectionIParallelFlange*,
    //      bool )
    //
    internal static unsafe object StructuralSectionIParallelFlangeProxy_StructuralSectionIParallelFlange_Creator(StructuralSectionIParallelFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionIParallelFlangeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionISlopedFlangeProxy^ __clrcall StructuralSectionISlopedFlangeProxy::StructuralSectionISlopedFlangeProxy::DB::Structure::StructuralSections::StructuralSectionISlopedFlange::StructuralSectionISlopedFlange::get(
    //      StructuralSectionISlopedFlange*,
    //      bool )
    //
    internal static unsafe object StructuralSectionISlopedFlangeProxy_StructuralSectionISlopedFlange_Creator(StructuralSectionISlopedFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionISlopedFlangeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionISplitParallelFlangeProxy^ __clrcall StructuralSectionISplitParallelFlangeProxy::StructuralSectionISplitParallelFlangeProxy::DB::Structure::StructuralSections::StructuralSectionISplitParallelFlange::StructuralSectionISplitParallelFlange::get(
    //      StructuralSectionISplitParallelFlange*,
    //      bool )
    //
    internal static unsafe object StructuralSectionISplitParallelFlangeProxy_StructuralSectionISplitParallelFlange_Creator(StructuralSectionISplitParallelFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionISplitParallelFlangeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionISplitSlopedFlangeProxy^ __clrcall StructuralSectionISplitSlopedFlangeProxy::StructuralSectionISplitSlopedFlangeProxy::DB::Structure::StructuralSections::StructuralSectionISplitSlopedFlange::StructuralSectionISplitSlopedFlange::get(
    //      StructuralSectionISplitSlopedFlange*,
    //      bool )
    //
    internal static unsafe object StructuralSectionISplitSlopedFlangeProxy_StructuralSectionISplitSlopedFlange_Creator(StructuralSectionISplitSlopedFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionISplitSlopedFlangeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionIWeldedProxy^ __clrcall StructuralSectionIWeldedProxy::StructuralSectionIWeldedProxy::DB::Structure::StructuralSections::StructuralSectionIWelded::StructuralSectionIWelded::get(
    //      StructuralSectionIWelded*,
    //      bool )
    //
    internal static unsafe object StructuralSectionIWeldedProxy_StructuralSectionIWelded_Creator(StructuralSectionIWelded* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionIWeldedProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionIWideFlangeProxy^ __clrcall StructuralSectionIWideFlangeProxy::StructuralSectionIWideFlangeProxy::DB::Structure::StructuralSections::StructuralSectionIWideFlange::StructuralSectionIWideFlange::get(
    //      StructuralSectionIWideFlange*,
    //      bool )
    //
    internal static unsafe object StructuralSectionIWideFlangeProxy_StructuralSectionIWideFlange_Creator(StructuralSectionIWideFlange* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionIWideFlangeProxy(pNativeObj, owned);
    }
    
    //
    // Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralSectionLAngleProxy^ __clrcall StructuralSectionLAngleProxy::StructuralSectionLAngleProxy::DB::Structure::StructuralSections::StructuralSectionLAngle::StructuralSectionLAngle::get(
    //      StructuralSectionLAngle*,
    //      bool )
    //
    internal static unsafe object StructuralSectionLAngleProxy_StructuralSectionLAngle_Creator(StructuralSectionLAngle* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // L angle section into StructuralSectionLAngleProxy, the last Creator in this group; it
        // follows the same pointer-plus-owned pattern as all the others above.
        return new Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionLAngleProxy(pNativeObj, owned);
    }
}
