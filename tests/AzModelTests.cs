/*
 * Builds a Model3DTable holding one model of each system kind with every element type, saves it to
 * binary and loads it back, checking each field and that the loader consumes exactly the saved
 * bytes. Older trims a fresh save down to what an earlier format version holds, so the version
 * branches of the loaders are run against streams with fields absent; such fields keep whatever
 * the target held before loading. The remaining tests cover element geometry, how size text in
 * ElmSize and BlockName becomes numbers, the element flags, and the Chinese names of model kinds.
 */
using System;
using System.IO;
using SyteVik.AzModel;
using SyteVik.Data;
using SyteVik.Graph;
using Tests.Support;
using Xunit;

public class AzModelTests
{
    /// <summary>
    /// Runs once before the first test in the class, so both registrations are in place before any
    /// stream is saved or loaded.
    /// </summary>
    static AzModelTests()
    {
        GraphObjHelper.RegisterGraphObj();
        AzElementObjHelper.RegisterGraphObj();
    }

    private static Segment Seg(double x1, double y1, double x2, double y2)
    {
        // Segment-based elements take their plan ends from this segment; their heights come from
        // StartHi and EndHi.
        return new Segment { StartPoint = new Point2D(x1, y1), EndPoint = new Point2D(x2, y2) };
    }

    private static Model3D Model(string lb, params Entity[] elements)
    {
        // ModelId is Lb plus "-1", so the sprinkler model loads back as "TSpkSystem-1".
        var model = new Model3D { ModelId = lb + "-1", Title = "模型", Lb = lb, Area = "A区", Floor = "1F", Bg = 3000, Offset = new Point2D(10, 20) };
        foreach (Entity e in elements)
            model.Model.AddEntity(e);
        return model;
    }

    /// <summary>A table with one model of each kind and every element type.</summary>
    private static Model3DTable Table()
    {
        // Almost every value is set away from its default, so a field skipped on save or on load
        // shows up as a mismatch.
        var table = new Model3DTable { MaxRange = new ARect(-1, -2, 300, 400) };
        // W is set on OftSpVect so the round trip also covers the fourth component of a Point3D.
        var pipe = new ElmPipe { InnerEntity = Seg(1, 2, 3, 4), SubType = "镀锌钢管", Group = "G1", Memo = "备注", ElmSize = "50", BaseZ = 2.5,
            Offset = new Point2D(7, 8), NeedOftLen = true, PdxTag = 3, HLTag = 4, StartHi = 5, EndHi = 6,
            OftSpVect = new Point3D(1, 2, 3) { W = 4 }, OftEpVect = new Point3D(5, 6, 7) };
        // One AccRec is added so the nested accessory list is saved and loaded too.
        var acc = new ElmAcc { InnerEntity = new PointFigure { Point = new Point2D(3, 4) }, IsQj = true, Num = 3, EndHi = 2.8, MaxSize = 100, NodeTyp = 2, Hi = 3.1 };
        acc.AccList.Add(new AccRec { Point = new Point2D(1, 1), Gg = "DN50", Vect = new Point2D(1, 0), ZVect = new Point2D(0, 1), Hi = 2.9, Gg2 = "DN25" });
        var sxLg = new ElmSxLg { InnerEntity = new BlockReference(), LgType = "上下", SLgGd = 1.1, XLgGd = 2.2, SLgGj = "25", XLgGj = "32", ZyType = 4, OftSize = 0.3, UpStartDrawZ = 4.4, DownStartDrawZ = 5.5 };
        table.Models.Add(Model(AzGclType.MType_SpriklerModel, pipe,
            new ElmVertPipe { InnerEntity = new Circle { Center = new Point2D(5, 5), Radius = 1 }, StartHi = 1, EndHi = 4, ElmSize = "80" },
            new ElmSprinkler { InnerEntity = new Circle { Center = new Point2D(1, 1), Radius = 0.2 }, Lgcd = 0.1, BS = 2, XLgcd = 0.15, SpkType = "上下喷头", CalcStatus = true },
            acc, sxLg));
        var eltPipe = new ElmEltPipe { InnerEntity = Seg(0, 0, 0, 9), ElmSize = "20", PipeBh = "SC", PgInfo = "WC", PxGs = "2", InBrige = true };
        // Device fills the same values into an ElmDevice and an ElmEltPdx, so both must load back
        // with identical fields and their own exact types.
        table.Models.Add(Model(AzGclType.MType_EltModel, eltPipe,
            Device(new ElmDevice()), Device(new ElmEltPdx()), new ElmIndicator { InnerEntity = new BlockReference { Position = new Point2D(2, 2) } }));
        table.Models.Add(Model(AzGclType.MType_DuctModel,
            new ElmFg { InnerEntity = Seg(0, 0, 10, 0), BlockName = "D200", IsCircle = true },
            new ElmFg { InnerEntity = Seg(0, 0, 0, 10), BlockName = "500*300" },
            new ElmVertFg { InnerEntity = new BlockReference { Position = new Point2D(9, 9) }, BlockName = "630x320", StartHi = 1, EndHi = 3, ConnectPdx = true, IsDj = true },
            new ElmFgFt { InnerEntity = new BlockReference { Position = new Point2D(4, 4) } }));
        table.Models.Add(Model(AzGclType.MType_CableTrayModel,
            new ElmBridge { InnerEntity = Seg(0, 0, 6, 8), BlockName = "400x200", StartHi = 2, EndHi = 2.5 },
            new ElmVertBridge { InnerEntity = new BlockReference { Position = new Point2D(6, 8) }, BlockName = "300x100", StartHi = 2.5, EndHi = 4 }));
        table.Models.Add(Model(AzGclType.MType_HydrantModel,
            new ElmHydrant { InnerEntity = new BlockReference { Position = new Point2D(1, 9) }, ZgSize = 65, DisToFloor = 1.1, PipeDisToFloor = 0.9 },
            new ElmCountDot { InnerEntity = new BlockReference { Position = new Point2D(2, 9) }, NodeTyp = 1 },
            new ElmArea { InnerEntity = new PolyLine() }));
        return table;
    }

