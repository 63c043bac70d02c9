/*
 * Tests the SyteVik graph model: a Document with layers, line types, text styles, blocks and
 * entities, and the value types it is built from. Drawing builds one document with each table and
 * nine entities of different kinds. AssertDrawingFields checks what must survive, and it is reused
 * after a binary round trip through SaveToStream and LoadFromStream, an XML round trip, and a deep
 * copy by AssignFrom. Other tests pin geometry (lengths, cached ranges, angles in degrees) and the
 * text and JSON forms of points, rects, colours and point lists. The rest cover rejection of bad
 * stream data and the registry-driven entity filter RecordEntHaveTran.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.Win32;
using Newtonsoft.Json;
using SyteVik.Base;
using SyteVik.Data;
using SyteVik.Graph;
using Tests.Support;
using Xunit;

public class GraphTests
{
    static GraphTests()
    {
        // The static constructor runs once, before the first test of the class, so the graph types
        // are registered before any stream use.
        GraphObjHelper.RegisterGraphObj();
    }

    private static Poly Square()
    {
        // A 2×2 square with four vertices and one segment from vertex 1 to 2, centred at (1,1) and
        // sweeping -90. Filled and State are set so round trips can show those fields are kept.
        var poly = new Poly { VertexCnt = 4, SegCnt = 1, Filled = true, State = 5 };
        poly.Vertexs = new[] { V(0, 0), V(2, 0), V(2, 2), V(0, 2) };
        poly.Segs = new[] { new Seg2D { StartId = 1, EndId = 2, Center = new Point2D(1, 1), SweepAngle = -90, Flag = 3 } };
        return poly;
    }

    private static Vertex2D V(double x, double y)
    {
        return new Vertex2D { Pos = new Point2D(x, y) };
    }

    /// <summary>A drawing with one of each table and a spread of entity kinds.</summary>
    private static Document Drawing()
    {
        // The order of AddEntity calls matters, because AssertDrawingFields reads entities by
        // index: segment 0, arc 1, circle 2, text 3, polyline 4, poly 5, block reference 6,
        // dynamic entity 7, merged poly 8.
        var doc = new Document { FileName = "plan.dwg", FileVersion = "AC1027" };
        doc.Layers.Add(new Layer { Name = "墙", Color = new ByteColor(1, 2, 3, 200), LineWeight = 30 });
        doc.LineTypes.Add(new LineType { Name = "DASH", NumDashes = 2, Dashes = new[] { 5.0, -2.0 } });
        doc.TextStyles.Add(new TextStyle { Name = "仿宋", IsVertical = true, Flag = 4 });
        var block = new Block { Name = "门", Origin = new Point2D(1, 1) };
        block.AddEntity(new Segment { StartPoint = new Point2D(0, 0), EndPoint = new Point2D(1, 0) });
        doc.Blocks.Add(block);

        doc.AddEntity(new Segment { StartPoint = new Point2D(0, 0), EndPoint = new Point2D(3, 4), LayerName = "墙", Color = 0x112233, State = 6 });
        doc.AddEntity(new Arc { Center = new Point2D(1, 2), Radius = 2, StartAngle = 90, SweepAngle = -45 });
        doc.AddEntity(new Circle { Center = new Point2D(-1, 5), Radius = 10, Filled = true });
        doc.AddEntity(new Text { TextVal = "标高", StartPoint = new Point2D(7, 8), Vector = new Point2D(0, 1), Height = 2.5 });
        var polyline = new PolyLine();
        polyline.AddEntity(new Segment { EndPoint = new Point2D(3, 4) });
        polyline.AddEntity(new Arc { Radius = 1, SweepAngle = 180 });
        doc.AddEntity(polyline);
        doc.AddEntity(Square());
        // The reference carries its own circle and an attribute reference, separate from the
        // block's segment.
        var reference = new BlockReference { Name = "门", Position = new Point2D(10, 20), Rotation = 30, XScale = 2, YScale = 3 };
        reference.AddEntity(new Circle { Radius = 1 });
        reference.Attributes.Add(new AttributeReference { Tag = "NO", TextVal = "M1" });
        doc.AddEntity(reference);
        doc.AddEntity(new DynEntity { InnerEntity = new Circle { Center = new Point2D(4, 4), Radius = 3 } });
        var merged = new MergePoly();
        merged.InnerPolys.AddEntity(Square());
        doc.AddEntity(merged);
        return doc;
    }

    private static MemoryStream Saved(IBinSerial value)
    {
        var stream = new MemoryStream();
        value.SaveToStream(stream);
        // Rewinding lets the result be handed straight to LoadFromStream.
        stream.Position = 0;
        return stream;
    }

    private static T At<T>(Document doc, int index) where T : Entity
    {
        // IsType demands the exact class, so a round trip that changes an entity's type fails
        // here.
        return Assert.IsType<T>(doc.Entities[index]);
    }

    /// <summary>What both the binary and the XML forms keep of Drawing().</summary>
    private static void AssertDrawingFields(Document doc)
    {
        // Only fields that both the binary and XML forms keep are checked here. Nested contents
        // are checked by the individual tests.
        Assert.Equal("AC1027", doc.FileVersion);
        var layer = (Layer)doc.Layers[0];
        Assert.Equal(new object[] { "墙", new ByteColor(1, 2, 3, 200).Color, 30 }, new object[] { layer.Name, layer.Color.Color, layer.LineWeight });
        Assert.Equal(new[] { 5.0, -2.0 }, ((LineType)doc.LineTypes[0]).Dashes);
        Assert.Equal(2, ((LineType)doc.LineTypes[0]).NumDashes);
        var style = (TextStyle)doc.TextStyles[0];
        Assert.True(style.IsVertical);
        Assert.Equal(4, style.Flag);
        Assert.Equal(new Point2D(1, 1), ((Block)doc.Blocks[0]).Origin);
        Assert.Equal(9, doc.Entities.Count);
        Segment segment = At<Segment>(doc, 0);
        Assert.Equal(new object[] { new Point2D(3, 4), "墙", 0x112233, 6 }, new object[] { segment.EndPoint, segment.LayerName, segment.Color.Color, segment.State });
        Arc arc = At<Arc>(doc, 1);
        Assert.Equal(new object[] { new Point2D(1, 2), 2.0, 90.0, -45.0 }, new object[] { arc.Center, arc.Radius, arc.StartAngle, arc.SweepAngle });
        Assert.Equal(new Point2D(-1, 5), At<Circle>(doc, 2).Center);
        Text text = At<Text>(doc, 3);
        Assert.Equal(new object[] { "标高", new Point2D(7, 8), new Point2D(0, 1), 2.5 }, new object[] { text.TextVal, text.StartPoint, text.Vector, text.Height });
        At<PolyLine>(doc, 4);
        Poly poly = At<Poly>(doc, 5);
        Assert.Equal(new object[] { 4, 1, true, 5 }, new object[] { poly.VertexCnt, poly.SegCnt, poly.Filled, poly.State });
        Assert.Equal(new Point2D(2, 2), poly.Vertexs[2].Pos);
        Assert.Equal(new object[] { 1, 2, new Point2D(1, 1), -90.0, 3 },
            new object[] { poly.Segs[0].StartId, poly.Segs[0].EndId, poly.Segs[0].Center, poly.Segs[0].SweepAngle, poly.Segs[0].Flag });
        BlockReference reference = At<BlockReference>(doc, 6);
        Assert.Equal(new object[] { "门", new Point2D(10, 20), 30.0, 2.0, 3.0 },
            new object[] { reference.Name, reference.Position, reference.Rotation, reference.XScale, reference.YScale });
        Assert.Equal("M1", Assert.IsType<AttributeReference>(reference.Attributes[0]).TextVal);
        At<DynEntity>(doc, 7);
        At<MergePoly>(doc, 8);
    }

    [Fact]
    public void DocumentRoundTripsThroughBinaryWithEveryEntityKind()
    {
        // Position equal to Length after loading shows the reader consumed every byte that was
        // written.
        MemoryStream stream = Saved(Drawing());
        var doc = new Document();
        doc.LoadFromStream(stream);
        Assert.Equal(stream.Length, stream.Position);
        AssertDrawingFields(doc);
        Assert.Equal(new Point2D(1, 0), ((Segment)((Block)doc.Blocks[0])[0]).EndPoint);
        // The polyline's segment from (0,0) to (3,4) adds 5 and its radius-1 arc sweeping 180 adds
        // π, giving π + 5.
        Assert.Equal(Math.PI + 5, At<PolyLine>(doc, 4).Len(), 9);
        Assert.Equal(1.0, Assert.IsType<Circle>(At<BlockReference>(doc, 6)[0]).Radius);
        Assert.Equal(new Point2D(4, 4), Assert.IsType<Circle>(At<DynEntity>(doc, 7).InnerEntity).Center);
        Assert.Equal(4, Assert.IsType<Poly>(At<MergePoly>(doc, 8).InnerPolys[0]).VertexCnt);
    }

    [Fact]
    public void DocumentRoundTripsThroughXmlKeepingPointsColoursAndNumbers()
    {
        var xml = new XmlDocument();
        XmlElement root = xml.CreateElement("Document");
        // XMLEncode writes children under the given root. The two queries confirm tables nest as
        // LineTypes/Item and booleans become their own element.
        Drawing().XMLEncode(root);
        Assert.NotNull(root.SelectSingleNode("LineTypes/Item"));
        Assert.NotNull(root.SelectSingleNode("TextStyles/Item/IsVertical"));
        var doc = new Document();
        doc.XMLDecode(root);
        AssertDrawingFields(doc);
        // The decoded document must also serialize to a stream without error.
        Saved(doc);
    }

    [Fact]
    public void CellTextWithALineBreakRoundTripsThroughAStream()
    {
        var read = new GrpCell();
        // A CR LF inside cell text comes back unchanged after the stream.
        read.LoadFromStream(Saved(new GrpCell { Text = "A\r\nB", DefaultText = "C" }));
        Assert.Equal(new[] { "A\r\nB", "C" }, new[] { read.Text, read.DefaultText });
    }

    [Fact]
    public void CopyingADocumentIsDeepAndKeepsEntityTypes()
    {
        Document source = Drawing();
        var copy = new Document();
        // The copy is deep: moving the source segment's end to (9,9) afterwards leaves the copy at
        // (3,4). Nested MergePoly and DynEntity contents keep their classes.
        copy.AssignFrom(source);
        AssertDrawingFields(copy);
        At<Segment>(source, 0).EndPoint = new Point2D(9, 9);
        Assert.Equal(new Point2D(3, 4), At<Segment>(copy, 0).EndPoint);
        Assert.IsType<Poly>(At<MergePoly>(copy, 8).InnerPolys[0]);
        Assert.Equal(new Point2D(4, 4), ((Circle)At<DynEntity>(copy, 7).InnerEntity).Center);

        var layout = new Layout();
        layout.Block.Name = "A1";
        var layoutCopy = new Layout();
        layoutCopy.AssignFrom(layout);
        // Clearing the copied layout leaves the original's block name, so the block object is not
        // shared.
        layoutCopy.Clear();
        Assert.Equal("A1", layout.Block.Name);
        var empty = new DynEntity();
        // Copying a DynEntity with no inner entity and then clearing it must not throw, and
        // InnerEntity stays null.
        empty.AssignFrom(new DynEntity { InnerEntity = null });
        empty.Clear();
        Assert.Null(empty.InnerEntity);
    }

    [Fact]
    public void LineTypeCopiesFromANewOneAndMatrixClears()
    {
        var lineType = new LineType { Name = "old", Dashes = new[] { 1.0 } };
        // Assigning from a fresh LineType copies its nulls instead of keeping the old name and
        // dashes.
        lineType.AssignFrom(new LineType());
        Assert.Null(lineType.Name);
        Assert.Null(lineType.Dashes);
        var mat = new Mat33();
        mat.m[1, 2] = 7;
        // Clear zeros all nine cells.
        mat.Clear();
        Assert.Equal(new double[3, 3], mat.m);
    }

    [Fact]
    public void SegmentArcCircleAndPolyLineGiveLengthsAndRanges()
    {
        // A default start of (0,0) to (3,4) gives length 5. Angles are in degrees: radius 2
        // sweeping 90 gives 2·π/2 = π, starting at (0,2) and ending at (-2,0).
        Assert.Equal(5, new Segment { EndPoint = new Point2D(3, 4) }.Len());
        var arc = new Arc { Radius = 2, StartAngle = 90, SweepAngle = 90 };
        Assert.Equal(Math.PI, arc.Len(), 9);
        Assert.Equal(0, arc.GetStartPoint().X, 9);
        Assert.Equal(2, arc.GetStartPoint().Y, 9);
        Assert.Equal(-2, arc.GetEndPoint().X, 9);
        Assert.Equal(0, arc.GetEndPoint().Y, 9);
        Assert.True(arc.CheckValid());

        // Range is cached. It stays the empty ARect until Changed is set, and then it is
        // recomputed as (0,0)-(10,10) for the quarter arc.
        var quarter = new Arc { Radius = 10, SweepAngle = 90 };
        Assert.Equal(new ARect(), quarter.Range);
        quarter.Changed = true;
        AssertRect(new ARect(0, 0, 10, 10), quarter.Range);
        // The lower half-circle alone spans (-1,-1)-(1,0). With LineWeight 2 the expected box is
        // (-2,-2)-(2,0).
        var clockwise = new Arc { Radius = 1, StartAngle = 0, SweepAngle = -180, LineWeight = 2, Changed = true };
        AssertRect(new ARect(-2, -2, 2, 0), clockwise.Range);

        // Radius 10 with LineWeight 2 gives ±11·√2, that is (10 + 1)·√2, on each side. A default
        // circle with radius 0 is invalid.
        var circle = new Circle { Radius = 10, LineWeight = 2, Changed = true };
        double d = 11 * Math.Sqrt(2);
        AssertRect(new ARect(-d, -d, d, d), circle.Range);
        Assert.True(circle.CheckValid());
        Assert.False(new Circle().CheckValid());

        // The expected length counts the segment (5) and the quarter arc (10·π/2 = 5π) but not the
        // circle. The range unites (0,0)-(3,4), (0,0)-(10,10) and the circle's box of ±√2 around
        // (20,0).
        var polyline = new PolyLine();
        polyline.AddEntity(new Segment { EndPoint = new Point2D(3, 4) });
        polyline.AddEntity(quarter);
        polyline.AddEntity(new Circle { Radius = 1, Center = new Point2D(20, 0), Changed = true });
        Assert.Equal(5 + 5 * Math.PI, polyline.Len(), 9);
        AssertRect(new ARect(0, -Math.Sqrt(2), 20 + Math.Sqrt(2), 10), polyline.Range);
        Assert.True(polyline.CheckValid());
        Assert.False(new PolyLine().CheckValid());
        // An empty polyline is invalid, and Len on a radius-0 circle throws a plain Exception.
        Assert.Throws<Exception>(() => new Circle().Len());
    }

    private static void AssertRect(ARect expected, ARect actual)
    {
        // Corners are compared with the Near comparer rather than exactly, since the expected
        // values involve √2.
        Assert.Equal(new[] { expected.X1, expected.Y1, expected.X2, expected.Y2 }, new[] { actual.X1, actual.Y1, actual.X2, actual.Y2 },
            new Near());
    }

    [Fact]
    public void ArcWithoutSweepOrRadiusOrWithAFullTurnIsInvalid()
    {
        // A full 360 turn, a zero sweep and a zero radius are each invalid. A negative sweep short
        // of a full turn, such as -359, is valid.
        Assert.False(new Arc { Radius = 2, SweepAngle = 360 }.CheckValid());
        Assert.False(new Arc { Radius = 2, SweepAngle = 0 }.CheckValid());
        Assert.False(new Arc { Radius = 0, SweepAngle = 90 }.CheckValid());
        Assert.True(new Arc { Radius = 2, SweepAngle = -359 }.CheckValid());
    }

    [Fact]
    public void Point2DArithmeticRotationAndAngles()
    {
        // With a = (1,2) and b = (3,-1), Cross is 1·(-1) − 2·3 = −7. Perp turns (1,2) to (-2,1), a
        // 90° counter-clockwise turn, which is the same result as RoateVect by (0,1). Angle is in
        // degrees in [0,360), so (0,-1) gives 270.
        var a = new Point2D(1, 2);
        var b = new Point2D(3, -1);
        Assert.Equal(new Point2D(4, 1), a + b);
        Assert.Equal(new Point2D(-2, 3), a - b);
        Assert.Equal(new Point2D(-1, -2), -a);
        Assert.Equal(new Point2D(2, 4), a * 2);
        Assert.Equal(new Point2D(2, 4), 2 * a);
        Assert.Equal(new Point2D(0.5, 1), a / 2);
        Assert.Equal(-7, Point2D.Cross(a, b));
        Assert.Equal(5, new Point2D(3, 4).Length);
        Assert.Equal(25, new Point2D(3, 4).SquareLength);
        Assert.Equal(new Point2D(0.6, 0.8), new Point2D(3, 4).Normalize);
        Assert.Equal(new Point2D(-2, 1), a.Perp());
        Point2D turned = new Point2D(1, 0).Roate(90);
        Assert.Equal(0, turned.X, 9);
        Assert.Equal(1, turned.Y, 9);
        Assert.Equal(new Point2D(-2, 1), a.RoateVect(new Point2D(0, 1)));
        Assert.Equal(270, new Point2D(0, -1).Angle, 9);
        Assert.Equal(135, new Point2D(-1, 1).Angle, 9);
    }

    [Fact]
    public void NormalizingAZeroVectorThrows()
    {
        // A length of 1e-6 counts as zero, so Normalize throws.
        Assert.Throws<Exception>(() => new Point2D(0, 1e-6).Normalize);
    }

    [Fact]
    public void InternalHelpersRotateThroughTheVectorTypeAndMeasureDirections()
    {
        // Rotate works in degrees: (2,1) by 90 gives (-1,2), and it agrees with Point2D.Roate at
        // -30.
        Point2D p = LinearAlgebar.Rotate(new Point2D(2, 1), 90);
        Assert.True(LinearAlgebar.Equal(new Point2D(-1, 2), p));
        Assert.True(LinearAlgebar.Equal(new Point2D(2, 1).Roate(-30), LinearAlgebar.Rotate(new Point2D(2, 1), -30)));
        // A difference of 2e-5 is outside LinearAlgebar.Equal's tolerance.
        Assert.False(LinearAlgebar.Equal(new Point2D(0, 0), new Point2D(0, 2e-5)));
        Assert.Equal(315, StaticFunction.GetDirAngle(new Point2D(1, -1)), 9);
        // The directions at -10° and +10° are 20° apart, and (1,0) against (0,-1) gives 90 within
        // 0 to 180.
        Assert.Equal(20, StaticFunction.GetAngleByTwoDir(new Point2D(Math.Cos(-10 * Math.PI / 180), Math.Sin(-10 * Math.PI / 180)),
            new Point2D(Math.Cos(10 * Math.PI / 180), Math.Sin(10 * Math.PI / 180))), 9);
        Assert.Equal(90, StaticFunction.GetAngleIn0_180(new Point2D(1, 0), new Point2D(0, -1)), 9);
    }

    [Fact]
    public void TextFormsOfPointsRectsAndPointListsRoundTrip()
    {
        // Points print as "x,y". FromStr rejects three parts and ARect.FromStr rejects two.
        Assert.Equal("1.5,-2", new Point2D(1.5, -2).ToString());
        Assert.Equal(new Point2D(1.5, -2), Point2D.FromStr("1.5,-2"));
        Assert.Throws<Exception>(() => Point2D.FromStr("1,2,3"));
        // Expand(1) moves every side out by 1, so (1,2,3,4) becomes (0,1,4,5). An empty rect
        // expanded to the origin becomes the zero rect.
        ARect r = ARect.FromStr("1,2,3,4").Expand(1);
        Assert.Equal("0,1,4,5", r.ToString());
        Assert.Throws<Exception>(() => ARect.FromStr("1,2"));
        Assert.True(ARect.Emtpy().IsEmpty);
        Assert.Equal("0,0,0,0", ARect.Emtpy().ExpandTo(new Point2D(0, 0)).ToString());
        Assert.True(new ARect().IsZero);
        Assert.False(new ARect(double.NaN, 0, 0, 0).IsValid);

        var list = new Point2DList();
        // The "(x,y),…" text form round trips, and so do the XML and binary forms.
        list.FromStr("(1,2),(3,4)");
        Assert.Equal(new[] { new Point2D(1, 2), new Point2D(3, 4) }, list);
        Assert.Equal("(1,2),(3,4)", list.ToString());
        XmlElement node = new XmlDocument().CreateElement("L");
        list.XmlEncode(node);
        var read = new Point2DList();
        read.XmlDecode(node);
        Assert.Equal(list, read);
        var binary = new Point2DList();
        binary.LoadFromStream(Saved(list));
        Assert.Equal(list, binary);

        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // de-DE uses a comma as its decimal separator, so the text forms must round trip whatever
        // the current culture. The finally block restores the thread's culture for later tests.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            Assert.Equal(new Point2D(1.5, -2), Point2D.FromStr(new Point2D(1.5, -2).ToString()));
            Assert.Equal("0.5,1,2,3", ARect.FromStr(new ARect(0.5, 1, 2, 3).ToString()).ToString());
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ByteColorPacksChannelsIntoOneInt()
    {
        // The first argument goes into the lowest byte and the fourth into the highest, so
        // (0x11,0x22,0x33,0x44) packs to 0x44332211. A fourth byte of 0x80 or more sets the sign
        // bit and makes Color negative. Implicit conversions run both ways between int and
        // ByteColor.
        Assert.Equal(0x44332211, new ByteColor(0x11, 0x22, 0x33, 0x44).Color);
        Assert.True(new ByteColor(0, 0, 0, 0x80).Color < 0);
        int i = new ByteColor(5);
        ByteColor c = 7;
        Assert.Equal(new[] { 5, 7 }, new[] { i, c.Color });
    }

    [Fact]
    public void MathExNormalizesAnglesAndTestsSpans()
    {
        // The expected values pin -90 to 270, 360 kept as 360, and 4000 to 0.
        Assert.Equal(270, MathEx.CheckAngle(-90));
        Assert.Equal(360, MathEx.CheckAngle(360));
        Assert.Equal(0, MathEx.CheckAngle(4000));
        // The arguments are angle, start, sweep and tolerance. 350 lies in the span from 10
        // sweeping -30, and 20 does not. The end 90 of a 0 to 90 span counts as inside, and 91
        // does not.
        Assert.True(MathEx.IsAngleBetween(350, 10, -30, 1e-5));
        Assert.False(MathEx.IsAngleBetween(20, 10, -30, 1e-5));
        Assert.True(MathEx.IsAngleBetween(90, 0, 90, 1e-5));
        Assert.False(MathEx.IsAngleBetween(91, 0, 90, 1e-5));
        Assert.True(MathEx.IsZero(1e-6));
        Assert.False(MathEx.IsEqual(1, 1.001));
    }

    [Fact]
    public void CadLineTypeScalesACopyAndStreamsItsItems()
    {
        var lineType = new CADLineType();
        lineType.Add(new LineTypeDown(5));
        lineType.Add(new LineTypeUp(2));
        lineType.Add(new LineTypeDot());
        // The scaling constructor multiplies each item's length into a new list (5 to 10, 2 to 4,
        // the dot stays 0) and leaves the original's 5 alone.
        var scaled = new CADLineType(lineType, 2);
        Assert.Equal(new[] { 10.0, 4.0, 0.0 }, scaled.List.ConvertAll(x => x.GetLen()));
        Assert.Equal(5, lineType.List[0].GetLen());
        Assert.Equal(5.5, new LineTypeText("ABC", new TextStyle(), 2.5, 0, 1, 0).GetLen(), 9);

        var stream = new MemoryStream();
        // A null line type is written first and read back as null, then the full one follows in
        // the same stream. Ending at Length shows both records were consumed.
        CADLineType.SaveLineType(null, stream);
        lineType.Add(new LineTypeText("ABC", new TextStyle { Name = "s" }, 2.5, 0, 1, 0));
        CADLineType.SaveLineType(lineType, stream);
        stream.Position = 0;
        CADLineType read;
        CADLineType.LoadLineType(out read, stream);
        Assert.Null(read);
        CADLineType.LoadLineType(out read, stream);
        Assert.Equal(new[] { LineTypeEnum.ltDown, LineTypeEnum.ltUP, LineTypeEnum.ltPoint, LineTypeEnum.ltText },
            read.List.ConvertAll(x => x.TypeId()).ToArray());
        Assert.Equal("ABC", ((LineTypeText)read.List[3]).Text);
        Assert.Equal(stream.Length, stream.Position);
    }

    [Fact]
    public void ValueTypesRoundTripThroughJson()
    {
        var text = new StringWriter();
        using (var writer = new JsonTextWriter(text))
        {
            writer.WriteStartArray();
            new Point2D(1.5, 2).JsonEncode(writer);
            new ARect(1, 2, 3, 4).JsonEncode(writer);
            new ByteColor(-5).JsonEncode(writer);
            var list = new Point2DList { new Point2D(1, 2), new Point2D(3, 4) };
            list.JsonEncode(writer);
            writer.WriteEndArray();
        }
        // Points are objects with X and Y, rects have four fields, a colour is a bare integer, and
        // a list is an array of point objects. Doubles always carry a decimal part.
        Assert.Equal("[{\"X\":1.5,\"Y\":2.0},{\"X1\":1.0,\"Y1\":2.0,\"X2\":3.0,\"Y2\":4.0},-5,[{\"X\":1.0,\"Y\":2.0},{\"X\":3.0,\"Y\":4.0}]]",
            text.ToString());

        var reader = new JsonTextReader(new StringReader(text.ToString()));
        // Two reads pass the array start and land on the first object. The point's decode leaves
        // the reader where the rect's decode can begin.
        reader.Read();
        reader.Read();
        Assert.Equal(new Point2D(1.5, 2), new Point2D().JsonDecode(reader));
        Assert.Equal(new ARect(1, 2, 3, 4), new ARect().JsonDecode(reader));
        Assert.Equal(-5, ((ByteColor)new ByteColor().JsonDecode(new JsonTextReader(new StringReader("-5")))).Color);
        var points = (Point2DList)new Point2DList().JsonDecode(new JsonTextReader(new StringReader("[{\"X\":1.0,\"Y\":2.0},{\"X\":3.0,\"Y\":4.0}]")));
        Assert.Equal(new[] { new Point2D(1, 2), new Point2D(3, 4) }, points);
        // An empty array is not a point, so decoding throws.
        Assert.Throws<Exception>(() => new Point2D().JsonDecode(new JsonTextReader(new StringReader("[]"))));
    }

    [Fact]
    public void EntityEndPointsAreExtensionsForSegmentsAndArcs()
    {
        Entity segment = new Segment { StartPoint = new Point2D(1, 2), EndPoint = new Point2D(3, 4) };
        Assert.Equal(new Point2D(1, 2), segment.GetEntityStartPoint());
        Assert.Equal(new Point2D(3, 4), segment.GetEntityEndPoint());
        // The arc centred at (1,1) with radius 1 from 0 sweeping 90 starts at (2,1) and ends at
        // (1,2). Circle and Text have no end points and throw.
        Entity arc = new Arc { Center = new Point2D(1, 1), Radius = 1, StartAngle = 0, SweepAngle = 90 };
        Assert.Equal(2, arc.GetEntityStartPoint().X, 9);
        Assert.Equal(2, arc.GetEntityEndPoint().Y, 9);
        Assert.Throws<Exception>(() => new Circle().GetEntityStartPoint());
        Assert.Throws<Exception>(() => new Text().GetEntityEndPoint());
    }

    [Fact]
    public void StreamsRefuseUnknownTypeIdsAndUnregisteredTypes()
    {
        // ReadFromStreamEx must reject these bytes, and WriteToStreamEx must reject a Layer, each
        // with InvalidOperationException.
        var stream = new MemoryStream(new byte[] { 0x0F, 0x27, 0, 0, 0, 0 });
        DataPacket read = null;
        Assert.Throws<InvalidOperationException>(() => Primary.ReadFromStreamEx(stream, ref read));
        Assert.Throws<InvalidOperationException>(() => Primary.WriteToStreamEx(new MemoryStream(), new Layer()));
        // Two zero bytes leave read null rather than throwing.
        Primary.ReadFromStreamExNull(new MemoryStream(new byte[2]), ref read);
        Assert.Null(read);
    }

    [Fact]
    public void PolyWithAnImpossibleCountIsRefused()
    {
        byte[] bytes = Saved(Square()).ToArray();
        // The offset is counted back from the stream's end, and the assertion confirms it holds 4
        // before being overwritten. Both -1 and 1000000 must be refused with InvalidDataException.
        int at = bytes.Length - 1 - 36 - 4 - 4 * 16 - 4;
        Assert.Equal(4, BitConverter.ToInt32(bytes, at));
        foreach (int count in new[] { -1, 1000000 })
        {
            Array.Copy(BitConverter.GetBytes(count), 0, bytes, at, 4);
            Assert.Throws<InvalidDataException>(() => new Poly().LoadFromStream(new MemoryStream(bytes)));
        }
    }

    [Fact]
    public void RecordEntHaveTranSkipsSmallEntitiesOnceAKindRepeatsPastDropNum()
    {
        // A uniquely named key under HKCU is set as the registry root, so the settings stay apart
        // from real ones. The finally block restores the root and deletes the key.
        string keyName = "GraphTests" + Guid.NewGuid().ToString("N");
        RegistryKey root = Registry.CurrentUser.CreateSubKey(keyName);
        SysRegini.SetHKEY(root);
        try
        {
            SysRegini.WriteReal("SOFTWARE\\SyteVik\\SyteVik.Graph", "DropNum", 1);
            var record = new RecordEntHaveTran();
            // Constructing RecordEntHaveTran leaves DropDis set to 2 in the registry, since the -1
            // fallback is not returned.
            Assert.Equal(2, SysRegini.ReadReal("SOFTWARE\\SyteVik\\SyteVik.Graph", "DropDis", -1));
            Func<int, Entity> small = i => new Circle { Radius = 0.5, LayerName = "0", Handle = "H" + i, Changed = true };
            // Four small circles of one kind on layer "0": the first two are taken and later ones
            // are refused once past DropNum 1. A different layer or a larger radius is taken
            // again, and all three segments are taken.
            Assert.Equal(new[] { true, true, false, false }, new[] { 1, 2, 3, 4 }.Select(i => record.NeedGetIn(small(i))));
            Assert.True(record.NeedGetIn(new Circle { Radius = 0.5, LayerName = "1", Handle = "H5", Changed = true }));
            Assert.True(record.NeedGetIn(new Circle { Radius = 5, LayerName = "0", Handle = "H6", Changed = true }));
            Assert.True(new[] { 7, 8, 9 }.All(i => record.NeedGetIn(new Segment { Handle = "H" + i, Changed = true })));
        }
        finally
        {
            SysRegini.SetHKEY(Registry.CurrentUser);
            Registry.CurrentUser.DeleteSubKeyTree(keyName);
        }
    }
}
