using SyteVik;
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.Graph
{
    public class GraphObjHelper
    {
        /// <summary>
        /// Maps each type id to the class made when a stream is read. The ids are stored in files,
        /// so an existing pair must never change, and TypeId overrides such as Poly's 16004 and
        /// Fill's 16024 must match this table. Id 16023 is not registered here.
        /// </summary>
        public static void RegisterGraphObj()
        {
            // 16000-16999 为图元类型已经注册
            // The bare Entity, which elements hold until they get their geometry.
            ObjManager.RegisteEx(16000, typeof(Entity));
            ObjManager.RegisteEx(16001, typeof(Segment));
            ObjManager.RegisteEx(16002, typeof(Circle));
            ObjManager.RegisteEx(16003, typeof(Arc));
            ObjManager.RegisteEx(16004, typeof(Poly));
            ObjManager.RegisteEx(16005, typeof(InsertPointPoly));
            ObjManager.RegisteEx(16006, typeof(PointFigure));
            ObjManager.RegisteEx(16007, typeof(Text));
            ObjManager.RegisteEx(16008, typeof(MText));
            ObjManager.RegisteEx(16009, typeof(AttributeDefinition));
            ObjManager.RegisteEx(16010, typeof(AttributeReference));
            ObjManager.RegisteEx(16011, typeof(Block));
            ObjManager.RegisteEx(16012, typeof(BlockReference));
            ObjManager.RegisteEx(16013, typeof(PolyLine));
            ObjManager.RegisteEx(16014, typeof(Solid));
            ObjManager.RegisteEx(16015, typeof(Leader));
            ObjManager.RegisteEx(16016, typeof(Dimension));
            ObjManager.RegisteEx(16017, typeof(Table));
            ObjManager.RegisteEx(16018, typeof(PolyHatch));
            ObjManager.RegisteEx(16019, typeof(Rect));
            ObjManager.RegisteEx(16020, typeof(EntityCollection));
            ObjManager.RegisteEx(16021, typeof(CADPolyLine));
            ObjManager.RegisteEx(16022, typeof(DynEntity));
            ObjManager.RegisteEx(16024, typeof(Fill));
            ObjManager.RegisteEx(16501, typeof(MiddleHatch));
            ObjManager.RegisteEx(16502, typeof(MiddlePoly));
            ObjManager.RegisteEx(16503, typeof(MiddleFill));
            ObjManager.RegisteEx(16504, typeof(MiddleClipList));
            ObjManager.RegisteEx(16505, typeof(MiddleClip_Rect));
            ObjManager.RegisteEx(16506, typeof(MiddleClip_Poly));

            ObjManager.RegisteEx(16507, typeof(NetPictureEntity));
            ObjManager.RegisteEx(16508, typeof(MergePoly));

            ObjManager.RegisteEx(16509, typeof(NewMiddleHatch));
        }
    }
}