    /// <summary>
    /// Returns the object it was given, with its BlockReference at (8, 1) and every Device field
    /// set.
    /// </summary>
    private static ElmDevice Device(ElmDevice d)
    {
        d.InnerEntity = new BlockReference { Position = new Point2D(8, 1) };
        d.DeviceBh = "1"; d.DeviceName = "灯"; d.DeviceType = "T"; d.DeviceGg = "40W"; d.DeviceDw = "套"; d.DeviceLgCnt = "2"; d.DeviceAzgd = "2.6"; d.DeviceDeduct = "0.5";
        return d;
    }

    private static MemoryStream Saved(IBinSerial value)
    {
        var stream = new MemoryStream();
        value.SaveToStream(stream);
        // Rewound so the caller can load or copy from the start.
        stream.Position = 0;
        return stream;
    }

    private static T At<T>(Model3DTable table, int model, int index) where T : Entity
    {
        // Assert.IsType demands the exact runtime type, so an element restored as its base class
        // fails here; indexes follow the order the elements were added in Table.
        return Assert.IsType<T>(((Model3D)table.Models[model]).Model[index]);
    }

    [Fact]
    public void Model3DTableRoundTripsThroughBinaryWithEveryElementKindAndMaxRange()
    {
        MemoryStream stream = Saved(Table());
        var table = new Model3DTable();
        table.LoadFromStream(stream);
        // Reading fewer or more bytes than were written would mean save and load disagree on the
        // layout.
        Assert.Equal(stream.Length, stream.Position);
        Assert.Equal(new ARect(-1, -2, 300, 400), table.MaxRange);
        Assert.Equal(5, table.Models.Count);
        var spk = (Model3D)table.Models[0];
        Assert.Equal(new object[] { "TSpkSystem-1", "模型", "TSpkSystem", "A区", "1F", 3000.0, new Point2D(10, 20), 5 },
            new object[] { spk.ModelId, spk.Title, spk.Lb, spk.Area, spk.Floor, spk.Bg, spk.Offset, spk.Model.EntityList.Count });

        ElmPipe pipe = At<ElmPipe>(table, 0, 0);
        Assert.Equal(new object[] { "镀锌钢管", "G1", "备注", "50", 2.5, new Point2D(7, 8), true, 3, 4, 5.0, 6.0, new Point3D(1, 2, 3) { W = 4 }, new Point3D(5, 6, 7) },
            new object[] { pipe.SubType, pipe.Group, pipe.Memo, pipe.ElmSize, pipe.BaseZ, pipe.Offset, pipe.NeedOftLen, pipe.PdxTag, pipe.HLTag,
                pipe.StartHi, pipe.EndHi, pipe.OftSpVect, pipe.OftEpVect });
        Assert.Equal(new Point2D(1, 2), Assert.IsType<Segment>(pipe.InnerEntity).StartPoint);
        ElmVertPipe vert = At<ElmVertPipe>(table, 0, 1);
        // Position is the circle's centre, and Gj is ElmSize "80" read as a number.
        Assert.Equal(new object[] { new Point2D(5, 5), 1.0, 4.0, 80.0 }, new object[] { vert.Position, vert.StartHi, vert.EndHi, vert.Gj });
        ElmSprinkler spr = At<ElmSprinkler>(table, 0, 2);
        Assert.Equal(new object[] { new Point2D(1, 1), 0.1, 2, 0.15, "上下喷头", true }, new object[] { spr.Position, spr.Lgcd, spr.BS, spr.XLgcd, spr.SpkType, spr.CalcStatus });
        ElmAcc acc = At<ElmAcc>(table, 0, 3);
        // The accessory's Position is the point of its PointFigure.
        Assert.Equal(new object[] { new Point2D(3, 4), true, 3, 2.8, 100.0, 2, 3.1 }, new object[] { acc.Position, acc.IsQj, acc.Num, acc.EndHi, acc.MaxSize, acc.NodeTyp, acc.Hi });
        var rec = Assert.IsType<AccRec>(Assert.Single(acc.AccList));
        Assert.Equal(new object[] { new Point2D(1, 1), "DN50", new Point2D(1, 0), new Point2D(0, 1), 2.9, "DN25" }, new object[] { rec.Point, rec.Gg, rec.Vect, rec.ZVect, rec.Hi, rec.Gg2 });
        ElmSxLg sxLg = At<ElmSxLg>(table, 0, 4);
        Assert.Equal(new object[] { "上下", 1.1, 2.2, "25", "32", 4, 0.3, 4.4, 5.5 },
            new object[] { sxLg.LgType, sxLg.SLgGd, sxLg.XLgGd, sxLg.SLgGj, sxLg.XLgGj, sxLg.ZyType, sxLg.OftSize, sxLg.UpStartDrawZ, sxLg.DownStartDrawZ });

        ElmEltPipe elt = At<ElmEltPipe>(table, 1, 0);
        // Size is ElmSize "20" read as a number.
        Assert.Equal(new object[] { "SC", "WC", "2", true, 20.0 }, new object[] { elt.PipeBh, elt.PgInfo, elt.PxGs, elt.InBrige, elt.Size });
        // The derived ElmEltPdx is checked against the same field list as ElmDevice.
        foreach (ElmDevice d in new[] { At<ElmDevice>(table, 1, 1), At<ElmEltPdx>(table, 1, 2) })
            Assert.Equal(new object[] { new Point2D(8, 1), "1", "灯", "T", "40W", "套", "2", "2.6", "0.5" },
                new object[] { d.Position, d.DeviceBh, d.DeviceName, d.DeviceType, d.DeviceGg, d.DeviceDw, d.DeviceLgCnt, d.DeviceAzgd, d.DeviceDeduct });
        Assert.Equal(new Point2D(2, 2), At<ElmIndicator>(table, 1, 3).Position);

        Assert.True(At<ElmFg>(table, 2, 0).IsCircle);
        // IsCircle was never set on the second duct, so it loads as false.
        Assert.Equal(new object[] { false, "500*300" }, new object[] { At<ElmFg>(table, 2, 1).IsCircle, At<ElmFg>(table, 2, 1).BlockName });
        ElmVertFg vertFg = At<ElmVertFg>(table, 2, 2);
        Assert.Equal(new object[] { new Point2D(9, 9), "630x320", 1.0, 3.0, true, true },
            new object[] { vertFg.Position, vertFg.BlockName, vertFg.StartHi, vertFg.EndHi, vertFg.ConnectPdx, vertFg.IsDj });
        Assert.Equal(new Point2D(4, 4), At<ElmFgFt>(table, 2, 3).Position);

        ElmBridge bridge = At<ElmBridge>(table, 3, 0);
        Assert.Equal(new object[] { "400x200", 2.0, 2.5 }, new object[] { bridge.BlockName, bridge.StartHi, bridge.EndHi });
        Assert.Equal(new Point2D(6, 8), At<ElmVertBridge>(table, 3, 1).Position);

        ElmHydrant hydrant = At<ElmHydrant>(table, 4, 0);
        Assert.Equal(new object[] { new Point2D(1, 9), 65.0, 1.1, 0.9 }, new object[] { hydrant.Position, hydrant.ZgSize, hydrant.DisToFloor, hydrant.PipeDisToFloor });
        Assert.Equal(1, At<ElmCountDot>(table, 4, 1).NodeTyp);
        // An empty PolyLine must come back as its own entity type.
        Assert.IsType<PolyLine>(At<ElmArea>(table, 4, 2).InnerEntity);
    }

