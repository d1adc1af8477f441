/*
 * Adds small half-circle hops ("jumps") to a wire polyline where it crosses other polylines in a
 * VectorDraw document, and can remove them again. AddCrossingJumps gathers the document's
 * polylines through a named selection and intersects the wire with each one. For each crossing on
 * a non-vertical segment, it inserts two vertices a fixed distance either side of the crossing and
 * gives one of them a bulge, so the wire arcs over. RemoveJumps reverses the shape by deleting
 * every bulged vertex. The two methods share no state and meet only through the polyline's
 * vertices and bulges.
 */
using System;
using System.Linq;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;
using VectorDraw.Render;
using VectorDraw.Serialize;
using System.Windows.Forms;

namespace VdxHelpers
{
    internal class WireJumpers
    {
        /// <summary>
        /// Edits cLineEntity in place inside one undo group and returns its vertex list; the other
        /// polylines are only read.
        /// </summary>
        public static Vertexes AddCrossingJumps(vdPolyline cLineEntity, vdDocument vDocument)
        {
            vdSelection privateDrawingFrameSelection = null;
            vdFilterObject filter = new vdFilterObject();

            gPoints pts = null;
            // Half-width of each jump: a crossing at x = 3.0 yields vertices at 2.875 and 3.125,
            // so the arc spans 0.25 units.
            double num = 0.125;
            bool isInserted = false;
            // Under the usual polyline bulge convention, a bulge of magnitude 1 makes a half
            // circle; the sign picks which way it bows.
            double bulge = 1;
            bool goesRight = false;

            goesRight = true;
            if ((privateDrawingFrameSelection == null))
            {
                // Reuses the named selection if the document already has it, otherwise creates it;
                // it is then cleared and refilled with every object so no earlier members linger.
                privateDrawingFrameSelection = vDocument.Selections.FindName("vdxf_drawing_frame_selection");
                if ((privateDrawingFrameSelection == null))
                {
                    privateDrawingFrameSelection = vDocument.Selections.Add("vdxf_drawing_frame_selection");
                }
            }
            privateDrawingFrameSelection.RemoveAll();
            privateDrawingFrameSelection.Select(RenderSelect.SelectingMode.All, null);

            // Keeps only polylines in the selection.
            filter.Types.AddItem(vdConstObject.vdObjPolyline);
            privateDrawingFrameSelection.ApplyFilter(filter);

            pts = new gPoints();

            // Opens an undo group so all inserted vertices undo as one step; it is closed after
            // the loop.
            vDocument.UndoHistory.StoreUndoGroup(true, AldaVio.Translation.xlate.TR("Insert Vertex at Connection"));

            foreach (vdFigure vdFigure in privateDrawingFrameSelection)
            {
                // The wire itself is excluded by comparing handles.
                if ((!vdFigure.Deleted && (vdFigure.Handle != cLineEntity.Handle)))
                {
                    if ((vdFigure is vdPolyline))
                    {
                        vdPolyline frameProfile = ((vdPolyline)(vdFigure));
                        // A polyline is skipped when its first vertex equals the wire's first or
                        // its last equals the wire's last, so wires sharing those end points get
                        // no jump.
                        if (((frameProfile.VertexList[0].Equals(cLineEntity.VertexList[0]) == false) && (frameProfile.VertexList[(frameProfile.VertexList.Count - 1)].AreEqual(cLineEntity.VertexList[(cLineEntity.VertexList.Count - 1)]) == false)))
                        {
                            // Collects only points lying on both polylines, not on their
                            // extensions.
                            if (cLineEntity.IntersectWith(frameProfile, VectorDraw.Professional.Constants.VdConstInters.VdIntOnBothOperands, pts))
                            {
                                foreach (gPoint pt in pts)
                                {
                                    isInserted = false;
                                    goesRight = false;
                                    vDocument.PointStyleSize = 0.25;
                                    vDocument.PointStyleMode = 35;
                                    // Maps the crossing to the wire segment holding it, within
                                    // 0.001; the check below requires a following vertex so the
                                    // segment has an end.
                                    int index = cLineEntity.SegmentIndexFromPoint(pt, 0.001);
                                    if (((index + 1) <= (cLineEntity.VertexList.Count - 1)))
                                    {
                                        // Vertical segments are left alone because the jump
                                        // vertices are offset along x only.
                                        if ((cLineEntity.VertexList[(index + 1)].x != cLineEntity.VertexList[index].x))
                                        {
                                            isInserted = true;
                                        }

                                        if (isInserted)
                                        {
                                            if ((cLineEntity.VertexList[(index + 1)].x > cLineEntity.VertexList[index].x))
                                            {
                                                goesRight = true;
                                            }

                                            if (goesRight)
                                            {
                                                // Inserts only when the jump fits before the segment
                                                // end; going right toward x = 3.1, a crossing at 3.0
                                                // would need 3.125, past the end, so nothing is
                                                // added.
                                                if ((pt.x + num) < cLineEntity.VertexList[(index + 1)].x)
                                                {
                                                    cLineEntity.InsertVertex(index, new Vertex((pt.x - num), pt.y, 0));
                                                    cLineEntity.InsertVertex((index + 1), new Vertex((pt.x + num), pt.y, 0));
                                                    cLineEntity.VertexList[(index + 1)].Bulge = -bulge;
                                                }
                                            }
                                            else
                                            {
                                                // Mirrors the rightward case for a leftward segment,
                                                // swapping the two offsets and the bulge sign.
                                                if ((pt.x - num) > cLineEntity.VertexList[(index + 1)].x)
                                                {
                                                    cLineEntity.InsertVertex(index, new Vertex((pt.x + num), pt.y, 0));
                                                    cLineEntity.InsertVertex((index + 1), new Vertex((pt.x - num), pt.y, 0));
                                                    cLineEntity.VertexList[(index + 1)].Bulge = bulge;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            vDocument.UndoHistory.StoreUndoGroup(false);
            return cLineEntity.VertexList;
        }

        /// <summary>
        /// Removes every vertex whose bulge is nonzero; vertices without a bulge are kept.
        /// </summary>
        public static void RemoveJumps(vdPolyline cLinew)
        {
            if ((cLinew.HasBulges() == true))
            {
                // Walks from the last index down so removals do not shift indices still to be
                // visited; a single vertex starts at 0.
                int i = (((cLinew.VertexList.Count == 1))
                            ? 0
                            : (cLinew.VertexList.Count - 1));

                while ((i >= 0))
                {
                    Vertex ver = ((Vertex)(cLinew.VertexList[i]));

                    if ((ver.Bulge != 0))
                    {
                        cLinew.VertexList.RemoveItem(ver);
                    }

                    i = (i - 1);
                }

                // Recomputes the figure from the shortened vertex list, then marks it for redraw.
                cLinew.Update();
                cLinew.Invalidate();
            }
        }
    }
}
