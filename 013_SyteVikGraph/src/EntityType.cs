namespace SyteVik.Graph
{
    /// <summary>
    /// 实体类型
    /// </summary>
    public class EntityType
    {
        /// <summary>
        /// 所有类型 （不是实体）
        /// </summary>
        public const int AllType = -1;
        /// <summary>
        /// 无类型
        /// </summary>
        public const int NoneType = 0;
        /// <summary>
        /// 线段类型
        /// </summary>
        public const int SegmentTypeID = 16001;
        /// <summary>
        /// 圆图元类型
        /// </summary>
        public const int CircleTypeID = 16002;
        /// <summary>
        /// 圆弧类型
        /// </summary>
        public const int ArcTypeID = 16003;
        /// <summary>
        /// 封闭多边形类型
        /// </summary>
        public const int PolyTypeID = 16004;
        /// <summary>
        /// 插入图芯类型
        /// </summary>
        public const int InsertPolyTypeID = 16005;
        /// <summary>
        /// 点图元类型
        /// </summary>
        public const int PointTypeID = 16006;
        /// <summary>
        /// 文字类型
        /// </summary>
        public const int TextTypeID = 16007;
        /// <summary>
        /// 多行文字类型
        /// </summary>
        public const int MTextTypeID = 16008;
        /// <summary>
        /// 属性定义类型
        /// </summary>
        public const int AttrDefTypeID = 16009;
        /// <summary>
        /// 属性实例类型
        /// </summary>
        public const int AttrRefTypeID = 16010;
        /// <summary>
        /// 块定义类型
        /// </summary>
        public const int BlockDefTypeID = 16011;
        /// <summary>
        /// 块实例类型
        /// </summary>
        public const int BlockRefTypeID = 16012;
        /// <summary>
        /// 块实例类型
        /// </summary>
        public const int InsertTypeId = 16012;
        /// <summary>
        /// 封闭多段线类型
        /// </summary>
        public const int PolyLineTypeID = 16013;
        /// <summary>
        /// 实心面类型
        /// </summary>
        public const int SolidTypeID = 16014;
        /// <summary>
        /// 引线类型
        /// </summary>
        public const int LeaderTypeID = 16015;
        /// <summary>
        /// 标注图形类型
        /// </summary>
        public const int DimensionTypeID = 16016;
        /// <summary>
        /// 表格类型
        /// </summary>
        public const int TableTypeID = 16017;
        /// <summary>
        /// 带分界线的封闭海域填充类型
        /// </summary>
        public const int PolyHatchTypeID = 16018;
        /// <summary>
        /// 矩形类型
        /// </summary>
        public const int RectTypeID = 16019;
        /// <summary>
        /// 组图元类型
        /// </summary>
        public const int CollectionTypeID = 16020;
        /// <summary>
        /// CAD图元多段线类型
        /// </summary>
        public const int CADPolyLineTypeID = 16021;
        /// <summary>
        /// 动态实体类型
        /// </summary>
        public const int DynEntityTypeID = 16022;
        /// <summary>
        /// 图片类型
        /// </summary>
        public const int PictureTypeID = 16023;
        /// <summary>
        /// Fill图元类型
        /// </summary>
        public const int FillTypeID = 16024;

        /// <summary>
        /// 中间数据体MiddleHatchID
        /// </summary>
        public const int MiddleHatchID = 16501;
        /// <summary>
        /// 中间数据体MiddlePoly
        /// </summary>
        public const int MiddlePolyID = 16502;
        /// <summary>
        /// 中间数据体MiddleFill
        /// </summary>
        public const int MiddleFillID = 16503;
        /// <summary>
        /// 中间数据体ClipList
        /// </summary>
        public const int MiddleClipListID = 16504;
        /// <summary>
        /// 中间数据体MiddleClip_Rect
        /// </summary>
        public const int MiddleClip_RectID = 16505;
        /// <summary>
        /// 中间数据体MiddleClip_Poly
        /// </summary>
        public const int MiddleClip_PolyID = 16506;
        /// <summary>
        /// 互联网图片
        /// </summary>
        public const int NetPicture = 16507;

        /// <summary>
        /// 中间数据体 NewMiddleHatch
        /// </summary>
        public const int NewMiddleHatchID = 16509;
    }
}
