/*
 * Binds each AzElementType id to the element class that represents it, with one ObjManager.Registe
 * call per pair. There are seventeen pairs, and the ids come from ModelDefine.cs.
 */
using SyteVik.Data;

namespace SyteVik.AzModel
{
    public class AzElementObjHelper
    {
        /// <summary>
        /// The method is static and keeps no state; it only forwards pairs to ObjManager. FtID is
        /// paired with ElmFgFt, and EltPdxID with ElmEltPdx, an ElmDevice subclass.
        /// </summary>
        public static void RegisterGraphObj()
        {
            //注册类
            ObjManager.Registe(AzElementType.CountDotID, typeof(ElmCountDot));
            ObjManager.Registe(AzElementType.PipeID, typeof(ElmPipe));
            ObjManager.Registe(AzElementType.VertPipeID, typeof(ElmVertPipe));
            ObjManager.Registe(AzElementType.BridgeID, typeof(ElmBridge));
            ObjManager.Registe(AzElementType.VertBridgeID, typeof(ElmVertBridge));
            ObjManager.Registe(AzElementType.DeviceID, typeof(ElmDevice));
            ObjManager.Registe(AzElementType.FgID, typeof(ElmFg));
            ObjManager.Registe(AzElementType.FtID, typeof(ElmFgFt));
            ObjManager.Registe(AzElementType.AreaID, typeof(ElmArea));
            ObjManager.Registe(AzElementType.SprinklerID, typeof(ElmSprinkler));
            ObjManager.Registe(AzElementType.IndicatorID, typeof(ElmIndicator));
            ObjManager.Registe(AzElementType.AccID, typeof(ElmAcc));
            ObjManager.Registe(AzElementType.VertFgID, typeof(ElmVertFg));

            // This block registers the second id group, which starts at 16620.
            ObjManager.Registe(AzElementType.SxLgID, typeof(ElmSxLg));
            ObjManager.Registe(AzElementType.HyDrantID, typeof(ElmHydrant));
            ObjManager.Registe(AzElementType.EltPipeID, typeof(ElmEltPipe));
            ObjManager.Registe(AzElementType.EltPdxID, typeof(ElmEltPdx));

        }
    }
}