    /// <summary>
    /// value saved at an older format level, less the bytes that level lacks: gaps are pairs of
    /// (bytes after the gap, gap length), the gap nearest the start first.
    /// </summary>
    private static MemoryStream Older(DataPacket value, int version, params int[] gaps)
    {
        // Setting Version before saving writes that format number into the stream, so the loader
        // takes the older branches; Model3DTable reports it back as LoadVersion.
        value.Version = version;
        var bytes = new System.Collections.Generic.List<byte>(Saved(value).ToArray());
        // Gaps are measured from the end, so cutting the one nearest the start first leaves the
        // offsets of later gaps unchanged; (16 + 64, 33, 0, 64) first removes the 33 bytes that
        // end 80 bytes before the end, then the last 64.
        for (int i = 0; i < gaps.Length; i += 2)
            bytes.RemoveRange(bytes.Count - gaps[i] - gaps[i + 1], gaps[i + 1]);
        return new MemoryStream(bytes.ToArray());
    }

    private static void Load(DataPacket target, MemoryStream stream)
    {
        target.LoadFromStream(stream);
        // Each trimmed stream must be read exactly to its end, so the bytes a version branch reads
        // match what that version wrote.
        Assert.Equal(stream.Length, stream.Position);
    }

    /// <summary>ModelElement's BaseZ, Offset, NeedOftLen, PdxTag and HLTag (from 1036 and 1037).</summary>
    private const int ElementTail = 8 + 16 + 1 + 4 + 4;

