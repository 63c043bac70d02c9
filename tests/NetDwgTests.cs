/*
 * Checks that NETDWGLoad reads the version tag at the start of a file and reports a status code
 * for each load. Every call returns the bytes of a Document that decodes completely, with no
 * entities, and the version is carried only on success.
 */
using System.IO;
using System.Text;
using NETDWG;
using SyteVik.Graph;
using Tests.Support;
using Xunit;

public class NetDwgTests
{
    /// <summary>
    /// Decodes the bytes LoadFile returns and asserts they were all consumed, so a buffer with
    /// trailing or missing bytes fails.
    /// </summary>
    private static Document Decoded(byte[] bytes)
    {
        var doc = new Document();
        var stream = new MemoryStream(bytes);
        doc.LoadFromStream(stream);
        Assert.Equal(stream.Length, stream.Position);
        return doc;
    }

    [Fact]
    public void LoadFileReturnsTheDocumentWithTheFilesVersion()
    {
        using (var dir = new TempDir())
        {
            File.WriteAllBytes(dir.File("plan.dwg"), Encoding.ASCII.GetBytes("AC1027\0\0\0\x1f rest of drawing"));
            NETDWGLoadInf loader = new NETDWGLoad();
            // Before any load, the status is 0 and no version is known.
            Assert.Equal(0, loader.GetDWGStatus());
            Assert.Null(((NETDWGLoad)loader).GetDWGVersion());

            Document doc = Decoded(loader.LoadFile(dir.File("plan.dwg")));
            // A successful load sets the status to 1 and the version to the file's first six
            // characters, and the document carries that version too.
            Assert.Equal(1, loader.GetDWGStatus());
            Assert.Equal("AC1027", ((NETDWGLoad)loader).GetDWGVersion());
            Assert.Equal("AC1027", doc.FileVersion);
            Assert.Empty(doc.Entities);
        }
    }

    [Fact]
    public void LoadFileReportsMissingShortAndForeignFiles()
    {
        using (var dir = new TempDir())
        {
            File.WriteAllBytes(dir.File("new.dwg"), Encoding.ASCII.GetBytes("AC1032xx"));
            File.WriteAllBytes(dir.File("short.dwg"), Encoding.ASCII.GetBytes("AC10"));
            File.WriteAllBytes(dir.File("zip.dwg"), Encoding.ASCII.GetBytes("PK\x03\x04 not a drawing"));
            var loader = new NETDWGLoad();
            // This successful load leaves a version behind, so each failure that follows must
            // clear it.
            loader.LoadFile(dir.File("new.dwg"));
            Assert.Equal("AC1032", loader.GetDWGVersion());
            // A missing or too-short file gives -1, and a file with another leading signature
            // gives -2. Each still returns a decodable document with no version.
            foreach (var c in new[] { new { File = "missing.dwg", Status = -1 }, new { File = "short.dwg", Status = -1 }, new { File = "zip.dwg", Status = -2 } })
            {
                Document doc = Decoded(loader.LoadFile(dir.File(c.File)));
                Assert.Equal(c.Status, loader.GetDWGStatus());
                Assert.Null(loader.GetDWGVersion());
                Assert.Null(doc.FileVersion);
            }
        }
    }
}
