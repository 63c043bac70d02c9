using System.IO;
using System.IO.Compression;
using SyteVik.AzModel;
using SyteVik.Graph;

namespace Tests.Support
{
    /// <summary>
    /// Installation model files (.iAz) for the add-in: a zip whose "BIM_Share_AZ" entry holds a
    /// Model3DTable as its own SaveToStream writes it. Plan positions, heights and sizes in mm,
    /// sprinkler drops (Lgcd, XLgcd) in m.
    /// </summary>
    internal static class AzModelFile
    {
        public static void Write(string path, Model3DTable table)
        {
            var data = new MemoryStream();
            table.SaveToStream(data);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (Stream entry = zip.CreateEntry(AzGclType.BIM_Share_AZ).Open())
                entry.Write(data.ToArray(), 0, (int)data.Length);
        }

        /// <summary>
        /// 1F (Bg 3000): a sprinkler system whose pipes meet in a cross at (0,0), a tee at (4000,0),
        /// an elbow at (8000,0) and in line at (-3000,0), with a pendent, a two-way and an upright
        /// head; a water system whose run turns up into a riser. 2F (Bg 6500): ducts turning through
        /// an arc elbow, a round run and a riser at a run's start; cable trays with a level elbow and
        /// a riser at a tray's start.
        /// </summary>
        public static Model3DTable TwoFloors()
        {
            GraphObjHelper.RegisterGraphObj();
            AzElementObjHelper.RegisterGraphObj();
            var table = new Model3DTable();
            table.Models.Add(Model("喷淋", AzGclType.MType_SpriklerModel, "1F", 3000,
                Pipe(0, 0, 4000, 0, "100"), Pipe(4000, 0, 8000, 0, "100"), Pipe(4000, 0, 4000, 3000, "50"), Pipe(8000, 0, 8000, 3000, "80"),
                Pipe(0, 0, 0, 3000, "50"), Pipe(0, 0, -3000, 0, "100"), Pipe(0, 0, 0, -3000, "50"), Pipe(-3000, 0, -6000, 0, "100"),
                Acc(0, 0), Acc(4000, 0), Acc(8000, 0), Acc(-3000, 0),
                Head(4000, 3000, 0.1, 0, SprinklerType.SpkType_Sprinkler), Head(8000, 3000, 0.1, 0.15, SprinklerType.SpkType_SXSprinkler),
                Head(-6000, 0, -0.1, 0, SprinklerType.SpkType_Sprinkler)));
            table.Models.Add(Model("给水", AzGclType.MType_WaterModel, "1F", 3000,
                Pipe(0, 5000, 3000, 5000, "65"), Acc(3000, 5000),
                new ElmVertPipe { InnerEntity = new Circle { Center = new Point2D(3000, 5000), Radius = 50 }, StartHi = 0, EndHi = 3000, ElmSize = "65" }));
            table.Models.Add(Model("通风", AzGclType.MType_DuctModel, "2F", 6500,
                new ElmFg { InnerEntity = Seg(0, 0, 5000, 0), BlockName = "500*300" },
                new ElmFg { InnerEntity = new Arc { Center = new Point2D(5000, 1000), Radius = 1000, StartAngle = 270, SweepAngle = 90 }, BlockName = "500*300" },
                new ElmFg { InnerEntity = Seg(6000, 1000, 6000, 5000), BlockName = "500*300" },
                new ElmFg { InnerEntity = Seg(0, 3000, 4000, 3000), BlockName = "D300", IsCircle = true },
                new ElmVertFg { InnerEntity = new BlockReference { Position = new Point2D(0, 0) }, BlockName = "500x300", StartHi = 0, EndHi = 2000 }));
            table.Models.Add(Model("桥架", AzGclType.MType_CableTrayModel, "2F", 6500,
                new ElmBridge { InnerEntity = Seg(0, -2000, 4000, -2000), BlockName = "400x200" },
                new ElmBridge { InnerEntity = Seg(4000, -2000, 4000, -6000), BlockName = "400x200" },
                new ElmVertBridge { InnerEntity = new BlockReference { Position = new Point2D(0, -2000) }, BlockName = "400x200", StartHi = 0, EndHi = 1500 },
                Acc(4000, -2000), Acc(0, -2000)));
            return table;
        }

        private static Model3D Model(string title, string lb, string floor, double bg, params Entity[] elements)
        {
            var model = new Model3D { ModelId = title, Title = title, Lb = lb, Floor = floor, Bg = bg, Offset = new Point2D(0, 0) };
            foreach (Entity e in elements)
                model.Model.AddEntity(e);
            return model;
        }

        private static Segment Seg(double x1, double y1, double x2, double y2)
        {
            return new Segment { StartPoint = new Point2D(x1, y1), EndPoint = new Point2D(x2, y2) };
        }

        private static ElmPipe Pipe(double x1, double y1, double x2, double y2, string size)
        {
            return new ElmPipe { InnerEntity = Seg(x1, y1, x2, y2), ElmSize = size };
        }

        private static ElmAcc Acc(double x, double y)
        {
            return new ElmAcc { InnerEntity = new PointFigure { Point = new Point2D(x, y) } };
        }

        private static ElmSprinkler Head(double x, double y, double lgcd, double xLgcd, string kind)
        {
            return new ElmSprinkler { InnerEntity = new Circle { Center = new Point2D(x, y), Radius = 50 }, Lgcd = lgcd, XLgcd = xLgcd, SpkType = kind };
        }
    }
}
