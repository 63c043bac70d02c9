using Autodesk.Revit.Proxy.DB;

internal partial class Module1
{
	/// <summary>
	/// The layer and sweep-info wrappers that WrapCompoundStructureLayer and WrapWallSweepInfoOut
	/// delegate to: the proxy borrows the native object, and a null pointer gives a null proxy.
	/// </summary>
	internal unsafe static void CompoundStructureLayerToManaged(CompoundStructureLayer* nativeObj, ref CompoundStructureLayerProxy managedObj)
	{
		managedObj = nativeObj == null ? null : new CompoundStructureLayerProxy(nativeObj, false);
	}

	internal unsafe static void WallSweepInfoToManaged(WallSweepInfo* nativeObj, ref WallSweepInfoProxy managedObj)
	{
		managedObj = nativeObj == null ? null : new WallSweepInfoProxy(nativeObj, false);
	}
}
