/*
 * Plans an orthogonal polyline from a start to an end point through a VectorDraw document,
 * stepping around block figures that lie in the way. AutoRoute alternates horizontal and vertical
 * legs, and each leg is checked by FindObstacle. FindObstacle fills a shared named selection by
 * crossing-window and passes the nearest hit figure to GetHorizontalExit or GetVerticalExit, which
 * return edge coordinates and step signs through ref parameters. When the leg walk grows too long,
 * or is asked for a simple route, RouteAroundObstacle replaces the route with a fixed detour
 * around the overall obstacle extents. All offsets from figure edges use the static MarginWidth
 * and MarginHeight.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace NorviLix
{
    /// <summary>
    /// Summary description for modAutoRoute.
    /// </summary>
    internal partial class modAutoRoute
    {
        private const string ModuleName = "modAutoRoute";
        /// <summary>
        /// Horizontal clearance kept from figure edges, shared by every routing call; the static
        /// constructor sets it to 1.5.
        /// </summary>
        public static double MarginWidth;
        /// <summary>
        /// Vertical clearance kept from figure edges, shared by every routing call; the static
        /// constructor sets it to 1.
        /// </summary>
        public static double MarginHeight;
        private KeyTimer keyTimer;

        public KeyTimer ActiveKeyTimer { get => keyTimer; set => keyTimer = value; }

        /// <summary>
        /// Win32 key query; the exit helpers treat a nonzero result for the Up arrow key as a
        /// request to pass an obstacle on its other side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetAsyncKeyState")]
        private static extern short GetAsyncKeyState(Keys key);

        public modAutoRoute()
        {
        }

        static modAutoRoute()
        {
            MarginWidth = 1.5;
            MarginHeight = 1d;
        }

        public static void AutoRoute(VectorDraw.Geometry.gPoint start, VectorDraw.Geometry.gPoint end, ref VectorDraw.Geometry.Vertexes vertexes, VectorDraw.Professional.vdObjects.vdDocument document)
        {
            // Full router with no reference points and the stepwise walk rather than the simple
            // detour.
            AutoRoute(start, end, ref vertexes, document, null, null, false);
        }

        /// <summary>
        /// Builds the route into vertexes, which is cleared and seeded with start. Horizontal and
        /// vertical legs alternate, and each committed leg end becomes the new current point.
        /// direction, exitCoordinate, crossDirection and crossCoordinate carry obstacle results
        /// from one FindObstacle call into the next leg's target. A direction of 0 means the last
        /// probe was clear, so the next leg aims straight at the target row or column.
        /// </summary>
        public static void AutoRoute(VectorDraw.Geometry.gPoint start, VectorDraw.Geometry.gPoint end, ref VectorDraw.Geometry.Vertexes vertexes, VectorDraw.Professional.vdObjects.vdDocument document, VectorDraw.Geometry.gPoint startReference, VectorDraw.Geometry.gPoint endReference, bool simpleRoute)
        {
            double crossCoordinate = 0d;
            int crossDirection = 0;
            int direction = 0;
            double exitCoordinate = 0d;
            double currentX = start.x;
            double currentY = start.y;
            double targetX = end.x;
            double targetY = end.y;

            vertexes.RemoveAll();
            vertexes.Add(start);
            VectorDraw.Geometry.gPoint point = new VectorDraw.Geometry.gPoint(start);
            // The first leg is always horizontal.
            bool horizontal = true;

            if (simpleRoute)
            {
                RouteAroundObstacle(start, end, vertexes, document);
                return;
            }

            // iterations also rises inside the horizontal retry loop, so the cap of 99 counts
            // retries as well as committed legs.
            int iterations = 0;
            int maxIterations = 99;
            while (true)
            {
                iterations++;
                if (iterations == 98)
                    Console.WriteLine(StringProtection.StringTable.Get(817610));
                // More than 25 vertexes means the walk is not converging, so the route is replaced
                // with the fixed detour.
                if (vertexes.Count > 25)
                {
                    RouteAroundObstacle(start, end, vertexes, document);
                    return;
                }

                if (horizontal)
                {
                    // Off the target row, the leg stops one margin short of the target x so that
                    // the final vertical leg has room. For example, start (0,0) and end (20,5)
                    // give a first aim of (18.5,0).
                    if (currentY != targetY)
                        point.x = targetX - MarginWidth;
                    else
                        point.x = targetX;
                    point.y = currentY;

                    while (true)
                    {
                        // Horizontal probe of the leg from the current point to point, ignoring
                        // hits at the start x.
                        if (FindObstacle(new VectorDraw.Geometry.gPoint(currentX, currentY), point, startReference, endReference, ref direction, ref exitCoordinate, false, true, ref crossDirection, ref crossCoordinate, document))
                        {
                            // An obstacle found while already on the target row cannot be bypassed
                            // by a vertical step. Moving right ends at point; any other case falls
                            // back to the detour.
                            if (currentY == targetY)
                            {
                                if (currentX < targetX)
                                {
                                    vertexes.Add(point);
                                    return;
                                }
                                RouteAroundObstacle(start, end, vertexes, document);
                                return;
                            }
                            // Stops one margin before the near edge of the hit box. For an edge at
                            // x=10 approached from the left, direction is -1 and point.x becomes
                            // 8.5.
                            point.x = exitCoordinate + direction * MarginWidth;
                        }

                        if (currentY == targetY && targetX == currentX)
                        {
                            vertexes.Add(point);
                            return;
                        }

                        double nextY;
                        // After a hit, the vertical drop aims one margin past the box's chosen top
                        // or bottom edge; otherwise it aims at the target row.
                        if (direction != 0)
                            nextY = crossCoordinate + crossDirection * MarginHeight;
                        else
                            nextY = targetY;

                        // Checks that the next vertical leg from point is clear. If it is clear,
                        // the horizontal leg is committed. If it is blocked, point.x moves one
                        // margin past the blocking box's side edge and the pair is tried again.
                        if (!FindObstacle(point, new VectorDraw.Geometry.gPoint(point.x, nextY), startReference, endReference, ref direction, ref exitCoordinate, true, false, ref crossDirection, ref crossCoordinate, document))
                            break;

                        point.x = crossCoordinate + crossDirection * MarginWidth;
                        iterations++;
                    }
                    horizontal = false;
                }
                else
                {
                    // The vertical leg is skipped when the previous leg already reached the end
                    // point.
                    if (currentY == targetY && targetX == currentX)
                        return;

                    point.x = currentX;
                    if (direction == 0)
                        point.y = targetY;
                    else
                        point.y = crossCoordinate + crossDirection * MarginHeight;

                    // Vertical probe from the current point to the planned y, ignoring hits at the
                    // start y.
                    if (FindObstacle(new VectorDraw.Geometry.gPoint(currentX, currentY), point, startReference, endReference, ref direction, ref exitCoordinate, false, false, ref crossDirection, ref crossCoordinate, document))
                    {
                        // A planned point equal to the last vertex means there is no room to move,
                        // so routing stops.
                        if (vertexes[vertexes.Count - 1].VertexPoint == point)
                            return;
                        // Stops one margin before the hit edge along y, on the side given by
                        // direction.
                        point.y = exitCoordinate + direction * MarginHeight;
                        if (vertexes[vertexes.Count - 1].VertexPoint == point)
                            return;
                    }

                    horizontal = true;
                    VectorDraw.Geometry.Vertex lastVertex = vertexes[vertexes.Count - 1];
                    // Compares coordinates with the last vertex explicitly, so a leg of zero
                    // length also ends routing.
                    if (lastVertex.x == point.x && lastVertex.y == point.y)
                        return;
                }

                vertexes.Add(point);
                currentX = point.x;
                currentY = point.y;
                // Ends with whatever vertexes have been gathered once the iteration cap is passed,
                // even when end has not been reached.
                if (iterations > maxIterations)
                    return;
            }
        }

        /// <summary>
        /// Discards any partial route and writes a five-segment detour that goes outside and above
        /// the obstacle extents, which are computed for the start to end span. Indexes 0 and 2 of
        /// the extents are used as the left and right x limits, and index 3 as the upper y limit.
        /// </summary>
        private static void RouteAroundObstacle(VectorDraw.Geometry.gPoint start, VectorDraw.Geometry.gPoint end, VectorDraw.Geometry.Vertexes vertexes, VectorDraw.Professional.vdObjects.vdDocument document)
        {
            double[] extents = (double[])ObstacleGeometry.GetObstacleExtents(start, end, document, false);
            // Start lies to the right of end, so the detour leaves rightwards. With extents x
            // 0..10, top 8, start (4,2) and end (-3,1), it runs (4,2), (11.5,2), (11.5,9),
            // (-1.5,9), (-1.5,1), (-3,1).
            if (start.x > end.x)
            {
                vertexes.RemoveAll();
                vertexes.Add(start);
                vertexes.Add(new VectorDraw.Geometry.Vertex(extents[2] + MarginWidth, start.y, 0d));
                vertexes.Add(new VectorDraw.Geometry.Vertex(extents[2] + MarginWidth, extents[3] + MarginHeight, 0d));
                vertexes.Add(new VectorDraw.Geometry.Vertex(extents[0] - MarginWidth, extents[3] + MarginHeight, 0d));
                vertexes.Add(new VectorDraw.Geometry.Vertex(extents[0] - MarginWidth, end.y, 0d));
                vertexes.Add(end);
                Console.WriteLine(StringProtection.StringTable.Get(817628));
            }
            else
            {
                // Mirror case: leave leftwards past index 0, cross over the top, and come down
                // past index 2 to end.y.
                vertexes.RemoveAll();
                vertexes.Add(start);
                vertexes.Add(new VectorDraw.Geometry.Vertex(extents[0] - MarginWidth, start.y, 0d));
                vertexes.Add(new VectorDraw.Geometry.Vertex(extents[0] - MarginWidth, extents[3] + MarginHeight, 0d));
                vertexes.Add(new VectorDraw.Geometry.Vertex(extents[2] + MarginWidth, extents[3] + MarginHeight, 0d));
                vertexes.Add(new VectorDraw.Geometry.Vertex(extents[2] + MarginWidth, end.y, 0d));
                vertexes.Add(end);
                Console.WriteLine(StringProtection.StringTable.Get(817744));
            }
        }

        /// <summary>
        /// Probes the segment from start to end for blocks. It returns true only when a block was
        /// hit. In that case it sets direction and exitCoordinate
        /// along the leg, plus crossDirection and crossCoordinate across it. When nothing is hit,
        /// direction is reset to 0, which AutoRoute reads as "aim at the target".
        /// </summary>
        private static bool FindObstacle(VectorDraw.Geometry.gPoint start, VectorDraw.Geometry.gPoint end, VectorDraw.Geometry.gPoint startReference, VectorDraw.Geometry.gPoint endReference, ref int direction, ref double exitCoordinate, bool probeOnly, bool horizontal, ref int crossDirection, ref double crossCoordinate, VectorDraw.Professional.vdObjects.vdDocument document)
        {
            bool found = false;
            // Sentinel distance; a hit farther than 100000 from start is not recorded.
            double nearestDistance = 100000d;
            double distance;
            VectorDraw.Professional.vdPrimaries.vdFigure probedFigure = null;
            VectorDraw.Professional.vdPrimaries.vdFigure obstacle = null;
            VectorDraw.Geometry.gPoints intersections = new VectorDraw.Geometry.gPoints();

            VectorDraw.Professional.vdFigures.vdLine probeLine = new VectorDraw.Professional.vdFigures.vdLine();
            probeLine.SetUnRegisterDocument(document);
            probeLine.setDocumentDefaults();
            probeLine.StartPoint = start;
            probeLine.EndPoint = end;

            // One named selection is shared by every probe and reused across calls. It is emptied
            // first so that figures from an earlier probe do not count.
            VectorDraw.Professional.vdCollections.vdSelection selection = (VectorDraw.Professional.vdCollections.vdSelection)document.Selections.FindName("_selection1");
            if (selection == null)
                selection = document.Selections.Add("_selection1");
            selection.RemoveAll();

            VectorDraw.Geometry.gPoints fencePoints = new VectorDraw.Geometry.gPoints();
            fencePoints.Add(probeLine.StartPoint);
            fencePoints.Add(probeLine.EndPoint);
            // Any exception from the crossing selection or the type filter is swallowed. The loops
            // then see whatever the selection holds.
            try
            {
                selection.Select(VectorDraw.Render.RenderSelect.SelectingMode.CrossingWindow, fencePoints);
                VectorDraw.Professional.vdObjects.vdFilterObject filter = new VectorDraw.Professional.vdObjects.vdFilterObject();
                filter.Types.AddItem("VdPolyline");
                selection.ApplyFilter(filter);
            }
            catch
            {
            }

            // Probe-only mode accepts inserts and rectangles and has no tolerance near the start.
            // The blocking mode below accepts inserts only.
            if (probeOnly)
            {
                foreach (VectorDraw.Professional.vdPrimaries.vdFigure figure in selection)
                {
                    if ((figure is vdInsert || figure is vdRect) && probeLine.IntersectWith(figure, VdConstInters.VdIntOnBothOperands, intersections))
                    {
                        foreach (VectorDraw.Geometry.gPoint point in intersections)
                        {
                            distance = start.Distance2D(point);
                            if (distance < nearestDistance)
                            {
                                nearestDistance = distance;
                                probedFigure = figure;
                            }
                        }
                    }
                }

                // direction is left unchanged when this probe finds nothing.
                if (probedFigure != null)
                {
                    if (horizontal)
                        exitCoordinate = GetHorizontalExit(start, probedFigure, ref direction, ref crossDirection, ref crossCoordinate, document);
                    else
                        exitCoordinate = GetVerticalExit(start, probedFigure, ref direction, ref crossDirection, ref crossCoordinate, document);
                    found = true;
                }
            }
            else
            {
                foreach (VectorDraw.Professional.vdPrimaries.vdFigure figure in selection)
                {
                    if (figure is vdInsert && probeLine.IntersectWith(figure, VdConstInters.VdIntOnBothOperands, intersections))
                    {
                        foreach (VectorDraw.Geometry.gPoint point in intersections)
                        {
                            distance = start.Distance2D(point);
                            // Hits within 0.02 of the start along the leg are ignored, so a leg beginning
                            // on a block edge is not blocked by that same edge.
                            if (distance < nearestDistance && !(horizontal ? (point.x > start.x - 0.02 && point.x < start.x + 0.02) : (point.y > start.y - 0.02 && point.y < start.y + 0.02)))
                            {
                                nearestDistance = distance;
                                obstacle = figure;
                            }
                        }
                        ReleasePoints(intersections, document);
                    }
                }

                if (obstacle == null)
                {
                    found = false;
                    direction = 0;
                }
                else
                {
                    if (horizontal)
                        exitCoordinate = GetHorizontalExit(start, obstacle, ref direction, ref crossDirection, ref crossCoordinate, document);
                    else
                        exitCoordinate = GetVerticalExit(start, obstacle, ref direction, ref crossDirection, ref crossCoordinate, document);
                    found = true;
                }
            }

            return found;
        }

        /// <summary>
        /// Picks the side of the box along x nearer to start as the exit. When Max.x is farther
        /// than Min.x, it returns Min.x with direction -1, otherwise Max.x with +1; a tie goes to
        /// Max.x. It then picks which y edge to cross: the edge on start's side of the box's
        /// vertical midpoint, or the opposite edge while Up is held. For example, a box at y 0..10
        /// with start.y 7 crosses at Max.y=10 with +1, and at Min.y=0 with -1 while Up is held.
        /// </summary>
        private static double GetHorizontalExit(VectorDraw.Geometry.gPoint start, VectorDraw.Professional.vdPrimaries.vdFigure figure, ref int direction, ref int crossDirection, ref double crossCoordinate, VectorDraw.Professional.vdObjects.vdDocument document)
        {
            double result = 0d;
            VectorDraw.Geometry.Box box = figure.BoundingBox;
            double distanceToMin = start.Distance2D(new VectorDraw.Geometry.gPoint(box.Min.x, start.y));
            double distanceToMax = start.Distance2D(new VectorDraw.Geometry.gPoint(box.Max.x, start.y));
            if (distanceToMax > distanceToMin)
            {
                direction = -1;
                result = box.Min.x;
            }
            else
            {
                direction = 1;
                result = box.Max.x;
            }

            if (start.y > (box.Max.y - box.Min.y) / 2d + box.Min.y)
            {
                if (GetAsyncKeyState(System.Windows.Forms.Keys.Up) != 0)
                {
                    crossCoordinate = box.Min.y;
                    crossDirection = -1;
                }
                else
                {
                    crossCoordinate = box.Max.y;
                    crossDirection = 1;
                }
            }
            else
            {
                if (GetAsyncKeyState(System.Windows.Forms.Keys.Up) != 0)
                {
                    crossCoordinate = box.Max.y;
                    crossDirection = 1;
                }
                else
                {
                    crossCoordinate = box.Min.y;
                    crossDirection = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a y edge as the exit. It chooses by comparing start's distances to the box's
        /// Min.x and Max.x: Min.y with -1 unless Max.x is strictly nearer, and a tie goes to Min.y.
        /// The crossing side is the x edge on start's side of the horizontal midpoint, with a point
        /// on the midpoint counting as the Max.x side. Holding Up flips the crossing side to the
        /// opposite edge. A null figure returns 0 and leaves all ref values unchanged.
        /// </summary>
        private static double GetVerticalExit(VectorDraw.Geometry.gPoint start, VectorDraw.Professional.vdPrimaries.vdFigure figure, ref int direction, ref int crossDirection, ref double crossCoordinate, VectorDraw.Professional.vdObjects.vdDocument document)
        {
            double result = 0d;
            if (figure == null)
                return result;

            VectorDraw.Geometry.Box box = figure.BoundingBox;
            double distanceToMin = start.Distance2D(new VectorDraw.Geometry.gPoint(box.Min.x, start.y));
            double distanceToMax = start.Distance2D(new VectorDraw.Geometry.gPoint(box.Max.x, start.y));
            if (distanceToMax >= distanceToMin)
            {
                direction = -1;
                result = box.Min.y;
            }
            else
            {
                direction = 1;
                result = box.Max.y;
            }

            if (start.x >= (box.Max.x - box.Min.x) / 2d + box.Min.x)
            {
                if (GetAsyncKeyState(System.Windows.Forms.Keys.Up) != 0)
                {
                    crossCoordinate = box.Min.x;
                    crossDirection = -1;
                }
                else
                {
                    crossCoordinate = box.Max.x;
                    crossDirection = 1;
                }
            }
            else
            {
                if (GetAsyncKeyState(System.Windows.Forms.Keys.Up) != 0)
                {
                    crossCoordinate = box.Max.x;
                    crossDirection = 1;
                }
                else
                {
                    crossCoordinate = box.Min.x;
                    crossDirection = -1;
                }
            }

            return result;
        }

        private static void ReleasePoints(VectorDraw.Geometry.gPoints points, VectorDraw.Professional.vdObjects.vdDocument document)
        {
        }

        /// <summary>
        /// Finds the figure with the intersection nearest to the line start, skipping polylines. It
        /// returns that figure, or null with nearestPoint at (0,0) when nothing is hit.
        /// nearestPoint is moved one margin outside the box on the half where the hit lies. In
        /// vertical mode, a hit at y 7 on a box at y 0..10 gives y = 11; otherwise the same rule
        /// applies along x with MarginWidth.
        /// </summary>
        public static VectorDraw.Professional.vdPrimaries.vdFigure FindNearestFigure(VectorDraw.Professional.vdCollections.vdSelection selection, VectorDraw.Professional.vdFigures.vdLine line, VectorDraw.Professional.vdObjects.vdDocument document, out VectorDraw.Geometry.gPoint nearestPoint, VectorDraw.Geometry.gPoint reference, bool vertical)
        {
            double distance = 0d;
            double minDistance = 1000000d;
            VectorDraw.Geometry.gPoints intersections = new VectorDraw.Geometry.gPoints();
            VectorDraw.Professional.vdPrimaries.vdFigure nearestFigure = null;
            nearestPoint = new VectorDraw.Geometry.gPoint(0.0, 0.0);
            VectorDraw.Geometry.Box box = new VectorDraw.Geometry.Box();

            foreach (VectorDraw.Professional.vdPrimaries.vdFigure figure in selection)
            {
                if (!(figure is VectorDraw.Professional.vdFigures.vdPolyline) && line.IntersectWith(figure, VdConstInters.VdIntOnBothOperands, intersections))
                {
                    foreach (VectorDraw.Geometry.gPoint point in intersections)
                    {
                        distance = line.StartPoint.Distance2D(point);
                        if (distance < minDistance)
                        {
                            minDistance = distance;
                            nearestFigure = figure;
                            nearestPoint = point;
                            box = figure.BoundingBox;
                            if (vertical)
                            {
                                if (point.y >= box.Height / 2d + box.Min.y)
                                    nearestPoint.y = box.Max.y + MarginHeight;
                                else
                                    nearestPoint.y = box.Min.y - MarginHeight;
                            }
                            else
                            {
                                if (point.x >= (box.Max.x - box.Min.x) / 2d + box.Min.x)
                                    nearestPoint.x = box.Max.x + MarginWidth;
                                else
                                    nearestPoint.x = box.Min.x - MarginWidth;
                            }
                        }
                    }
                }
            }

            return nearestFigure;
        }

        /// <summary>
        /// Returns the intersection with any selected figure that lies nearest to the line start,
        /// or null when the line hits nothing.
        /// </summary>
        public static VectorDraw.Geometry.gPoint FindNearestIntersection(VectorDraw.Professional.vdCollections.vdSelection selection, VectorDraw.Professional.vdFigures.vdLine line, VectorDraw.Professional.vdObjects.vdDocument document)
        {
            double distance = 0d;
            double minDistance = 1000000d;
            VectorDraw.Geometry.gPoints intersections = new VectorDraw.Geometry.gPoints();
            VectorDraw.Geometry.gPoint nearestPoint = null;

            foreach (VectorDraw.Professional.vdPrimaries.vdFigure figure in selection)
            {
                if (line.IntersectWith(figure, VdConstInters.VdIntOnBothOperands, intersections))
                {
                    foreach (VectorDraw.Geometry.gPoint point in intersections)
                    {
                        distance = line.StartPoint.Distance2D(point);
                        if (distance < minDistance)
                        {
                            minDistance = distance;
                            nearestPoint = point;
                        }
                    }
                }
            }

            return nearestPoint;
        }

        public static VectorDraw.Geometry.gPoint FindNearestCorner(VectorDraw.Professional.vdCollections.vdSelection selection, VectorDraw.Professional.vdFigures.vdLine line, VectorDraw.Professional.vdObjects.vdDocument document)
        {
            return null;
        }
    }
}
