/*
 * A Poly that differs here only by reporting type id 16019.
 */
namespace SyteVik.Graph
{
    public class Rect : Poly
    {
        public override int TypeId
        {
            get { return 16019; }
        }
    }
}
