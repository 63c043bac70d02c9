/*
 * Helpers that an import into a Revit document calls to load family files, create levels with plan
 * views, find levels, element types and connectors by name or position, and convert coordinates
 * and lengths. Input lengths are divided by 1000 and by METERS_CENTIMETER before they reach the
 * document, and TranToMeter reverses that. InitFloorPlans is the one method that chains others: it
 * reads the document's levels, compares them with the requested FloorData by name and converted
 * height, and calls AddLevel for each one that is missing. Methods that create or rename elements
 * change the document, so they need a transaction opened by the caller.
 */
using System;
using System.Windows.Forms;

using System.Reflection;
using Autodesk.Revit.DB;
using Document = Autodesk.Revit.DB.Document;
using Autodesk.Revit.DB.Plumbing;

using SyteVik.Graph;
using System.IO;
using System.Collections.Generic;

namespace TranToRevit
{
    static class RevitTranFunc
    {
        /// <summary>
        /// Divisor in TranToMeterAndMile and multiplier in TranToMeter; with it, 3000 input units
        /// become 3000 / 1000 / 0.3048 ≈ 9.8425 in the document, and 9.8425 converts back to about
        /// 3000.
        /// </summary>
        public const double METERS_CENTIMETER = 0.3048;


        /// <summary>
        /// 从硬盘的文件夹里载入指定的RFA构件 fileName=包括后缀的文件名。
        /// </summary>
        /// <param name="document"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool LoadFamilyFile(Document document, string fileName)
        {
            // Stays false when the file is missing; otherwise it holds what LoadFamily reports,
            // and the Family returned through the out parameter is not used.
            bool result = false;

            // The executing assembly's own location is the base, so the family folder is always
            // looked up relative to wherever the add-in is installed.
            string folerPath = Assembly.GetExecutingAssembly().Location;
            // The family file is looked for in a "FamilyLib" folder beside this assembly. A file
            // that is not there is skipped without any error.
            folerPath = Path.GetDirectoryName(folerPath) + "\\FamilyLib\\";
            string fullFileName = folerPath + fileName;
            if (File.Exists(fullFileName))
            {
                Family fimaly = null;
                // LoadFimalyOption is handed to Revit as the family load options, which the API
                // consults when a family of the same name is already in the document.
                result = document.LoadFamily(fullFileName, new LoadFimalyOption(), out fimaly);
            }
            return result;
        }

