// Stand-in for the Windows critical sections the native core guards its hospice with (kernel32
// does not exist here), linked into the proxy assemblies whose critical blocks use them. Each
// section's address names one Monitor: re-entrant for the thread that holds it, one leave per enter.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _RTL_CRITICAL_SECTION { }

internal partial struct DiscardedObjectsHospice
{
    /// <summary>8 bytes: the section entered.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CriticalBlock { }
}

internal partial class Module1
{
    private static readonly Dictionary<IntPtr, object> s_criticalSections = new Dictionary<IntPtr, object>();

    private static unsafe object CriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        lock (s_criticalSections)
        {
            object section;
            if (!s_criticalSections.TryGetValue((IntPtr)cs, out section))
                s_criticalSections.Add((IntPtr)cs, section = new object());
            return section;
        }
    }

    internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        Monitor.Enter(CriticalSection(cs));
    }

    internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        Monitor.Exit(CriticalSection(cs));
    }
}
