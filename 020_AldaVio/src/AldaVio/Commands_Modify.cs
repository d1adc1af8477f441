/*
 * Runs the modify commands (stretch, explode, pan, trim, extend, fillet, corner, offset, break,
 * rectangular array) on the active drawing of a Workspace through its VectorDraw command action.
 * Most commands first read the current selection. When something is already selected, it goes to
 * the selection overload of the action and the drawing is redrawn. When nothing is selected, the
 * overload that takes only prompt texts runs and the method returns at once without redrawing.
 * RArray instead filters the selection and drives the frmRectArray dialog in a loop, where the
 * user can pick two points to fill in the step sizes.
 */
using System;
using System.Windows.Forms;

using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;

namespace AldaVio {
    public partial class Commands {
        #region Stretch Command #2
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Stretch(Workspace ws) {

            // Stops when IsActiveDrawing rejects the workspace, so the later code never works on a
            // missing drawing.
            if (!IsActiveDrawing(ws, true)) return;
            vdDocument doc = ws.ActiveDrawing;
            vdSelection set = doc.GetSelection(true);

            // With nothing preselected, CmdStretch gets five prompt texts and the method returns
            // early, so the Redraw below runs only after a selection-based stretch.
            if (set.Count <= 0)
            {
                ((vdCommandAction)doc.CommandAction).CmdStretch(StringProtection.StringTable.Get(131270), StringProtection.StringTable.Get(131282), StringProtection.StringTable.Get(131294), StringProtection.StringTable.Get(131306), StringProtection.StringTable.Get(131318));
                return;
            }
            else
                ((vdCommandAction)doc.CommandAction).CmdStretch(set, StringProtection.StringTable.Get(131222), StringProtection.StringTable.Get(131234), StringProtection.StringTable.Get(131246), StringProtection.StringTable.Get(131258));
            
            doc.Redraw(true);
        }
        #endregion

        #region Explode Command #3
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Explode(Workspace ws) {
            
            if (!IsActiveDrawing(ws, true)) return;
            vdDocument doc = ws.ActiveDrawing;
            vdSelection set = doc.GetSelection(true);
            // The same pattern as Stretch: an empty selection leads to the interactive explode
            // with one prompt text and no redraw here.
            if (set.Count <= 0)
            {
                ((vdCommandAction)doc.CommandAction).CmdExplode(StringProtection.StringTable.Get(131330));
                return;
            }
            else
                doc.CommandAction.CmdExplode(set);

            doc.Redraw(true);
        }
        #endregion

        #region PAN #4
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Pan(Workspace ws) {
            
            vdDocument doc;
            // Pan only checks for a null active drawing rather than calling IsActiveDrawing, and
            // it needs no selection or redraw.
            if (ws.ActiveDrawing == null) return;
            doc = ws.ActiveDrawing;
            
            ((vdCommandAction)doc.CommandAction).CmdPan();
        }
        #endregion

        #region Trim Command #8
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Trim(Workspace ws) {
            
            if (!IsActiveDrawing(ws, true)) return;
            vdDocument doc = ws.ActiveDrawing;
            vdSelection set = doc.GetSelection(true);
            // A preselected set counts as the Trim input and needs one prompt text; without one,
            // CmdTrim gets two prompt texts.
            if (set.Count <= 0)
            {
                doc.CommandAction.CmdTrim(StringProtection.StringTable.Get(131354), StringProtection.StringTable.Get(131366));
                return;
            }
            else
                doc.CommandAction.CmdTrim(set, StringProtection.StringTable.Get(131342));
            doc.Redraw(true);
        }
        #endregion

        #region Extend Command #9
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Extend(Workspace ws) {
            
            vdDocument doc;
            if (!IsActiveDrawing(ws, true)) return;
            doc = (vdDocument)ws.ActiveDrawing;
            vdSelection set = doc.GetSelection(true);
            
            // Extend mirrors Trim: one prompt text with a preselected set, two without.
            if (set.Count <= 0)
            {
                doc.CommandAction.CmdExtend(StringProtection.StringTable.Get(131390), StringProtection.StringTable.Get(131402));
                return;
            }
            else
                doc.CommandAction.CmdExtend(set, StringProtection.StringTable.Get(131378));
            doc.Redraw(true);
        }
        #endregion

        #region Fillet Command #25
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Fillet(Workspace ws) {
            vdDocument doc;
            if (!IsActiveDrawing(ws, true)) return;
            doc = ws.ActiveDrawing;
            
            // All three arguments are passed as null, and no redraw follows in this method.
            doc.CommandAction.CmdFilletRadius(null, null, null);
        }
        #endregion

        #region Corner Command #26
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Corner(Workspace ws) {
            
            vdDocument doc;
            if (!IsActiveDrawing(ws, true)) return;
                
                doc = ws.ActiveDrawing;
                vdSelection set = doc.GetSelection(true);
                // CmdCorner is always called with two prompt texts and 0.0 as its last argument,
                // whatever the selection holds.
                doc.CommandAction.CmdCorner(StringProtection.StringTable.Get(131414), StringProtection.StringTable.Get(131426), 0.0);
        }
        #endregion