    [Fact]
    public void OlderStreamsSkipTheFieldsTheirVersionLacks()
    {
        // MaxRange is preset so the check can tell whether the 2001 load touched it.
        var table = new Model3DTable { MaxRange = new ARect(1, 1, 2, 2) };
        // With the last 32 bytes cut, a 2001 stream still yields all five models, and the preset
        // MaxRange survives.
        Load(table, Older(Table(), 2001, 0, 32));
        Assert.Equal(new object[] { 2001, new ARect(1, 1, 2, 2), 5 }, new object[] { table.LoadVersion, table.MaxRange, table.Models.Count });

        // The preset 9s and true mark the fields a 1035 stream lacks; they must survive the load
        // unchanged.
        var pipe = new ElmPipe { BaseZ = 9, Offset = new Point2D(9, 9), NeedOftLen = true, PdxTag = 9, OftSpVect = new Point3D(9, 9, 9) };
        // ElementTail is cut with 80 bytes still after it, then the last 64 bytes, so Memo and
        // EndHi load while BaseZ, Offset, NeedOftLen, PdxTag and OftSpVect keep the presets.
        Load(pipe, Older(new ElmPipe { InnerEntity = Seg(0, 0, 1, 1), Memo = "m", BaseZ = 1, PdxTag = 1, EndHi = 2, OftSpVect = new Point3D(1, 1, 1) }, 1035,
            16 + 64, ElementTail, 0, 64));
        Assert.Equal(new object[] { "m", 2.0, 9.0, new Point2D(9, 9), true, 9, new Point3D(9, 9, 9) },
            new object[] { pipe.Memo, pipe.EndHi, pipe.BaseZ, pipe.Offset, pipe.NeedOftLen, pipe.PdxTag, pipe.OftSpVect });
        var area = new ElmArea { PdxTag = 9, HLTag = 9 };
        // A 1036 stream lacks the last 8 bytes: BaseZ reads as 1, but both tags keep their preset
        // 9.
        Load(area, Older(new ElmArea { InnerEntity = new PolyLine(), BaseZ = 1, PdxTag = 1, HLTag = 1 }, 1036, 0, 8));
        Assert.Equal(new object[] { 1.0, 9, 9 }, new object[] { area.BaseZ, area.PdxTag, area.HLTag });

        var spr = new ElmSprinkler { XLgcd = 9, SpkType = "单喷头", CalcStatus = true };
        // At 1033 ElementTail is cut with 37 bytes after it and 13 more at the end, so Hi and Lgcd
        // load while XLgcd, SpkType and CalcStatus keep the presets.
        Load(spr, Older(new ElmSprinkler { InnerEntity = new Circle(), Hi = 3, Lgcd = 1, XLgcd = 1 }, 1033, 12 + 25, ElementTail, 0, 8 + 4 + 1));
        Assert.Equal(new object[] { 3.0, 1.0, 9.0, "单喷头", true }, new object[] { spr.Hi, spr.Lgcd, spr.XLgcd, spr.SpkType, spr.CalcStatus });
        // The same object is reused; at 1037 only the last byte is absent, so SpkType is read but
        // the earlier CalcStatus of true stays.
        Load(spr, Older(new ElmSprinkler { InnerEntity = new Circle(), SpkType = "上下喷头" }, 1037, 0, 1));
        Assert.Equal(new object[] { "上下喷头", true }, new object[] { spr.SpkType, spr.CalcStatus });

        var acc = new ElmAcc { Num = 9, MaxSize = 9 };
        // At 1035 ElementTail is cut with 44 bytes after it and 32 at the end; Hi loads, while Num
        // and MaxSize keep 9.
        Load(acc, Older(new ElmAcc { InnerEntity = new PointFigure(), Hi = 3, Num = 1, MaxSize = 1 }, 1035, 12 + 32, ElementTail, 0, 32));
        Assert.Equal(new object[] { 3.0, 9, 9.0 }, new object[] { acc.Hi, acc.Num, acc.MaxSize });

        var bridge = new ElmVertBridge { ConnectPdx = true, IsDj = true };
        // At 1032 the last 2 bytes are cut, and both flags keep their presets.
        Load(bridge, Older(new ElmVertBridge { InnerEntity = new BlockReference(), EndHi = 3 }, 1032, 18, ElementTail, 0, 2));
        Assert.Equal(new object[] { 3.0, true, true }, new object[] { bridge.EndHi, bridge.ConnectPdx, bridge.IsDj });
        // At 1033 only the last byte is cut, so ConnectPdx is read as the saved false while IsDj
        // stays true from the earlier preset.
        Load(bridge, Older(new ElmVertBridge { InnerEntity = new BlockReference() }, 1033, 18, ElementTail, 0, 1));
        Assert.Equal(new[] { false, true }, new[] { bridge.ConnectPdx, bridge.IsDj });

        var device = new ElmDevice { DeviceDeduct = "old" };
        // At 1038 the last 4 bytes are cut, so DeviceAzgd loads and DeviceDeduct keeps "old".
        Load(device, Older(new ElmDevice { InnerEntity = new BlockReference(), DeviceAzgd = "2.6" }, 1038, 0, 4));
        Assert.Equal(new[] { "2.6", "old" }, new[] { device.DeviceAzgd, device.DeviceDeduct });
    }

