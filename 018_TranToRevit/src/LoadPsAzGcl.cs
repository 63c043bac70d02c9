/*
 * Imports the pipe, sprinkler, duct and cable tray models stored in a chosen .iAz or .PBIM file
 * into the active Revit document as native MEP elements. Execute runs a fixed sequence. LoadAzFile
 * reads the "BIM_Share_AZ" stream into PsAzModel. SelectModelToTran groups its models by floor and
 * lets the user tick floors and sub-models. InitFamilyFile loads fitting families and prepares the
 * "_Ps" curve types. TranModel then hands each ticked sub-model to a builder chosen by its Lb
 * kind, which creates straight curves, regenerates, and adds fittings wherever curve connectors
 * meet at an accessory point. The fields doc, PsAzModel and progressForm carry state between these
 * steps.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Structure;
using SyteVik;
using SyteVik.Storage;
using GraphModel = SyteVik.Graph;
using AzModel = SyteVik.AzModel;

namespace TranToRevit
{
	/// <summary>
	/// With TransactionMode.Automatic, Revit opens the transaction around Execute, so the methods
	/// below change the document without opening their own. Because regeneration is manual, the
	/// builders call doc.Regenerate between phases so new curves and their connectors are current
	/// before fittings are looked up by position.
	/// </summary>
	[Transaction(TransactionMode.Automatic)]
    [Regeneration(RegenerationOption.Manual)]
    public class LoadPsAzGcl : IExternalCommand
    {
        /// <summary>
        /// Set by LoadAzFile and stays null until a file with a "BIM_Share_AZ" stream has been
        /// read. SelectModelToTran and TestModelData read it directly, so they need a successful
        /// load first.
        /// </summary>
        AzModel.Model3DTable PsAzModel = null;
        /// <summary>
        /// Active document captured in Execute. The builders also take a doc parameter, and every
        /// call in this class passes this same document.
        /// </summary>
        Document doc;
        Autodesk.Revit.ApplicationServices.Application app;
        /// <summary>
        /// Created and shown by TranModel. The AddAz builders and ConnectSprinklerToPipe step its
        /// lower bar, so they can only run from inside TranModel.
        /// </summary>
        private ProgressForm progressForm;
        /// <summary>
        /// Returns Failed when no usable file was read, Cancelled when the selection dialog is not
        /// confirmed, and Succeeded after the import. Exceptions thrown by the builders are not
        /// caught here.
        /// </summary>
        public Result Execute(ExternalCommandData CommandData, ref string messages, ElementSet elements)
        {
            UIApplication revit = CommandData.Application;
            app = revit.Application;
            // Needs an open document in the UI; that document receives every element created
            // below.
            doc = revit.ActiveUIDocument.Document;
            // The file's drawn entities and elements are rebuilt from their registered type ids.
            GraphModel.GraphObjHelper.RegisterGraphObj();
            AzModel.AzElementObjHelper.RegisterGraphObj();

            // Failed covers both a cancelled file dialog and a file without the "BIM_Share_AZ"
            // stream; nothing has been added to the document at this point.
            if (!LoadAzFile()) return Result.Failed;
            // Reached only after a file has loaded successfully.
            UpdateOnlineServer.AddAzUseOperation();

            List<FloorData> floors = new List<FloorData>();
            // SelectModelToTran fills floors from PsAzModel and shows the selection dialog. Any
            // result other than OK ends the command before any family or element is added.
            if (!SelectModelToTran(floors)) return Result.Cancelled;

            // Must come before TranModel, because the builders find pipe, duct and tray types by
            // their "_Ps" names, and those types exist only after InitFamilyFile has duplicated
            // them.
            this.InitFamilyFile(floors);

            // Runs before TranModel, whose builders look up each model's level by its floor name
            // through RevitTranFunc.FindLevel.
            RevitTranFunc.InitFloorPlans(doc, floors);

            this.TranModel(floors);

            return Result.Succeeded;
        }

        private bool LoadAzFile()
        {
			OpenFileDialog openDialog = new OpenFileDialog();
			openDialog.DefaultExt = ".iAz";
			// Both extensions pass the filter and are opened below as the same zip container.
			openDialog.Filter = "Sytevik file(*.iAz,*.PBIM)|*.iAz;*.PBIM";
			bool bOK = false;

			if (openDialog.ShowDialog() == DialogResult.OK)
            {
                ZipStorageFile azFile = new ZipStorageFile();
                // If the container cannot be opened, bOK stays false and the method reports
                // failure without throwing.
                if (azFile.Open(openDialog.FileName, StorageFileMode.Read))
                {
                    try
                    {
                        List<string> elements = new List<string>();
                        azFile.EnumElements(elements);
                        // Only an entry with exactly this name is read; a file that opens but
                        // lacks it still yields false.
                        if (elements.IndexOf("BIM_Share_AZ") > -1)
                        {
                            Stream stream = azFile.OpenStream("BIM_Share_AZ", StorageFileMode.Read);
                            PsAzModel = new AzModel.Model3DTable();         
                            // PsAzModel is assigned before parsing. If LoadFromStream throws, the
                            // field holds a partly filled table while the exception leaves the
                            // method.
                            PsAzModel.LoadFromStream(stream);
                            bOK = true;
                        }
                    }
                    finally
                    {
                        // Runs whether or not reading succeeded, so the container is closed before
                        // the result or an exception leaves the method.
                        azFile.Close();
                    }
                }
            }
            return bOK;
        }
        #region 模型选择
        /// <summary>
        /// Gathers the distinct Lb kinds among the ticked sub-models of ticked floors, in
        /// first-seen order, and prepares the families and types each kind needs once per kind.
        /// Example: floor A with TWaterModel and TSpkSystem and floor B with TWaterModel give the
        /// list TWaterModel, TSpkSystem, which means two InitPipeSetting calls.
        /// </summary>
        private void InitFamilyFile(List<FloorData> floors)
        {
            List<string> MTypeNames = new List<string>();
            for (int i = 0; i < floors.Count; i++)
            {
                if (floors[i].IsSelect)
                {
                    for (int j = 0; j < floors[i].SubTypeCount; j++)
                    {
                        if (floors[i].IsSubTypeSelect(j))
                        {
                            // The cast holds because SelectModelToTran fills the list only with
                            // AzFloorData; the indexer returns the j-th sub-model of that floor.
                            AzModel.Model3D oneModel3D = (floors[i] as AzFloorData)[j];
                            if (!MTypeNames.Contains(oneModel3D.Lb))
                            {
                                MTypeNames.Add(oneModel3D.Lb);
                            }
                        }
                    }
                }
            }
            // Lb values outside these cases get no setup here, and TranModel skips them as well.
            foreach (string MTypeName in MTypeNames)
            {
                switch (MTypeName)
                {
                    case "TSpkSystem":
                    case "TWaterModel":
                    case "THydrantModel":
                    case "TEltModel":
                        // The four pipe kinds share the same fitting families but each gets its
                        // own pipe type, so the kind is passed through.
                        this.InitPipeSetting(this.doc, MTypeName);
                        break;
                    case "TFgPipesModel":
                        // A TFgPipesModel can hold both rectangular and round ducts, so both duct
                        // types are prepared.
                        this.InitDuctSetting(this.doc);
                        this.InitCircleDuctSetting(this.doc);
                        break;
                    case "TQjPipesModel":
                        this.InitCableTraySetting(this.doc);
                        break;
                }
            }
        }
        #region 淋水管和给水管
        /// <summary>
        /// Loads the pipe fitting families and makes sure a pipe type named for MType exists. A
        /// type that already exists is left as it is, so routing rules are written only when the
        /// type is first duplicated from "默认".
        /// </summary>
        private void InitPipeSetting(Document doc, string MType)
		{
            // Returns early for kinds that have no pipe type name below.
            if (!(MType == "TSpkSystem" || MType == "TWaterModel" || MType == "THydrantModel" || MType == "TEltModel")) return;

            List<string> filePathNames = new List<string>();

            // Paths are relative and are resolved by RevitTranFunc.LoadFamilyFile. The whole list
            // is loaded on every call, even when several pipe kinds are ticked.
            filePathNames.Add(@"喷淋管件\T 形三通 - 常规.rfa");
            filePathNames.Add(@"喷淋管件\管接头 - 常规.rfa");
            filePathNames.Add(@"喷淋管件\管帽 - 常规.rfa");
            filePathNames.Add(@"喷淋管件\过渡件 - 常规.rfa");
            filePathNames.Add(@"喷淋管件\四通 - 常规.rfa");
            filePathNames.Add(@"喷淋管件\弯头 - 常规.rfa");
            filePathNames.Add(@"喷淋管件\支管连接 - 焊接 - 常规.rfa");
            filePathNames.Add(@"喷淋管件\支管连接 - 螺纹 - 常规.rfa");
            filePathNames.Add(@"喷淋管件\变径三通 - 螺纹 - 可锻铸铁 - 150 磅级.rfa");
            filePathNames.Add(@"喷淋管件\变径四通 - 螺纹 - 可锻铸铁 - 150 磅级.rfa");
            filePathNames.Add(@"喷淋管件\喷头 - ZST 型 - 闭式 - 下垂型.rfa");
            filePathNames.Add(@"喷淋管件\喷头 - ZST 型 - 闭式 - 直立型.rfa");

            foreach (string filename in filePathNames)
			{
				RevitTranFunc.LoadFamilyFile(doc, filename);
			}

            string pipeTypeName;
            // The name chosen here must match the one its getter (GetSprinklerPipeTypeId,
            // GetHydrantPipeTypeId, GetEltPipeTypeId or GetWaterPipeTypeId) searches for when
            // pipes are created. TWaterModel falls through to the last branch.
            if (MType == "TSpkSystem")
            {
                pipeTypeName = "喷淋管道_Ps";
            }
            else if (MType == "THydrantModel")
            {
                pipeTypeName = "消火栓管道_Ps";
            }
            else if (MType == "TEltModel")
            {
                pipeTypeName = "电气管道_Ps";
            }
            else
            {
                pipeTypeName = "给排水管道_Ps";
            }
            PipeType pipeType = RevitTranFunc.SearchElement(doc, typeof(PipeType), pipeTypeName, "管道类型") as PipeType;
            if ((object)pipeType != null) return;
                if ((object)pipeType == null)
                {
                    // A new type is made only by duplicating the type named "默认". If that type is
                    // missing, no pipe type is created and pipe creation later finds no valid type
                    // id.
                    PipeType defPipeType = RevitTranFunc.SearchElement(doc, typeof(PipeType), "默认", "管道类型") as PipeType;
                    if ((object)defPipeType != null)
                    {
                        pipeType = defPipeType.Duplicate(pipeTypeName) as PipeType;
                    }
                    if ((object)pipeType != null)
                    {
                        // Rules are appended group by group in this order, so in the Junctions and
                        // Crosses groups the reducing fitting is listed before the plain one. Each
                        // rule is added only if its fitting type is found in the document.
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_PipeFitting, pipeType, RoutingPreferenceRuleGroupType.Elbows, "弯头 - 常规", "标准");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_PipeFitting, pipeType, RoutingPreferenceRuleGroupType.Junctions, "变径三通 - 螺纹 - 可锻铸铁 - 150 磅级", "标准");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_PipeFitting, pipeType, RoutingPreferenceRuleGroupType.Junctions, "T 形三通 - 常规", "标准");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_PipeFitting, pipeType, RoutingPreferenceRuleGroupType.Crosses, "变径四通 - 螺纹 - 可锻铸铁 - 150 磅级", "标准");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_PipeFitting, pipeType, RoutingPreferenceRuleGroupType.Crosses, "四通 - 常规", "标准");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_PipeFitting, pipeType, RoutingPreferenceRuleGroupType.Transitions, "过渡件 - 常规", "标准");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_PipeFitting, pipeType, RoutingPreferenceRuleGroupType.Unions, "管接头 - 常规", "标准");
                    }
                }
		}
        #endregion 喷淋管
        #region 风管
        /// <summary>
        /// Follows the same pattern for rectangular ducts. It loads the duct fitting families and,
        /// if "矩形风管_Ps" does not exist yet, duplicates the default rectangular type and gives it
        /// routing rules.
        /// </summary>
        private void InitDuctSetting(Document doc)
        {
            List<string> filePathNames = new List<string>();

            filePathNames.Add(@"通风管件\矩形弯头 - 平滑半径.rfa");
            filePathNames.Add(@"通风管件\矩形 Y 形三通 - 弧形.rfa");
            filePathNames.Add(@"通风管件\矩形四通 - 平滑半径.rfa");
            filePathNames.Add(@"通风管件\矩形变径管 - 角度 - 法兰.rfa");
            filePathNames.Add(@"通风管件\天方地圆 - 角度 - 法兰.rfa");

            foreach (string filename in filePathNames)
            {
                RevitTranFunc.LoadFamilyFile(doc, filename);
            }


            DuctType ductType = RevitTranFunc.SearchElement(doc, typeof(DuctType), "矩形风管_Ps", "矩形风管") as DuctType;

                if ((object)ductType != null) return;

                if ((object)ductType == null)
                {
                    DuctType defDuctType = RevitTranFunc.SearchElement(doc, typeof(DuctType), "默认", "矩形风管") as DuctType;
                    if ((object)defDuctType != null)
                    {
                        ductType = defDuctType.Duplicate("矩形风管_Ps") as DuctType;
                    }
                    if ((object)ductType != null)
                    {
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.Elbows, "矩形弯头 - 平滑半径", "标准");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.Junctions, "矩形 Y 形三通 - 弧形", "标准");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.Crosses, "矩形四通 - 平滑半径", "标准");
                        // Transitions use the type named "30 度" of their families, while elbows,
                        // junctions and crosses use "标准".
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.Transitions, "矩形变径管 - 角度 - 法兰", "30 度");
                        this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.TransitionsRectangularToRound, "天方地圆 - 角度 - 法兰", "30 度");
                    }
                }
        }
        /// <summary>
        /// Round-duct counterpart of InitDuctSetting. It reloads the rectangular-to-round
        /// transition family that InitDuctSetting also loads, since both run together for
        /// TFgPipesModel.
        /// </summary>
        private void InitCircleDuctSetting(Document doc)
        {
            List<string> filePathNames = new List<string>();

            filePathNames.Add(@"通风管件\圆形弯头 - 弧形 - 法兰.rfa");
            filePathNames.Add(@"通风管件\圆形 T 形三通 - 锥形 - 法兰.rfa");
            filePathNames.Add(@"通风管件\圆形变径 - 角度 - 法兰.rfa");
            filePathNames.Add(@"通风管件\天方地圆 - 角度 - 法兰.rfa");

            foreach (string filename in filePathNames)
            {
                RevitTranFunc.LoadFamilyFile(doc, filename);
            }


            DuctType ductType = RevitTranFunc.SearchElement(doc, typeof(DuctType), "圆形风管_Ps", "圆形风管") as DuctType;

            if ((object)ductType != null) return;

            if ((object)ductType == null)
            {
                DuctType defDuctType = RevitTranFunc.SearchElement(doc, typeof(DuctType), "默认", "圆形风管") as DuctType;
                if ((object)defDuctType != null)
                {
                    ductType = defDuctType.Duplicate("圆形风管_Ps") as DuctType;
                }
                if ((object)ductType != null)
                {
                    this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.Elbows, "圆形弯头 - 弧形 - 法兰", "标准");
                    this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.Junctions, "圆形 T 形三通 - 锥形 - 法兰", "标准");
                    this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.Transitions, "圆形变径 - 角度 - 法兰", "30 度");
                    this.AddRoutingPreferenceRuleInMEPCurveType(doc, BuiltInCategory.OST_DuctFitting, ductType, RoutingPreferenceRuleGroupType.TransitionsRectangularToRound, "天方地圆 - 角度 - 法兰", "30 度");
                }
            }
        }
        #endregion 风管
        /// <summary>
        /// Adds one routing rule for fitting type elmName of family familyName in the given
        /// category, covering all primary sizes. When the fitting type is not found, the rule is
        /// skipped and the curve type keeps only its existing rules.
        /// </summary>
        private void AddRoutingPreferenceRuleInMEPCurveType(Document doc, BuiltInCategory category, MEPCurveType mepCurveType, RoutingPreferenceRuleGroupType ruleGroupType, string familyName, string elmName)
        {
            Element ele = RevitTranFunc.SearchElement(doc, category, elmName, familyName);
            if ((object)ele != null)
            {
                // The rule's description text is the same for every rule this class adds.
                RoutingPreferenceRule rule = new RoutingPreferenceRule(ele.Id, "管件规则[Ps]");
                RoutingCriterionBase criterion = PrimarySizeCriterion.All();
                rule.AddCriterion(criterion);
                mepCurveType.RoutingPreferenceManager.AddRule(ruleGroupType, rule);
            }
        }
        /// <summary>
        /// Cable tray types take their fittings from type parameters rather than routing rules.
        /// After loading the tray fitting families and duplicating "槽式电缆桥架" into "槽式电缆桥架_Ps", each
        /// fitting slot parameter is pointed at a loaded fitting type.
        /// </summary>
        private void InitCableTraySetting(Document doc)
        {
            List<string> filePathNames = new List<string>();
            filePathNames.Add(@"桥架管件\槽式电缆桥架垂直等径上弯通.rfa");
            filePathNames.Add(@"桥架管件\槽式电缆桥架垂直等径下弯通.rfa");
            filePathNames.Add(@"桥架管件\槽式电缆桥架活接头.rfa");
            filePathNames.Add(@"桥架管件\槽式电缆桥架水平三通.rfa");
            filePathNames.Add(@"桥架管件\槽式电缆桥架水平四通.rfa");
            filePathNames.Add(@"桥架管件\槽式电缆桥架水平弯通.rfa");
            filePathNames.Add(@"桥架管件\槽式电缆桥架异径接头.rfa");

            foreach (string filename in filePathNames)
            {
                RevitTranFunc.LoadFamilyFile(doc, filename);
            }
            // This type name and family name must agree with the ones GetCableTrayTypeId searches
            // for when trays are created.
            CableTrayType cableTrayType = RevitTranFunc.SearchElement(doc, typeof(CableTrayType), "槽式电缆桥架_Ps", "带配件的电缆桥架") as CableTrayType;

            if ((object)cableTrayType != null) return;

            if ((object)cableTrayType == null)
            {
                CableTrayType defCableTrayType = RevitTranFunc.SearchElement(doc, typeof(CableTrayType), "槽式电缆桥架", "带配件的电缆桥架") as CableTrayType;
                if ((object)defCableTrayType != null)
                {
                    cableTrayType = defCableTrayType.Duplicate("槽式电缆桥架_Ps") as CableTrayType;
                }
                if ((object)cableTrayType != null)
                {
                    // The first string names the type parameter as shown in Revit; the second and
                    // third name the fitting family and its type.
                    this.SetCableTrayFittingRule(doc, cableTrayType, "水平弯头", "槽式电缆桥架水平弯通", "标准");
                    this.SetCableTrayFittingRule(doc, cableTrayType, "垂直内弯头", "槽式电缆桥架垂直等径上弯通", "标准");
                    this.SetCableTrayFittingRule(doc, cableTrayType, "垂直外弯头", "槽式电缆桥架垂直等径下弯通", "标准");
                    this.SetCableTrayFittingRule(doc, cableTrayType, "T 形三通", "槽式电缆桥架水平三通", "标准");
                    this.SetCableTrayFittingRule(doc, cableTrayType, "交叉线", "槽式电缆桥架水平四通", "标准");
                    this.SetCableTrayFittingRule(doc, cableTrayType, "过渡件", "槽式电缆桥架异径接头", "标准");
                    this.SetCableTrayFittingRule(doc, cableTrayType, "活接头", "槽式电缆桥架活接头", "标准");
                }
            }
        }
        /// <summary>
        /// Finds the parameter by name on the tray type and sets it to the id of the matching cable
        /// tray fitting type. A missing parameter or fitting type leaves the slot unchanged.
        /// </summary>
        private void SetCableTrayFittingRule(Document doc, CableTrayType cableTrayType, string paraName, string valueFimalyName, string valueTypeName)
        {
            Parameter par = DiffFunctionCode.GetElementParameter(cableTrayType, paraName);
            if ((object)par != null)
            {
                ElementId elmId = RevitTranFunc.SearchElementId(doc, BuiltInCategory.OST_CableTrayFitting, valueTypeName, valueFimalyName);
                if (elmId != ElementId.InvalidElementId)
                par.Set(elmId);
            }
        }
        /// <summary>
        /// Builds one FloorData per distinct Floor name, attaches every model in PsAzModel to its
        /// floor, sorts the floors and shows TranInfoForm for the user's choice. Returns true only
        /// when the dialog closes with OK.
        /// </summary>
        private bool SelectModelToTran(List<FloorData> floors)
        {
            for (int i = 0; i < PsAzModel.Models.Count; i++)
            {
                AzModel.Model3D oneModel3D = PsAzModel.Models[i] as AzModel.Model3D;
                FloorData floor = null;
                for (int j = 0; j < floors.Count; j++)
                {
                    if (floors[j].FloorName == oneModel3D.Floor)
                    {
                        // Each further model on an existing floor raises FloorHeight to its Bg if
                        // that is larger. A floor at 3.0 meeting a model with Bg 3.5 becomes 3.5;
                        // meeting one with Bg 2.8 leaves it at 3.0.
                        floors[j].FloorHeight = Math.Max(floors[j].FloorHeight, oneModel3D.Bg);
                        floor = floors[j];
                        break;
                    }
                }

                if (floor == null)
                {
                    // The first model on a new floor name creates its AzFloorData with that
                    // model's Bg.
                    AzFloorData azFloor = new AzFloorData(oneModel3D.Floor, oneModel3D.Bg);
                    floors.Add(azFloor);
                    floor = azFloor;
                }

                floor.AddTypeObj(oneModel3D);
            }

            FloorInfoCompara floorInfoCompara = new FloorInfoCompara();
            // FloorInfoCompara defines the order, which the dialog shows and TranModel follows
            // when importing.
            floors.Sort(floorInfoCompara);

            TranInfoForm tranForm = new TranInfoForm();
            tranForm.InitModelInfo(floors);

            return tranForm.ShowDialog() == DialogResult.OK;
        }
        #endregion 模型选择

        #region 模型转换
        /// <summary>
        /// Imports floor by floor in list order. The upper progress bar steps once per ticked
        /// floor, and the lower bar is sized per floor by ComputeStepCount and stepped by the
        /// builders. Sub-models are dispatched by Lb to the pipe, duct or cable tray builder.
        /// </summary>
        private void TranModel(List<FloorData> floors)
        {
            // Counts only ticked floors, matching the single BProgressStep per ticked floor below.
            int progressCount = 0;
            for (int i = 0; i < floors.Count; i++)
            {
                if (floors[i].IsSelect)
                {
                    progressCount++;
                }
            }
            progressForm = new ProgressForm(progressCount);
            progressForm.Show();

            for (int i = 0; i < floors.Count; i++)
            {
                if (floors[i].IsSelect)
                {
                    // Set before any builder for this floor runs, because the builders step this
                    // bar.
                    progressForm.SetSProgressStepCount(this.ComputeStepCount(floors[i]));
                    progressForm.SetBProgressStr(floors[i].FloorName);
                    for (int j = 0; j < floors[i].SubTypeCount; j++)
                    {
                        if (floors[i].IsSubTypeSelect(j))
                        {
                            AzModel.Model3D oneModel3D = (floors[i] as AzFloorData)[j];
                            switch (oneModel3D.Lb)
                            {
                                case "TSpkSystem":
                                case "TWaterModel":
                                case "THydrantModel":
                                case "TEltModel":
                                    this.AddAzPipeSystem(doc, oneModel3D);
                                    break;
                                case "TFgPipesModel":
                                    this.AddAzDuctSystem(doc, oneModel3D);
                                    break;
                                case "TQjPipesModel":
                                    this.AddAzCableTraySystem(doc, oneModel3D);
                                    break;
                            }
                        }
                    }
                    // One upper-bar step after all ticked sub-models of this floor are built.
                    progressForm.BProgressStep(1);
                }
            }
            progressForm.ReSetSProgressStr("导入完成！");
            progressForm.BProgressComplete();
        }
        /// <summary>
        /// Predicts how many lower-bar steps the builders will take for a floor's ticked
        /// sub-models. It has to change together with the SProgressStep calls in the three AddAz
        /// builders and in ConnectSprinklerToPipe.
        /// </summary>
        private int ComputeStepCount(FloorData floor)
        {
            int nResult = 0;
            for (int j = 0; j < floor.SubTypeCount; j++)
            {
                if (floor.IsSubTypeSelect(j))
                {
                    AzModel.Model3D oneModel3D = (floor as AzFloorData)[j];
                    switch (oneModel3D.Lb)
                    {
                        case "TSpkSystem":
                        case "TWaterModel":
                        case "THydrantModel":
                        case "TEltModel":
                            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
                            {
                                GraphModel.Entity ent = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                                if (ent is AzModel.ElmPipe || ent is AzModel.ElmVertPipe || ent is AzModel.ElmAcc || ent is AzModel.ElmEltPipe)
                                {
                                    nResult += 1;
                                }
                                else if (ent is AzModel.ElmSprinkler)
                                {
                                    // A sprinkler that yields one head is stepped three times: for
                                    // its short pipe, for placing the head and for connecting it.
                                    // Example: 10 pipes, 4 accessories and 2 such sprinklers give
                                    // 10 + 4 + 6 = 20 steps.
                                    nResult += 3;
                                }
                            }
                            break;
                        case "TFgPipesModel":
                            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
                            {
                                GraphModel.Entity ent = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                                // An ElmFg is stepped once by AddAzDuctSystem, either as a duct
                                // when it is a segment or as an elbow when it is an arc, so each
                                // counts as 1 here.
                                if (ent is AzModel.ElmFg || ent is AzModel.ElmVertFg)
                                {
                                    nResult += 1;
                                }
                            }
                            break;
                        case "TQjPipesModel":
                            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
                            {
                                GraphModel.Entity ent = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                                if (ent is AzModel.ElmAcc)
                                {
                                    nResult += 1;
                                }
                                else if (ent is AzModel.ElmBridge && (ent as AzModel.ElmBridge).InnerEntity is GraphModel.Segment)
                                {
                                    nResult += 1;
                                }
                                else if (ent is AzModel.ElmVertBridge)
                                {
                                    nResult += 1;
                                }
                            }
                            break;
                    }
                }
            }

            return nResult;
        }
        #region =====管线=====
        #region 淋水管和给水管
        /// <summary>
        /// Builds one pipe sub-model in four phases, regenerating after each. The phases are: pipes
        /// (including short pipes down to sprinkler heads), fittings at accessory points, sprinkler
        /// heads, and connections from heads to pipe ends. The order matters because fittings and
        /// connections are found by pipe connectors at a position, and those exist only once the
        /// pipes are in the regenerated document.
        /// </summary>
        private void AddAzPipeSystem(Document doc, AzModel.Model3D oneModel3D)
        {
            Level level = RevitTranFunc.FindLevel(doc, oneModel3D.Floor);
            // The offset carries the model's X and Y shift and its Bg as the Z shift, and is
            // applied to every point of this sub-model.
            Offset offset = new Offset(oneModel3D.Offset.X, oneModel3D.Offset.Y, oneModel3D.Bg);

            ElementId pipeId = null;
            ElementId pipeSysTypeId = null;

            if (oneModel3D.Lb == "TSpkSystem")
            {
                pipeId = this.GetSprinklerPipeTypeId(doc);
                pipeSysTypeId = this.GetSprinklerPipingSystemTypeId(doc);
            }
            else if (oneModel3D.Lb == "THydrantModel")
            {
                // Hydrant and TEltModel models use their own pipe types but the same piping system
                // type as sprinklers; only the last branch uses the "循环供水" system.
                pipeId = this.GetHydrantPipeTypeId(doc);
                pipeSysTypeId = this.GetSprinklerPipingSystemTypeId(doc);
            }
            else if (oneModel3D.Lb == "TEltModel")
            {
                pipeId = this.GetEltPipeTypeId(doc);
                pipeSysTypeId = this.GetSprinklerPipingSystemTypeId(doc);
            }
            else
            {
                pipeId = this.GetWaterPipeTypeId(doc);
                pipeSysTypeId = this.GetWaterPipingSystemTypeId(doc);
            }

            progressForm.SetSProgressStr(oneModel3D.Title + oneModel3D.GetModelTypeCNName());

            progressForm.ReSetSProgressStr("导入管道...");
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                if (entity is AzModel.ElmPipe)
                {
                    // Arguments go system type first and pipe type second, the reverse of the
                    // parameter names. The entity overloads cross them again when calling the XYZ
                    // overload, so Pipe.Create receives the system type id first and the pipe type
                    // id second.
                    this.AddPipe(doc, pipeSysTypeId, pipeId, level, entity as AzModel.ElmPipe, offset);
                    progressForm.SProgressStep(1);
                }
                else if (entity is AzModel.ElmVertPipe)
                {
                    this.AddVertPipe(doc, pipeSysTypeId, pipeId, level, entity as AzModel.ElmVertPipe, offset);
                    progressForm.SProgressStep(1);
                }
                else if (entity is AzModel.ElmSprinkler)
                {
                    this.AddSprinklerPipe(doc, pipeSysTypeId, pipeId, level, entity as AzModel.ElmSprinkler, offset);
                    progressForm.SProgressStep(1);
                }
                else if (entity is AzModel.ElmEltPipe)
                {
                    this.AddEltPipe(doc, pipeSysTypeId, pipeId, level, entity as AzModel.ElmEltPipe, offset);
                    progressForm.SProgressStep(1);
                }
            }
            // Regeneration makes the new pipe ends findable by position before fittings are
            // placed.
            doc.Regenerate();

            progressForm.ReSetSProgressStr("生成管件...");
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                if (entity is AzModel.ElmAcc)
                {
                    this.AddPipeFitting(doc, entity as AzModel.ElmAcc, offset);
                    progressForm.SProgressStep(1);
                }
            }
            doc.Regenerate();

            progressForm.ReSetSProgressStr("导入喷头...");
            List<FamilyInstance> spkList = new List<FamilyInstance>();
            // Collects only heads that were actually placed, so the connection phase and its
            // progress steps cover just those.
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                if (entity is AzModel.ElmSprinkler)
                {
                    // IsSXSpk gives two heads, one upward and one downward, at the same point,
                    // both added to spkList; otherwise one head is added if it was placed.
                    if ((entity as AzModel.ElmSprinkler).IsSXSpk())
                    {
                        this.AddSXSprinkler(doc, level, entity as AzModel.ElmSprinkler, offset, spkList);
                    }
                    else
                    {
                        FamilyInstance oneSpk = this.AddSprinkler(doc, level, entity as AzModel.ElmSprinkler, offset);
                        if ((object)oneSpk != null)
                        {
                            spkList.Add(oneSpk);
                        }
                    }
                    progressForm.SProgressStep(1);
                }
            }
            doc.Regenerate();

            progressForm.ReSetSProgressStr("连接喷头...");
            this.ConnectSprinklerToPipe(doc, spkList);
            doc.Regenerate();
            progressForm.SProgressComplete();
        }
        /// <summary>
        /// Applies the sub-model offset to the pipe's 3D end points and then RevitTranFunc.TranXYZ.
        /// Gj becomes the diameter. The two ids arrive crossed relative to their names and are
        /// crossed back in the call below.
        /// </summary>
        private void AddPipe(Document doc, ElementId pipeId, ElementId pipeSysTypeId, Level level, AzModel.ElmPipe psPipe, Offset offset)
        {
            GraphModel.Point3D pS = psPipe.GetStartPoint3D();
            GraphModel.Point3D pE = psPipe.GetEndPoint3D();

            XYZ startXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pS, offset));
            XYZ endXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pE, offset));

            AddPipe(doc, pipeSysTypeId, pipeId, level, startXYZ, endXYZ, psPipe.Gj);
        }
        /// <summary>
        /// Same conversion as the ElmPipe overload, applied to an ElmEltPipe.
        /// </summary>
        private void AddEltPipe(Document doc, ElementId pipeId, ElementId pipeSysTypeId, Level level, AzModel.ElmEltPipe psPipe, Offset offset)
        {
            GraphModel.Point3D pS = psPipe.GetStartPoint3D();
            GraphModel.Point3D pE = psPipe.GetEndPoint3D();

            XYZ startXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pS, offset));
            XYZ endXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pE, offset));

            AddPipe(doc, pipeSysTypeId, pipeId, level, startXYZ, endXYZ, psPipe.Gj);
        }
        /// <summary>
        /// Same conversion for a vertical pipe entity; its two 3D end points already differ in
        /// height.
        /// </summary>
        private void AddVertPipe(Document doc, ElementId pipeId, ElementId pipeSysTypeId, Level level, AzModel.ElmVertPipe psVertPipe, Offset offset)
        {
            GraphModel.Point3D pS = psVertPipe.GetStartPoint3D();
            GraphModel.Point3D pE = psVertPipe.GetEndPoint3D();

            XYZ startXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pS, offset));
            XYZ endXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pE, offset));

            AddPipe(doc, pipeSysTypeId, pipeId, level, startXYZ, endXYZ, psVertPipe.Gj);
        }
        /// <summary>
        /// Adds the short pipe between the branch and the head. Z is Hi × 1000 and the pipe runs
        /// Lgcd × 1000 down, or for the two-way kind Lgcd × 1000 up and XLgcd × 1000 down. For
        /// example, Hi 3.2 and Lgcd 0.1 give a pipe from 3200 to 3100 before the offset.
        /// </summary>
        private void AddSprinklerPipe(Document doc, ElementId pipeId, ElementId pipeSysTypeId, Level level, AzModel.ElmSprinkler psSprinkler, Offset offset)
        {
            GraphModel.Point2D p = psSprinkler.Position;

            XYZ startXYZ = RevitTranFunc.OffsetXYZ(new XYZ(p.X, p.Y, psSprinkler.Hi * 1000), offset);
            if (psSprinkler.IsSXSpk())
            {
                XYZ endXYZ1 = RevitTranFunc.OffsetXYZ(new XYZ(p.X, p.Y, psSprinkler.Hi * 1000 + psSprinkler.Lgcd * 1000), offset);
                // Both pipes use the sprinkler's DefaultSize as diameter. If Lgcd or XLgcd is
                // zero, the matching pipe has no length and AddPipe skips it.
                AddPipe(doc, pipeSysTypeId, pipeId, level, startXYZ, endXYZ1, psSprinkler.DefaultSize);
                XYZ endXYZ2 = RevitTranFunc.OffsetXYZ(new XYZ(p.X, p.Y, psSprinkler.Hi * 1000 - psSprinkler.XLgcd * 1000), offset);
                AddPipe(doc, pipeSysTypeId, pipeId, level, startXYZ, endXYZ2, psSprinkler.DefaultSize);
            }
            else
            {
                XYZ endXYZ = RevitTranFunc.OffsetXYZ(new XYZ(p.X, p.Y, psSprinkler.Hi * 1000 - psSprinkler.Lgcd * 1000), offset);
                AddPipe(doc, pipeSysTypeId, pipeId, level, startXYZ, endXYZ, psSprinkler.DefaultSize);
            }
        }
        /// <summary>
        /// Creates a pipe only when both type ids are valid and the two ends differ. The end points
        /// and the diameter are converted with TranToMeterAndMile first. Example: a sprinkler with
        /// Lgcd 0 gives equal ends and no pipe.
        /// </summary>
        private void AddPipe(Document doc, ElementId pipeId, ElementId pipeSysTypeId, Level level, XYZ startXYZ, XYZ endXYZ, double size)
        {
            if (pipeId != ElementId.InvalidElementId && pipeSysTypeId != ElementId.InvalidElementId)
            {
                if (!startXYZ.IsAlmostEqualTo(endXYZ))
                {
                    Pipe pipe = Pipe.Create(doc, pipeSysTypeId, pipeId, level.Id, 
                        RevitTranFunc.TranToMeterAndMile(startXYZ), RevitTranFunc.TranToMeterAndMile(endXYZ));
                    // The diameter parameter is found by its display name; if it is absent, the
                    // pipe keeps the size its type gives it.
                    Parameter par1 = DiffFunctionCode.GetElementParameter(pipe, "直径");
                    if (par1 != null)
                    {
                        par1.Set(RevitTranFunc.TranToMeterAndMile(size));
                    }
                }
            }
        }
        
        /// <summary>
        /// Places one sprinkler head at the sprinkler's position and returns it, or returns null
        /// when no head type is found. A negative Lgcd selects the upward head type; otherwise the
        /// downward one is used.
        /// </summary>
        private FamilyInstance AddSprinkler(Document doc, Level level, AzModel.ElmSprinkler PsSprinkler, Offset offset)
        {
            FamilyInstance flink = null;
            FamilySymbol famySym = this.GetDownSprinklerFamilySymbol(doc) as FamilySymbol;
            if (PsSprinkler.Lgcd < 0)
            {
                famySym = this.GetUpSprinklerFamilySymbol(doc) as FamilySymbol;
            }
            if (famySym != null)
            {
                // A family symbol must be active before instances of it can be created.
                if (!famySym.IsActive) famySym.Activate();

                GraphModel.Point2D p0 = PsSprinkler.Position;
                XYZ pos = RevitTranFunc.OffsetXYZ(new XYZ(p0.X, p0.Y, PsSprinkler.Hi), offset);

                // This parameter belongs to the shared symbol, not to the placed head, so all
                // heads of that type carry the size of the sprinkler placed most recently.
                Parameter par = DiffFunctionCode.GetElementParameter(famySym, "公称直径");
                if (par != null)
                {
                    par.Set(RevitTranFunc.TranToMeterAndMile(PsSprinkler.DefaultSize));
                }
                FamilyInstance february = doc.Create.NewFamilyInstance(RevitTranFunc.TranToMeterAndMile(pos), famySym, level, StructuralType.UnknownFraming);

                if ((object)february != null)
                {
                    par = DiffFunctionCode.GetElementParameter(february, "偏移量");
                    if (par != null)
                    {
                        // The offset is -Lgcd × 1000 before conversion: Lgcd 0.1 gives -100, and
                        // Lgcd -0.1 (the upward case) gives +100.
                        par.Set(RevitTranFunc.TranToMeterAndMile(-PsSprinkler.Lgcd * 1000));
                    }

                    par = DiffFunctionCode.GetElementParameter(february, "标高");
                    if (par != null)
                    {
                        // Sets the head's level parameter to the name of the level it was placed
                        // on.
                        par.Set(level.Name);
                    }
                    flink = february;
                }
            }
            return flink;
        }
        /// <summary>
        /// Places an upward and a downward head at the same point for a two-way sprinkler. The
        /// upward head is offset by Lgcd × 1000 and the downward one by -XLgcd × 1000, the same
        /// lengths as the two pipes AddSprinklerPipe made. Each placed head is appended to RelList,
        /// so ConnectSprinklerToPipe later steps the lower bar twice for this sprinkler.
        /// </summary>
        private void AddSXSprinkler(Document doc, Level level, AzModel.ElmSprinkler PsSprinkler, Offset offset, List<FamilyInstance> RelList)
        {
            GraphModel.Point2D p0 = PsSprinkler.Position;
            XYZ pos = RevitTranFunc.OffsetXYZ(new XYZ(p0.X, p0.Y, PsSprinkler.Hi), offset);

            FamilySymbol dwFamySym = this.GetDownSprinklerFamilySymbol(doc) as FamilySymbol;
            FamilySymbol upFamySym = this.GetUpSprinklerFamilySymbol(doc) as FamilySymbol;
            if ((object)upFamySym != null)
            {
                if (!upFamySym.IsActive) upFamySym.Activate();

                Parameter par = DiffFunctionCode.GetElementParameter(upFamySym, "公称直径");
                par.Set(RevitTranFunc.TranToMeterAndMile(PsSprinkler.DefaultSize));

                FamilyInstance instance = doc.Create.NewFamilyInstance(RevitTranFunc.TranToMeterAndMile(pos), upFamySym, level, StructuralType.UnknownFraming);
                if ((object)instance != null)
                {
                    par = DiffFunctionCode.GetElementParameter(instance, "偏移量");
                    if (par != null)
                    {
                        par.Set(RevitTranFunc.TranToMeterAndMile(PsSprinkler.Lgcd * 1000));
                    }

                    par = DiffFunctionCode.GetElementParameter(instance, "标高");
                    if (par != null)
                    {
                        par.Set(level.Name);
                    }
                    RelList.Add(instance);
                }
            }
            if ((object)dwFamySym != null)
            {
                if (!dwFamySym.IsActive) dwFamySym.Activate();

                Parameter par = DiffFunctionCode.GetElementParameter(dwFamySym, "公称直径");
                par.Set(RevitTranFunc.TranToMeterAndMile(PsSprinkler.DefaultSize));
                FamilyInstance instance = doc.Create.NewFamilyInstance(RevitTranFunc.TranToMeterAndMile(pos), dwFamySym, level, StructuralType.UnknownFraming);

                if ((object)instance != null)
                {
                    par = DiffFunctionCode.GetElementParameter(instance, "偏移量");
                    if (par != null)
                    {
                        par.Set(RevitTranFunc.TranToMeterAndMile(-PsSprinkler.XLgcd * 1000));
                    }

                    par = DiffFunctionCode.GetElementParameter(instance, "标高");
                    if (par != null)
                    {
                        par.Set(level.Name);
                    }
                    RelList.Add(instance);
                }
            }
        }
        /// <summary>
        /// For each head, looks for pipe connectors at the origin of every head connector and
        /// connects only when exactly one is found. With none or several, that connector stays
        /// open. The lower bar steps once per head.
        /// </summary>
        private void ConnectSprinklerToPipe(Document doc, List<FamilyInstance> sprinklers)
        {
            foreach (FamilyInstance sprinkler in sprinklers)
            {
                // A head without a connector manager has nothing to connect but still takes its
                // progress step.
                if (sprinkler.MEPModel.ConnectorManager != null)
                {
                    foreach (Autodesk.Revit.DB.Connector connector in sprinkler.MEPModel.ConnectorManager.Connectors)
                    {
                        List<Autodesk.Revit.DB.Connector> cons = RevitTranFunc.FindConnectorByXYZ(doc, typeof(Pipe), connector.Origin);
                        if (cons.Count == 1)
                        {
                            connector.ConnectTo(cons[0]);
                        }
                    }
                }

                progressForm.SProgressStep(1);
            }
        }
        #endregion 淋水管和给水管
        #region 风管
        /// <summary>
        /// Builds one duct sub-model: horizontal runs from segment entities first, then vertical
        /// ducts, then, after regeneration, an elbow for each arc entity. Horizontal runs must
        /// exist before vertical ones, because AddVertFg aligns each vertical duct with the duct it
        /// finds at its start point.
        /// </summary>
        private void AddAzDuctSystem(Document doc, AzModel.Model3D oneModel3D)
        {
            Level level = RevitTranFunc.FindLevel(doc, oneModel3D.Floor);
            Offset offset = new Offset(oneModel3D.Offset.X, oneModel3D.Offset.Y, oneModel3D.Bg);

            progressForm.SetSProgressStr(oneModel3D.Title + oneModel3D.GetModelTypeCNName());

            progressForm.ReSetSProgressStr("导入风管...");
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                if (entity is AzModel.ElmFg && (entity as AzModel.ElmFg).InnerEntity is GraphModel.Segment)
                {
                    this.AddSegFg(doc, level, entity as AzModel.ElmFg, offset);
                    progressForm.SProgressStep(1);
                }
            }
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                if (entity is AzModel.ElmVertFg)
                {
                    this.AddVertFg(doc, level, entity as AzModel.ElmVertFg, offset);
                    progressForm.SProgressStep(1);
                }
            }
            doc.Regenerate();

            progressForm.ReSetSProgressStr("生成管件...");
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
      
                    // ElmFgFt entities are left out of this pass, and only arcs become elbows,
                    // since segments were built as ducts above.
                    if (!(entity is AzModel.ElmFgFt) && entity is AzModel.ElmFg && (entity as AzModel.ElmFg).InnerEntity is GraphModel.Arc)
                    {
                        this.AddDuctFittingByArcFg(doc, entity as AzModel.ElmFg, offset);
                        progressForm.SProgressStep(1);
                    }
             
            }

            doc.Regenerate();
            progressForm.SProgressComplete();
        }
        /// <summary>
        /// Converts the run's end points, then builds a round duct with GetWidth as diameter when
        /// IsCircle is set, or a rectangular duct with width and height otherwise.
        /// </summary>
        private void AddSegFg(Document doc, Level level, AzModel.ElmFg psElmFg, Offset offset)
        {
            GraphModel.Point3D pS = psElmFg.GetStartPoint3D();
            GraphModel.Point3D pE = psElmFg.GetEndPoint3D();

            XYZ startXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pS, offset));
            XYZ endXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pE, offset));
            if (!psElmFg.IsCircle)
            {
                AddDuct(doc, level, startXYZ, endXYZ, psElmFg.GetWidth(), psElmFg.GetHeight());
            }
            else
            {
                AddCircleDuct(doc, level, startXYZ, endXYZ, psElmFg.GetWidth());
            }
        }
        /// <summary>
        /// Creates a rectangular duct of type "矩形风管_Ps" in the "送风" system and sets its width and
        /// height; returns null if either type id is invalid. Both ids are looked up again on every
        /// call.
        /// </summary>
        private Duct AddDuct(Document doc, Level level, XYZ startXYZ, XYZ endXYZ, double sizeW, double sizeH)
        {
            Duct january = null;

            ElementId ductTypeId = this.GetDuctTypeId(doc);
            ElementId ductSysTypeId = this.GetDuctSystemTypeId(doc);

            if (ductTypeId != ElementId.InvalidElementId && ductSysTypeId != ElementId.InvalidElementId)
            {
                january = Duct.Create(doc, ductSysTypeId, ductTypeId, level.Id,
                    RevitTranFunc.TranToMeterAndMile(startXYZ), RevitTranFunc.TranToMeterAndMile(endXYZ));

                if ((object)january != null)
                {
                    Parameter par = DiffFunctionCode.GetElementParameter(january, "宽度");
                    if (par != null)
                    {
                        par.Set(RevitTranFunc.TranToMeterAndMile(sizeW));
                    }
                    par = DiffFunctionCode.GetElementParameter(january, "高度");
                    if (par != null)
                    {
                        par.Set(RevitTranFunc.TranToMeterAndMile(sizeH));
                    }
                }
            }
            return january;
        }
        /// <summary>
        /// Round counterpart of AddDuct: the same system type, type "圆形风管_Ps", and only the
        /// diameter is set.
        /// </summary>
        private Duct AddCircleDuct(Document doc, Level level, XYZ startXYZ, XYZ endXYZ, double diameter)
        {
            Duct february = null;

            ElementId circleDuctTypeId = GetCircleDuctTypeId(doc);
            ElementId ductSysTypeId = GetDuctSystemTypeId(doc);

            if (circleDuctTypeId != ElementId.InvalidElementId && ductSysTypeId != ElementId.InvalidElementId)
            {
                february = Duct.Create(doc, ductSysTypeId, circleDuctTypeId, level.Id,
                    RevitTranFunc.TranToMeterAndMile(startXYZ), RevitTranFunc.TranToMeterAndMile(endXYZ));

                if ((object)february != null)
                {
                    Parameter par = DiffFunctionCode.GetElementParameter(february, "直径");
                    if (par != null)
                    {
                        par.Set(RevitTranFunc.TranToMeterAndMile(diameter));
                    }
                }
            }
            return february;
        }
        #region 风管
        private void AddDuctFt(Document doc, AzModel.ElmFgFt psFgFt, Offset offset)
        {
            GraphModel.Point2D p1 = psFgFt.Position;
        }
        /// <summary>
        /// Creates a vertical duct, round when its inner entity is a circle, then turns it about
        /// the vertical axis through its start so its profile lines up with the duct already ending
        /// there. This needs exactly two duct connectors at the start point, its own and one other;
        /// otherwise the duct keeps its default orientation.
        /// </summary>
        private void AddVertFg(Document doc, Level level, AzModel.ElmVertFg psVertFg, Offset offset)
        {
            GraphModel.Point3D pS = psVertFg.GetStartPoint3D();
            GraphModel.Point3D pE = psVertFg.GetEndPoint3D();

            XYZ startXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pS, offset));
            XYZ endXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pE, offset));

            Duct vDuct = null;
            if (!(psVertFg.InnerEntity is GraphModel.Circle))
            {
                
              vDuct=  this.AddDuct(doc, level, startXYZ, endXYZ, psVertFg.GetWidth(), psVertFg.GetHeight());
            }
            else
            {
              vDuct=   AddCircleDuct(doc, level, startXYZ, endXYZ, psVertFg.GetWidth());
            }

            // startXYZ is converted here the same way as when the duct was created, so the search
            // point matches the duct's own end.
            List<Autodesk.Revit.DB.Connector> cons = RevitTranFunc.FindConnectorByXYZ(doc, typeof(Duct), RevitTranFunc.TranToMeterAndMile(startXYZ));
            if (cons.Count == 2)
            {
                // t1 must be the vertical duct's own connector frame and t2 the other duct's, so
                // they are swapped when the first connector belongs to the other duct.
                Transform t1 = cons[0].CoordinateSystem;
                Transform t2 = cons[1].CoordinateSystem;
                if (cons[0].Owner != vDuct)
                {
                    t1 = cons[1].CoordinateSystem;
                    t2 = cons[0].CoordinateSystem;
                }
                // The angle is measured in the horizontal plane about +Z, from the vertical duct's
                // BasisY to the other duct's BasisZ. Example: BasisY along +Y and BasisZ along +X
                // give 3π/2, a 270° counterclockwise turn.
                double rotateAngle = t1.BasisY.AngleOnPlaneTo(t2.BasisZ, XYZ.BasisZ);
                Autodesk.Revit.DB.Line rotLine = Autodesk.Revit.DB.Line.CreateUnbound(RevitTranFunc.TranToMeterAndMile(startXYZ), XYZ.BasisZ);
                vDuct.Location.Rotate(rotLine, rotateAngle);
            }
        }
        #endregion 风管
        #endregion 风管
        #region 桥架
        /// <summary>
        /// Cable tray counterpart of AddAzDuctSystem: horizontal runs from segment entities, then
        /// vertical trays aligned with what they meet, regeneration, then a fitting at each
        /// accessory point.
        /// </summary>
        private void AddAzCableTraySystem(Document doc, AzModel.Model3D oneModel3D)
        {
            Level level = RevitTranFunc.FindLevel(doc, oneModel3D.Floor);
            Offset offset = new Offset(oneModel3D.Offset.X, oneModel3D.Offset.Y, oneModel3D.Bg);

            progressForm.SetSProgressStr(oneModel3D.Title + oneModel3D.GetModelTypeCNName());

            progressForm.ReSetSProgressStr("导入桥架...");
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                if (entity is AzModel.ElmBridge && (entity as AzModel.ElmBridge).InnerEntity is GraphModel.Segment)
                {
                    this.AddBridge(doc, level, entity as AzModel.ElmBridge, offset);
                    progressForm.SProgressStep(1);
                }
            }
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                if (entity is AzModel.ElmVertBridge)
                {
                    this.AddVertBridge(doc, level, entity as AzModel.ElmVertBridge, offset);
                    progressForm.SProgressStep(1);
                }
            }
            doc.Regenerate();

            progressForm.ReSetSProgressStr("生产管件...");
            for (int i = 0; i < oneModel3D.Model.EntityList.Count; i++)
            {
                GraphModel.Entity entity = oneModel3D.Model.EntityList[i] as GraphModel.Entity;
                if (entity is AzModel.ElmAcc)
                {
                    this.AddBridgeFitting(doc, entity as AzModel.ElmAcc, offset);
                    progressForm.SProgressStep(1);
                }
            }
            doc.Regenerate();
            progressForm.SProgressComplete();
        }
        private void AddBridge(Document doc, Level level, AzModel.ElmBridge psBridge, Offset offset)
        {
            GraphModel.Point3D pS = psBridge.GetStartPoint3D();
            GraphModel.Point3D pE = psBridge.GetEndPoint3D();

            XYZ startXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pS, offset));
            XYZ endXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pE, offset));

            AddCableTray(doc, level, startXYZ, endXYZ, psBridge.GetWidth(), psBridge.GetHeight());
        }
        /// <summary>
        /// Creates a vertical tray, then rotates it about the vertical axis through its start with
        /// the same two-connector rule and angle as AddVertFg.
        /// </summary>
        private void AddVertBridge(Document doc, Level level, AzModel.ElmVertBridge psVertBridge, Offset offset)
        {
            GraphModel.Point3D pS = psVertBridge.GetStartPoint3D();
            GraphModel.Point3D pE = psVertBridge.GetEndPoint3D();

            XYZ startXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pS, offset));
            XYZ endXYZ = RevitTranFunc.TranXYZ(RevitTranFunc.OffsetPoint3D(pE, offset));

            CableTray cable = AddCableTray(doc, level, startXYZ, endXYZ, psVertBridge.GetWidth(), psVertBridge.GetHeight());

            List<Autodesk.Revit.DB.Connector> cons = RevitTranFunc.FindConnectorByXYZ(doc, typeof(CableTray), RevitTranFunc.TranToMeterAndMile(startXYZ));
            if (cons.Count == 2)
            {
                Transform t1 = cons[0].CoordinateSystem;
                Transform t2 = cons[1].CoordinateSystem;
                if (cons[0].Owner != cable)
                {
                    t1 = cons[1].CoordinateSystem;
                    t2 = cons[0].CoordinateSystem;
                }
                double rotateAngle = t1.BasisY.AngleOnPlaneTo(t2.BasisZ, XYZ.BasisZ);
                Autodesk.Revit.DB.Line rotLine = Autodesk.Revit.DB.Line.CreateUnbound(RevitTranFunc.TranToMeterAndMile(startXYZ), XYZ.BasisZ);
                cable.Location.Rotate(rotLine, rotateAngle);
            }
        }
        /// <summary>
        /// Creates a tray of type "槽式电缆桥架_Ps" and sets its width and height. Unlike pipes and
        /// ducts, no system type is passed. Returns null if the type is missing.
        /// </summary>
        private CableTray AddCableTray(Document doc, Level level, XYZ startXYZ, XYZ endXYZ, double sizeW, double sizeH)
        {
            CableTray february = null;

            ElementId cableTryTypeId = this.GetCableTrayTypeId(doc);

            if (ElementId.InvalidElementId != cableTryTypeId)
            {
                february = CableTray.Create(doc, cableTryTypeId, RevitTranFunc.TranToMeterAndMile(startXYZ),
                    RevitTranFunc.TranToMeterAndMile(endXYZ), level.Id);

                if ((object)february != null)
                {
                    Parameter par = DiffFunctionCode.GetElementParameter(february, "宽度");
                    if (par != null)
                    {
                        par.Set(RevitTranFunc.TranToMeterAndMile(sizeW));
                    }
                    par = DiffFunctionCode.GetElementParameter(february, "高度");
                    if (par != null)
                    {
                        par.Set(RevitTranFunc.TranToMeterAndMile(sizeH));
                    }
                }
            }
            return february;
        }
        #endregion 桥架

        #region 管件
        /// <summary>
        /// Tray fittings are made the same way as pipe fittings, from the tray connectors meeting
        /// at the accessory point, with Z taken from Hi.
        /// </summary>
        private void AddBridgeFitting(Document doc, AzModel.ElmAcc psAcc, Offset offset)
        {
            GraphModel.Point2D p = psAcc.Position;
            XYZ xyz = RevitTranFunc.OffsetXYZ(new XYZ(p.X, p.Y, psAcc.Hi), offset);
            AddFitting(doc, typeof(CableTray), xyz);
        }
        /// <summary>
        /// Joins the two duct ends that meet at an arc's start and end points with an elbow. This
        /// needs exactly one duct connector at each end. If creating the elbow throws, a message
        /// box shows the end point and the import continues.
        /// </summary>
        private void AddDuctFittingByArcFg(Document doc, AzModel.ElmFg psArcFg, Offset offset)
        {
            GraphModel.Point3D pS = psArcFg.GetStartPoint3D();
            GraphModel.Point3D pE = psArcFg.GetEndPoint3D();

            XYZ startXYZ = RevitTranFunc.OffsetXYZ(RevitTranFunc.TranXYZ(pS), offset);
            XYZ endXYZ = RevitTranFunc.OffsetXYZ(RevitTranFunc.TranXYZ(pE), offset);


            List<Autodesk.Revit.DB.Connector> startCons = RevitTranFunc.FindConnectorByXYZ(doc, typeof(Duct), RevitTranFunc.TranToMeterAndMile(startXYZ));
            List<Autodesk.Revit.DB.Connector> endCons = RevitTranFunc.FindConnectorByXYZ(doc, typeof(Duct), RevitTranFunc.TranToMeterAndMile(endXYZ));

            if (startCons.Count == 1 && endCons.Count == 1)
            {
                try
                {
                    doc.Create.NewElbowFitting(startCons[0], endCons[0]);
                }
                catch
                {
                    DeBugTool.ShowMsg("坐标：" + RevitTranFunc.TranToMeterAndMile(endXYZ).ToString() + "添加弯头不成功！");
                }
            }
        }
        /// <summary>
        /// Places a pipe fitting where pipe connectors meet at the accessory's position, with Z
        /// from Hi.
        /// </summary>
        private void AddPipeFitting(Document doc, AzModel.ElmAcc psAcc, Offset offset)
        {
            GraphModel.Point2D p = psAcc.Position;
            XYZ xyz = RevitTranFunc.OffsetXYZ(new XYZ(p.X, p.Y, psAcc.Hi), offset);
            AddFitting(doc, typeof(Pipe), xyz);
        }
        /// <summary>
        /// Chooses a fitting from the number of curveType connectors meeting at the point. Two
        /// parallel ends are joined directly without a fitting, two at an angle get an elbow, three
        /// get a tee, and four get a cross; any other count leaves the point untouched. Failures
        /// are shown in a message box and the import goes on.
        /// </summary>
        private void AddFitting(Document doc, Type curveType, XYZ fitPostion)
        {
            List<Autodesk.Revit.DB.Connector> cons = RevitTranFunc.FindConnectorByXYZ(doc, curveType, RevitTranFunc.TranToMeterAndMile(fitPostion));

            if (cons.Count == 2)
            {
                XYZ p1 = cons[0].CoordinateSystem.BasisZ;
                XYZ p2 = cons[1].CoordinateSystem.BasisZ;
                if (RevitTranFunc.IsPipeParallel(p1, p2))
                {
                    // Connecting parallel ends joins them as one run, so no elbow is created.
                    cons[0].ConnectTo(cons[1]);
                }
                else
                {
                    try
                    {
                        doc.Create.NewElbowFitting(cons[0], cons[1]);
                    }
                    catch (Exception ex)
                    {
                        DeBugTool.ShowMsg("二通失败位置:" + fitPostion.ToString() + "\n" + ex.Message);
                    }
                }
            }
            else if (cons.Count == 3)
            {
                XYZ p1 = cons[0].CoordinateSystem.BasisZ;
                XYZ p2 = cons[1].CoordinateSystem.BasisZ;
                XYZ p3 = cons[2].CoordinateSystem.BasisZ;

                try
                {
                    // A tee takes its two run connectors first and the branch last, so the pair
                    // that IsPipeParallel accepts goes in front. If no pair qualifies, no tee is
                    // made and no message is shown.
                    if (RevitTranFunc.IsPipeParallel(p1, p2))
                    {
                        doc.Create.NewTeeFitting(cons[0], cons[1], cons[2]);
                    }
                    else if (RevitTranFunc.IsPipeParallel(p1, p3))
                    {
                        doc.Create.NewTeeFitting(cons[0], cons[2], cons[1]);
                    }
                    else if (RevitTranFunc.IsPipeParallel(p2, p3))
                    {
                        doc.Create.NewTeeFitting(cons[1], cons[2], cons[0]);
                    }
                }
                catch (Exception ex)
                {
                    DeBugTool.ShowMsg("三通失败位置:" + fitPostion.ToString() + "\n" + ex.Message);
                }
            }
            else if (cons.Count == 4)
            {
                // Moves a connector parallel to cons[0] to index 1, so cons[0] and its partner
                // come first and the other two follow. Example: for A, B, C, D where
                // IsPipeParallel holds for A and C, at i = 2 C moves to index 1, giving A, C, B,
                // D.
                for (int i = 1; i < 4; i++)
                {
                    if (RevitTranFunc.IsPipeParallel(cons[0].CoordinateSystem.BasisZ, cons[i].CoordinateSystem.BasisZ) && i != 1)
                    {
                        Autodesk.Revit.DB.Connector c = cons[i];
                        cons.Remove(c);
                        cons.Insert(1, c);
                    }
                }

                try
                {
                    doc.Create.NewCrossFitting(cons[0], cons[1], cons[2], cons[3]);
                }
                catch (Exception ex)
                {
                    DeBugTool.ShowMsg("四通失败位置:" + fitPostion.ToString() + "\n" + ex.Message);
                }
            }
        }
        #endregion
        #endregion
        #endregion
        #region ====默认类型Id=====
        /// <summary>
        /// This wet fire system type is used for sprinkler, hydrant and TEltModel pipes alike.
        /// </summary>
        private ElementId GetSprinklerPipingSystemTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, typeof(PipingSystemType), "湿式消防系统", "");
        }
        /// <summary>
        /// The pipe type names searched by these getters must match the names InitPipeSetting gives
        /// the duplicated types.
        /// </summary>
        private ElementId GetSprinklerPipeTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, typeof(PipeType), "喷淋管道_Ps", "");
        }
        /// <summary>
        /// Downward head type, found by type name in the sprinkler category; AddSprinkler uses it
        /// unless Lgcd is negative.
        /// </summary>
        private Autodesk.Revit.DB.Element GetDownSprinklerFamilySymbol(Document doc)
        {
            return RevitTranFunc.SearchElement(doc, BuiltInCategory.OST_Sprinklers, "ZSTYX-20 - 93°C", "");
        }
        /// <summary>
        /// Upward head type, found by the type name "标准" in the sprinkler category; AddSXSprinkler
        /// uses it for every two-way sprinkler.
        /// </summary>
        private Autodesk.Revit.DB.Element GetUpSprinklerFamilySymbol(Document doc)
        {
            return RevitTranFunc.SearchElement(doc, BuiltInCategory.OST_Sprinklers, "标准", "");
        }
        private ElementId GetWaterPipingSystemTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, typeof(PipingSystemType), "循环供水", "");
        }
        private ElementId GetWaterPipeTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, typeof(PipeType), "给排水管道_Ps", "");
        }
        private ElementId GetEltPipeTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, typeof(PipeType), "电气管道_Ps", "");
        }
        private ElementId GetHydrantPipeTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, typeof(PipeType), "消火栓管道_Ps", "");
        }
        private ElementId GetDuctSystemTypeId(Document doc)
        {
            // Both rectangular and round ducts are placed in the system type returned here.
            return RevitTranFunc.SearchElementId(doc, BuiltInCategory.OST_DuctSystem, "送风", "风管系统");
        }
        private ElementId GetDuctTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, BuiltInCategory.OST_DuctCurves, "矩形风管_Ps", "矩形风管");
        }
        private ElementId GetCircleDuctTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, BuiltInCategory.OST_DuctCurves, "圆形风管_Ps", "圆形风管"); 
        }
        private ElementId GetCableTrayTypeId(Document doc)
        {
            return RevitTranFunc.SearchElementId(doc, BuiltInCategory.OST_CableTray, "槽式电缆桥架_Ps", "带配件的电缆桥架");
        }
		#endregion

        #region ====== 测试 =====
        /// <summary>
        /// Walks every entity of every loaded model and keeps each runtime type name once, in
        /// first-seen order. It reads PsAzModel, so it needs a loaded file.
        /// </summary>
        private void TestModelData()
        {
            List<string> names = new List<string>();
            for (int i = 0; i < PsAzModel.Models.Count; i++)
            {
                AzModel.Model3D oneModel3D = PsAzModel.Models[i] as AzModel.Model3D;
                for (int j = 0; j < oneModel3D.Model.EntityList.Count; j++)
                {
                    GraphModel.Entity entity = oneModel3D.Model.EntityList[j] as GraphModel.Entity;
                    string str = entity.GetType().ToString();
                    if (!names.Contains(str))
                    {
                        names.Add(str);
                    }
                }
            }
        }
        #endregion
	}
}
