using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 方管附体
    /// </summary>
    public class ElmFgFt : ElmCountDot
    {
    }
}
