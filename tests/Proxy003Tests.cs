/*
 * Tests proxies of the Proxy003 build that are constructed directly instead of through creator
 * functions. It covers the nine FamilyInstanceCreationDataProxy constructors and their argument
 * checks, and the RotateAngle setter. A placement reference reads its name from native data and
 * deletes that data once. Owned and borrowed objects are checked on Dispose and on finalization.
 * NativeCore.IsLive and the Destructed counter show what happened to each native block. The
 * finalizer test uses Dropped.Finalized and switches NativeCore.Application to choose between
 * deleting and discarding.
 */
extern alias Proxy003;
using System;
using System.Collections.Generic;
using Proxy003::Autodesk.Revit.Proxy.Creation;
using Proxy003::Autodesk.Revit.Proxy.DB;
using Proxy003::Autodesk.Revit.Proxy.DB.Electrical;
using Proxy003::Autodesk.Revit.Proxy.DB.Structure;
using Proxy003::Autodesk.Revit.Proxy.Exceptions;
using Tests.Support;
using Xunit;
using NativeCore = Proxy003::NativeCore;

public unsafe class Proxy003Tests
{
    /// <summary>
    /// Shared by several tests. It only has to be a non-null symbol for the argument checks.
    /// </summary>
    private static readonly FamilySymbolProxy Symbol = new FamilySymbolProxy(null);
    private static readonly XYZProxy Point = new XYZProxy();

    /// <summary>
    /// The face-based constructors reject a face whose Reference is null, so callers pick the
    /// variant they need.
    /// </summary>
    private static FaceProxy Face(bool withReference)
    {
        return new FaceProxy { Reference = withReference ? new ReferenceProxy() : null };
    }

    /// <summary>
    /// A point location proxy that owns its object (nothing in 003 makes one).
    /// </summary>
    private sealed class OwnedPointLocation : FamilyPointLocationProxy
    {
        /// <summary>
        /// Sets the protected m_pOwnedObject directly so the proxy owns the given block, which the
        /// finalizer test relies on.
        /// </summary>
        internal OwnedPointLocation(void* location)
        {
            m_pOwnedObject = (Proxy003::FamilyPointLocation*)location;
        }
    }

    [Fact]
    public void FamilyInstanceCreationDataRecordsWhichOfItsNineConstructorsFilledIt()
    {
        // The same list instance is checked by reference later, so the constructor must store it,
        // not copy it.
        var adaptive = new List<XYZProxy>();
        var forms = new[]
        {
            new FamilyInstanceCreationDataProxy(null, null, StructuralTypeProxy.NonStructural),
            new FamilyInstanceCreationDataProxy((CurveProxy)null, null, null, StructuralTypeProxy.NonStructural),
            new FamilyInstanceCreationDataProxy((XYZProxy)null, null, (LevelProxy)null, StructuralTypeProxy.NonStructural),
            new FamilyInstanceCreationDataProxy(null, null, (ElementProxy)null, StructuralTypeProxy.NonStructural),
            new FamilyInstanceCreationDataProxy(null, null, null, (LevelProxy)null, StructuralTypeProxy.NonStructural),
            new FamilyInstanceCreationDataProxy(null, null, null, (ElementProxy)null, StructuralTypeProxy.NonStructural),
            new FamilyInstanceCreationDataProxy(Face(true), Point, Point, Symbol),
            new FamilyInstanceCreationDataProxy(Face(true), new LineProxy(), Symbol),
            new FamilyInstanceCreationDataProxy(Symbol, adaptive),
        };
        // m_ctorIndex numbers the constructors from 1 in the order listed here, so form i must
        // report i + 1.
        for (int i = 0; i < forms.Length; i++)
            Assert.Equal(i + 1, forms[i].m_ctorIndex);
        Assert.Same(adaptive, forms[8].m_adaptivePoints);
        Assert.Same(Symbol, forms[6].m_symbol);
    }

    [Fact]
    public void FaceAndAdaptiveFormsRefuseMissingArgumentsByTheirNames()
    {
        // Each call leaves one required argument null and expects that argument's name in
        // ParamName.
        Assert.Equal("referenceDirection", Assert.Throws<ArgumentNullExceptionProxy>(() => new FamilyInstanceCreationDataProxy(Face(true), Point, null, Symbol)).ParamName);
        Assert.Equal("location", Assert.Throws<ArgumentNullExceptionProxy>(() => new FamilyInstanceCreationDataProxy(Face(true), null, Point, Symbol)).ParamName);
        Assert.Equal("face", Assert.Throws<ArgumentNullExceptionProxy>(() => new FamilyInstanceCreationDataProxy(null, Point, Point, Symbol)).ParamName);
        Assert.Equal("position", Assert.Throws<ArgumentNullExceptionProxy>(() => new FamilyInstanceCreationDataProxy(Face(true), null, Symbol)).ParamName);
        Assert.Equal("symbol", Assert.Throws<ArgumentNullExceptionProxy>(() => new FamilyInstanceCreationDataProxy(Face(true), new LineProxy(), null)).ParamName);
        Assert.Equal("adaptivePoints", Assert.Throws<ArgumentNullExceptionProxy>(() => new FamilyInstanceCreationDataProxy(Symbol, null)).ParamName);
        Assert.Equal("symbol", Assert.Throws<ArgumentNullExceptionProxy>(() => new FamilyInstanceCreationDataProxy(null, new List<XYZProxy>())).ParamName);

        // A face with no Reference is an argument error rather than a null error. Its message
        // points to ComputeReferences.
        var noReference = Assert.Throws<ArgumentExceptionProxy>(() => new FamilyInstanceCreationDataProxy(Face(false), Point, Point, Symbol));
        Assert.Equal("face", noReference.ParamName);
        Assert.Contains("ComputeReferences", noReference.Message);
        // The line form applies the same reference rule and records a pinned FunctionId line.
        Assert.Equal(122, Assert.Throws<ArgumentExceptionProxy>(() => new FamilyInstanceCreationDataProxy(Face(false), new LineProxy(), Symbol)).FunctionId.Line);
    }