    [Fact]
    public void PipesDuctsAndBridgesGiveTheirEndsAtTheirHeights()
    {
        // The 3D ends are the segment's plan ends, with StartHi and EndHi as Z.
        Assert.Equal(new Point3D(1, 2, 5), new ElmPipe { InnerEntity = Seg(1, 2, 3, 4), StartHi = 5, EndHi = 6 }.GetStartPoint3D());
        Assert.Equal(new Point3D(3, 4, 6), new ElmPipe { InnerEntity = Seg(1, 2, 3, 4), StartHi = 5, EndHi = 6 }.GetEndPoint3D());
        // The arc's centre is left unset, so radius 2 swept from 0 through 90 degrees starts at
        // (2, 0) and ends at (0, 2); Near is used rather than exact equality because the
        // trigonometric values carry rounding.
        var elt = new ElmEltPipe { InnerEntity = new Arc { Radius = 2, StartAngle = 0, SweepAngle = 90 }, StartHi = 1, EndHi = 2 };
        Assert.Equal(new[] { 2, 0, 1.0 }, P(elt.GetStartPoint3D()), new Near());
        Assert.Equal(new[] { 0, 2, 2.0 }, P(elt.GetEndPoint3D()), new Near());
        // Vertical elements stand at one plan point, the circle centre or block position, and run
        // from StartHi to EndHi.
        var vert = new ElmVertPipe { InnerEntity = new Circle { Center = new Point2D(5, 6) }, StartHi = 1, EndHi = 4 };
        Assert.Equal(new[] { new Point3D(5, 6, 1), new Point3D(5, 6, 4) }, new[] { vert.GetStartPoint3D(), vert.GetEndPoint3D() });
        var fg = new ElmFg { InnerEntity = Seg(0, 0, 10, 0), StartHi = 3, EndHi = 3.5 };
        Assert.Equal(new[] { new Point3D(0, 0, 3), new Point3D(10, 0, 3.5) }, new[] { fg.GetStartPoint3D(), fg.GetEndPoint3D() });
        var vertFg = new ElmVertFg { InnerEntity = new BlockReference { Position = new Point2D(9, 9) }, StartHi = 1, EndHi = 3 };
        Assert.Equal(new[] { new Point3D(9, 9, 1), new Point3D(9, 9, 3) }, new[] { vertFg.GetStartPoint3D(), vertFg.GetEndPoint3D() });
        var bridge = new ElmBridge { InnerEntity = Seg(0, 0, 6, 8), StartHi = 2, EndHi = 2.5 };
        Assert.Equal(new[] { new Point3D(0, 0, 2), new Point3D(6, 8, 2.5) }, new[] { bridge.GetStartPoint3D(), bridge.GetEndPoint3D() });
        var vertBridge = new ElmVertBridge { InnerEntity = new BlockReference { Position = new Point2D(6, 8) }, StartHi = 2.5, EndHi = 4 };
        Assert.Equal(new[] { new Point3D(6, 8, 2.5), new Point3D(6, 8, 4) }, new[] { vertBridge.GetStartPoint3D(), vertBridge.GetEndPoint3D() });
    }

