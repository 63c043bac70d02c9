/*
 * Defines a public class that inherits everything from GoujLiangBase and adds no members.
 */
using SyteVik.Data;
using SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class GoujLiang:GoujLiangBase
    {
    }
}
