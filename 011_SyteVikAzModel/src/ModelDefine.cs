/*
 * Holds the constant values the model shares: a label priority, layer and model-type names,
 * sprinkler type names and the integer ids of the element types. AzElementObjHelper pairs these
 * ids with the element classes that represent them.
 */
using SyteVik.Graph;

namespace SyteVik.AzModel
{
    public class AzGclType
    {
        // 顶点高程层，永远放在接近高层的低权重图层，底图的标注层，顶图的标注层上
        public const int PriSS_IsVert = 9;              //优先顶图标注

        // 特殊图层，为的是在开发过程中进行区分！
        public const string BIM_Share_AZ = "BIM_Share_AZ";

        public const string MType_SpriklerModel = "TSpkSystem";
        public const string MType_WaterModel = "TWaterModel";
        public const string MType_DuctModel = "TFgPipesModel";
        public const string MType_CableTrayModel = "TQjPipesModel";
        public const string MType_HydrantModel = "THydrantModel";
        public const string MType_EltModel = "TEltModel";
    }

    public class SprinklerType
    {
        public const string SpkType_Sprinkler = "单喷头";
        public const string SpkType_SXSprinkler = "上下喷头";
    }

    public class AzElementType
    {
        /// <summary>
        /// AllType and NoneType lie outside the element ids, which run from 16601 to 16614 and from
        /// 16620 to 16623.
        /// </summary>
        public const int AllType = -1;
        public const int NoneType = 0;
        public const int CountDotID = 16601;
        public const int PipeID = 16602;
        public const int VertPipeID = 16603;
        public const int BridgeID = 16604;
        public const int VertBridgeID = 16605;
        public const int TfPipeID = 16606;
        public const int DeviceID = 16607;
        public const int FgID = 16608;
        public const int AreaID = 16609;
        public const int SprinklerID = 16610;
        public const int IndicatorID = 16611;
        public const int AccID = 16612;
        public const int FtID = 16613;
        public const int VertFgID = 16614;

        /// <summary>
        /// Ids from 16620 on form a second group, which AzElementObjHelper registers in its own
        /// block.
        /// </summary>
        public const int SxLgID = 16620;
        public const int HyDrantID = 16621;
        public const int EltPipeID = 16622;
        public const int EltPdxID = 16623;

    }
}
