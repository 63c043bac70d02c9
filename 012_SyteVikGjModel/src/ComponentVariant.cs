using SyteVik.Data;

namespace SyteVik.GjModel
{
    // 工程建模，保温层
    public class ComponentVariant : GoujQMBasis
    {
    }
}
