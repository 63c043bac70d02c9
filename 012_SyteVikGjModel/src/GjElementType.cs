namespace SyteVik.GjModel
{
    /// <summary>
    /// 钢筋模型阶段的图元类型
    /// </summary>
    public class GjElementType
    {
        /// <summary>
        /// 序列标志ID（轴线）
        /// </summary>
        public const int AixeLineID = 16030;
        /// <summary>
        /// Each constant in this class must stay unique, since one number stands for exactly one
        /// element type.
        /// </summary>
        public const int AixeEntityID = 16031;
        /// <summary>
        /// 杯口纲筋
        /// </summary>
        public const int BiaoZhuID = 16032;
        /// <summary>
        /// 承受实体标注
        /// </summary>
        public const int CpsEntityID = 16033;
        /// <summary>
        /// 基础构件底纲筋
        /// </summary>
        public const int JzBiaoZhuID = 16034;
        public const int YWBiaoZhuID = 16035;
        /// <summary>
        /// 墩台构件纲筋
        /// </summary>
        public const int ZhuBiaoZhuID = 16036;
        /// <summary>
        /// 公路线
        /// </summary>
        public const int GjLineID = 16037;
        /// <summary>
        /// 纲筋日程
        /// </summary>
        public const int GangJinRecID = 16038;
        /// <summary>
        /// 梁部纲筋
        /// </summary>
        public const int GjBiaoZhuID = 16039;
        /// <summary>
        /// 拱式腕形墙标注
        /// </summary>
        public const int JLWallBiaoZhuID = 16040;
        /// <summary>
        /// 其他腕形墙
        /// </summary>
        public const int QTWallBiaoZhuID = 16041;
        /// <summary>
        ///  八字形腕形墙
        /// </summary>
        public const int BWWallBiaoZhuID = 16042;
        /// <summary>
        /// Values from 16030 to 16093 run without gaps; a new entry in this group would take the
        /// next free number.
        /// </summary>
        public const int TiaojiBiaoZhuID = 16043;
        public const int ZDBiaoZhuID = 16044;
        public const int ZMBiaoZhuID = 16045;
        /// <summary>
        /// 墩帽纲筋
        /// </summary>
        public const int DujiBiaoZhuID = 16046;
        /// <summary>
        /// 纲筋主梁
        /// </summary>
        public const int LiangBiaoZhuID = 16047;
        /// <summary>
        /// Reusing a number already held by another constant here would make the two types
        /// indistinguishable wherever the id is compared.
        /// </summary>
        public const int CuShionCupBiaoZhuID = 16048;
        public const int ZJCBiaoZhuID = 16049;
        public const int LxBBiaoZhuID = 16050;
        public const int MCBiaoZhuID = 16051;
        public const int HoleBiaoZhuID = 16052;
        public const int GLBiaoZhuID = 16053;
        public const int ZTJBiaoZhuID = 16054;
        public const int FLgjBiaoZhuID = 16055;
        public const int JSKBiaoZhuID = 16056;
        public const int JkBiaoZhuID = 16057;
        public const int MQBiaoZhuID = 16058;
        public const int JCBiaoZhuID = 16059;
        public const int BWCBiaoZhuID = 16060;
        /// <summary>
        /// 发生楼梯标注
        /// </summary>
        public const int Stair_FSBiaoZhuID = 16061;
        public const int HXTDBiaoZhuID = 16062;
        public const int ZXTDBiaoZhuID = 16063;
        public const int YDBiaoZhuID = 16064;
        public const int LGBiaoZhuID = 16065;
        public const int LBBiaoZhuID = 16066;
        public const int HjdBiaoZhuID = 16067;
        public const int FaXBiaoZhuID = 16068;
        public const int DCBiaoZhuID = 16069;
        public const int WMBiaoZhuID = 16070;
        public const int TPBiaoZhuID = 16071;
        public const int DDBiaoZhuID = 16072;
        public const int QMBiaoZhuID = 16073;
        /// <summary>
        /// 纲筋楼板
        /// </summary>
        public const int FloorBiaoZhuID = 16074;
        public const int DLLMBiaoZhuID = 16075;
        public const int DLZMBiaoZhuID = 16076;
        public const int board_XjBiaoZhuID = 16077;
        public const int DKWBiaoZhuID = 16078;
        public const int HTBiaoZhuID = 16079;
        public const int TYBiaoZhuID  =16080;
        /// <summary>
        /// 护坡垫层 
        /// </summary>
        public const int PZCDBiaoZhuID = 16081;
        public const int AreaBiaoZhuID = 16082;
        public const int SSBiaoZhuID = 16083;
        public const int YPBiaoZhuID = 16084;
        public const int YTBiaoZhuID = 16085;
        public const int TaiJieBiaoZhuID = 16086;
        /// <summary>
        /// 梯形台梯形梁标注
        /// </summary>
        public const int Stair_PTBiaoZhuID = 16087;
        /// <summary>
        /// 积木式楼梯标准
        /// </summary>
        public const int StairBiaoZhuID = 16088;
        /// <summary>
        /// 桥跨节点编辑框
        /// </summary>
        public const int JcNodeBiaoZhuID = 16089;
        /// <summary>
        /// 纲筋分布板配筋
        /// </summary>
        public const int FBBPBiaoZhuID = 16090;
        /// <summary>
        /// 分布板加密筋配筋
        /// </summary>
        public const int FBBjmBiaoZhuID = 16091;
        /// <summary>
        /// 16094 to 16100 are not assigned in this class, leaving a gap between this group and the
        /// element group that starts at 16101.
        /// </summary>
        public const int Mc_TCBiaoZhuID = 16092;
        public const int Ydy_PcBiaoZhuID = 16093;

        #region 图元
        /// <summary>
        /// 序列（轴线）
        /// </summary>
        public const int AixeID = 16101;
        /// <summary>
        /// 承受实体
        /// </summary>
        public const int ZjcID = 16102;
        /// <summary>
        /// The element group runs from 16101 to 16181 in sequence; changing a number alters what
        /// any id already stored or compared against it refers to.
        /// </summary>
        public const int GoujFootingBasisUnitID = 16103;
        /// <summary>
        /// 明（扩大）基础
        /// </summary>
        public const int GoujFootingBasisID = 16104;
        /// <summary>
        /// 杯口桥墩
        /// </summary>
        public const int GoujPostBasisUnitID = 16105;
        /// <summary>
        /// 杯形基础
        /// </summary>
        public const int GoujPostBasisID = 16106;
        /// <summary>
        /// 沉井接长
        /// </summary>
        public const int GoujCushionCapID = 16107;
        /// <summary>
        /// 承台
        /// </summary>
        public const int GoujCushCapUnitID = 16108;
        /// <summary>
        /// 法形托盘
        /// </summary>
        public const int basis_FaXingID = 16109;
        /// <summary>
        /// 筋筋架托盘
        /// </summary>
        public const int basis_JSKID = 16110;
        /// <summary>
        /// 楔形垫层
        /// </summary>
        public const int basis_DCID = 16111;
        /// <summary>
        /// 梁型支座垫石
        /// </summary>
        public const int GoujBasisLiangID = 16112;
        public const int GoujEarthWork_JCID = 16113;
        public const int GoujEarthWork_JKID = 16114;
        /// <summary>
        /// 肩靠柱土台
        /// </summary>
        public const int EarthWork_DKWID = 16115;
        /// <summary>
        /// 墩台主柱
        /// </summary>
        public const int ZhuID = 16116;
        /// <summary>
        /// 钢筋立柱
        /// </summary>
        public const int GzPillarID = 16117;
        public const int GoujAZID = 16118;
        /// <summary>
        /// 墩帽实体
        /// </summary>
        public const int GoujDZID = 16119;
        /// <summary>
        /// 纲筋主梁
        /// </summary>
        public const int LiangID = 16120;
        public const int Liang_GLID = 16121;
        public const int Liang_LLID = 16122;
        /// <summary>
        /// 纲筋桥墩
        /// </summary>
        public const int GoujQLID = 16123;
        /// <summary>
        /// 纲筋台
        /// </summary>
        public const int GoujALID = 16124;

        /// <summary>
        /// 翼墙内侧
        /// </summary>
        public const int GoujWall_AlID = 16125;
        /// <summary>
        /// 主体部分
        /// </summary>
        public const int GoujWall_BodyID = 16126;
        /// <summary>
        /// 桥台边墙内侧
        /// </summary>
        public const int GoujWall_QtID = 16127;
        /// <summary>
        /// 耳墙部分
        /// </summary>
        public const int GoujWall_holeID = 16128;
        /// <summary>
        /// 八字墙
        /// </summary>
        public const int Goujwall_BWQID = 16129;
        public const int GoujWall_XQID = 16130;
        public const int Wall_MqID = 16131;
        /// <summary>
        /// 上部构造
        /// </summary>
        public const int board_XjID = 16132;
        public const int board_LxID = 16133;
        public const int XjGjRecID = 16134;
        public const int HjdID = 16135;
        /// <summary>
        /// 防撞护栏门
        /// </summary>
        public const int MC_DoorID = 16136;
        /// <summary>
        /// 防撞护栏门窗
        /// </summary>
        public const int MC_DoorAndWindowID = 16137;
        /// <summary>
        /// 防撞护栏窗板
        /// </summary>
        public const int MC_WindowID = 16138;
        public const int GoujMc_TCID = 16139;
        public const int HoleID = 16140;
        public const int GoujLbID = 16141;
        public const int GoujWmID = 16142;
        public const int WuJiaID = 16143;

        /// <summary>
        /// 纲筋楼板上部构造
        /// </summary>
        public const int GoujLGID = 16144;
        public const int GoujYdy_AreaID = 16145;
        public const int GoujYdy_PZCDID = 16146;
        public const int GoujYdy_TYID = 16147;
        public const int GoujYdy_YDID = 16148;
        /// <summary>
        /// 锥坡防护片石
        /// </summary>
        public const int GoujYdy_YPID = 16149;
        /// <summary>
        /// 铺锚垫
        /// </summary>
        public const int GoujZDID = 16150;
        public const int GoujZMID = 16151;

        /// <summary>
        /// 后斜梯段
        /// </summary>
        public const int Stair_HXTDID = 16152;
        /// <summary>
        /// 平台
        /// </summary>
        public const int Stair_PTID = 16153;
        public const int Stair_ZXTDID = 16154;
        /// <summary>
        /// 梯形台梯形梁
        /// </summary>
        public const int GoujStair_FSID = 16155;
        /// <summary>
        /// 台阶
        /// </summary>
        public const int GoujTaiJieID = 16156;
        /// <summary>
        /// 铺装层
        /// </summary>
        public const int GoujZS_FloorID = 16157;
        
        public const int GoujZS_QMID = 16158;
        /// <summary>
        /// 调坡
        /// </summary>
        public const int GoujZS_TPID = 16159;
        /// <summary>
        /// 现浇混凝土
        /// </summary>
        public const int GoujSSID = 16160;
        /// <summary>
        /// 搭连构造帽
        /// </summary>
        public const int GoujZS_DLZMID = 16161;
        /// <summary>
        /// 搭连垫层
        /// </summary>
        public const int GoujZS_DDID = 16162;
        /// <summary>
        /// 八王帽
        /// </summary>
        public const int GoujYdy_BWCID = 16163;
        /// <summary>
        /// 扶壁
        /// </summary>
        public const int GoujYdy_PCID = 16164;
        public const int GoujYdy_LineID = 16165;
        public const int GoujYdy_SurfaceID = 16166;
        public const int GoujYdy_IndependID = 16167;
        public const int GoujYdy_TextID = 16168;

        /// <summary>
        /// 分布杯口
        /// </summary>
        public const int FbGjID = 16169;
        public const int GoujYdy_YTID = 16170;
        /// <summary>
        /// 凤鼎托盘
        /// </summary>
        public const int basis_FjID = 16171;
        /// <summary>
        /// 侬枯
        /// </summary>
        public const int basis_DujiID = 16172;
        public const int basis_TiaojiID = 16173;
        public const int EarthHT_DKWID = 16174;
        public const int ElmBlockID = 16175;
        public const int GoujWall_QTJJID = 16176;
        public const int lcGjHzID = 16177;
        public const int Basis_BXZDID = 16178;
        /// <summary>
        /// 梯形台台阶梯段
        /// </summary>
        public const int Stair_ZTLTID = 16179;
        public const int GoujZS_DLLMID = 16180;
        public const int JcNodeGJGZID = 16181;
        /// <summary>
        /// Record identifiers start a separate block at 16201, apart from the element ids above.
        /// </summary>
        public const int QdMethodRecID = 16201;
        public const int DeMethodRecID = 16202;
        public const int CmmpntRecID = 16203;
        /// <summary>
        /// 16182 to 16200 are not assigned here, so this block does not touch the element range.
        /// </summary>
        public const int ResultBaseRecID = 16204;
        /// <summary>
        /// 纲筋带基础复合基础
        /// </summary>
        public const int GoujDjAndFjgjID = 16205;

        /// <summary>
        /// 桥跨分析－》钢筋模型－》桥墩分布板构件
        /// </summary>
        public const int JcNodeFBBPID = 16206;

        /// <summary>
        /// -桥跨分析－》钢筋模型－》桥墩分布板构件-》加密筋构件
        /// </summary>
        public const int JcNodeFBBJMID = 16207;

        /// <summary>
        /// 分析选择
        /// </summary>
        public const int TargetRecID = 16208;

        /// <summary>
        /// 分析选择
        /// </summary>
        public const int GoujBasisDJAndFjgjID = 16209;

        /// <summary>
        /// 纲筋计算
        /// </summary>
        public const int TableGCL_STXMID = 16210;

        /// <summary>
        /// 纲筋计算
        /// </summary>
        public const int GrpElementListID = 16507;


        #endregion
    }
}