    private static double[] P(Point3D p)
    {
        return new[] { p.X, p.Y, p.Z };
    }

    [Fact]
    public void AnEntityOfTheWrongKindGivesNoPoint()
    {
        // Each element accepts only its own entity kind: the segment-based ones throw Exception,
        // while the vertical, sprinkler and accessory ones fail with NullReferenceException.
        Assert.Throws<Exception>(() => new ElmPipe { InnerEntity = new Circle() }.GetStartPoint3D());
        Assert.Throws<Exception>(() => new ElmBridge { InnerEntity = new Text() }.GetEndPoint3D());
        Assert.Throws<NullReferenceException>(() => new ElmVertPipe { InnerEntity = Seg(0, 0, 1, 1) }.GetStartPoint3D());
        Assert.Throws<NullReferenceException>(() => new ElmVertBridge { InnerEntity = new Circle() }.GetEndPoint3D());
        Assert.Throws<NullReferenceException>(() => new ElmSprinkler { InnerEntity = new PointFigure() }.Position);
        Assert.Throws<NullReferenceException>(() => new ElmAcc { InnerEntity = new Circle() }.Position);
        // Setting Position with no entity is refused with a message naming the class.
        var exception = Assert.Throws<Exception>(() => new ElmCountDot { InnerEntity = null }.Position = new Point2D(1, 1));
        Assert.Equal("ElmCountDot's InnerEntity is Null", exception.Message);
    }

