using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace NorviLix
{
    /// <summary>
    /// Extents of the blocks a route between two points has to go around (modAutoRoute).
    /// </summary>
    internal static class ObstacleGeometry
    {
        /// <summary>
        /// Returns { left x, bottom y, right x, top y } of the blocks (inserts) crossing the rectangle
        /// spanned by start and end, joined with that rectangle. With includeAll set every figure
        /// there counts, not only blocks.
        /// </summary>
        internal static object GetObstacleExtents(gPoint start, gPoint end, vdDocument document, bool includeAll)
        {
            Box extents = new Box(new gPoint(System.Math.Min(start.x, end.x), System.Math.Min(start.y, end.y)),
                new gPoint(System.Math.Max(start.x, end.x), System.Math.Max(start.y, end.y)));
            gPoints window = new gPoints();
            window.Add(start);
            window.Add(end);

            vdSelection selection = new vdSelection();
            selection.SetUnRegisterDocument(document);
            selection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, window);
            foreach (vdFigure figure in selection)
                if (includeAll || figure is vdInsert)
                    extents.AddBox(figure.BoundingBox);

            return new double[] { extents.Left, extents.Bottom, extents.Right, extents.Top };
        }
    }

    /// <summary>
    /// Timer of a held key, kept by modAutoRoute (ActiveKeyTimer); nothing reads it yet.
    /// </summary>
    internal class KeyTimer
    {
    }
}
