using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio.BL.Visualisation
{
    internal static class DrawingFunctions
    {
        /// <summary>
        /// True when the extents of a figure of the active layout contain the point.
        /// </summary>
        internal static bool IsPointOccupied(vdDocument document, gPoint point)
        {
            foreach (vdFigure figure in document.ActiveLayOut.Entities)
                if (!figure.Deleted && figure.BoundingBox.PointInBox(point))
                    return true;
            return false;
        }
    }
}
