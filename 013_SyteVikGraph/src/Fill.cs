/*
 * A Poly that differs only in reporting TypeId 16024, the id registered for Fill.
 */
using SyteVik;
using SyteVik.Data;
using SyteVik.Base;

namespace SyteVik.Graph
{
    public class Fill : Poly
    {
        public override int TypeId
        {
            get
            {
                return 16024;
            }
        }
    }

}
