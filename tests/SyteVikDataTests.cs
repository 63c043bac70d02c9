/*
 * Tests the SyteVik data layer: DataPackets that save and load through BinSerial and XML, typed
 * and mixed lists that rebuild items from ObjManager type ids, StringList, the Parser and Express
 * evaluator, ZipStorageFile and DeCompressBuffer. The nested Sample, Part, BigPart and PartList
 * types are test records whose overrides call the base first, because the base handles the version
 * and status word before the fields. Part and BigPart are registered once in the static
 * constructor, so every test sees the same ids. Binary tests rewind through Saved, and XML tests
 * encode into a detached element through Encoded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using SyteVik.Data;
using SyteVik.EntEx;
using SyteVik.Storage;
using Tests.Support;
using Xunit;

public class SyteVikDataTests
{
    /// <summary>A record with one field of each kind the model parts store.</summary>
    public class Sample : DataPacket
    {
        public string S;
        public bool B;
        public byte Y;
        public ushort U;
        public int I;
        public double D;
        public double[] Ds;
        public string[] Ss;
        public byte[] Bs;
        public StringList Names;
        public Part Child;

        public Sample()
        {
            // 1039 is written as the leading Int32 of the binary form and as the Version attribute
            // in XML. A reader records it in LoadVersion and keeps its own Version.
            Version = 1039;
            Names = new StringList();
            Child = new Part();
        }

        // Dereferences members made in the constructor, as the model records do.
        public override void Clear()
        {
            // The base resets the status word and leaves Version alone.
            base.Clear();
            Names.Clear();
            Child.Clear();
        }

        public override void SaveToStream(Stream stream)
        {
            // The writes must follow the same order as LoadFromStream, because the binary form
            // carries no field names.
            base.SaveToStream(stream);
            BinSerial.WriteToStream(stream, S);
            BinSerial.WriteToStream(stream, B);
            BinSerial.WriteToStream(stream, Y);
            BinSerial.WriteToStream(stream, U);
            BinSerial.WriteToStream(stream, I);
            BinSerial.WriteToStream(stream, D);
            BinSerial.WriteToStream(stream, Ds);
            BinSerial.WriteToStream(stream, Ss);
            BinSerial.WriteToStream(stream, Bs);
            BinSerial.WriteToStream(stream, Names);
            BinSerial.WriteToStream(stream, Child);
        }

        // Scalars through the out readers, arrays through the ref reader.
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            BinSerial.ReadFromStream(stream, out S);
            BinSerial.ReadFromStream(stream, out B);
            BinSerial.ReadFromStream(stream, out Y);
            BinSerial.ReadFromStream(stream, out U);
            BinSerial.ReadFromStream(stream, out I);
            BinSerial.ReadFromStream(stream, out D);
            // The ref readers let a null array written by SaveToStream come back as null.
            BinSerial.ReadFromStream(stream, ref Ds);
            BinSerial.ReadFromStream(stream, ref Ss);
            BinSerial.ReadFromStream(stream, ref Bs);
            // Names and Child are filled in place rather than replaced.
            BinSerial.ReadFromStream(stream, Names);
            BinSerial.ReadFromStream(stream, Child);
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXmlAttrValue(node, "I", I);
            WriteXMLValue(node, "S", S);
            // The name keeps its trailing space, which is stored as the escaped element name
            // B_x0020_; decoding must use the same spelling.
            WriteXMLValue(node, "B ", B);
            WriteXMLValue(node, "Y", Y);
            WriteXMLValue(node, "U", U);
            WriteXMLValue(node, "D", D);
            WriteXMLValue(node, "Ds", Ds);
            WriteXMLValue(node, "Ss", Ss);
            WriteXMLValue(node, "Bs", Bs);
            WriteXMLValue(node, "Names", Names);
            WriteXMLValue(node, "Child", Child);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXmlAttrValue(node, "I", ref I);
            ReadXMLValue(node, "S", ref S);
            ReadXMLValue(node, "B ", ref B);
            ReadXMLValue(node, "Y", ref Y);
            ReadXMLValue(node, "U", ref U);
            ReadXMLValue(node, "D", ref D);
            ReadXMLValue(node, "Ds", ref Ds);
            ReadXMLValue(node, "Ss", ref Ss);
            ReadXMLValue(node, "Bs", ref Bs);
            ReadXMLValue(node, "Names", ref Names);
            // Child is passed without ref and decoded into the existing Part.
            ReadXMLValue(node, "Child", Child);
        }
    }

    public class Part : DataPacket
    {
        public string Name;

        /// <summary>
        /// After the base copies the status word, Name is copied only from a Part. Any other
        /// packet, or null, leaves Name unchanged.
        /// </summary>
        public override void AssignFrom(DataPacket sou)
        {
            base.AssignFrom(sou);
            Part s = sou as Part;
            if (s != null)
                Name = s.Name;
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            WriteToStream(stream, Name);
        }

        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            ReadFromStream(stream, ref Name);
        }

        public override void XMLEncode(XmlNode node)
        {
            base.XMLEncode(node);
            WriteXmlAttrValue(node, "Name", Name);
        }

        public override void XMLDecode(XmlNode node)
        {
            base.XMLDecode(node);
            ReadXmlAttrValue(node, "Name", ref Name);
        }
    }

    /// <summary>
    /// Adds nothing, so its data matches Part's; only its registered id tells the two apart when a
    /// list saves mixed items.
    /// </summary>
    public class BigPart : Part
    {
    }

    public class PartList : NorDataList
    {
        public PartList()
        {
            // Items of exactly this type are written without a TypeId and created from ItemType
            // when read back, while any other type needs its registered id.
            ItemType = typeof(Part);
        }
    }

    /// <summary>
    /// Ids for Part and BigPart; the registry test uses 30003 and 30999 as ids outside these two.
    /// </summary>
    private const int PartId = 30001, BigPartId = 30002;

    static SyteVikDataTests()
    {
        // Both registration forms are used, and a later attempt to re-register PartId leaves Part
        // in place.
        ObjManager.RegisteEx(PartId, typeof(Part));
        ObjManager.Registe(BigPartId, typeof(BigPart));
    }

    private static Sample Filled()
    {
        // 0.1 + 0.2 is not exactly 0.3, so the exact comparison proves the double's bits survive.
        // 200 and 65000 sit near the top of byte and ushort, and the CJK texts exercise the string
        // encoding.
        var s = new Sample { S = "文字", B = true, Y = 200, U = 65000, I = -7, D = 0.1 + 0.2, Ds = new[] { 1.5, -2.0 },
            Ss = new[] { "a", "中" }, Bs = new byte[] { 0, 255, 3 } };
        s.Names.AddRange(new[] { "x", "y" });
        s.Child.Name = "child";
        // Status bit 17 is set so that round trips and AssignFrom can be checked against the
        // status word.
        s.SetDataStatusSet(17, true);
        return s;
    }

    private static void AssertSame(Sample a, Sample b)
    {
        // Boxed values compare with Equals, so each value must come back with the same type as
        // well as the same content.
        Assert.Equal(new object[] { a.S, a.B, a.Y, a.U, a.I, a.D, a.Child.Name, a.GetDataStatusSet(17) },
            new object[] { b.S, b.B, b.Y, b.U, b.I, b.D, b.Child.Name, b.GetDataStatusSet(17) });
        Assert.Equal(a.Ds, b.Ds);
        Assert.Equal(a.Ss, b.Ss);
        Assert.Equal(a.Bs, b.Bs);
        Assert.Equal(a.Names, b.Names);
    }

    private static MemoryStream Saved(IBinSerial value)
    {
        var stream = new MemoryStream();
        value.SaveToStream(stream);
        // Rewinds so that readers start at the version header.
        stream.Position = 0;
        return stream;
    }

    private static XmlElement Encoded(DataPacket value)
    {
        // The element is created but never appended, so it stands alone as the root of what
        // XMLEncode writes.
        XmlElement node = new XmlDocument().CreateElement("R");
        value.XMLEncode(node);
        return node;
    }

    [Fact]
    public void PacketRoundTripsEveryFieldKindThroughBinaryWithItsVersionHeader()
    {
        MemoryStream stream = Saved(Filled());
        // The first four bytes are the Version, read as an Int32 with BitConverter.
        Assert.Equal(1039, BitConverter.ToInt32(stream.ToArray(), 0));
        // Starting from Version 1 shows that loading fills LoadVersion and leaves Version as the
        // reader was built.
        var read = new Sample { Version = 1 };
        read.LoadFromStream(stream);
        AssertSame(Filled(), read);
        Assert.Equal(1039, read.LoadVersion);
        Assert.Equal(1, read.Version);
        // Position reaching Length proves the reader consumed exactly the bytes the writer
        // produced.
        Assert.Equal(stream.Length, stream.Position);
    }

    [Fact]
    public void NullStringsAndArraysRoundTripThroughBinary()
    {
        // Every other field is default: null strings and arrays, an empty Names and a nameless
        // Child. Ss holds both a null and an empty string to show they stay distinct.
        var empty = new Sample { Ss = new string[] { null, "" } };
        var read = Filled();
        // Loading into a filled Sample shows that nulls overwrite existing values rather than
        // being skipped.
        read.LoadFromStream(Saved(empty));
        Assert.Null(read.S);
        Assert.Null(read.Ds);
        Assert.Equal(new string[] { null, "" }, read.Ss);
        Assert.Null(read.Child.Name);
        Assert.Empty(read.Names);
    }

    [Fact]
    public void PacketRoundTripsThroughXmlWithEncodedNames()
    {
        XmlElement node = Encoded(Filled());
        Assert.Equal("1039", node.GetAttribute("Version"));
        // Booleans are written as True, and the space in the name is escaped in the element name.
        Assert.Equal("True", node.SelectSingleNode("B_x0020_").InnerText);
        // Names starts null, so decoding must create the list through the ref reader.
        var read = new Sample { Names = null };
        read.XMLDecode(node);
        AssertSame(Filled(), read);
        Assert.Equal(1039, read.LoadVersion);
    }

    [Fact]
    public void NullValuesWriteNothingAndMissingOnesLeaveTheTarget()
    {
        // Null members write no element at all.
        var blank = new Sample { Child = null, Names = null };
        XmlElement node = Encoded(blank);
        Assert.Null(node.SelectSingleNode("S"));
        Assert.Null(node.SelectSingleNode("Child"));
        Sample read = Filled();
        // Missing elements leave every field of the target as it was.
        read.XMLDecode(node);
        Assert.Equal("文字", read.S);
        Assert.Equal(new[] { 1.5, -2.0 }, read.Ds);
        Assert.Equal("child", read.Child.Name);
        DataPacket.ReadXMLValue(node, "I", (object)null);
    }

    [Fact]
    public void ClearResetsTheStatusWordAndAssignFromCopiesIt()
    {
        Sample s = Filled();
        var copy = new Part();
        // Copying from a Sample into a Part goes through the shared base, which carries the status
        // word across. Bit 16 stays clear, so the word is copied rather than filled.
        copy.AssignFrom(s);
        Assert.True(copy.GetDataStatusSet(17));
        Assert.False(copy.GetDataStatusSet(16));
        // A null source leaves the target untouched.
        copy.AssignFrom(null);
        Assert.True(copy.GetDataStatusSet(17));
        // Clear zeroes the status word, keeps Version and, through the Sample override, empties
        // Names.
        s.Clear();
        Assert.False(s.GetDataStatusSet(17));
        Assert.Equal(1039, s.Version);
        Assert.Empty(s.Names);
    }

    [Fact]
    public void TypedListCreatesItemsFromItemTypeAndTagsOthers()
    {
        var list = new PartList();
        list.Add(new Part { Name = "p" });
        list.Add(new BigPart { Name = "b" });
        XmlElement node = Encoded(list);
        XmlNodeList items = node.SelectNodes("Item");
        // The Part item matches ItemType and carries no TypeId, so GetAttribute gives the empty
        // string, while the BigPart is tagged with its id.
        Assert.Equal("", ((XmlElement)items[0]).GetAttribute("TypeId"));
        Assert.Equal(BigPartId.ToString(), ((XmlElement)items[1]).GetAttribute("TypeId"));

        var fromXml = new PartList();
        // The XML reader starts with a stale item, which decoding replaces rather than appends to.
        fromXml.Add(new Part());
        fromXml.XMLDecode(node);
        var fromBinary = new PartList();
        fromBinary.LoadFromStream(Saved(list));
        foreach (PartList read in new[] { fromXml, fromBinary })
        {
            Assert.Equal(2, read.Count);
            Assert.IsType<Part>(read[0]);
            Assert.IsType<BigPart>(read[1]);
            Assert.Equal("b", ((Part)read[1]).Name);
        }
    }

    [Fact]
    public void ListsCopyTheirItemsDeeply()
    {
        var list = new ObjList();
        list.Add(new BigPart { Name = "b" });
        var copy = new ObjList();
        copy.Add(new Part());
        // AssignFrom drops the target's existing item and builds a new object of each source
        // item's type.
        copy.AssignFrom(list);
        Assert.Single(copy);
        Assert.IsType<BigPart>(copy[0]);
        Assert.NotSame(list[0], copy[0]);
        ((Part)list[0]).Name = "changed";
        Assert.Equal("b", ((Part)copy[0]).Name);
    }

    [Fact]
    public void MixedListTagsEveryItemAndRefusesAnUnregisteredType()
    {
        var list = new ObjList();
        list.Add(new Part { Name = "p" });
        list.Add(new BigPart { Name = "b" });
        var read = new ObjList();
        // Both items come back as their own types from XML and, below, from the binary form.
        read.XMLDecode(Encoded(list));
        Assert.IsType<Part>(read[0]);
        Assert.IsType<BigPart>(read[1]);
        read.LoadFromStream(Saved(list));
        Assert.Equal("b", ((Part)read[1]).Name);

        // Sample has no registered id, so saving the list now fails with
        // InvalidOperationException.
        list.Add(new Sample());
        Assert.Throws<InvalidOperationException>(() => Saved(list));
    }

    [Fact]
    public void ObjManagerKeepsTheFirstRegistrationAndNeverThrowsOnARepeat()
    {
        // Re-registering PartId with another type is ignored without throwing, so the first
        // mapping wins.
        ObjManager.RegisteEx(PartId, typeof(BigPart));
        // 30003 maps to StringList through both forms without an error, yet CreateDataPacket
        // refuses it. An unknown id and an unregistered type also throw InvalidOperationException.
        ObjManager.RegisteEx(30003, typeof(StringList));
        ObjManager.Registe(30003, typeof(StringList));
        Assert.IsType<Part>(ObjManager.CreateDataPacket(PartId));
        Assert.Equal(BigPartId, ObjManager.GetTypeId(typeof(BigPart)));
        Assert.Throws<InvalidOperationException>(() => ObjManager.CreateDataPacket(30003));
        Assert.Throws<InvalidOperationException>(() => ObjManager.CreateDataPacket(30999));
        Assert.Throws<InvalidOperationException>(() => ObjManager.GetTypeId(typeof(Sample)));
    }

    [Fact]
    public void StringListAssignCopiesRatherThanShares()
    {
        var source = new StringList { "a", "b" };
        var target = new StringList { "old" };
        // Assign copies the strings, so later changes to the source don't show; Assign(null)
        // empties the target.
        target.Assign(source);
        source.Add("c");
        Assert.Equal(new[] { "a", "b" }, target);
        target.Assign(null);
        Assert.Empty(target);
    }

    [Fact]
    public void BinSerialRejectsUnknownTypesAndShortStreams()
    {
        long l = 0;
        // long has no BinSerial reader, so even a long-enough stream throws NotSupportedException.
        Assert.Throws<NotSupportedException>(() => BinSerial.ReadFromStream(new MemoryStream(new byte[8]), ref l));
        int i;
        // Three bytes are too few for an int, and the next stream ends before its string is
        // complete; both cases throw EndOfStreamException instead of returning partial data.
        Assert.Throws<EndOfStreamException>(() => BinSerial.ReadFromStream(new MemoryStream(new byte[3]), out i));
        string s;
        Assert.Throws<EndOfStreamException>(() => BinSerial.ReadFromStream(new MemoryStream(new byte[] { 5, 0, 0, 0, 65 }), out s));
    }

    [Fact]
    public void ParserSplitsNumbersStringsCjkIdentifiersAndOperators()
    {
        // Tokens cover a parenthesis, a CJK identifier, a number, a quoted string returned without
        // its quotes, and an identifier with a digit and an underscore. # is no valid token, so it
        // yields Error and ends the loop.
        var p = new Parser { Buf = "(层顶标高 - 1.5)*\"2\" + x_1 #" };
        var seen = new List<string>();
        WordType t;
        while ((t = p.GetWord()) != WordType.End && t != WordType.Error)
            seen.Add(t + ":" + p.AsString);
        Assert.Equal(new[] { "Operator:(", "Identifer:层顶标高", "Operator:-", "Number:1.5", "Operator:)", "Operator:*",
            "String:2", "Operator:+", "Identifer:x_1" }, seen);
        Assert.Equal(WordType.Error, t);
        // An empty buffer gives Nothing rather than End, and an unclosed quote gives Error.
        Assert.Equal(WordType.Nothing, new Parser { Buf = "" }.GetWord());
        Assert.Equal(WordType.Error, new Parser { Buf = "\"open" }.GetWord());
    }

    [Theory]
    [InlineData("3000 - 2 * (100 + 50) / 3", 2900.0)]
    [InlineData("- (1.5 + \"2.5\") * -2", 8.0)]
    [InlineData("7", 7.0)]
    public void ExpressEvaluatesWithPrecedenceAndUnaryMinus(string expr, double expected)
    {
        object r = null;
        // Worked cases: 2 * (100 + 50) / 3 = 2 * 150 / 3 = 100, so 3000 - 100 = 2900. Likewise
        // -(1.5 + 2.5) * -2 = -4 * -2 = 8, with the quoted 2.5 taken as a number, and a lone
        // number returns itself.
        Assert.True(Express.CalExpress(expr, ref r));
        // Compared to 9 decimal places because the result is a double.
        Assert.Equal(expected, Convert.ToDouble(r), 9);
    }

    [Theory]
    [InlineData("")]
    [InlineData("1 +")]
    [InlineData("(1 + 2")]
    [InlineData("层高 * 2")]
    [InlineData("1 2")]
    public void ExpressRefusesWhatIsNoExpressionAndKeepsTheResult(string expr)
    {
        // The preset 5.0 must survive each failure: empty input, a dangling operator, an unclosed
        // parenthesis, an identifier with no value, and two numbers with no operator between them.
        object r = 5.0;
        Assert.False(Express.CalExpress(expr, ref r));
        Assert.Equal(5.0, r);
    }

    [Fact]
    public void ZipStorageFileListsAndOpensEntriesAsSeekableStreams()
    {
        using (var dir = new TempDir())
        {
            // A real zip with one three-byte entry, alongside a text file with the same extension.
            using (ZipArchive zip = ZipFile.Open(dir.File("m.iAz"), ZipArchiveMode.Create))
            using (Stream s = zip.CreateEntry("BIM_Share_AZ").Open())
                s.Write(new byte[] { 1, 2, 3 }, 0, 3);
            File.WriteAllText(dir.File("bad.iAz"), "not a zip");
            var file = new ZipStorageFile();
            // Open reports a missing file or a non-zip file as false rather than throwing.
            Assert.False(file.Open(dir.File("missing.iAz"), StorageFileMode.Read));
            Assert.False(file.Open(dir.File("bad.iAz"), StorageFileMode.Read));
            Assert.True(file.Open(dir.File("m.iAz"), StorageFileMode.Read));
            var names = new List<string>();
            file.EnumElements(names);
            Assert.Equal(new[] { "BIM_Share_AZ" }, names);
            Stream entry = file.OpenStream("BIM_Share_AZ", StorageFileMode.Read);
            // The entry stream must seek and know its length, neither of which a compressed stream
            // read straight from a ZipArchive can do.
            Assert.True(entry.CanSeek);
            Assert.Equal(3, entry.Length);
            Assert.Equal(1, entry.ReadByte());
            // An unknown entry name gives null.
            Assert.Null(file.OpenStream("other", StorageFileMode.Read));
            file.Close();
        }
    }

    [Fact]
    public void DeCompressBufferInflatesADeflateBlock()
    {
        // 500 copies of a three-byte UTF-8 character make 1500 bytes, repetitive enough to pack
        // well.
        byte[] text = Encoding.UTF8.GetBytes(new string('构', 500));
        var packed = new MemoryStream();
        // Raw deflate with no zlib header; leaveOpen keeps packed readable after the deflate
        // stream is disposed, and that dispose flushes the final block.
        using (var deflate = new DeflateStream(packed, CompressionMode.Compress, true))
            deflate.Write(text, 0, text.Length);
        int length = 0;
        // The returned buffer may be longer than the data, so length gives the real size and the
        // array is trimmed before comparing.
        byte[] res = DataPacket.DeCompressBuffer(packed.ToArray(), ref length);
        Assert.Equal(text.Length, length);
        Array.Resize(ref res, length);
        Assert.Equal(text, res);
    }
}
