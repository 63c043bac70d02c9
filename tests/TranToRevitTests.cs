/*
 * Tests of the TranToRevit add-in against a metric project document created per test. Run executes
 * LoadPsAzGcl inside a transaction and answers its dialogs in order through Dialogs.Answer. The
 * run is committed only on success, so failed or cancelled imports leave the document untouched.
 * The constructor starts a local UpgradeServer and points the add-in's config at it, so usage
 * reports can be inspected; Dispose undoes all of this. Small helpers collect elements by class,
 * read connectors, round coordinates and count routing rules, so the assertions compare plain
 * arrays. The last tests call RevitTranFunc and DiffFunctionCode directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using SyteVik.Graph;
using Tests.Support;
using TranToRevit;
using Xunit;
using Document = Autodesk.Revit.DB.Document;
using Form = System.Windows.Forms.Form;

/// <summary>
/// The add-in on the stand-in Revit: each command runs as its host runs it, and an update server
/// stand-in on this machine takes its usage reports.
/// </summary>
public class TranToRevitTests : IDisposable
{
    private readonly TempDir _dir = new TempDir();
    private readonly UpgradeServer.UpgradeServer _server;
    /// <summary>
    /// The add-in reads UpgradeServerUrl from this file beside its assembly. It is written before
    /// any command runs and deleted in Dispose.
    /// </summary>
    private readonly string _config = typeof(LoadPsAzGcl).Assembly.Location + ".config";
    private readonly Document _doc = new Autodesk.Revit.ApplicationServices.Application().NewProjectDocument(UnitSystem.Metric);

    public TranToRevitTests()
    {
        // Binding to port 0 lets the OS pick a free port. The port is read and the listener
        // stopped, so the server can bind that port.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        _server = new UpgradeServer.UpgradeServer(_dir.File("server"), port);
        _server.Start();
        File.WriteAllText(_config, "<configuration><appSettings><add key=\"UpgradeServerUrl\" value=\"" + _server.Url + "\" /></appSettings></configuration>");
    }

    public void Dispose()
    {
        // OpenForms is copied with ToList first, because closing a form changes the collection and
        // enumerating it while it changes throws.
        foreach (Form form in Application.OpenForms.OfType<ProgressForm>().ToList())
            form.Close();
        _server.Dispose();
        File.Delete(_config);
        _dir.Dispose();
    }

    /// <summary>Runs the command as its host does: in one transaction, kept only when it succeeds.</summary>
    private Result Run(params string[] answers)
    {
        // The active UIDocument wraps _doc, so the command writes into the same document that the
        // helpers query.
        var data = new ExternalCommandData { Application = new UIApplication(new Autodesk.Revit.ApplicationServices.Application()) { ActiveUIDocument = new UIDocument(_doc) } };
        string message = "";
        Result result = Result.Failed;
        using (var transaction = new Transaction(_doc, "LoadPsAzGcl"))
        {
            transaction.Start();
            // Answers go to the dialogs in the order they appear: a file path, or "Cancel", for
            // the open dialog, then a button for the floor dialog.
            Dialogs.Answer(() => result = new LoadPsAzGcl().Execute(data, ref message, new ElementSet()), answers);
            // Cancelled and Failed both roll back. The element-count check in the cancel test
            // relies on this.
            if (result == Result.Succeeded)
                transaction.Commit();
            else
                transaction.RollBack();
        }
        return result;
    }

    private string ModelFile()
    {
        string file = _dir.File("two floors.iAz");
        AzModelFile.Write(file, AzModelFile.TwoFloors());
        return file;
    }

    private T[] All<T>()
    {
        // Elements come back in the collector's order, and tests that take [0] or [3] rely on that
        // order.
        return new FilteredElementCollector(_doc).OfClass(typeof(T)).Cast<T>().ToArray();
    }

    private T Type<T>(string name) where T : Element
    {
        return All<T>().Single(t => t.Name == name);
    }

    private string FamilyOf(ElementId symbolId)
    {
        return ((FamilySymbol)_doc.GetElement(symbolId)).Family.Name;
    }

    private static Connector[] Ends(Element e)
    {
        // Curves hold their connectors directly, while fittings and heads hold them through
        // MEPModel. Any other element would fail the cast.
        ConnectorManager manager = e is MEPCurve ? ((MEPCurve)e).ConnectorManager : ((FamilyInstance)e).MEPModel.ConnectorManager;
        return manager.Connectors.Cast<Connector>().ToArray();
    }

    private static double[] Xyz(XYZ p)
    {
        // Rounding to five places makes values converted from millimetres compare exactly, e.g.
        // 3000 / 304.8 = 9.8425196… becomes 9.84252.
        return new[] { Math.Round(p.X, 5), Math.Round(p.Y, 5), Math.Round(p.Z, 5) };
    }

    private string[] Levels()
    {
        return All<Level>().Select(l => l.Name + " " + Math.Round(l.Elevation, 5)).ToArray();
    }

    /// <summary>
    /// The fixed group order makes each Rules array positional: elbows, junctions, crosses,
    /// transitions, unions, then rectangular-to-round transitions.
    /// </summary>
    private static readonly RoutingPreferenceRuleGroupType[] Groups =
    {
        RoutingPreferenceRuleGroupType.Elbows, RoutingPreferenceRuleGroupType.Junctions, RoutingPreferenceRuleGroupType.Crosses,
        RoutingPreferenceRuleGroupType.Transitions, RoutingPreferenceRuleGroupType.Unions, RoutingPreferenceRuleGroupType.TransitionsRectangularToRound
    };

    private static int[] Rules(MEPCurveType type)
    {
        return Groups.Select(g => type.RoutingPreferenceManager.GetNumberOfRules(g)).ToArray();
    }

    [Fact]
    public void ExecuteImportsTwoFloorsOfPipesDuctsAndTraysWithTheirTypesFittingsHeadsAndConnections()
    {
        Assert.Equal(Result.Succeeded, Run(ModelFile(), "OK"));

        // The default level stays at 0. 1F and 2F sit at 9.84252 and 21.32546 feet, which are 3000
        // and 6500 mm divided by 304.8.
        Assert.Equal(new[] { "标高 1 0", "1F 9.84252", "2F 21.32546" }, Levels());
        Assert.Equal(new[] { "1F", "2F" }, All<ViewPlan>().Select(v => v.Name));
        var sprinklerPipe = Type<PipeType>("喷淋管道_Ps");
        Assert.Equal(new[] { 1, 2, 2, 1, 1, 0 }, Rules(sprinklerPipe));
        // Each (group index, rule index) pair picks a rule: elbow rule 0, then junction rules 0
        // and 1. The rule's part is mapped to its family name.
        Assert.Equal(new[] { "弯头 - 常规", "变径三通 - 螺纹 - 可锻铸铁 - 150 磅级", "T 形三通 - 常规" }, new[] { Tuple.Create(0, 0), Tuple.Create(1, 0), Tuple.Create(1, 1) }
            .Select(r => FamilyOf(sprinklerPipe.RoutingPreferenceManager.GetRule(Groups[r.Item1], r.Item2).MEPPartId)));
        Assert.Equal(new[] { 1, 2, 2, 1, 1, 0 }, Rules(Type<PipeType>("给排水管道_Ps")));
        Assert.Equal(new[] { 1, 1, 1, 1, 0, 1 }, Rules(Type<DuctType>("矩形风管_Ps")));
        Assert.Equal(new[] { 1, 1, 0, 1, 0, 1 }, Rules(Type<DuctType>("圆形风管_Ps")));
        // The tray type stores its vertical outer bend as an ElementId parameter that points at a
        // family symbol.
        Assert.Equal("槽式电缆桥架垂直等径下弯通", FamilyOf(Type<CableTrayType>("槽式电缆桥架_Ps").LookupParameter("垂直外弯头").AsElementId()));

        Assert.Equal(new[] { 14, 4, 3 }, new[] { All<Pipe>().Length, All<Duct>().Length, All<CableTray>().Length });
        Pipe first = All<Pipe>()[0];
        // The first pipe runs along X from the origin to 13.12336 feet (4000 mm), at the height of
        // 1F.
        Assert.Equal(new[] { new[] { 0, 0, 9.84252 }, new[] { 13.12336, 0, 9.84252 } }, Ends(first).Select(c => Xyz(c.Origin)));
        // Read in feet, these are 100 mm, 500 mm and 400 mm: the pipe diameter, the first duct's
        // width and the first tray's width.
        Assert.Equal(new[] { 0.328084, 1.64042, 1.312336 }, new[] { first.LookupParameter("直径").AsDouble(),
            All<Duct>()[0].LookupParameter("宽度").AsDouble(), All<CableTray>()[0].LookupParameter("宽度").AsDouble() }.Select(v => Math.Round(v, 6)));
        // Only one duct has a positive diameter, and it is 300 mm.
        Assert.Equal(300 / 304.8, All<Duct>().Single(d => d.LookupParameter("直径").AsDouble() > 0).LookupParameter("直径").AsDouble(), 9);
        // The risers are turned to face the run that meets them: its end points along -X.
        foreach (MEPCurve riser in new MEPCurve[] { All<Duct>()[3], All<CableTray>()[2] })
            Assert.Equal(new[] { -1.0, 0, 0 }, Xyz(Ends(riser)[0].CoordinateSystem.BasisY));

        // Counts per family, sorted ordinally. "T 形三通 - 常规" is added once and subtracted again, so
        // its group shows a count of 0 even when no such fitting is placed.
        FamilyInstance[] placed = All<FamilyInstance>();
        Assert.Equal(new[]
        {
            "T 形三通 - 常规 0", "变径三通 - 螺纹 - 可锻铸铁 - 150 磅级 1", "变径四通 - 螺纹 - 可锻铸铁 - 150 磅级 1", "喷头 - ZST 型 - 闭式 - 下垂型 2",
            "喷头 - ZST 型 - 闭式 - 直立型 2", "弯头 - 常规 2", "槽式电缆桥架垂直等径上弯通 1", "槽式电缆桥架水平弯通 1", "矩形弯头 - 平滑半径 1"
        }, new[] { "T 形三通 - 常规" }.Concat(placed.Select(i => i.Symbol.Family.Name)).GroupBy(n => n).OrderBy(g => g.Key, StringComparer.Ordinal)
            .Select(g => g.Key + " " + (g.Count() - (g.Key == "T 形三通 - 常规" ? 1 : 0))));
        FamilyInstance[] heads = placed.Where(i => i.Symbol.Family.Name.StartsWith("喷头")).ToArray();
        // Each sprinkler head is joined to exactly one other connector.
        Assert.All(heads, h => Assert.Equal(1, Ends(h)[0].AllRefs.Size));
        Assert.Equal(25 / 304.8, heads[0].Symbol.LookupParameter("公称直径").AsDouble(), 9);
        // Two head connectors lie above the 1F level of 9.84252 feet, at 10.1706, and two lie
        // below it.
        Assert.Equal(new[] { 9.51444, 10.1706, 9.35039, 10.1706 }, heads.Select(h => Math.Round(Ends(h)[0].Origin.Z, 5)));
        // Each join is counted once from each side, so the summed AllRefs sizes are halved: 44
        // references give 22 joins.
        Assert.Equal(22, All<Element>().Where(e => e is MEPCurve || e is FamilyInstance).Sum(e => Ends(e).Sum(c => c.AllRefs.Size)) / 2);
    }

    [Fact]
    public void OnlyTheFloorsAndModelsTickedInTheFloorDialogAreImported()
    {
        string file = ModelFile();
        // Started before the timer that answers the dialogs, this one ticks first once the floor
        // dialog is up (closed dialogs stay in OpenForms) and unticks 2F and the water model.
        List<TranInfoForm> old = Application.OpenForms.OfType<TranInfoForm>().ToList();
        // A Windows Forms timer ticks through the message loop that the modal dialog keeps
        // running, so it can act while the dialog is open. The 1 ms interval just polls.
        var untick = new Timer { Interval = 1 };
        untick.Tick += (sender, e) =>
        {
            // Requiring Modal and a form not already in old singles out the floor dialog of this
            // run.
            TranInfoForm form = Application.OpenForms.OfType<TranInfoForm>().FirstOrDefault(f => f.Modal && !old.Contains(f));
            if (form == null)
                return;
            // Stopping on the first match makes the unticking happen only once.
            untick.Stop();
            TreeView tree = form.Controls.OfType<TreeView>().Single();
            // Top-level nodes and their direct children are visited; deeper nodes are not.
            foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().SelectMany(f => new[] { f }.Concat(f.Nodes.Cast<TreeNode>())))
            {
                if (node.Text.StartsWith("2F") || node.Text.StartsWith("给水"))
                    node.Checked = false;
            }
        };
        untick.Start();
        try
        {
            Assert.Equal(Result.Succeeded, Run(file, "OK"));
        }
        finally
        {
            // Disposing in finally keeps a failed run from leaving the timer ticking into later
            // tests.
            untick.Dispose();
        }
        // With 2F and the water model unticked, only 1F is added and only the sprinkler pipe type
        // is created. That leaves 12 of the full import's 14 pipes, and no ducts or trays.
        Assert.Equal(new[] { "标高 1 0", "1F 9.84252" }, Levels());
        Assert.Equal(new[] { "喷淋管道_Ps" }, All<MEPCurveType>().Where(t => t.Name.EndsWith("_Ps")).Select(t => t.Name));
        Assert.Equal(new[] { 12, 0, 0 }, new[] { All<Pipe>().Length, All<Duct>().Length, All<CableTray>().Length });
    }

    [Fact]
    public void CancellingTheFileDialogFailsCancellingTheFloorDialogCancelsAndAFileWithoutTheModelFails()
    {
        string file = ModelFile();
        // The archive holds a single empty BIM_Share_GJ entry and none of the model data the
        // import reads.
        string other = _dir.File("other.iAz");
        using (ZipArchive zip = ZipFile.Open(other, ZipArchiveMode.Create))
            zip.CreateEntry("BIM_Share_GJ");
        int before = All<Element>().Length;

        // Cancelling the file dialog fails, while cancelling the floor dialog cancels. The third
        // run gets no answers because it fails before any further dialog.
        Assert.Equal(Result.Failed, Run("Cancel"));
        Assert.Equal(Result.Cancelled, Run(file, "Cancel"));
        Assert.Equal(Result.Failed, Run(other));
        // All three runs were rolled back, so the document holds as many elements as before.
        Assert.Equal(before, All<Element>().Length);
    }

    [Fact]
    public void EachImportReportsItsUseToTheUpdateServerAndTheUpgradeCheckSeesANewerPackage()
    {
        // Even an import that is then cancelled sends exactly one report.
        Run(ModelFile(), "Cancel");
        XmlElement call = Assert.Single(_server.Calls);
        string version = typeof(LoadPsAzGcl).Assembly.GetName().Version.ToString();
        // Service and Method are attributes of the call element, while softClassify and
        // softVersion are child elements.
        Assert.Equal(new[] { "UpgradeManage", "GetUpgradeList", "TranToRevit_LoadAz", version },
            new[] { call.GetAttribute("Service"), call.GetAttribute("Method"), call["softClassify"].InnerText, call["softVersion"].InnerText });

        Assert.False(UpdateOnlineServer.HasNewVersionAndAddInstallInfo());
        Directory.CreateDirectory(_dir.File("server/TranToRevit"));
        // Copying a DLL from the add-in's folder into server/TranToRevit gives the server a
        // package to offer, after which the check returns true.
        string newer = Path.Combine(Path.GetDirectoryName(typeof(LoadPsAzGcl).Assembly.Location), "Newtonsoft.Json.dll");
        File.Copy(newer, _dir.File("server/TranToRevit/Newtonsoft.Json.dll"));
        Assert.True(UpdateOnlineServer.HasNewVersionAndAddInstallInfo());
        // The check itself also calls the server, classified as TranToRevit.
        Assert.Equal("TranToRevit", _server.Calls.Last()["softClassify"].InnerText);
    }

    [Fact]
    public void UnitsOffsetsComparisonsAndTheParallelTest()
    {
        // 3000 mm / 304.8 = 9.84251968503937 feet.
        Assert.Equal(9.84251968503937, RevitTranFunc.TranToMeterAndMile(3000), 12);
        // Each coordinate is converted on its own and the sign is kept: -3500 / 304.8 = -11.48294.
        Assert.Equal(new[] { 16.4042, 0, -11.48294 }, Xyz(RevitTranFunc.TranToMeterAndMile(new XYZ(5000, 0, -3500))));
        var offset = new Offset(1000, 2000, 3000);
        // Offsets add component-wise and stay in millimetres: (100, 200, 0) + (1000, 2000, 3000) =
        // (1100, 2200, 3000). TranXYZ does no foot conversion either.
        Assert.Equal(new Point3D(1100, 2200, 3000), RevitTranFunc.OffsetPoint3D(new Point3D(100, 200, 0), offset));
        Assert.Equal(new[] { 1100.0, 2200, 3000 }, Xyz(RevitTranFunc.OffsetXYZ(RevitTranFunc.TranXYZ(new Point3D(100, 200, 0)), offset)));
        // Here a difference of 0.001 counts as unequal and a difference of 0.0005 as equal.
        Assert.Equal(new[] { false, true }, new[] { RevitTranFunc.IsEqual(0, 0.001), RevitTranFunc.IsEqual(1.0, 1.0005) });
        var x = new XYZ(1, 0, 0);
        // Opposite directions count as parallel. A sideways component of 0.005 still passes, but
        // 0.02 does not.
        Assert.Equal(new[] { true, false, true, false }, new[] { new XYZ(-1, 0, 0), new XYZ(0, 1, 0), new XYZ(1, 0.005, 0), new XYZ(1, 0.02, 0) }
            .Select(v => RevitTranFunc.IsPipeParallel(x, v)));
    }

    [Fact]
    public void LevelsTypesAndPipeEndsAreFoundInTheDocument()
    {
        // Nothing is committed; the changes last only until the using block ends the transaction.
        using (var transaction = new Transaction(_doc, "test"))
        {
            transaction.Start();
            Level second = DiffFunctionCode.CreateNewLevel(_doc, 20);
            second.Name = "2F";
            ElementId type = RevitTranFunc.SearchElementId(_doc, typeof(PipeType), "默认", "管道类型");
            ElementId system = RevitTranFunc.SearchElementId(_doc, typeof(PipingSystemType), "循环供水");
            Pipe a = Pipe.Create(_doc, system, type, second.Id, new XYZ(0, 0, 20), new XYZ(1, 0, 20));
            Pipe b = Pipe.Create(_doc, system, type, second.Id, new XYZ(1, 0, 20), new XYZ(1, 1, 20));

            Assert.Same(second, RevitTranFunc.FindLevel(_doc, "2F"));
            // A level name not in the document falls back to the default level "标高 1".
            Assert.Equal("标高 1", RevitTranFunc.FindLevel(_doc, "9F").Name);
            Assert.Null(RevitTranFunc.SearchElement(_doc, typeof(DuctType), "默认", "椭圆形风管"));
            Assert.Equal("圆形风管", RevitTranFunc.SearchElement(_doc, BuiltInCategory.OST_DuctCurves, "默认", "圆形风管")
                .get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM).AsString());
            // A type name that is not in the document gives InvalidElementId rather than null.
            Assert.Equal(ElementId.InvalidElementId, RevitTranFunc.SearchElementId(_doc, BuiltInCategory.OST_DuctCurves, "矩形风管_Ps", "矩形风管"));
            // Both pipes have an end at (1, 0, 20), so both connectors are found, a's first.
            Assert.Equal(new Element[] { a, b }, RevitTranFunc.FindConnectorByXYZ(_doc, typeof(Pipe), new XYZ(1, 0, 20)).Select(c => c.Owner));
            // A point partway along a pipe matches no connector.
            Assert.Empty(RevitTranFunc.FindConnectorByXYZ(_doc, typeof(Pipe), new XYZ(0.5, 0, 20)));
        }
    }

    [Fact]
    public void InitFloorPlansAddsThePickedFloorsWithPlansAndMarksANameHeldAtAnotherHeight()
    {
        using (var transaction = new Transaction(_doc, "test"))
        {
            transaction.Start();
            DiffFunctionCode.CreateNewLevel(_doc, 0).Name = "1F";
            // Elevations are in millimetres. B1 is not selected, and "标高 1" at 0 matches the level
            // already in the document.
            var floors = new List<FloorData> { new FloorData("1F", 3000), new FloorData("2F", 6500), new FloorData("B1", -3500) { IsSelect = false }, new FloorData("标高 1", 0) };
            RevitTranFunc.InitFloorPlans(_doc, floors);

            // 1F already exists at 0 but is wanted at 3000, so a new level named "1F-H3.000" is
            // added at 9.84252 feet. 2F is created, B1 is skipped and "标高 1" is reused.
            Assert.Equal(new[] { "标高 1 0", "1F 0", "1F-H3.000 9.84252", "2F 21.32546" }, Levels());
            // Plans are made only for the two levels that were created.
            Assert.Equal(new[] { "1F-H3.000", "2F" }, All<ViewPlan>().Select(v => v.Name));
        }
    }
}
