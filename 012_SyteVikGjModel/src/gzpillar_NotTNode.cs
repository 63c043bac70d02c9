using SyteVik.Data;

namespace SyteVik.GjModel
{
    /// <summary>
    /// 非T型节点构造方案
    /// </summary>
    public class gzpillar_NotTNode : GoujianPara
    {
    }
}
