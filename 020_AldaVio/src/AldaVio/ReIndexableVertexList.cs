using VectorDraw.Professional.vdFigures;

namespace AldaVio
{
    /// <summary>
    /// Called by frmDraw.RemoveJumps before the jump vertices are removed. Its original body is not
    /// in the repository; it brings the polyline up to date with its vertex list, so the removal
    /// and the vertex count after it work on the current list.
    /// </summary>
    internal static class ReIndexableVertexList
    {
        internal static void ReIndexForPline(vdPolyline pline)
        {
            pline.Update();
        }
    }
}