        #region Offset Command #27
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Offset(Workspace ws) {
            
            vdDocument doc;
            if (!IsActiveDrawing(ws, true)) return;
                // Offset always runs through the interactive CmdOffset with three prompt texts.
                doc = ws.ActiveDrawing;
                ws.ActiveDrawing.GetSelection(true);//just to flush.
                ((vdCommandAction)doc.CommandAction).CmdOffset(StringProtection.StringTable.Get(131438), StringProtection.StringTable.Get(131450), StringProtection.StringTable.Get(131462));
        }
        #endregion

        #region Break Command #40
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Break(Workspace ws) {
            
            if (!IsActiveDrawing(ws, true)) return;
            vdDocument doc = ws.ActiveDrawing;
            vdSelection set = doc.GetSelection(true);
            // A preselected set needs two prompt texts for CmdBreak; with no selection the
            // interactive form takes three.
            if (set.Count <= 0)
            {
                doc.CommandAction.CmdBreak(StringProtection.StringTable.Get(131498), StringProtection.StringTable.Get(131510), StringProtection.StringTable.Get(131522));
                return;
            }
            else
                doc.CommandAction.CmdBreak(set, StringProtection.StringTable.Get(131474), StringProtection.StringTable.Get(131486));
            doc.Redraw(true);
        }
        #endregion

        #region RArray Command #41
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RArray(Workspace ws) {
            
            vdDocument doc;
            vdSelection set;
            int i;
            frmRectArray frm;
            DialogResult drs;
            gPoint pt1 = default(gPoint), pt2 = default(gPoint);
            
            
            // Returns before any other step when StringTable.IsIntact(688) reports false.
            if (!StringProtection.StringTable.IsIntact(688)) return;
            if (!IsActiveDrawing(ws, true)) return;

            doc = (vdDocument)ws.ActiveDrawing;
            set = (vdSelection)doc.GetSelection(true);
            // With no selection the user is asked to select. If CmdSelect returns true, the prompt
            // is cleared and RArray re-enters to read the new selection; otherwise nothing is
            // done.
            if (set.Count <= 0)
            {
                doc.Prompt(StringProtection.StringTable.Get(131622));
                if (((vdCommandAction)doc.CommandAction).CmdSelect(null))
                {
                    doc.Prompt(null);
                    RArray(ws);
                }
                return;
            }

            // The loop walks backward so that removing an item never shifts one not yet visited;
            // for example, with a count of 3 it checks 2, 1, 0, and removing index 2 leaves 0 and
            // 1 in place.
            i = set.Count - 1;
            while (i >= 0)
            {
                if (set[i].Layer.Lock)
                    set.Remove(set[i]);
                i--;
            }

            // The dialog works on the set with the locked-layer entities already removed.
            frm = new frmRectArray(ws);
            frm.Selection = set;
            drs = System.Windows.Forms.DialogResult.None;
            // The dialog is shown again after every result; only OK or Cancel end the loop, so
            // Ignore returns to the dialog after point picking.
            while (true)
            {
                drs = frm.ShowDialog();
                if (drs == System.Windows.Forms.DialogResult.Ignore)
                {
                    // Ignore hides the selection pane of the frmDraw that hosts the action
                    // control, so the user can pick a first point in the drawing.
                    doc.Prompt(StringProtection.StringTable.Get(131534));
                    ((frmDraw)((vdDocument)ws.ActiveDrawing).ActionControl.FindForm()).SelectionPaneControl.Hide();
                    ((VectorDraw.Professional.ActionUtility.Utility)ws.ActiveDrawing.ActiveLayOut.ActionUtility).getUserPoint(out pt1);
                    // If no point was picked, the prompt is cleared and the dialog reappears with
                    // its fields unchanged.
                    if (pt1 == null)
                    {
                        doc.Prompt(null);
                    }
                    else
                    {
                        doc.Prompt(StringProtection.StringTable.Get(131580));
                        // The second point is picked as a reference point from pt1.
                        pt2 = (gPoint)doc.ActiveLayOut.ActionUtility.getUserRefPoint(pt1);
                        doc.Prompt("");
                        if (pt1 != null && pt2 != null)
                        {
                            // The steps are the coordinate differences rounded to 4 decimals; for
                            // example, pt1 (1, 2) and pt2 (4.123456, 7) give HStep 3.1235 and
                            // VStep 5, written in the current culture's format.
                            frm.txtHStep.Text = Convert.ToString(Math.Round(pt2[0] - pt1[0], 4));
                            frm.txtVStep.Text = Convert.ToString(Math.Round(pt2[1] - pt1[1], 4));
                        }
                    }
                }
                if (drs == System.Windows.Forms.DialogResult.OK || drs == System.Windows.Forms.DialogResult.Cancel)
                    break;
            }
            // The redraw runs after the dialog closes with either OK or Cancel.
            doc.Redraw(true);
        }
        #endregion
    }
}
