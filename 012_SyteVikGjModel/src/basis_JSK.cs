///
///@file basis_JSK.cs
///@brief 定义 basis_JSK 数据体类
///

using SyteVik.Graph;
using SyteVik.GjModel;

namespace SyteVik.GjModel
{
    /// <summary>
    /// Adds nothing to its base; it exists as its own type for records stored under this class.
    /// </summary>
    public class basis_JSK : basis_JSKbase
    {
        public basis_JSK ()
        {
        }
    }
}
