/*
 * Command handlers that act on the active drawing of a workspace, each handing the real work to
 * the drawing form that hosts the document's action control. The selection commands first use the
 * objects already selected. If there are none, they prompt the user to pick objects into a named
 * selection ("DIMASSOC" or "INSERT"), read that set back by name and pass it to the form. The two
 * reset commands ask for a Yes/No confirmation before delegating to the form's Numbering object.
 * The rack command shows a modal dialog in a loop, so the user can pick an insertion point in the
 * drawing between showings.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.ActionUtility;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;
using DevExpress.XtraEditors;
using AldaVio.Translation;
namespace AldaVio
{
    public partial class Commands
    {
        /// <summary>
        /// NoInlining keeps this command as its own stack frame instead of letting the JIT fold it
        /// into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RemoveVertex(Workspace ws)
        {
            vdDocument doc;
            frmDraw draw;
            // Every command except AppendHistory starts with this guard and does nothing when it
            // fails.
            if (IsActiveDrawing(ws, true) == false) return;
            doc = ws.ActiveDrawing;
            // The form is found through the document's action control, so the command works on
            // whichever drawing window owns the active document.
            draw = (doc.ActionControl.FindForm() as frmDraw);
            draw.RemoveVertex();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeAssignSysNames(Workspace ws)
        {
            vdDocument doc;
            frmDraw draw;
            vdSelection sel;
            if (IsActiveDrawing(ws, true) == false) return;
            doc = ws.ActiveDrawing;
            draw = (doc.ActionControl.FindForm() as frmDraw);

            // Objects that are already selected take precedence, and interactive picking happens
            // only when this set is empty.
            sel = doc.GetSelectionSet(true);
            if (sel.Count > 0)
            {
                draw.DeAssignSystemName(sel);
            }
            else
            {
                doc.Prompt(AldaVio.Translation.xlate.TR("Select the Pin Numbers that you want to remove."));
                // CmdSelect collects the user's picks into a selection named "DIMASSOC", which is
                // then looked up by that same name.
                if (doc.CommandAction.CmdSelect("DIMASSOC") == true)
                {
                    sel = doc.Selections.FindName("DIMASSOC");
                    // If the named set is missing, the method returns here, before the prompt is
                    // cleared and before the drawing is regenerated.
                    if (sel == null)
                        return;
                    if (sel.Count > 0)
                    {
                        draw.DeAssignSystemName(sel);
                    }
                }
            }
            // Both the preselected path and the picked path end here, so the prompt is cleared and
            // the view regenerated in either case.
            doc.Prompt(null);
            doc.CommandAction.RegenAll();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeAssignCableNumbers(Workspace ws)
        {
            vdDocument doc;
            frmDraw draw;
            vdSelection sel;
            if (IsActiveDrawing(ws, true) == false) return;

                doc = ws.ActiveDrawing;
                draw = (doc.ActionControl.FindForm() as frmDraw);
                // The flow matches DeAssignSysNames, but the selection is passed to DeAssignCable
                // and no regeneration follows.
                sel = doc.GetSelectionSet(true);
                if (sel.Count > 0)
                {
                    draw.DeAssignCable(sel);
                }
                else
                {
                    doc.Prompt(AldaVio.Translation.xlate.TR("Select the wire numbers that you want to remove."));
                    if (doc.CommandAction.CmdSelect("DIMASSOC") == true)
                    {
                        sel = doc.Selections.FindName("DIMASSOC");
                        if (sel == null)
                            return;
                        if (sel.Count > 0)
                        {
                            draw.DeAssignCable(sel);
                        }
                    }
                }
                // Only the prompt is reset here; unlike DeAssignSysNames, there is no RegenAll
                // call.
                doc.Prompt(null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AssignTerminals(Workspace ws)
        {
            vdDocument doc;
            frmDraw draw;
            vdSelection sel;
            vdFilterObject filter;
            if (IsActiveDrawing(ws, true) == false) return;

            doc = ws.ActiveDrawing;
            draw = (doc.ActionControl.FindForm() as frmDraw);
            sel = doc.GetSelectionSet(true);
            // The filter keeps only entities of type "VdInsert", so lines, texts and other picks
            // are dropped before the check below.
            filter = new vdFilterObject();
            filter.Types.AddItem("VdInsert");
            sel.Filter(filter);
            if (sel.Count > 0)
            {
                // Only the first remaining item is tested. When it passes, the whole filtered set
                // goes to the form.
                if (sel[0] is vdInsert)
                {
                    draw.AssignSysNameToTerminal(sel);
                    doc.Prompt(null);
                    return;
                }
                // After the warning the set is emptied, so the check below falls through to
                // interactive picking instead of ending the command.
                DevExpress.XtraEditors.XtraMessageBox.Show(ws.MainForm, AldaVio.Translation.xlate.TR("None of the selected objects are terminals!"));
                sel.RemoveAll();
            }
            // Reached when nothing was preselected, or after the warning above emptied the set.
            if (sel.Count <= 0)
            {
                doc.Prompt(AldaVio.Translation.xlate.TR("Select a terminal to which you want to assign a number:"));
                if (doc.CommandAction.CmdSelect("INSERT") == true)
                {
                    sel = doc.Selections.FindName("INSERT");
                    if (sel == null)
                        return;
                    if (sel.Count < 1)
                        return;
                    // The same filter is applied to the picked objects, so picks that are not
                    // inserts are discarded before the first item is tested.
                    sel.Filter(filter);
                    if (sel.Count > 0 && sel[0] is vdInsert)
                    {
                        draw.AssignSysNameToTerminal(sel);
                    }
                }
            }
            doc.Prompt(null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AssignTerminal(Workspace ws)
        {
            vdDocument doc;
            frmDraw draw;
            vdSelection sel;
            vdInsert selectedInsert;
            vdFilterObject filter;
            
            if (IsActiveDrawing(ws, true) == false) return;

                doc = ws.ActiveDrawing;
                draw = (doc.ActionControl.FindForm() as frmDraw);
                sel = doc.GetSelectionSet(true);

                filter = new vdFilterObject();
                filter.Types.AddItem("VdInsert");
                sel.Filter(filter);

                if (sel.Count > 0)
                {
                    // Unlike AssignTerminals, only the first insert is used, even when several are
                    // selected.
                    if (sel[0] is vdInsert)
                    {
                        selectedInsert = (vdInsert)sel[0];
                        draw.AssignSysNameToTerminal(selectedInsert);
                        doc.Prompt(null);
                        return;
                    }
                    // Clearing the set sends control into the picking branch below, so the user
                    // gets a second chance to choose.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ws.MainForm, AldaVio.Translation.xlate.TR("Selected terminal is not a valid ! Please select another"));
                    sel.RemoveAll();
                }

                if (sel.Count <= 0)
                {
                    doc.Prompt(AldaVio.Translation.xlate.TR("Select a terminal to which you want to assign a number:"));
                    if (doc.CommandAction.CmdSelect("INSERT") == true)
                    {
                        sel = doc.Selections.FindName("INSERT");
                        if (sel == null)
                            return;
                        if (sel.Count < 1)
                            return;
                        // No type filter is applied to the picked set, so only the first picked
                        // object decides whether a terminal is assigned.
                        if (sel[0] is vdInsert)
                        {
                            selectedInsert = (vdInsert)sel[0];
                            draw.AssignSysNameToTerminal(selectedInsert);
                        }
                    }
                }

                doc.Prompt(null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ResetCableNumbers(Workspace ws)
        {
            vdDocument doc;
            if (IsActiveDrawing(ws, true) == false) return;
            doc = ws.ActiveDrawing;
                    // The form is located before the confirmation, so a No answer leaves the
                    // drawing untouched.
                    frmDraw draw = (doc.ActionControl.FindForm() as frmDraw);
            // With YesNo buttons, any answer other than No counts as consent, and the reset runs
            // over the document passed below.
            if (MessageBox.Show(ws.MainForm, AldaVio.Translation.xlate.TR("This operation will take place in all the sheets of this project, are you sure you want to continue?"), AldaVio.Translation.xlate.TR("Assign Cable Numbers"), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;
                    draw.Numbering.ResetCableNumbers(doc);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ResetSysNames(Workspace ws)
        {
            vdDocument doc;
            frmDraw draw;
            if (IsActiveDrawing(ws, true) == false) return;
            doc = ws.ActiveDrawing;
                    draw = (doc.ActionControl.FindForm() as frmDraw);
            // The same confirmation as ResetCableNumbers, shown with the DevExpress message box
            // and the pin-number caption.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(ws.MainForm, AldaVio.Translation.xlate.TR("This operation will take place in all the sheets of this project, are you sure you want to continue?"), AldaVio.Translation.xlate.TR("Assign Pin Numbers"), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;
                    // The form's Numbering object receives the whole document, matching the
                    // warning that every sheet is affected.
                    draw.Numbering.ResetSysNames(doc);

        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RackBuilder(Workspace ws)
        {
            frmRackBuilder dlg;
            System.Windows.Forms.DialogResult res;
            gPoint po;
            StatusCode status;

            if (IsActiveDrawing(ws, true) == false) return;

                // A single dialog instance is reused across loop iterations, so values such as
                // InsertionPoint survive each time it is reshown.
                dlg = new frmRackBuilder(ws);
                dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                res = System.Windows.Forms.DialogResult.None;
                // The loop ends only on OK or Cancel. Ignore means "pick a point and reopen", and
                // any other result simply shows the dialog again.
                while (true)
                {
                    dlg.ShowDialog(ws.MainForm);
                    res = dlg.DialogResult;

                    if (res == System.Windows.Forms.DialogResult.Ignore)
                    {
                        // ws.ActiveDrawing is read again after the dialog closes, and the command
                        // ends if there is no active drawing.
                        if (ws.ActiveDrawing == null)
                            return;
                        ws.ActiveDrawing.Prompt("Please select the point to insert the rack or press <ESC> to cancel.");
                        // getUserPoint waits for a click in the drawing. Only a Success status
                        // writes the point into the dialog, so pressing Esc keeps the previous
                        // insertion point.
                        status = ws.ActiveDrawing.ActionUtility.getUserPoint(out po);
                        ws.ActiveDrawing.Prompt(null);
                        if (status == StatusCode.Success)
                            dlg.InsertionPoint.EditValue = po;
                    }

                    if (res == System.Windows.Forms.DialogResult.OK)
                    {
                        // On OK the drawing is redrawn with a forced refresh and the command ends.
                        ws.ActiveDrawing.Redraw(true);
                        return;
                    }

                    if (res == System.Windows.Forms.DialogResult.Cancel)
                        return;
                }

        }
        /// <summary>
        /// This is an instance method, unlike the static commands above; it forwards the text to
        /// the command line's history on the main form of activeWorkspace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AppendHistory(string History) => this.activeWorkspace.MainForm.CommandLine.AppendHistory(History);
    }
}
