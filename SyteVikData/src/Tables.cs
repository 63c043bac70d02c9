namespace SyteVik.Data
{
    /// <summary>A record kept in a string-keyed table.</summary>
    public class StrRec : DataPacket
    {
    }

    public class AdvStrRec : StrRec
    {
    }

    /// <summary>
    /// A table of a model file, identified by FileID, TableName and TableType, which its
    /// subclasses set in their constructors.
    /// </summary>
    public class BaseTable : DataPacket
    {
        public string FileID { get; set; }

        public string TableName { get; set; }

        public int TableType { get; set; }
    }

    public class DataPageBase : BaseTable
    {
    }

    /// <summary>A document of a model file, of the kind DocType names.</summary>
    public class Doc : DataPacket
    {
        public int DocType { get; set; }
    }

    public class AllDoc : Doc
    {
    }

    public class SjDoc : Doc
    {
    }

    public class GenStrtbl : BaseTable
    {
    }
}
