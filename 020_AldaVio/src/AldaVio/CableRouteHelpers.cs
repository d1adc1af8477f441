using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    /// <summary>
    /// Names the move of inserts with their wires (DynamicEntityMoveFunctions) asks for by code:
    /// its working selections, the figure types of its filters and the prefix of the cable-label
    /// XProperties ("CableText", see DrawCableFunctions.GetCableBubbleTexts).
    /// </summary>
    internal static class XDataCodeFactory
    {
        internal enum e_CodeNames { Selection_To_Move, Wires_To_Move, Temp_Move_Selection_With_Indexes, Polyline, Insert, Wire_Bubble_Data }
    }

    internal static class CurrCADEnvir
    {
        internal static string GetIMapXDataCode(XDataCodeFactory.e_CodeNames code)
        {
            switch (code)
            {
                case XDataCodeFactory.e_CodeNames.Polyline: return "vdPolyline";
                case XDataCodeFactory.e_CodeNames.Insert: return "vdInsert";
                case XDataCodeFactory.e_CodeNames.Wire_Bubble_Data: return "CableText";
                default: return code.ToString();
            }
        }
    }

    /// <summary>
    /// Keeps a re-routed cable off the other cables of the active layout: an inner segment lying on
    /// another cable's segment is moved aside (up or right) by the route margins of
    /// NorviLix.modAutoRoute until it is clear, at most ten steps. Cables ending at start or end
    /// (the cable itself, cables on the same pins) are not counted.
    /// </summary>
    internal static class modPipeLength
    {
        internal static void BEGetPipeVertices(gPoint start, gPoint end, vdDocument VD, ref Vertexes vertexes)
        {
            for (int i = 1; i < vertexes.Count - 2; i++)
            {
                Vertex a = vertexes[i], b = vertexes[i + 1];
                bool horizontal = a.y == b.y;
                for (int step = 0; step < 10 && OnOtherCable(a, b, horizontal, start, end, VD); step++)
                {
                    if (horizontal) { a.y += NorviLix.modAutoRoute.MarginHeight; b.y += NorviLix.modAutoRoute.MarginHeight; }
                    else { a.x += NorviLix.modAutoRoute.MarginWidth; b.x += NorviLix.modAutoRoute.MarginWidth; }
                }
            }
        }

        private static bool OnOtherCable(gPoint a, gPoint b, bool horizontal, gPoint start, gPoint end, vdDocument VD)
        {
            foreach (vdFigure figure in VD.ActiveLayOut.Entities)
            {
                vdPolyline cable = figure as vdPolyline;
                if (cable == null || cable.Deleted || cable.VertexList.Count < 2)
                    continue;
                gPoint first = cable.VertexList[0], last = cable.VertexList[cable.VertexList.Count - 1];
                if (first.AreEqual(start) || first.AreEqual(end) || last.AreEqual(start) || last.AreEqual(end))
                    continue;
                for (int i = 0; i < cable.VertexList.Count - 1; i++)
                {
                    gPoint c = cable.VertexList[i], d = cable.VertexList[i + 1];
                    if (horizontal && c.y == a.y && d.y == a.y && Overlap(a.x, b.x, c.x, d.x))
                        return true;
                    if (!horizontal && c.x == a.x && d.x == a.x && Overlap(a.y, b.y, c.y, d.y))
                        return true;
                }
            }
            return false;
        }

        private static bool Overlap(double a1, double a2, double b1, double b2)
        {
            return System.Math.Max(System.Math.Min(a1, a2), System.Math.Min(b1, b2)) < System.Math.Min(System.Math.Max(a1, a2), System.Math.Max(b1, b2));
        }
    }

    internal static class RouteFunctions
    {
        /// <summary>
        /// Makes every segment of a route horizontal or vertical: a slanted segment gets a corner
        /// vertex (horizontal first, then vertical).
        /// </summary>
        internal static class Ortho
        {
            internal static void MakeOrthogonal(gPoint start, gPoint end, vdDocument VD, ref Vertexes vertexes)
            {
                for (int i = 0; i < vertexes.Count - 1; i++)
                {
                    Vertex a = vertexes[i], b = vertexes[i + 1];
                    if (a.x != b.x && a.y != b.y)
                        vertexes.InsertAt(i + 1, new Vertex(b.x, a.y, 0d));
                }
            }
        }
    }
}
