/*
 * Extension methods that give the start or end point of a Segment or an Arc; EntityHelper itself
 * has no members.
 */
using System;



namespace SyteVik.Graph
{
    class EntityHelper
    {
    }
    

    public static class EntityHelperEx
    {
        public static Point2D GetEntityStartPoint(this Entity entity)
        {
            Point2D p = new Point2D();

            // A Segment returns its stored point and an Arc computes its point. Any other type
            // ends in a plain Exception, and so does null, because both is checks fail for it.
            if(entity is Segment)
                p = (entity as Segment).StartPoint;
            else if (entity is Arc)
                p = (entity as Arc).GetStartPoint();
            else
                throw new Exception("EntityHelperEx.GetEntityStartPoint() 不支持Segment以外的类型");

            return p;
        }
        public static Point2D GetEntityEndPoint(this Entity entity)
        {
            Point2D p = new Point2D();

            if (entity is Segment)
                p = (entity as Segment).EndPoint;
            else if (entity is Arc)
                p = (entity as Arc).GetEndPoint();
            else
                throw new Exception("EntityHelperEx.GetEntityStartPoint() 不支持Segment以外的类型");

            return p;
        }
    }
}
