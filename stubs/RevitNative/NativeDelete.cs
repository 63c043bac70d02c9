// Stand-in for the native core's sized operator delete, which the proxy code calls as
// Module1.delete(pointer, size) after an object's destructor. Linked into the proxy assemblies
// that call it; 016 joins the name to its own operator delete instead.

internal partial class Module1
{
    internal static unsafe void delete(void* p, ulong size)
    {
        NativeCore.Free(p);
    }
}