    [Fact]
    public void RotateAngleRefusesNonFiniteValuesAndKeepsTheLastFiniteOne()
    {
        // RotateAngle starts at 0 and accepts any finite value, even -1e300.
        var data = new FamilyInstanceCreationDataProxy(Point, Symbol, StructuralTypeProxy.NonStructural);
        Assert.Equal(0.0, data.RotateAngle);
        data.RotateAngle = -1e300;
        // NaN and both infinities are rejected with ParamName "value" and leave the stored angle
        // at -1e300.
        foreach (double bad in new[] { double.NaN, double.PositiveInfinity, double.NegativeInfinity })
            Assert.Equal("value", Assert.Throws<ArgumentExceptionProxy>(() => data.RotateAngle = bad).ParamName);
        Assert.Equal(-1e300, data.RotateAngle);
    }

    [Fact]
    public void PlacementReferenceReadsItsNameAndDeletesItsDataOnce()
    {
        // The block is sized to the native struct, and its start is filled with a null-terminated
        // wide-char name for Name to read.
        var data = (Proxy003::FamilyPointPlacementReference*)NativeCore.New((ulong)sizeof(Proxy003::FamilyPointPlacementReference));
        char* name = (char*)data;
        foreach (char c in "Top\0")
            *name++ = c;
        // The access pointer is only stored and compared through getCDA, so a fixed non-null
        // address is used.
        var cda = (Proxy003::ControlledDocAccess*)0x10;
        int destructed = NativeCore.Destructed;

        var reference = new FamilyPointPlacementReferenceProxy(data, cda);
        Assert.Equal("Top", reference.Name);
        Assert.True(cda == reference.getCDA());
        // The second Dispose must do nothing: the data is destructed and freed exactly once, and
        // getCDA returns null afterwards.
        reference.Dispose();
        reference.Dispose();

        Assert.False(NativeCore.IsLive(data));
        Assert.Equal(destructed + 1, NativeCore.Destructed);
        Assert.True(null == reference.getCDA());
    }

    [Fact]
    public void ProxiesWithoutAnObjectRefuseToResolveAndDisposeCleanly()
    {
        // Default-constructed proxies hold no native object. Resolving it throws
        // InvalidOperationException, while Dispose, even twice, must not throw.
        var attachment = new ColumnAttachmentProxy();
        var location = new FamilyPointLocationProxy();
        Assert.Throws<InvalidOperationException>(() => { attachment.getNativeObjectAsColumnAttachment(); });
        Assert.Throws<InvalidOperationException>(() => { location.getNativeObjectAsFamilyPointLocation(); });
        attachment.Dispose();
        location.Dispose();
        location.Dispose();
    }

    [Fact]
    public void WrappersDeleteAnOwnedObjectAndLeaveABorrowedOne()
    {
        var owned = NativeCore.New(64);
        var borrowed = NativeCore.New(64);
        var symbol = NativeCore.New(64);

        // With true, PanelProxy owns and deletes its block. MullionProxy is given no flag and must
        // leave its block live.
        new PanelProxy((Proxy003::FamilyInstance*)owned, true).Dispose();
        var mullion = new MullionProxy((Proxy003::FamilyInstance*)borrowed);
        // The lighting device built over the mullion is never disposed, and the borrowed block
        // must still survive.
        new LightingDeviceProxy(mullion);
        mullion.Dispose();
        var truss = new TrussTypeProxy((Proxy003::FamilySymbol*)symbol, false);
        // A profile built over a borrowing truss type must not free the symbol block when
        // disposed.
        new FamilySymbolProfileProxy(truss, 1, 2, 0.5, true).Dispose();
        truss.Dispose();
        // Filters without native objects dispose without touching any block.
        new FamilyInstanceFilterProxy().Dispose();
        new StructuralMaterialTypeFilterProxy().Dispose();

        Assert.False(NativeCore.IsLive(owned));
        Assert.True(NativeCore.IsLive(borrowed));
        Assert.True(NativeCore.IsLive(symbol));
        NativeCore.Free(borrowed);
        NativeCore.Free(symbol);
    }

    [Fact]
    public void ADroppedOwnedProxyIsDeletedByItsFinalizerOrHandedToTheRunningApplication()
    {
        void* deleted = NativeCore.New(120);
        void* kept = NativeCore.New(120);
        // With no application set, the finalizer of a dropped owned proxy deletes its object.
        Assert.True(Dropped.Finalized(() => new OwnedPointLocation(deleted)));
        Assert.False(NativeCore.IsLive(deleted));

        // With a non-null application, the finalizer must instead add the object to
        // NativeCore.Discarded and leave it live.
        NativeCore.Application = (Proxy003::RevitApplication*)NativeCore.New(8);
        try
        {
            Assert.True(Dropped.Finalized(() => new OwnedPointLocation(kept)));
        }
        finally
        {
            // The application is cleared in finally, so a failed assertion does not leave later
            // tests running with one.
            NativeCore.Free(NativeCore.Application);
            NativeCore.Application = null;
        }
        Assert.Contains((IntPtr)kept, NativeCore.Discarded);
        Assert.True(NativeCore.IsLive(kept));
        // The discarded object is still allocated, so the test frees it itself.
        NativeCore.Free(kept);
    }
}