        /// <summary>
        /// Walks the FloorData list in order and handles only selected entries. A name not found
        /// among the existing levels gets a new level under that name. A name that exists at a
        /// height differing by 0.001 or more after conversion gets a level named with its height
        /// appended, unless that name is also taken. A name that exists at the same height is left
        /// alone.
        /// </summary>
        public static void InitFloorPlans(Document doc, List<FloorData> floors)
        {
            //首先寻找楼层平面ViewFamilyTypeId
            ElementId ViewFamilyTypeId = null;
            FilteredElementCollector filteredViewFamilyType = new FilteredElementCollector(doc);
            filteredViewFamilyType.OfClass(typeof(ViewFamilyType));
            // The first view family type whose name equals the fixed string wins; if none matches,
            // ViewFamilyTypeId stays null and is passed on unchanged to AddLevel.
            foreach (Element viewFamilyType in filteredViewFamilyType)
            {
                if (viewFamilyType.Name == "楼层平面")
                {
                    ViewFamilyTypeId = viewFamilyType.Id;
                    break;
                }
            }
            
            //然后首先取得Document中现有的Floor数据
            FilteredElementCollector filteredLevels = new FilteredElementCollector(doc);
            filteredLevels.OfClass(typeof(Level));

            // Snapshot of the levels before this call adds any; new levels are not appended to it,
            // so every entry is checked only against the levels that existed at the start.
            List<FloorData> oldFloors = new List<FloorData>();
            foreach (Element level in filteredLevels)
            {
                Level theLevel = level as Level;
                // Elevation is in document units, which is why the requested height is converted
                // with TranToMeterAndMile before the comparison below.
                oldFloors.Add(new FloorData(level.Name, theLevel.Elevation));
            }

            for (int index = 0; index < floors.Count; index++)
            {
                if (floors[index].IsSelect)
                {
                    int findPos = FindFloorInfoInList(oldFloors, floors[index].FloorName);
                    if (findPos == -1)
                    {
                        AddLevel(doc, ViewFamilyTypeId, floors[index].FloorName, floors[index].FloorHeight);
                    }
                    else if (findPos > -1 && !IsEqual(oldFloors[findPos].FloorHeight, TranToMeterAndMile(floors[index].FloorHeight), 0.001))
                    {
                        // Example: name "F2" with height 3500 gives "F2-H3.500"; the raw height is
                        // divided by 1000 and printed with three decimals.
                        string newFLeveName = floors[index].FloorName + "-H" + String.Format("{0:0.000}", floors[index].FloorHeight / 1000);
                        // A level that already carries the height-suffixed name is not created
                        // again, so repeating the import with the same data adds nothing.
                        if (FindFloorInfoInList(oldFloors, newFLeveName) == -1)
                        {
                            AddLevel(doc, ViewFamilyTypeId, newFLeveName, floors[index].FloorHeight);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Linear scan returning the index of the first exact, case-sensitive name match, or -1 for
        /// an empty list or no match.
        /// </summary>
        private static int FindFloorInfoInList(List<FloorData> floorList, string floorName)
        {
            int result = -1;
            for (int i = 0; i < floorList.Count; i++)
            {
                if (floorList[i].FloorName == floorName)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 用名字全匹配来实现查找标高
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="levelName"></param>
        /// <returns></returns>
        public static Level FindLevel(Document doc, string levelName)
        {
            FilteredElementCollector filteredLevels = new FilteredElementCollector(doc);
            filteredLevels.OfClass(typeof(Level));
            // Starts from the first level in the collector as a fallback, so an unknown name still
            // returns some level; only a document with no levels gives null.
            Level returnLevel = filteredLevels.FirstElement() as Level;
            // The loop does not stop at a match, so with duplicate level names the last matching
            // level in collector order is returned.
            foreach (Element level in filteredLevels)
            {
                if (level.Name == levelName)
                {
                    returnLevel = level as Level;
                }
            }
            return returnLevel;
        }

        /// <summary>
        /// 用名字（和实例名匹配）来查找指定类视图家族类型的，指定类型的构件的ElementId
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="elementType"></param>
        /// <param name="typeName"></param>
        /// <param name="familyName"></param>
        /// <returns></returns>
        public static ElementId SearchElementId(Document doc, Type elementType, string typeName, string familyName="" )
        {
            // Maps a miss from SearchElement to ElementId.InvalidElementId, so callers test for
            // that value instead of null.
            Element element = SearchElement(doc, elementType, typeName, familyName);
            if (element != null) return element.Id;
            return ElementId.InvalidElementId;
        }

        /// <summary>
        /// 用名字（和类型名匹配）来查找指定类视图家族类型的，指定类型的构件元素
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="elementType"></param>
        /// <param name="typeName"></param>
        /// <param name="familyName"></param>
        /// <returns></returns>
        public static Element SearchElement(Document doc, Type elementType, string typeName,string familyName = "")
        {
            Element returnElement = null;
            FilteredElementCollector filtertElementTypes = new FilteredElementCollector(doc);
            filtertElementTypes.OfClass(elementType);
            foreach (Element elementType1 in filtertElementTypes)
            {
                // A null or empty familyName skips the family test; otherwise the element's family
                // name parameter must equal it, and the first element whose Name also equals
                // typeName is returned.
                if (string.IsNullOrEmpty(familyName) || familyName == elementType1.get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM).AsString())
                {
                    if (elementType1.Name == typeName)
                    {
                        returnElement = elementType1;
                        break;
                    }
                }
            }
            return returnElement;
        }




        /// <summary>
        /// 用名字（和实例名匹配）来查找指定类视图家族类型的，指定类型的构件的ElementId
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="category"></param>
        /// <param name="typeName"></param>
        /// <param name="familyName"></param>
        /// <returns></returns>
        public static ElementId SearchElementId(Document doc, BuiltInCategory category, string typeName, string familyName = "")
        {
            Element element = SearchElement(doc, category, typeName, familyName);
            if (element != null) return element.Id;
            return ElementId.InvalidElementId;
        }

        /// <summary>
        /// 用名字（和类型名匹配）来查找指定类视图家族类型的，指定类型的构件元素
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="category"></param>
        /// <param name="typeName"></param>
        /// <param name="familyName"></param>
        /// <returns></returns>
        public static Element SearchElement(Document doc, BuiltInCategory category, string typeName, string familyName = "")
        {
            Element returnElement = null;
            FilteredElementCollector filtertElementTypes = new FilteredElementCollector(doc);
            // A category collector holds both types and instances of that category, so typeName is
            // compared with the Name of each, and the first match in collector order wins.
            filtertElementTypes.OfCategory(category);
            foreach (Element elementType1 in filtertElementTypes)
            {
                // The null-conditional call lets elements without the family name parameter pass
                // when familyName is empty and makes them fail against a non-empty one.
                if (string.IsNullOrEmpty(familyName) || familyName == elementType1.get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM)?.AsString())
                {
                    if (elementType1.Name == typeName)
                    {
                        returnElement = elementType1;
                        break;
                    }
                }
            }
            return returnElement;
        }
        
        
        /// <summary>
        /// Creates the level at the converted height, names it, then creates a plan view of the
        /// given view family type on it; when CreateNewLevel returns null, nothing is named or
        /// created.
        /// </summary>
        public static void AddLevel(Document doc, ElementId ViewFamilyTypeId, string floorName, double floorHeight)
        {
            //AddNewFloor
            Level newLevel = DiffFunctionCode.CreateNewLevel(doc, TranToMeterAndMile(floorHeight));
            if (newLevel != null)
            {
                newLevel.Name = floorName;
                ViewPlan.Create(doc, ViewFamilyTypeId, newLevel.Id);
            } 
        }




        /// <summary>
        /// 根据XYZ坐标查找其上的风道接头。
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="xyz"></param>
        /// <returns></returns>
        public static List<Connector> FindConnectorByXYZ(Document doc, Type curveType, XYZ xyz)
        {
            List<Connector> result = new List<Connector>();

            //硬性规定允许的误差为千分米,建立一个包围盒以加快收索速度
            Outline outLine = new Outline(new XYZ(xyz.X - 0.1, xyz.Y - 0.1, xyz.Z - 0.1), new XYZ(xyz.X + 0.1, xyz.Y + 0.1, xyz.Z + 0.1));
            BoundingBoxIntersectsFilter filter = new BoundingBoxIntersectsFilter(outLine);
            FilteredElementCollector aFilEle = new FilteredElementCollector(doc);
            // curveType chooses the element class, for example Pipe or Duct, and each element
            // found is cast to MEPCurve before its connectors are searched.
            aFilEle.OfClass(curveType).WherePasses(filter);
            IList<Element> collectorElements = aFilEle.ToElements();
            foreach (Element mepCurve in collectorElements)
            {
                // Each curve adds at most one connector, so the list length equals the number of
                // curves that have a connector at the point.
                Connector conn = FindConnector(mepCurve as MEPCurve, xyz);
                if (conn != null) result.Add(conn);
            }
            return result;
        }


        /// <summary>
        /// 查找中线上与给出的坐标重合点的接头。
        /// </summary>
        /// <param name="mepCurve"></param>
        /// <param name="conXYZ"></param>
        /// <returns></returns>
        public static Connector FindConnector(MEPCurve mepCurve, XYZ conXYZ)
        {
            Connector result = null;

            int findNum = 0;
            ConnectorSet conns = mepCurve.ConnectorManager.Connectors;
            // Every connector is checked; when several lie within 0.0001 of the point, the last
            // one seen is returned and the count is reported through DeBugTool. No match returns
            // null.
            foreach (Connector conn in conns)
            {
                if (conn.Origin.DistanceTo(conXYZ) < 0.0001)
                {
                    findNum++;
                    result = conn;
                }
            }
            if (findNum > 1)
            {
                DeBugTool.ShowMsg("FindNum:" + findNum.ToString() + "FindPos:" + conXYZ.ToString(), true);
            }
            return result;
        }


        /// <summary>
        /// 判断两个管道平行 -只是方向平行。
        /// </summary>
        /// <param name="xyz1"></param>
        /// <param name="xyz2"></param>
        /// <returns></returns>
        public static bool IsPipeParallel(XYZ xyz1, XYZ xyz2)
        {
            // AngleTo gives an angle from 0 to pi, so a sine under 0.01 accepts both same and
            // opposite directions, within about 0.57 degrees of 0 or 180. Example: (1,0,0) and
            // (-1,0,0) have angle pi, sine near 0, and count as parallel. The sine is also shown
            // through DeBugTool on every call.
            DeBugTool.ShowMsg(Math.Sin(xyz1.AngleTo(xyz2)).ToString());
            return Math.Sin(xyz1.AngleTo(xyz2)) < 0.01;
        }





        /// <summary>
        /// 截短
        /// </summary>
        /// <param name="Point"></param>
        /// <returns></returns>
        public static Point3D TruncPoint3D(Point3D Point)
        {
            // Writes the rounded values back into Point and returns it; for example 1.234567
            // becomes 1.2346, and exact midpoints follow Math.Round's default round-to-even.
            Point.X = Math.Round(Point.X, 4);
            Point.Y = Math.Round(Point.Y, 4);
            Point.Z = Math.Round(Point.Z, 4);
            return Point;
        }

        public static XYZ TruncXYZ(XYZ Point)
        {
            // Builds a new XYZ rounded to 3 decimals, one fewer than TruncPoint3D uses.
            XYZ returnPoint = new XYZ(Math.Round(Point.X, 3), Math.Round(Point.Y, 3), Math.Round(Point.Z, 3));
            return returnPoint;
        }


        public static bool IsEqual(double x, double y, double pre = 0.001)
        {
            // Strict comparison, so a difference equal to pre counts as unequal; IsEqual(1.0,
            // 1.0005) is true with the default 0.001.
            return Math.Abs(x - y) < pre;
        }
        /// <summary>
        /// 换算，平时只用到这东西
        /// </summary>
        /// <param name="xyz"></param>
        /// <returns></returns>
        public static XYZ TranToMeterAndMile(XYZ xyz)
        {
            // Applies the scalar conversion to each coordinate separately.
            return new XYZ(TranToMeterAndMile(xyz.X), TranToMeterAndMile(xyz.Y), TranToMeterAndMile(xyz.Z));
        }

        public static double TranToMeterAndMile(double value)
        {
            // Example: 1000 becomes 1000 / 1000 / 0.3048 ≈ 3.2808.
            return value / 1000 / METERS_CENTIMETER;
        }

        public static double TranToMeter(double value)
        {
            // Inverse of TranToMeterAndMile: 3.2808 gives back about 1000.
            return value * 1000 * METERS_CENTIMETER;
        }
        public static Point3D OffsetPoint3D(Point3D pt3D, Offset offset)
        {
            // Adds the offset component by component with no unit conversion, so offset and point
            // must already be in the same units.
            return new Point3D(pt3D.X + offset.X, pt3D.Y + offset.Y, pt3D.Z + offset.Z);
        }

        public static XYZ OffsetXYZ(XYZ xyz, Offset offset)
        {
            // Same addition as OffsetPoint3D, applied to a Revit XYZ and returning a new one.
            return new XYZ(xyz.X + offset.X, xyz.Y + offset.Y, xyz.Z + offset.Z);
        }

        public static XYZ TranXYZ(Point3D pt3D)
        {
            // Copies coordinates unchanged; convert with TranToMeterAndMile first when the point
            // is still in input units.
            return new XYZ(pt3D.X,pt3D.Y,pt3D.Z);
        }
    }
}
