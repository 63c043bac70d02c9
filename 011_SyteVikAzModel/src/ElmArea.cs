namespace SyteVik.AzModel
{
    /// <summary>
    /// 多段线图形构件
    /// </summary>
    public class ElmArea:ModelElement
    {
    }
}
