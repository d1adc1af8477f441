/*
 * One straight segment from point1 to point2; DrawableArrow uses point2 of its last segment as the
 * arrow tip.
 */
using System.Drawing;

namespace DataBuilder
{
    internal struct Line
    {
        public Point point1;
        public Point point2;

        public Line(Point point1, Point point2)
        {
            this.point1 = point1;
            this.point2 = point2;
        }

        public Line(int startX, int startY, int endX, int endY)
        {
            this.point1 = new Point(startX, startY);
            this.point2 = new Point(endX, endY);
        }
    }
}
