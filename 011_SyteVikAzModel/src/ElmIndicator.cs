using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 仪表模型
    /// </summary>
    public class ElmIndicator:ElmCountDot
    {
    }
}
