/*
 * Wraps a native RebarShapeConstraint180DegreeBendRadius in the RebarShapeConstraintProxy base,
 * which holds an owned pointer or reaches a borrowed one through a weak holder. Disposal first
 * runs this class's own release step, which does nothing, and then always runs the base Dispose.
 */
using Autodesk.Revit.Proxy.DB.Structure;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ModuleImpl = global::Module1;

namespace Autodesk.Revit.Proxy.DB.Structure
{
  using Autodesk.Revit.Proxy.DB;
  
  internal class RebarShapeConstraint180DegreeBendRadiusProxy : RebarShapeConstraintProxy 
  {
    /// <summary>
    /// The native pointer is upcast to RebarShapeConstraint because that is the type the base
    /// stores and returns. The owned flag passes through unchanged.
    /// </summary>
    internal unsafe RebarShapeConstraint180DegreeBendRadiusProxy(global::RebarShapeConstraint180DegreeBendRadius* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(((global::RebarShapeConstraint*)@object), owned) { }

    internal unsafe RebarShapeConstraint180DegreeBendRadiusProxy(global::RebarShapeConstraint180DegreeBendRadius* @object) : base(((global::RebarShapeConstraint*)@object)) { } 

    /// <summary>
    /// Builds a new native constraint from the parameter id and the arc reference type, then passes
    /// true so the base takes the object as owned.
    /// </summary>
    internal unsafe RebarShapeConstraint180DegreeBendRadiusProxy(global::Autodesk.Revit.Proxy.DB.ElementIdProxy paramId, global::Autodesk.Revit.Proxy.DB.Structure.RebarShapeArcReferenceTypeProxy refType) : base(((global::RebarShapeConstraint*)ModuleImpl.new_RebarShapeConstraint180DegreeBendRadius(paramId, refType)), true) { }

    ///<summary(copied)>
    /// Releases the unmanaged resources used by the RebarShapeConstraint180DegreeBendRadiusProxy and optionally releases the managed resources.
    ///</summary>
    ///<param name="disposing">
    /// true to release both managed and unmanaged resources; false to release only unmanaged resources
    ///</param>
    internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      
    }

    [HandleProcessCorruptedStateExceptions]  
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          ReleaseUnmanagedResources(true);
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
      else
      {
        // On the finalizer path, base.Dispose(false) runs its release step without disposing the
        // weak holder, which has its own finalizer.
        try
        {
          ReleaseUnmanagedResources(false);
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
    }


  }
}
