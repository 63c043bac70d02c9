/*
 * Round pipe element that adds only 3D end points, taking X and Y from the inner entity's start or
 * end point and Z from the inherited StartHi or EndHi.
 */
using SyteVik.Graph;
using SyteVik.Data;

namespace SyteVik.AzModel
{
    /// <summary>
    /// 圆管体
    /// </summary>
    public class ElmPipe:ElmPipeBase
    {
        #region 公共方法
        /// <summary>
        /// 取得起点位置坐标
        /// </summary>
        /// <returns></returns>
        public SyteVik.Graph.Point3D GetStartPoint3D()
        {
            SyteVik.Graph.Point2D p = this.InnerEntity.GetEntityStartPoint();
            // Z is first 0 and is then replaced by StartHi; a start at (3, 4) with StartHi 1.2
            // gives (3, 4, 1.2).
            return new Point3D(p.X, p.Y, 0) { Z = this.StartHi };
        }
        /// <summary>
        /// 取得终点位置坐标
        /// </summary>
        /// <returns></returns>
        public SyteVik.Graph.Point3D GetEndPoint3D()
        {
            SyteVik.Graph.Point2D p = this.InnerEntity.GetEntityEndPoint();
            return new Point3D(p.X, p.Y, 0) { Z = this.EndHi };
        }
        #endregion
    }
}
