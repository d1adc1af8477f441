using System;
using System.Data;
using System.Linq;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;
using VectorDraw.Serialize;
using VectorDraw.Geometry;
using VectorDraw.Render;
using AldaVio.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Xml.Serialization;
using System.Web.Services.Description;


namespace AldaVio.Components.Layout
{
    class ComponentsFunctions
    {
        /// <summary>
        /// Shared across all callers; GripIndex and ReferencePoint must be set before MoveSegment
        /// or IsHorizontalMove is used.
        /// </summary>
        private static gPoint referencePoint;
        private static int gripIndex;
        private static Vertexes storedVertexes;
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetAsyncKeyState(Keys vKey);

        public static gPoint ReferencePoint
        {
            get { return referencePoint; }
            set { referencePoint = value; }
        }

        public static int GripIndex
        {
            get { return gripIndex; }
            set { gripIndex = value; }
        }

        public static Vertexes StoredVertexes
        {
            get { return storedVertexes; }
            set { storedVertexes = value; }
        }

        public static Vertexes RouteAroundComponents(gPoint startPoint, gPoint previousPoint, vdDocument doc, ref Vertexes vertexes)
        {
            vdPolyline selectedPolyline = null;
            Vertex nextVertex = new Vertex();
            gPoint rangeY = null;
            // Tolerances sit 0.1 under the step offsets, so a vertex already moved by a full
            // offset falls outside the band and is not matched again.
            float toleranceX = (float)(NorviLix.modAutoRoute.MarginWidth - 0.1);
            float toleranceY = (float)(NorviLix.modAutoRoute.MarginHeight - 0.1);
            // Holding the Down arrow key turns the rerouting off and returns the route unchanged.
            if (GetAsyncKeyState(Keys.Down) < 0)
                return vertexes;

            vdFilterObject filter = new vdFilterObject();
            gPoints selectionArea = new gPoints();
            selectionArea.Add(startPoint);
            selectionArea.Add(previousPoint);
            selectionArea.Add(new gPoint(startPoint.x, previousPoint.y));
            selectionArea.Add(new gPoint(previousPoint.x, startPoint.y));
            filter.LayOuts.AddItem(doc.ActiveLayOut.Name.ToString());
            filter.Types.AddItem(StringProtection.StringTable.Get(237724));

            vdSelection selection = (vdSelection)doc.Selections.FindName(StringProtection.StringTable.Get(237748));
            selection.RemoveAll();
            try
            {
                // A selection failure is swallowed so an empty selection simply leaves the route
                // as drawn.
                selection.Select((RenderSelect.SelectingMode)2, selectionArea);
            }
            catch { }
            selection.ApplyFilter(filter);

            // Direction flags are read once from the route as it was passed in; later nudges in
            // the loop do not change which side rules apply.
            bool runsLeft = vertexes[0].x > vertexes.Last().x;
            bool risesAfterFirst = vertexes.Count > 2 && vertexes[2].y > vertexes[1].y;

            bool restart = true;
            // Each nudge can create a new crossing, so the scan starts over after every change;
            // the pass limit of 98 stops the loop if nudges keep chasing each other.
            for (int pass = 1; pass < 99 && restart; pass++)
            {
                restart = false;
                foreach (vdFigure selectedObject in selection)
                {
                    if (selectedObject._TypeName != StringProtection.StringTable.Get(237762)
                        || selectedObject.XProperties.Count == 0)
                        continue;
                    selectedPolyline = (vdPolyline)selectedObject;

                    for (int v = 1; v <= selectedPolyline.VertexList.Count - 1 && !restart; v++)
                    {
                        Vertex selectedPoint = selectedPolyline.VertexList[v];
                        // A single-vertex route has no segments to nudge.
                        if (vertexes.Count == 1)
                            return vertexes;

                        for (int p = 1; p <= vertexes.Count - 1; p++)
                        {
                            // On the last vertex nextVertex keeps the value from the previous
                            // iteration, so the range test reuses the earlier neighbour.
                            if (p != vertexes.Count - 1)
                                nextVertex = vertexes[p + 1];

                            // A vertex of a component outline lying within the tolerance band of
                            // this route vertex's x, and between its y and the next vertex's y,
                            // counts as a crossing of the vertical segment.
                            if (selectedPoint.x >= vertexes[p].x - toleranceX && selectedPoint.x <= vertexes[p].x + toleranceY)
                            {
                                if (vertexes[p].y > nextVertex.y)
                                    rangeY = new gPoint(nextVertex.y, vertexes[p].y);
                                else
                                    rangeY = new gPoint(vertexes[p].y, nextVertex.y);

                                if (selectedPoint.y >= rangeY.x && selectedPoint.y <= rangeY.y)
                                {
                                    double offsetX = NorviLix.modAutoRoute.MarginWidth;
                                    // For a route running leftwards the end segments are pushed to
                                    // fixed sides; only inner segments follow the Shift key.
                                    if (runsLeft)
                                    {
                                        if (p == vertexes.Count - 1)
                                        {
                                            vertexes[p].x = selectedPoint.x - offsetX;
                                        }
                                        else if (p == 1)
                                        {
                                            vertexes[p].x = selectedPoint.x + offsetX;
                                            vertexes[p + 1].x = selectedPoint.x + offsetX;
                                        }
                                        else if (GetAsyncKeyState(Keys.Shift) < 0)
                                        {
                                            vertexes[p].x = selectedPoint.x + offsetX;
                                            // The next vertex is moved too unless it is the
                                            // route's final point, which stays where the user
                                            // placed it.
                                            if (p < vertexes.Count - 2)
                                                vertexes[p + 1].x = selectedPoint.x + offsetX;
                                        }
                                        else
                                        {
                                            vertexes[p].x = selectedPoint.x - offsetX;
                                            if (p < vertexes.Count - 2)
                                                vertexes[p + 1].x = selectedPoint.x - offsetX;
                                        }
                                    }
                                    else if (GetAsyncKeyState(Keys.Shift) < 0)
                                    {
                                        vertexes[p].x = selectedPoint.x + offsetX;
                                        if (p < vertexes.Count - 2)
                                            vertexes[p + 1].x = selectedPoint.x + offsetX;
                                    }
                                    else
                                    {
                                        vertexes[p].x = selectedPoint.x - offsetX;
                                        if (p < vertexes.Count - 2)
                                            vertexes[p + 1].x = selectedPoint.x - offsetX;
                                    }
                                    restart = true;
                                    break;
                                }
                            }

                            // A component vertex near this route vertex's height means a
                            // horizontal segment runs into the outline.
                            if (selectedPoint.y > vertexes[p].y - toleranceY && selectedPoint.y < vertexes[p].y + toleranceY)
                            {
                                // Next to the start, the vertex takes the start's y instead of
                                // stepping, and the scan carries on.
                                if (p == 1)
                                {
                                    vertexes[p].y = vertexes[p - 1].y;
                                    continue;
                                }
                                // Next to the end, the vertex takes the end's y so the last
                                // segment stays horizontal.
                                if (p == vertexes.Count - 2)
                                {
                                    vertexes[p].y = vertexes[p + 1].y;
                                    break;
                                }
                                // A route whose third vertex lies above the second steps upward by
                                // a full offset without forcing a restart.
                                if (risesAfterFirst)
                                {
                                    vertexes[p].y = vertexes[p].y + NorviLix.modAutoRoute.MarginHeight;
                                    continue;
                                }
                                vertexes[p].y = selectedPoint.y - NorviLix.modAutoRoute.MarginHeight;
                                if (p < vertexes.Count - 2)
                                    vertexes[p + 1].y = selectedPoint.y - NorviLix.modAutoRoute.MarginHeight;
                                restart = true;
                                break;
                            }
                        }
                    }
                    if (restart)
                        break;
                }
            }
            return vertexes;
        }

