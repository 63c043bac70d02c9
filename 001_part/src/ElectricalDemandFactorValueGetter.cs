using Autodesk.Revit.Proxy.DB.Electrical;

internal partial class Module1
{
    /// <summary>
    /// The converter ElectricalDemandFactorValueToManaged delegates to: like the other pointer
    /// converters, the proxy borrows the native value, and a null pointer gives a null proxy.
    /// </summary>
    internal static unsafe void ElectricalDemandFactorValueGetter(ElectricalDemandFactorValue* nativeObj, ref ElectricalDemandFactorValueProxy managedObj)
    {
        managedObj = nativeObj == null ? null : new ElectricalDemandFactorValueProxy(nativeObj, false);
    }
}
