/*
 * Defines two table types for component data. EditEntity sets a file id, table name, version and
 * table type. EntityEditor replaces these with its own values and adds a GrpElementManager, whose
 * element list it reads from a compressed block that follows the base table data.
 */
#region 引用

using System.IO;
using SyteVik.Data;
using SyteVik.Graph;

#endregion

namespace SyteVik.GjModel
{
    /// <summary>
    /// 构件信息
    /// </summary>
    public class EditEntity : BaseTable
    {
        #region 构造函数

        public EditEntity()
        {
            FileID = ".Edit";
            TableName = "EditEntity";
            Version = 101;
            TableType = 900;
        }

        #endregion

       
    }

    /// <summary>
    /// 构件信息
    /// </summary>
    public class EntityEditor : EditEntity
    {
        private GrpElementManager _goujinList;
         public GrpElementManager goujinList
        {
            get { return _goujinList; }
            set { _goujinList = value; }
        }

        #region 构造函数

        public EntityEditor()
        {
            // This constructor runs after the EditEntity constructor, so these values replace the
            // ones set there.
            FileID = "GENGRP";
            TableName = FileID;

            Version = 2001;
            TableType = 901;
            _goujinList = new GrpElementManager();
        }

        #endregion

        #region Overloads

        /// <summary>
        /// 从文件流中读取
        /// </summary>
        /// <param name="stream"></param>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            int len = 0;
            // len is the count of compressed bytes that follow in the stream.
            BinSerial.ReadFromStream(stream, ref len);
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] res = new byte[len];
                stream.Read(res, 0, len);
                int uzlen = 0;
                // DeCompressBuffer returns the expanded bytes and sets uzlen to their count. Only
                // that many bytes are copied into the memory stream.
                res = DataPacket.DeCompressBuffer(res, ref uzlen);
                ms.Write(res, 0, uzlen);
                // Writing left the position at the end, so the stream is rewound to let the
                // manager read from the first expanded byte.
                ms.Position = 0;
                _goujinList.LoadFromStream(ms);
            }

        }

        #endregion
    }
}