    [Fact]
    public void PipeSizeIsReadFromAndWrittenToElmSize()
    {
        var pipe = new ElmPipe { ElmSize = "25" };
        // Gj and Size both parse ElmSize, and setting Size writes the number back as text.
        Assert.Equal(new[] { 25.0, 25.0 }, new[] { pipe.Gj, pipe.Size });
        pipe.Size = 100;
        Assert.Equal("100", pipe.ElmSize);
        // An unset ElmSize reads as 0, but text with letters throws FormatException.
        Assert.Equal(0, new ElmPipe().Gj);
        Assert.Throws<FormatException>(() => new ElmPipe { ElmSize = "DN25" }.Gj);
    }

    [Fact]
    public void DuctSizesComeFromTheBlockNameAndTheCircleFlag()
    {
        double dim;
        // GetDimsByText recognises a round size by its D or Φ prefix and returns the number after
        // it; a rectangular size or null gives false.
        Assert.True(ElmFg.GetDimsByText("D100", out dim));
        Assert.Equal(100, dim);
        Assert.True(ElmFg.GetDimsByText("Φ80", out dim));
        Assert.Equal(80, dim);
        Assert.False(ElmFg.GetDimsByText("500*300", out dim));
        Assert.False(ElmFg.GetDimsByText(null, out dim));
        // Width and height split only on '*', so "500x300" and a round size give 0.
        Assert.Equal(new[] { 500.0, 300.0 }, new[] { ElmFg.GetWidthByText("500*300"), ElmFg.GetHeightByText("500*300") });
        Assert.Equal(new[] { 0.0, 0.0 }, new[] { ElmFg.GetWidthByText("500x300"), ElmFg.GetHeightByText("D100") });

        var round = new ElmFg { BlockName = "D200" };
        // IsCircle is a flag of its own: a D-prefixed name does not set it, and setting any of
        // these flags leaves the others unchanged.
        Assert.False(round.IsCircle);
        round.IsCircle = true;
        Assert.True(round.IsCircle);
        Assert.False(round.Selected || round.IsVert || round.IsReadOnly || round.IsDefaultColor || round.IsBackground);
        // A round duct reports its diameter as width and 0 as height.
        Assert.Equal(new[] { 200.0, 0.0 }, new[] { round.GetWidth(), round.GetHeight() });
        var rect = new ElmFg { BlockName = "630*320", IsVert = true, IsDefaultColor = true };
        Assert.False(rect.IsCircle);
        Assert.Equal(new[] { 630.0, 320.0 }, new[] { rect.GetWidth(), rect.GetHeight() });
        var qj = new ElmAcc { IsQj = true };
        Assert.False(qj.Selected || qj.IsVert || qj.IsReadOnly || qj.IsDefaultColor || qj.IsBackground);
    }

