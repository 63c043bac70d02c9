/*
 * Fills every concrete registered record of the structural-element model with distinct values by
 * reflection, and checks that binary save and load, XML encode and decode, AssignFrom and Clear
 * all preserve it. Records are compared as text snapshots with one line per field. Other tests
 * check the compressed element block that EntityEditor reads, and the height and geometry helpers
 * of beams, walls, columns and slabs against the shared Floor. Filled and Make share the static
 * counter _next, so each Filled call restarts the value sequence from its start argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml;
using SyteVik.Data;
using SyteVik.GjModel;
using SyteVik.Graph;
using Xunit;

public class GjModelTests
{
    /// <summary>
    /// Runs both registrations before any test, so ObjManager can map type ids even in tests that
    /// create records directly.
    /// </summary>
    static GjModelTests()
    {
        GraphObjHelper.RegisterGraphObj();
        GjElementObjHelper.RegisterGraphObj();
    }

    /// <summary>Every DataPacket type of the model that GjElementObjHelper registers.</summary>
    public static IEnumerable<object[]> RegisteredTypes()
    {
        // The static constructor has already run both registrations, so they must cope with being
        // called a second time here.
        GraphObjHelper.RegisterGraphObj();
        GjElementObjHelper.RegisterGraphObj();
        // Sorting by name keeps the theory cases in a stable order; only concrete DataPacket types
        // are kept.
        foreach (Type type in typeof(GrpElement).Assembly.GetTypes().OrderBy(t => t.Name))
        {
            // EntityEditor only loads (its own test below).
            if (!typeof(DataPacket).IsAssignableFrom(type) || type.IsAbstract || type == typeof(EntityEditor))
                continue;
            int id;
            try
            {
                // GetTypeId throws InvalidOperationException for a type with no id (GrpElementList
                // is one, see the first test), and such types are skipped instead of failing.
                id = ObjManager.GetTypeId(type);
            }
            catch (InvalidOperationException)
            {
                continue;
            }
            yield return new object[] { type.Name, id };
        }
    }

    /// <summary>
    /// Values are millimetres. The tests expect the floor's bottom level to evaluate to 6000
    /// (BaseGap) and its top to 9000 (BaseGap plus CenterGap).
    /// </summary>
    private static readonly FloorInfo Floor = new FloorInfo { CenterGap = 3000, BaseGap = 6000 };

    [Fact]
    public void BothLibrariesRegisterTheirTypesInOneProcess()
    {
        // Ids from both helpers resolve in the one ObjManager, both from type to id and from id to
        // a new instance; a type with no id throws rather than yielding a default.
        Assert.Equal(16120, ObjManager.GetTypeId(typeof(GoujLiang)));
        Assert.IsType<Hole>(ObjManager.CreateDataPacket(16140));
        Assert.IsType<NetPictureEntity>(ObjManager.CreateDataPacket(16507));
        Assert.Equal(16508, ObjManager.GetTypeId(typeof(MergePoly)));
        Assert.IsType<Entity>(ObjManager.CreateDataPacket(16000));
        Assert.Throws<InvalidOperationException>(() => ObjManager.GetTypeId(typeof(GrpElementList)));
    }

    [Theory]
    [MemberData(nameof(RegisteredTypes))]
    public void RegisteredTypeRoundTripsThroughBinaryXmlAndAssignFromAndClears(string name, int id)
    {
        // Starts 0 and 45 give the two records different values in every filled field, so a load
        // that skipped a field would leave a 45-series value and fail the comparison.
        DataPacket source = Filled(id, 0);
        string expected = Snapshot(source);

        var stream = new MemoryStream();
        source.SaveToStream(stream);
        stream.Position = 0;
        // Loading into a record that holds other values replaces them.
        DataPacket loaded = Filled(id, 45);
        loaded.LoadFromStream(stream);
        // The load must consume exactly the bytes the save wrote.
        Assert.Equal(stream.Length, stream.Position);
        AssertSame("binary", expected, Snapshot(loaded));

        var doc = new XmlDocument();
        XmlElement root = doc.CreateElement(name);
        doc.AppendChild(root);
        source.XMLEncode(root);
        DataPacket decoded = ObjManager.CreateDataPacket(id);
        decoded.XMLDecode(root);
        AssertSame("XML", expected, Snapshot(decoded));

        // AssignFrom into a default record must reproduce every field.
        DataPacket copy = ObjManager.CreateDataPacket(id);
        copy.AssignFrom(source);
        AssertSame("AssignFrom", expected, Snapshot(copy));

        DataPacket fresh = ObjManager.CreateDataPacket(id);
        // AssignFrom from a default record must reset every field of a filled one, not only the
        // ones set in the source.
        loaded.AssignFrom(fresh);
        AssertSame("AssignFrom a new one", Snapshot(fresh), Snapshot(loaded));
        // Clear on a filled record must give the same state as Clear on a new one.
        fresh.Clear();
        source.Clear();
        AssertSame("Clear", Snapshot(fresh), Snapshot(source));
        // The copy was taken before source was cleared, so its still matching shows that
        // AssignFrom shares no nested records or lists with source.
        AssertSame("deep copy", expected, Snapshot(copy));
    }

    [Fact]
    public void EntityEditorLoadsTheElementsOfACompressedBlock()
    {
        // The block is a GrpElementManager header, the element count 3, and then each element
        // written together with its type by Primary.WriteToStreamEx.
        var block = new MemoryStream();
        new GrpElementManager().SaveToStream(block);
        BinSerial.WriteToStream(block, 3);
        Primary.WriteToStreamEx(block, new GoujLiang { Name = "KL1", Entity = new Segment { EndPoint = new Point2D(4, 0) } });
        Primary.WriteToStreamEx(block, new JzAnnotation());
        Primary.WriteToStreamEx(block, new GzPillar { Name = "KZ1" });
        var packed = new MemoryStream();
        // leaveOpen is true so packed stays usable; disposing the DeflateStream flushes the
        // compressed bytes, so the using must end before packed.Length is read.
        using (var deflate = new DeflateStream(packed, CompressionMode.Compress, true))
            deflate.Write(block.ToArray(), 0, (int)block.Length);

        var table = new MemoryStream();
        // The table wraps the block as an EditEntity header, the compressed length, the compressed
        // bytes, and a trailing string that must still be readable afterwards.
        new EditEntity().SaveToStream(table);
        BinSerial.WriteToStream(table, (int)packed.Length);
        packed.WriteTo(table);
        BinSerial.WriteToStream(table, "next");
        table.Position = 0;
        var editor = new EntityEditor();
        editor.LoadFromStream(table);

        var elements = editor.goujinList.dataList;
        Assert.Equal(3, elements.Count);
        Assert.Equal("KL1", Assert.IsType<GoujLiang>(elements[0]).Name);
        Assert.Equal(new Point2D(4, 0), ((Segment)elements[0].Entity).EndPoint);
        // The JzAnnotation slot is expected to load as null, while its neighbours keep their
        // positions and values.
        Assert.Null(elements[1]);
        Assert.Equal("KZ1", Assert.IsType<GzPillar>(elements[2]).Name);
        string rest;
        // Reading the trailing string shows the editor stopped exactly at the end of the
        // compressed block.
        BinSerial.ReadFromStream(table, out rest);
        Assert.Equal("next", rest);
    }

    [Fact]
    public void CalcHeightGivesMillimetresOfFloorVariablesAndParameterValues()
    {
        var element = new GrpElement();
        element.Values.Add(new CalcValue { Code = "H2", Value = 0.7 });
        element.Values.Add(new CalcValue { Code = "层高", Value = 5 });
        // Texts are evaluated in metres and returned in millimetres: the top level is 6 + 3 = 9,
        // so 9000.
        Assert.Equal(9000, element.CalcHeight("层顶标高", Floor), 6);
        // With a floor, the floor's height of 3 (CenterGap 3000) wins over the parameter value 5:
        // 6 + 3/2 = 7.5, so 7500.
        Assert.Equal(7500, element.CalcHeight("层底标高+层高/2", Floor), 6);
        // Codes match ignoring case: h2 is 0.7, and 0.7 + 1 = 1.7 gives 1700.
        Assert.Equal(1700, element.CalcHeight("h2+1", Floor), 6);
        // An unknown name counts as zero, so X9+1 gives 1000.
        Assert.Equal(1000, element.CalcHeight("X9+1", Floor), 6);
        // Without a floor, the parameter value 5 is used, giving 5000.
        Assert.Equal(5000, element.CalcHeight("层高", null), 6);
        Assert.Equal(0, element.CalcHeight("", Floor));
    }

    [Fact]
    public void CalcValuesFindsAParameterByCodeIgnoringCase()
    {
        var values = new CalcValues();
        values.Add(new CalcValue { Code = "Lae", Expr = "34*d", Value = 0.68 });
        double value;
        string expr;
        // Lookup ignores case. On a miss it returns false and still sets value to 0 and expr to an
        // empty string.
        Assert.True(values.GetValue("LAE", out value, out expr));
        Assert.Equal(0.68, value);
        Assert.Equal("34*d", expr);
        Assert.False(values.GetValue("M1", out value, out expr));
        Assert.Equal(0, value);
        Assert.Equal("", expr);
    }

    /// <summary>
    /// Two spans follow an L-shaped path with legs of 4 and 6 (10 in all), with top heights 3.0 and
    /// 2.4 at the path's ends, a default 250 by 500 section and one section text per span.
    /// </summary>
    private static GoujLiang TwoSpanBeam()
    {
        var path = new PolyLine();
        path.AddEntity(new Segment { EndPoint = new Point2D(4, 0) });
        path.AddEntity(new Segment { StartPoint = new Point2D(4, 0), EndPoint = new Point2D(4, 6) });
        var beam = new GoujLiang { Entity = path, StartTopHeight = "3.0", EndTopHeight = "2.4", Width = 250, Height = 500 };
        beam.SegmentRecords.Add(new GjcsLiangRec { Jm = "300*600/300*500" });
        beam.SegmentRecords.Add(new GjcsLiangRec { Jm = "300*600/450" });
        return beam;
    }

    [Fact]
    public void BeamSpanEndsTakeHeightsInterpolatedAlongThePathAndACopyKeepsThem()
    {
        // Working on a copy checks that AssignFrom carries over the path, the height texts and the
        // span records these queries need.
        var copy = new GoujLiang();
        copy.AssignFrom(TwoSpanBeam());
        Point3D p;
        Assert.True(copy.GetKuaStartPt3D(0, Floor, out p));
        Assert.Equal(new[] { 0, 0, 3000.0 }, new[] { p.X, p.Y, p.Z });
        Assert.True(copy.GetKuaEndPt3D(0, Floor, out p));
        // The joint between the spans lies 4 of 10 along the path: 3000 + (2400 - 3000) × 0.4 =
        // 2760; rounding absorbs floating-point error.
        Assert.Equal(new[] { 4, 0, 2760.0 }, new[] { p.X, p.Y, Math.Round(p.Z, 6) });
        Assert.True(copy.GetKuaStartPt3D(1, Floor, out p));
        Assert.Equal(2760, p.Z, 6);
        Assert.True(copy.GetKuaEndPt3D(1, Floor, out p));
        Assert.Equal(new[] { 4, 6, 2400.0 }, new[] { p.X, p.Y, p.Z });
        // A span index past the last span returns false rather than throwing.
        Assert.False(copy.GetKuaEndPt3D(2, Floor, out p));

        copy.EndTopHeight = "3.6";
        // Heights are read from the texts on each call: with end 3.6, 3000 + 600 × 0.4 = 3240.
        Assert.True(copy.GetKuaEndPt3D(0, Floor, out p));
        Assert.Equal(3240, p.Z, 6);
    }

    [Fact]
    public void BeamSpanSizesComeFromTheSectionText()
    {
        GoujLiang beam = TwoSpanBeam();
        double bw, bh, ew, eh;
        // Start and end sections are split by '/', each written as width*height; when the end
        // gives only a height, as in 300*600/450, the end width repeats the start width.
        beam.GetLiangWidthAndHeight(1, out bw, out bh, out ew, out eh);
        Assert.Equal(new[] { 300, 600, 300, 450.0 }, new[] { bw, bh, ew, eh });
        beam.GetLiangWidthAndHeight(0, out bw, out bh, out ew, out eh);
        Assert.Equal(new[] { 300, 500, 300, 600.0 }, new[] { bw, bh, ew, eh });
        ((GjcsLiangRec)beam.SegmentRecords[1]).Jm = "";
        // Once its text is empty, the span falls back to the beam's own Width and Height at both
        // ends.
        beam.GetLiangWidthAndHeight(1, out bw, out bh, out ew, out eh);
        Assert.Equal(new[] { 250, 500, 250, 500.0 }, new[] { bw, bh, ew, eh });
    }

    [Fact]
    public void WallEndsComeFromItsLineAndItsFourHeightsFromItsTexts()
    {
        var wall = new GoujWall_Body
        {
            Entity = new Segment { StartPoint = new Point2D(1, 2), EndPoint = new Point2D(7, 2) },
            BottomHeight = "层底标高", StartTopHeight = "层顶标高", EndBottomHeight = "层底标高+0.5", EndTopHeight = "层顶标高-0.3"
        };
        // End points take X and Y from the line and Z 0; heights come only from GetHeight.
        Point3D start = wall.GetStartPoint(Floor), end = wall.GetEndPoint(Floor);
        Assert.Equal(new[] { 1, 2, 0.0, 7, 2, 0 }, new[] { start.X, start.Y, start.Z, end.X, end.Y, end.Z });
        double sb, st, eb, et;
        wall.GetHeight(Floor, out sb, out st, out eb, out et);
        // The floor's bottom and top give 6000 and 9000, and the offsets in metres add 500 and
        // subtract 300.
        Assert.Equal(new[] { 6000, 9000, 6500, 8700.0 }, new[] { sb, st, eb, et });
    }

    [Fact]
    public void ColumnPointsStandOnItsInsertPointAndOtherShapesAreRefused()
    {
        var column = new GzPillar { Entity = new PointFigure { Point = new Point2D(1, 2) }, TopHeight = "层顶标高", BottomHeight = "层底标高+0.1" };
        // Both points share the figure's position; the top level gives 9000, and the bottom level
        // plus 0.1 m gives 6100.
        Point3D top = column.GetTopPoint3D(Floor), bottom = column.GetBottomPoint3D(Floor);
        Assert.Equal(new[] { 1, 2, 9000.0, 1, 2, 6100 }, new[] { top.X, top.Y, top.Z, bottom.X, bottom.Y, bottom.Z });
        // An InsertPointPoly supplies its InsertPoint; any other figure type throws a plain
        // Exception whose message names the type.
        column.Entity = new InsertPointPoly { InsertPoint = new Point2D(5, 6) };
        Assert.Equal(new Point2D(5, 6), column.GetPoint2D());
        column.Entity = new Segment();
        Assert.Equal("获取柱插入点失败， 图像类型:Segment", Assert.Throws<Exception>(() => column.GetPoint2D()).Message);
    }

    [Fact]
    public void SlabHeightsFollowItsPlaneAndItsTopHeight()
    {
        // The plane is given by Normal and BasePoint; the top height is 9000 + 0.12 m = 9120.
        var slab = new board_Xj { TopHeight = "层顶标高+0.12", Normal = new Point3D(0, 0, 1), BasePoint = new Point3D(1, 1, 50) };
        slab.Entity = new Poly { VertexCnt = 1, Vertexs = new[] { new SyteVik.Base.Vertex2D { Pos = new Point2D(3, 4) } } };
        Assert.Equal(9120, slab.GetTopHeight(Floor), 6);
        // With a level plane, the first dot is the first vertex raised to the top height.
        Point3D first = slab.GetFirstDot(Floor);
        Assert.Equal(new[] { 3, 4, 9120.0 }, new[] { first.X, first.Y, Math.Round(first.Z, 6) });

        // A tilted normal makes GetFirstDot return BasePoint itself.
        slab.Normal = new Point3D(0, 1, 1);
        Assert.Equal(slab.BasePoint, slab.GetFirstDot(Floor));
        // The plane through (0, 0, 50) with normal (0, 1, 1) is y + z = 50, so at (5, 2) the
        // height is 50 - 2 = 48.
        Assert.Equal(48, slab.GetDotHeight(new Point3D(0, 0, 50), 5, 2), 9);
        slab.Normal = new Point3D(1, 0, 0);
        // A normal with no Z part gives no height, and 0 is returned.
        Assert.Equal(0, slab.GetDotHeight(new Point3D(0, 0, 50), 5, 2));
    }

    private static void AssertSame(string job, string expected, string actual)
    {
        // The message lists up to six lines missing from each side around a '--' marker. Except
        // compares as sets, so a reorder or duplicate can show an empty list while the equality
        // check still fails.
        string[] want = expected.Split('\n'), got = actual.Split('\n');
        var diff = want.Except(got).Take(6).Concat(new[] { "--" }).Concat(got.Except(want).Take(6)).ToArray();
        Assert.True(expected == actual, job + ": " + string.Join(" | ", diff));
    }

    #region Filling and comparing records field by field

    /// <summary>
    /// Each Make call advances this counter, so fields receive values in the order they are
    /// visited.
    /// </summary>
    private static int _next;

    private static DataPacket Filled(int id, int start)
    {
        _next = start;
        DataPacket packet = ObjManager.CreateDataPacket(id);
        Fill(packet, 0);
        return packet;
    }

    /// <summary>
    /// Walks up the class chain with DeclaredOnly, because GetFields without it never returns
    /// private fields declared by base classes.
    /// </summary>
    private static IEnumerable<FieldInfo> Fields(Type type)
    {
        for (; type != null && type != typeof(object); type = type.BaseType)
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // The format level, what was read last, and the drawing's cached range.
                if (!f.Name.Contains("Version>") && f.Name != "_range" && f.Name != "_changed" && f.DeclaringType != typeof(DataList))
                    yield return f;
            }
        }
    }

    /// <summary>Sets every field of the model's own records to a distinct value.</summary>
    private static void Fill(object target, int depth)
    {
        foreach (FieldInfo f in Fields(target.GetType()))
        {
            // The framework's own fields (status word, a table's identity) are its tests' concern.
            if (f.IsInitOnly || f.DeclaringType.Assembly == typeof(DataPacket).Assembly)
                continue;
            // Make returns null for records it filled in place and for types it cannot make; in
            // both cases the field keeps its current object.
            object value = Make(f.FieldType, f.GetValue(target), depth);
            if (value != null)
                f.SetValue(target, value);
        }
    }

    private static object Make(Type type, object current, int depth)
    {
        // n runs from 1 to 90. The first call after Filled(id, 0) gives 2 and after Filled(id, 45)
        // gives 47, so matching fields of the two series differ by 45 modulo 90.
        int n = ++_next % 90 + 1;
        if (type == typeof(string))
            return "v" + n;
        // true differs from the default false, so a field that is not saved shows up in the
        // comparison.
        if (type == typeof(bool))
            return true;
        if (type == typeof(byte))
            return (byte)n;
        if (type == typeof(int))
            return n;
        if (type == typeof(double))
            return n + 0.25;
        // Enums get their last declared value rather than their default.
        if (type.IsEnum)
        {
            Array values = Enum.GetValues(type);
            return values.GetValue(values.Length - 1);
        }
        if (type.IsArray && type.GetArrayRank() == 1)
        {
            // The array gets two elements, each made by the same rules.
            Array array = Array.CreateInstance(type.GetElementType(), 2);
            for (int i = 0; i < 2; i++)
                array.SetValue(Make(type.GetElementType(), null, depth), i);
            return array;
        }
        if (type == typeof(StringList))
        {
            // An existing list gains one item and is set back; a null field gets a new list.
            var list = (StringList)current ?? new StringList();
            list.Add("s" + n);
            return list;
        }
        if (type == typeof(Mat33))
        {
            var mat = (Mat33)current ?? new Mat33();
            mat.m[0, 1] = n;
            return mat;
        }
        // Structs from Point2D's assembly are boxed so Fill can set their fields by reflection on
        // the box, which is then stored whole.
        if (type.IsValueType && type.Assembly == typeof(Point2D).Assembly)
        {
            object box = Activator.CreateInstance(type);
            Fill(box, depth);
            return box;
        }
        DataPacket packet = current as DataPacket;
        // Nulls stay null, recursion stops below depth 3, and records from Entity's assembly are
        // left alone.
        if (packet == null || depth > 3 || packet.GetType().Assembly == typeof(Entity).Assembly)
            return null;
        Fill(packet, depth + 1);
        DataList list2 = packet as DataList;
        // A list of a concrete model type also gains one filled item, so item saving is covered
        // too.
        if (list2 != null && list2.ItemType != null && !list2.ItemType.IsAbstract && list2.ItemType.Assembly == typeof(GrpElement).Assembly)
        {
            var item = (DataPacket)Activator.CreateInstance(list2.ItemType);
            Fill(item, depth + 1);
            list2.Add(item);
        }
        // Returns null because the packet was filled in place.
        return null;
    }

    /// <summary>Every field, nested records, list items and array entries included, one line each.</summary>
    private static string Snapshot(object value)
    {
        var lines = new List<string>();
        Dump(value, "", lines, 0);
        return string.Join("\n", lines);
    }

    private static void Dump(object value, string path, List<string> lines, int depth)
    {
        // Leaves print as path=value; doubles use the round-trip format, so even a tiny change
        // shows.
        if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
        {
            lines.Add(path + "=" + (value is double ? ((double)value).ToString("R") : Convert.ToString(value)));
            return;
        }
        // Values deeper than 8 levels are cut off, which also ends any loop of records referring
        // back to each other.
        if (depth > 8)
            return;
        lines.Add(path + ":" + value.GetType().Name);
        // Items are listed by index. DataPacket lists then dump their fields as well, while other
        // enumerables stop after their items.
        if (value is IEnumerable)
        {
            int i = 0;
            foreach (object item in (IEnumerable)value)
                Dump(item, path + "[" + i++ + "]", lines, depth + 1);
        }
        if (value is IEnumerable && !(value is DataPacket))
            return;
        foreach (FieldInfo f in Fields(value.GetType()))
            Dump(f.GetValue(value), path + "." + f.Name, lines, depth + 1);
    }

    #endregion
}
