using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG
{
    /// <summary>
    /// Cable helpers of the grip edit (DynamicDrawHelper).
    /// </summary>
    internal static class CableGripRouting
    {
        /// <summary>
        /// Routes the cable again from its first to its last vertex around the blocks in between
        /// (NorviLix.modAutoRoute).
        /// </summary>
        internal static void RouteAroundBlocks(vdPolyline cable, vdDocument document)
        {
            Vertexes route = new Vertexes();
            NorviLix.modAutoRoute.AutoRoute(new gPoint(cable.VertexList[0]), new gPoint(cable.VertexList[cable.VertexList.Count - 1]), ref route, document);
            cable.VertexList = route;
            cable.Update();
        }
    }
}
