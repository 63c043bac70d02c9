/*
 * Declares no members; all data and behavior come from GoujDJandFjGjBase.
 */
using SyteVik.Data;

namespace SyteVik.GjModel
{
    public class IsolatedFootingPart : GoujDJandFjGjBase
    {
        
    }
}
