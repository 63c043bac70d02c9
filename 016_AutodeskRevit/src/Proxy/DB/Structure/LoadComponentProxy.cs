/*
 * Holds a native LoadComponent pointer that it alone releases, and rejects a null pointer at
 * construction. Dispose(true) and the false path both go through ReleaseUnmanagedResources, which
 * clears the field so the release happens at most once. getNativeObject returns the pointer as it
 * currently stands.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure {
  internal class LoadComponentProxy : IDisposable {
    protected unsafe LoadComponent* m_pOwnedObject;
    /// <summary>
    /// The field is assigned before the check. A null argument therefore leaves the field null and
    /// then throws ArgumentNullExceptionProxy naming the object parameter.
    /// </summary>
    internal unsafe LoadComponentProxy(LoadComponent* @object) {
      this.m_pOwnedObject = @object;
      if (@object != null)
        return;
      throw new Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("d:\\ship\\2017_px64\\source\\structural\\structuraldbapi\\gensrc\\APILoadCombinationProxy.cpp", 301, "Autodesk::Revit::Proxy::DB::Structure::LoadComponentProxy::LoadComponentProxy"), "object");
    }

    /// <summary>
    /// For a non-null pointer there are three paths. When disposing, it calls Module1.inv and then
    /// Module1.delete on the pointer. Otherwise, if Module1.iqp returns an application, the pointer
    /// goes with hsd of that application to Module1.grs. Failing that, if Module1.iqo is true, it
    /// takes the inv and delete path. If neither holds, nothing is called on the pointer.
    /// </summary>
    internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing) {
      LoadComponent* pOwnedObject = m_pOwnedObject;
      if (pOwnedObject != null)
      {
        if (disposing)
        {
          LoadComponent* argument = pOwnedObject;
          Module1.inv(argument);
          Module1.delete((void*) argument, 16UL);
        }
        else if (Module1.iqp() != null)
        {
          RevitApplication* app = Module1.iqp();
          pOwnedObject = m_pOwnedObject;
          Module1.grs(Module1.hsd(app), pOwnedObject);
        }
        else if (Module1.iqo())
        {
          pOwnedObject = m_pOwnedObject;
          LoadComponent* p = pOwnedObject;
          if (p != null)
          {
            LoadComponent* argument = p;
            Module1.inv(argument);
            Module1.delete((void*) argument, 16UL);
          }
        }
        // The field is cleared on every branch, so any later call finds null and does nothing.
        m_pOwnedObject = (LoadComponent*) 0;
      }
    }

    /// <summary>
    /// This class has no link to fall back on, so this returns null after release.
    /// </summary>
    protected unsafe LoadComponent* getNativeObject() { return m_pOwnedObject; }

    internal unsafe LoadComponent* getNativeObjectAsLoadComponent() { return getNativeObject(); }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing)
      {
        ReleaseUnmanagedResources(true);
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
