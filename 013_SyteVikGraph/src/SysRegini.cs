/*
 * Reads and writes double values in the Windows registry, under HKEY_CURRENT_USER unless SetHKEY
 * replaces the root; that root is shared static state, so the change applies to every later call.
 */
using Microsoft.Win32;
namespace SyteVik.Graph
{
    public static class SysRegini
    {
        private static RegistryKey hkml;
        static SysRegini()
        {
            hkml =Registry.CurrentUser;
        }
        public static void SetHKEY(RegistryKey HKEY)
        {
            if (HKEY != null) hkml = HKEY;
        }
        public static double ReadReal(string Path, string id, double default_Val)
        {
            if (Path == "" || id == "")
                return default_Val;
            RegistryKey RegKey = hkml.OpenSubKey(Path, true);
            if (RegKey == null)
                return default_Val;
            // A missing value makes GetValue return null, and both that and an unparsable string
            // end in the catch, giving default_Val.
            try { return double.Parse(RegKey.GetValue(id).ToString()); }
            catch { return default_Val; }
        }
        public static double WriteReal(string Path, string id, double val)
        {
            if (Path == "" || id == "")
                return val;
            // CreateSubKey opens the key or creates it, so writing works even when the path does
            // not exist yet.
            RegistryKey RegKey = hkml.CreateSubKey(Path);
            RegKey.SetValue(id, val);
            return val;
        }
    }
    
}
