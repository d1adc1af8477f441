/*
 * Moves a block insert in a VectorDraw document and, when wires are sticky, drags the surrounding
 * inserts and cable polylines with it. The main overload empties three named working selections,
 * then collects polylines and inserts that cross a slightly enlarged copy of the reference box's
 * outline. It moves the entity and its non-connector neighbours first. It then moves wires with
 * both ends inside the box as a whole and reroutes wires with only one end inside. Rerouting
 * either auto-routes the polyline or redraws the cable from its stored cable info and copies the
 * bubble data back. Document actions stay frozen between these steps, and one redraw follows at
 * the end.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;


namespace AldaVio
{
    /// <summary>
    /// Stateless helpers; every member is static and works only on the document, selections and
    /// points passed in.
    /// </summary>
    public class DynamicEntityMoveFunctions
    {
        private const string S_MODULE_TAG = "modDynoMove";
        //-------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveEntWithWires(Box RefBox, vdInsert EntityToMove, gPoint sp, gPoint EP, ref vdDocument VD, bool StickyWires, Workspace ws)
        {
            // The short overload takes the avoid-other-cables choice from the pressed state of a
            // main-form button and passes it on unchanged.
            MoveEntWithWires(RefBox, EntityToMove, sp, EP, ref VD, StickyWires, ws, ws.MainForm.avoidBubbleCollBtn.Down);
        }//End Function
        //------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveEntWithWires(Box RefBox, vdInsert EntityToMove, gPoint sp, gPoint EP, ref vdDocument VD, bool StickyWires, Workspace ws, bool AvoidOtherCables)
        {
            Box b;
            vdSelection selToMove = null, vdSel1 = null, vdSel2 = null;
            vdFilterObject F = null, F2 = null;
            int i, iMax;
            vdPolyline pl;
            Vertex s, e;
            bool SourceInWindow, TargetInWindow;
            Vertexes vs, vsp;
            DrawCableInfo CI;
            GripsToInclude gripsToInclude;
            string CableString, EntityType;
            gPoints gps;


            F = new vdFilterObject();
            F2 = new vdFilterObject();
            vsp = new Vertexes();
            //Get the working selections and empty them
            selToMove = VD.Selections.FindName(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Selection_To_Move));
            if (selToMove == null) selToMove = VD.Selections.Add(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Selection_To_Move));
            selToMove.RemoveAll();
            vdSel2 = VD.Selections.FindName(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Wires_To_Move));
            if (vdSel2 == null) vdSel2 = VD.Selections.Add(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Wires_To_Move));
            vdSel2.RemoveAll();
            vdSel1 = VD.Selections.FindName(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Temp_Move_Selection_With_Indexes));
            if (vdSel1 == null) vdSel1 = VD.Selections.Add(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Temp_Move_Selection_With_Indexes));
            vdSel1.RemoveAll();
            //------
            if (!StickyWires) //Just move the entity
            {
                // Without sticky wires only the entity itself moves, and none of the wire or
                // neighbour handling below runs.
                selToMove.AddItem(EntityToMove, false, vdSelection.AddItemCheck.Nochecking);
                VD.CommandAction.CmdMove(selToMove, sp, EP);
                return;
            }
            //Wires and entities of the active layout
            F.Types.AddItem(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Polyline));
            F2.Types.AddItem(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Insert));
            F.LayOuts.AddItem(VD.ActiveLayOut.Name.ToString());
            F2.LayOuts.AddItem(VD.ActiveLayOut.Name.ToString());

            // The box is widened by 0.25 before selecting. The same widened b is used later for
            // the end-point tests, so selection and containment agree on one window.
            b = RefBox;
            b.AddWidth(0.25d);
            // The four corners are added in order around the rectangle to form the crossing
            // polygon.
            gps = new gPoints();
            gps.Add(b.Min);
            gps.Add(b.UpperLeft);
            gps.Add(b.Max);
            gps.Add(b.LowerRight);

            // A failed Select is ignored. The selection then keeps whatever it holds (empty after
            // RemoveAll), the filter still runs, and the move continues with fewer items.
            try
            {
                vdSel2.Select(RenderSelect.SelectingMode.CrossingWindowPolygon, gps);
            }
            catch { }
            vdSel2.ApplyFilter(F);
            try
            {
                vdSel1.Select(RenderSelect.SelectingMode.CrossingWindowPolygon, gps);
            }
            catch { }
            vdSel1.ApplyFilter(F2);
            //Keep only the entities that move along
            for (i = vdSel1.Count - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(XDataFunctions.GetWCEntity_Type(vdSel1[i])))
                {
                    vdSel1.RemoveAt(i);
                    continue;
                }
                EntityType = XDataFunctions.GetWCEntity_Type(vdSel1[i]);
                if (!string.IsNullOrEmpty(EntityType) && EntityType.ToLower() == "connector")
                    vdSel1.RemoveAt(i);
            }
            // Frozen until the final redraw, so the several CmdMove calls and polyline updates
            // below do not each trigger document actions.
            VD.FreezeActions = true;
            selToMove.AddItem(EntityToMove, false, vdSelection.AddItemCheck.Nochecking);
            VD.CommandAction.CmdMove(selToMove, sp, EP);
            // selToMove is cleared after the entity's move and reused to collect whole wires for a
            // single group move.
            selToMove.RemoveAll();
            VD.CommandAction.CmdMove(vdSel1, sp, EP);
            //Wires with both ends in the window are moved as a whole
            iMax = vdSel2.Count - 1;
            // Walks from the end because items are removed from vdSel2 during the loop. Wires that
            // are kept stay in vdSel2 for the one-end pass below.
            while (iMax >= 0)
            {
                pl = (vdPolyline)vdSel2[iMax];
                SourceInWindow = false;
                TargetInWindow = false;
                if (pl == null) { iMax -= 1; continue; }
                // The first and last vertices are the wire's ends. Interior vertices play no part
                // in deciding how the wire moves.
                s = (Vertex)pl.VertexList[0];
                e = pl.VertexList.Last();
                if (b.PointInBox(s)) SourceInWindow = true;
                if (b.PointInBox(e)) TargetInWindow = true;
                // Polylines with no XProperties are not treated as wires and are left untouched.
                if (pl.XProperties.Count == 0)
                {
                    vdSel2.RemoveAt(iMax);
                    iMax -= 1;
                    continue;
                }
                CI = null;
                if (!string.IsNullOrEmpty(XDataFunctions.GetWCDB_REF_4(pl)))
                {
                    CableString = (string)XDataFunctions.GetWCDB_REF_4(pl);
                    CI = new DrawCableInfo(CableString);
                }
                if (SourceInWindow && TargetInWindow)
                {
                    selToMove.AddItem(pl, false, vdSelection.AddItemCheck.Nochecking);
                    vdSel2.RemoveItem(pl);
                    // The bubble texts of a fully enclosed cable are moved right away by the same
                    // offset, with both grips included.
                    if (CI != null && CI.ShowBubbles)
                    {
                        using (DrawCableFunctions dcf = new DrawCableFunctions(ws))
                        {
                            vdSelection rSelection = dcf.GetCableBubbleTexts(VD, pl, CI, GripsToInclude.Both);
                            VD.CommandAction.CmdMove(rSelection, sp, EP);
                        }
                    }
                }
                iMax -= 1;
            }
            // All fully enclosed wires are moved in one command so they shift by the same sp→EP
            // offset as the entity.
            if (selToMove.Count > 0) VD.CommandAction.CmdMove(selToMove, sp, EP);
            //Wires with one end in the window are redrawn
            foreach (object oo in vdSel2)
            {
                pl = (vdPolyline)oo;
                SourceInWindow = false;
                TargetInWindow = false;
                s = (Vertex)pl.VertexList[0];
                e = pl.VertexList.Last();
                if (b.PointInBox(new gPoint(s.x, s.y))) SourceInWindow = true;
                if (b.PointInBox(new gPoint(e.x, e.y))) TargetInWindow = true;
                CI = null;
                if (!string.IsNullOrEmpty(XDataFunctions.GetWCDB_REF_4(pl)))
                {
                    CableString = (string)XDataFunctions.GetWCDB_REF_4(pl);
                    CI = new DrawCableInfo(CableString);
                }
                //------
                if (SourceInWindow)
                {
                    vs = new Vertexes(pl.VertexList);
                    vs[0] = new Vertex(MovePoint(s, sp, EP));
                    gripsToInclude = GripsToInclude.StartGrip;
                }
                else if (TargetInWindow)
                {
                    vs = new Vertexes((Vertexes)pl.VertexList);
                    gPoint NewStart = MovePoint(e, sp, EP);
                    // The last vertex of the copy is set in place. Only the end points of vs are
                    // read afterwards, as route start and end.
                    vs.Last().SetValue(NewStart.x, NewStart.y, NewStart.z);
                    gripsToInclude = GripsToInclude.EndGrip;
                }
                else
                {
                    continue;
                }
                //Redraw the attached wire bubbles
                if (CI != null)
                {
                    // Manual or pointer cables are not redrawn from their cable info. They only
                    // get a new routed vertex list between the updated ends.
                    if (CI.ManualDraw || CI.ReplaceWithPointers)
                    {
                        // Manually drawn or pointer cables get a route around the blocks between the
                        // new ends, optionally kept off other cables.
                        NorviLix.modAutoRoute.AutoRoute(new gPoint(vs[0]), new gPoint(vs.Last()), ref vsp, VD, new gPoint(vs[0]), new gPoint(vs.Last()), false);
                        if (AvoidOtherCables) AldaVio.modPipeLength.BEGetPipeVertices(new gPoint(vs[0]), new gPoint(vs.Last()), VD, ref vsp);
                        pl.VertexList = vsp;
                        pl.Update();
                        pl.Invalidate();
                    }
                    else
                    {
                        using (DrawCableFunctions dcf = new DrawCableFunctions(ws))
                        {
                            if (SourceInWindow && TargetInWindow) gripsToInclude = GripsToInclude.Both;
                            // The bubble texts on the moved side are shifted by the drag offset
                            // before the cable geometry is recomputed.
                            vdSelection rSelection = dcf.GetCableBubbleTexts(VD, pl, CI, gripsToInclude);
                            VD.CommandAction.CmdMove(rSelection, sp, EP);

                            // The cable info takes the new end points, the current avoid setting
                            // and Normal bubble mode, so the redraw below routes between the moved
                            // ends.
                            CI.StartPoint = vs[0];
                            CI.EndPoint = vs.Last();
                            //------
                            CI.AvoidOtherCables = AvoidOtherCables;
                            CI.CableBubbleDrawMode = DrawCableInfo.CableBubbleDrawModes.Normal;
                            // The cable drawn here supplies the new geometry. Its vertices are
                            // cloned into the existing polyline so pl keeps its identity and its
                            // other XData.
                            vdPolyline vvv = (vdPolyline)dcf.DrawCableEx(string.Empty, CI, null, null, VD);
                            pl.VertexList = (Vertexes)((Vertexes)vvv.VertexList).Clone();
                            // Only properties whose names start with the wire-bubble code are
                            // copied, and only when pl already has a property of the same name. No
                            // new properties are added.
                            foreach (vdXProperty xp in vvv.XProperties)
                            {
                                if (!xp.Name.StartsWith(CurrCADEnvir.GetIMapXDataCode(XDataCodeFactory.e_CodeNames.Wire_Bubble_Data))) continue;
                                vdXProperty oXP = ((vdPrimary)pl).XProperties.FindName(xp.Name);
                                if (oXP != null) oXP.PropValue = xp.PropValue.ToString();
                            }
                            // The updated cable info, with its new end points, is written back to
                            // the wire's XData.
                            XDataFunctions.SetWCDB_REF_4(pl, CI.ToString());
                            pl.Update();
                            pl.Invalidate();
                        }
                    }
                }
                else
                {
                    // Wires without cable info are auto-routed the same way as manual cables. The
                    // avoid option adds the extra pass that keeps the route off other cables.
                    NorviLix.modAutoRoute.AutoRoute(new gPoint(vs[0]), new gPoint(vs.Last()), ref vsp, VD, new gPoint(vs[0]), new gPoint(vs.Last()), false);
                    if (AvoidOtherCables) AldaVio.modPipeLength.BEGetPipeVertices(new gPoint(vs[0]), new gPoint(vs.Last()), VD, ref vsp);
                    pl.VertexList = vsp;
                    pl.Update();
                    pl.Invalidate();
                }
            }
            // Unfreezes actions and redraws the document once for all changes made above.
            VD.FreezeActions = false; VD.Redraw(true);
        }
        //-------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPointInWindow(gPoint pt, gPoint LL, gPoint UR)
        {
            // All four bounds are inclusive. With LL (0,0) and UR (10,10), points (10,0) and (5,5)
            // return true, and (10.1,5) returns false.
            if (pt.y <= UR.y)
                if (pt.y >= LL.y)
                    if (pt.x <= UR.x)
                        if (pt.x >= LL.x)
                            return true;
            return false;
        }
        //-------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static gPoint MovePoint(Vertex pt, gPoint sp, gPoint EP)
        {
            gPoint ret;


            // Adds the drag offset EP−sp one axis at a time, with the sign taken from each
            // comparison. Example: sp (2,3) and EP (7,1) move vertex (10,10) by +5 in x and −2 in
            // y, giving (15,8). Only x and y are carried over; the vertex's z is not used.
            if (sp.x <= EP.x) ret = new gPoint(pt.x + 1 * System.Math.Abs(EP.x - sp.x), pt.y);
            else ret = new gPoint(pt.x -1 * System.Math.Abs(EP.x - sp.x), pt.y);
            if (sp.y <= EP.y) ret = new gPoint(ret.x, pt.y + 1 * System.Math.Abs(EP.y - sp.y));
            else ret = new gPoint(ret.x, pt.y  - 1 * System.Math.Abs(EP.y - sp.y));
            return ret;
        }//End Function
        //-------------------------------------------------------
    }//End Class
}
