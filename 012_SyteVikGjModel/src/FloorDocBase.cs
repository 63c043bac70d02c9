/*
 * Sets a floor document's document type and version when it is constructed.
 */
#region 引用

using System;
using SyteVik.Data;

#endregion

namespace SyteVik.GjModel
{
    public class FloorDocBase : Doc
    {
        public FloorDocBase()
        {
            DocType = 8002;
            Version = 1008;
        }
    }
}
