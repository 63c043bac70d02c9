using System;

namespace Autodesk.Revit {
  /// <summary>
  /// A weak reference to a ModifyConnectionParametersServiceData through a native link, like
  /// SteelConnectionsServiceRef. It never owns the target and releases only the link.
  /// </summary>
  internal class ModifyConnectionParametersServiceDataRef : IDisposable {
    unsafe ProxyLink* m_weakPtr;

    internal unsafe ModifyConnectionParametersServiceData* getValidPtr() {
      Module1.validateManagedInstance((void*) m_weakPtr);
      ModifyConnectionParametersServiceData* pNativeObject = (ModifyConnectionParametersServiceData*) Module1.hpi(m_weakPtr);
      Module1.validateNativeInstance((void*) pNativeObject);
      return pNativeObject;
    }

    public unsafe void Dispose() {
      if (m_weakPtr != null)
        Module1.delete((void*) m_weakPtr, 8UL);
      m_weakPtr = (ProxyLink*) 0;
    }
  }
}
