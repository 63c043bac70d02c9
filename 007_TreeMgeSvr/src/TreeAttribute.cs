/*
 * Carries one tree node's values to XmlHelper, which writes Name as the element name and the other
 * five properties as attributes of the same names. Parent also picks the containing element under
 * BLRoot.
 */
namespace TreeMgeSvr
{
    public class TreeAttribute
    {
        /// <summary>
        /// 节点名称;
        /// 作为表名;
        /// </summary>
        private string _Name;
        /// <summary>
        /// Used directly as an XML element name, so it must be a valid XML name.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 节点内文本;
        /// 显示名称;
        /// </summary>
        private string _Text;
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        /// <summary>
        /// 节点父级节点名称;
        /// 父级节点;
        /// </summary>
        private string _Parent;
        /// <summary>
        /// Read as one XPath step under BLRoot, so it names a direct child of the root.
        /// </summary>
        public string Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        /// <summary>
        /// 节点深度;
        /// 深度
        /// </summary>
        private int _Deep;
        /// <summary>
        /// Stored as its decimal string in the Deep attribute.
        /// </summary>
        public int Deep
        {
            get { return _Deep; }
            set { _Deep = value; }
        }

        /// <summary>
        /// 节点描述;
        /// Memo
        /// </summary>
        private string _Comment;
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        private object _Tag;
        /// <summary>
        /// Persisted through ToString(), so only its string form reaches the file.
        /// </summary>
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

    }
}
