/*
 * A device element type that adds nothing to ElmDevice's data or behavior.
 */
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    public class ElmEltPdx : ElmDevice
    {
    }
}
