/*
 * Adds nothing to GoujDJandFjGjBase and inherits all its fields and persistence.
 */
using SyteVik.Data;
using Graph = SyteVik.Graph;

namespace SyteVik.GjModel
{
    public class GoujBasisDJandFjGj:GoujDJandFjGjBase
    {
    }
}
