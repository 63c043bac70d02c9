/*
 * Defines one managed proxy class for each native structural section type. Each class is a thin
 * wrapper that passes a typed native pointer and an ownership flag to APIObjectProxy and adds
 * nothing of its own. Every constructor is internal and unsafe, so only code in this assembly that
 * already holds a pointer of the matching native type can build a proxy. The classes differ only
 * in the pointer type they accept, so the compiler keeps a wrapper from being built around the
 * wrong kind of section.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections {
  /// <summary>
  /// This class, like every class below it, has only a constructor, so all behaviour after
  /// construction comes from APIObjectProxy.
  /// </summary>
  internal class StructuralSectionCParallelFlangeProxy : APIObjectProxy {
    /// <summary>
    /// The @ prefix lets the C# keyword object be used as the parameter name. The owned flag is
    /// declared to marshal as a one-byte U1 value, and both arguments go to the base unchanged.
    /// </summary>
    internal unsafe StructuralSectionCParallelFlangeProxy(StructuralSectionCParallelFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionCProfileProxy : APIObjectProxy {
    internal unsafe StructuralSectionCProfileProxy(StructuralSectionCProfile* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionCProfileWithFoldProxy : APIObjectProxy {
    internal unsafe StructuralSectionCProfileWithFoldProxy(StructuralSectionCProfileWithFold* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionCProfileWithLipsProxy : APIObjectProxy {
    internal unsafe StructuralSectionCProfileWithLipsProxy(StructuralSectionCProfileWithLips* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionCSlopedFlangeProxy : APIObjectProxy {
    internal unsafe StructuralSectionCSlopedFlangeProxy(StructuralSectionCSlopedFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  /// <summary>
  /// The two general categories, cold-formed and hot-rolled, are wrapped the same way as the
  /// specific shapes. A caller holding one of these pointers gets no shape-specific proxy from this
  /// file.
  /// </summary>
  internal class StructuralSectionColdFormedProxy : APIObjectProxy {
    internal unsafe StructuralSectionColdFormedProxy(StructuralSectionColdFormed* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  /// <summary>
  /// The concrete section proxies start here. They repeat the same single-constructor pattern, each
  /// with its own native pointer type.
  /// </summary>
  internal class StructuralSectionConcreteCrossProxy : APIObjectProxy {
    internal unsafe StructuralSectionConcreteCrossProxy(StructuralSectionConcreteCross* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionConcreteRectangleProxy : APIObjectProxy {
    internal unsafe StructuralSectionConcreteRectangleProxy(StructuralSectionConcreteRectangle* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionConcreteRectangleCutProxy : APIObjectProxy {
    internal unsafe StructuralSectionConcreteRectangleCutProxy(StructuralSectionConcreteRectangleCut* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionConcreteRoundProxy : APIObjectProxy {
    internal unsafe StructuralSectionConcreteRoundProxy(StructuralSectionConcreteRound* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionConcreteTProxy : APIObjectProxy {
    internal unsafe StructuralSectionConcreteTProxy(StructuralSectionConcreteT* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionHotRolledProxy : APIObjectProxy {
    internal unsafe StructuralSectionHotRolledProxy(StructuralSectionHotRolled* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  /// <summary>
  /// The I-shaped variants that follow, parallel, sloped, split, welded and wide flange, each take
  /// a distinct native type, even where two shapes look alike.
  /// </summary>
  internal class StructuralSectionIParallelFlangeProxy : APIObjectProxy {
    internal unsafe StructuralSectionIParallelFlangeProxy(StructuralSectionIParallelFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionISlopedFlangeProxy : APIObjectProxy {
    internal unsafe StructuralSectionISlopedFlangeProxy(StructuralSectionISlopedFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionISplitParallelFlangeProxy : APIObjectProxy {
    internal unsafe StructuralSectionISplitParallelFlangeProxy(StructuralSectionISplitParallelFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionISplitSlopedFlangeProxy : APIObjectProxy {
    internal unsafe StructuralSectionISplitSlopedFlangeProxy(StructuralSectionISplitSlopedFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionIWeldedProxy : APIObjectProxy {
    internal unsafe StructuralSectionIWeldedProxy(StructuralSectionIWelded* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  internal class StructuralSectionIWideFlangeProxy : APIObjectProxy {
    internal unsafe StructuralSectionIWideFlangeProxy(StructuralSectionIWideFlange* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }

  /// <summary>
  /// This is the last proxy in the file. A new section type needs its own class written in this
  /// same form.
  /// </summary>
  internal class StructuralSectionLAngleProxy : APIObjectProxy {
    internal unsafe StructuralSectionLAngleProxy(StructuralSectionLAngle* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) {}
  }
}