    [Fact]
    public void BridgeSizeTextIsNormalisedToWidthTimesHeight()
    {
        // TrnasBzTextGg writes the separator as '*' and drops letters and units, as "CT300×150mm"
        // shows; "1020" and "105x50" pin the exact splits it makes for other inputs.
        Assert.Equal("400*200", ElmBridge.TrnasBzTextGg("400x200"));
        Assert.Equal("10*20", ElmBridge.TrnasBzTextGg("1020"));
        Assert.Equal("10*550", ElmBridge.TrnasBzTextGg("105x50"));
        Assert.Equal("300*150", ElmBridge.TrnasBzTextGg("CT300×150mm"));
        var bridge = new ElmBridge { BlockName = "400x200" };
        Assert.Equal(new[] { 400.0, 200.0 }, new[] { bridge.GetWidth(), bridge.GetHeight() });
        // A single number is the width; the height is 0.
        var vert = new ElmVertBridge { BlockName = "300" };
        Assert.Equal(new[] { 300.0, 0.0 }, new[] { vert.GetWidth(), vert.GetHeight() });
        Assert.Equal("400*200", ElmVertBridge.TrnasBzTextGg("400x200"));
        // A trailing separator with no second number gives a height of 0 in all three classes.
        Assert.Equal(new[] { 0.0, 0.0, 0.0 }, new[] { ElmBridge.GetHeightByText("400x"), ElmVertBridge.GetHeightByText("400x"), ElmFg.GetHeightByText("500*") });
    }

    [Fact]
    public void CopyingAVerticalBridgeKeepsItsFlags()
    {
        var copy = new ElmVertBridge();
        // AssignFrom copies the base EndHi as well as both vertical-bridge flags.
        copy.AssignFrom(new ElmVertBridge { InnerEntity = new BlockReference(), EndHi = 3, ConnectPdx = true, IsDj = true });
        Assert.Equal(new object[] { 3.0, true, true }, new object[] { copy.EndHi, copy.ConnectPdx, copy.IsDj });
    }

    [Fact]
    public void SizeTextThatIsNotASizeIsRefused()
    {
        // Empty or non-numeric size text throws FormatException rather than giving 0; an ElmFg
        // with no BlockName throws on GetWidth.
        Assert.Throws<FormatException>(() => ElmBridge.GetWidthByText(""));
        Assert.Throws<FormatException>(() => ElmVertBridge.GetWidthByText("宽"));
        double dim;
        Assert.Throws<FormatException>(() => ElmFg.GetDimsByText("Dx", out dim));
        Assert.Throws<FormatException>(() => ElmFg.GetWidthByText("a*b"));
        Assert.Throws<NullReferenceException>(() => new ElmFg().GetWidth());
    }

    [Fact]
    public void SprinklerIsTwoWayOnlyForItsExactTypeText()
    {
        // Only a SpkType equal to the two-way constant counts; the single-sprinkler constant and
        // null do not.
        Assert.True(new ElmSprinkler { SpkType = SprinklerType.SpkType_SXSprinkler }.IsSXSpk());
        Assert.False(new ElmSprinkler { SpkType = SprinklerType.SpkType_Sprinkler }.IsSXSpk());
        Assert.False(new ElmSprinkler().IsSXSpk());
    }

    [Fact]
    public void ModelKindsHaveChineseNamesAndAnUnknownOneNone()
    {
        // Each of the six kind constants has a name; an unknown kind and null both give an empty
        // string.
        Assert.Equal(new[] { "喷淋系统", "给排水系统", "通风系统", "桥架系统", "消火栓系统", "电气系统", "", "" },
            Array.ConvertAll(new[] { AzGclType.MType_SpriklerModel, AzGclType.MType_WaterModel, AzGclType.MType_DuctModel, AzGclType.MType_CableTrayModel,
                AzGclType.MType_HydrantModel, AzGclType.MType_EltModel, "TOther", null }, lb => new Model3D { Lb = lb }.GetModelTypeCNName()));
    }
}
