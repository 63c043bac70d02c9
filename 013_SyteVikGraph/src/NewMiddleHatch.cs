/*
 * An EntityCollection subclass with only an empty constructor; it inherits everything.
 */
using SyteVik.Data;

namespace SyteVik.Graph
{
    /// <summary>
    /// 新的中间地块体
    /// </summary>
    public class NewMiddleHatch : EntityCollection
    {
        public NewMiddleHatch() { }
    }
}