        /// <summary>
        /// Moves one segment of a wire by its grip while keeping neighbouring segments at right
        /// angles; works on a clone so the polyline itself is untouched.
        /// </summary>
        public static Vertexes MoveSegment(vdPolyline dynamicPolyline, gPoint lastPickedPoint, gPoint nextPickedPoint, bool checkGrip)
        {
            Console.WriteLine(string.Concat(new string[]
            {
                StringProtection.StringTable.Get(237786),
                lastPickedPoint.ToString(),
                StringProtection.StringTable.Get(237862),
                nextPickedPoint.ToString(),
                StringProtection.StringTable.Get(237888),
                checkGrip.ToString()
            }));

            Vertexes vertexArray3 = (Vertexes)dynamicPolyline.VertexList.Clone();
            // The first and last vertices are route ends and are never moved here.
            if (vertexArray3.Count == 0 || GripIndex == 0)
                return vertexArray3;
            if (GripIndex >= vertexArray3.Count - 1)
                return vertexArray3;

            // movedGrip is the grip shifted by the pick delta; only the branch next to the end
            // uses it, the others snap to the picked point.
            gPoint movedGrip = (gPoint)AldaVio.DynamicEntityMoveFunctions.MovePoint(new Vertex(vertexArray3[GripIndex]), new gPoint(lastPickedPoint), new gPoint(nextPickedPoint));

            // The segment right after the start is always dragged sideways, both ends together.
            if (GripIndex == 1)
            {
                vertexArray3[GripIndex].x = nextPickedPoint.x;
                vertexArray3[GripIndex + 1].x = nextPickedPoint.x;
                return vertexArray3;
            }
            if (GripIndex == vertexArray3.Count - 2)
            {
                // Next to the end, the grip moves only when checkGrip is set; otherwise the route
                // is returned as cloned.
                if (checkGrip == true)
                {
                    vertexArray3[GripIndex].x = movedGrip.x;
                    vertexArray3[GripIndex - 1].x = movedGrip.x;
                }
                return vertexArray3;
            }
            // A vertical segment starting at the grip: checkGrip moves it sideways; otherwise the
            // grip's height changes together with the vertex before it, so the preceding segment
            // stays horizontal.
            if (vertexArray3[GripIndex].x == vertexArray3[GripIndex + 1].x)
            {
                if (checkGrip == true)
                {
                    vertexArray3[GripIndex].x = nextPickedPoint.x;
                    vertexArray3[GripIndex + 1].x = nextPickedPoint.x;
                }
                else
                {
                    vertexArray3[GripIndex].y = nextPickedPoint.y;
                    vertexArray3[GripIndex - 1].y = nextPickedPoint.y;
                }
                return vertexArray3;
            }
            // A horizontal segment starting at the grip: checkGrip moves the grip and the vertex
            // before it sideways; otherwise the segment is lifted with both ends.
            if (vertexArray3[GripIndex].y == vertexArray3[GripIndex + 1].y)
            {
                if (checkGrip == true)
                {
                    vertexArray3[GripIndex].x = nextPickedPoint.x;
                    vertexArray3[GripIndex - 1].x = nextPickedPoint.x;
                }
                else
                {
                    vertexArray3[GripIndex].y = nextPickedPoint.y;
                    vertexArray3[GripIndex + 1].y = nextPickedPoint.y;
                }
            }
            return vertexArray3;
        }

        /// <summary>
        /// Compares distances of absolute coordinates from ReferencePoint, so points on opposite
        /// sides of an axis compare by magnitude; a tie counts as horizontal.
        /// </summary>
        public static bool IsHorizontalMove(gPoint pointToCheck)
        {
            return Math.Abs(Math.Abs(pointToCheck.x) - Math.Abs(ReferencePoint.x)) >= Math.Abs(Math.Abs(pointToCheck.y) - Math.Abs(ReferencePoint.y));
        }

        public ComponentsFunctions()
        {
            RuntimeProtection.Bootstrap.Initialize();
        }
    }
}
