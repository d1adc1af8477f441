/*
 * Routes cable-editing commands from the workspace to the drawing form that owns the active
 * document. Each cable command first checks for an active drawing. It then uses the current
 * selection or, when that is empty, prompts the user to pick entities into a selection named
 * "tempSelection", and requires the first selected item to be a vdPolyline. That polyline goes to
 * the form's CreateJumps, RemoveJumps, FilletCable or RemoveFillets method, and the command prompt
 * is cleared afterwards. The two jump commands wrap their form call in an undo group, while
 * AddVertex skips selection and calls the form directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    public partial class Commands
    {
        #region "Cable wire"

        /// <summary>
        /// Adds jumps to one cable. Only the first item of the selection is passed on, so with
        /// several items selected the rest take no part in the edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddCableJumps(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true))
                return;
            vdDocument doc = ws.ActiveDrawing;
            // The drawing form is reached through the form hosting the document's action control,
            // and the cast requires that form to be a frmDraw.
            frmDraw drw = (frmDraw)((Control)doc.ActionControl).FindForm();
            vdSelection selection = doc.GetSelection(true);
            // A non-empty current selection is used as it is, without prompting. Only an empty one
            // falls back to interactive picking.
            if (selection.Count <= 0)
            {
                doc.Prompt($"{AldaVio.Translation.xlate.TR("Select a cable")}: ");

                // When CmdSelect returns false, the prompt is cleared and the command ends before
                // any edit is made.
                var result = doc.CommandAction.CmdSelect("tempSelection");
                if (result == false)
                {
                    doc.Prompt(null);
                    return;
                }

                // The picked entities are read back under the same name passed to CmdSelect. If no
                // selection by that name exists, the command returns without clearing the prompt.
                selection = doc.Selections.FindName("tempSelection");
                if (selection == null)
                    return;
                if (selection.Count <= 0)
                {
                    doc.Prompt(null);
                    return;
                }
            }

            // Only the first entity's type is checked, so a selection whose first item is a
            // polyline passes this test whatever its later items are.
            if (!(selection[0] is vdPolyline))
            {
                XtraMessageBox.Show(ws.MainForm, "Selected item is not a cable");
                return;
            }

            vdPolyline entPl = new vdPolyline();
            entPl = (vdPolyline)selection[0];

            if (entPl == null)
            {
                XtraMessageBox.Show(ws.MainForm, "No cables selected");
                return;
            }

            // The group is opened before CreateJumps so every edit it makes undoes as one step named
            // "Add Cable Jump".
            doc.UndoHistory.GroupOpen(true, AldaVio.Translation.xlate.TR("Add Cable Jump"));

            drw.CreateJumps(entPl);
            // StoreUndoGroup(false) closes the undo group opened above.
            doc.UndoHistory.StoreUndoGroup(false);
            doc.Prompt(null);
        }


        /// <summary>
        /// Follows the same selection steps as AddCableJumps but removes jumps from the chosen
        /// cable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveCableJumps(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true))
                return;
            vdDocument doc = ws.ActiveDrawing;
            frmDraw drw = (frmDraw)((Control)doc.ActionControl).FindForm();
            vdSelection selection = doc.GetSelection(true);

            if (selection.Count <= 0)
            {
                doc.Prompt($"{AldaVio.Translation.xlate.TR("Select a cable")}: ");

                if (!doc.CommandAction.CmdSelect("tempSelection"))
                {
                    doc.Prompt(null);
                    return;
                }

                selection = doc.Selections.FindName("tempSelection");
                if (selection == null)
                    return;
                if (selection.Count <= 0)
                {
                    doc.Prompt(null);
                    return;
                }
            }
            // As in the other commands, the type test looks only at index 0, so the cast two lines
            // below cannot meet a non-polyline there.
            if (!(selection[0] is vdPolyline))
            {
                XtraMessageBox.Show(ws.MainForm, "Selected item is not a cable");
                return;
            }
            vdPolyline entPl = new vdPolyline();
            entPl = (vdPolyline)selection[0];


            if (entPl == null)
            {
                XtraMessageBox.Show(ws.MainForm, "No cables selected");
                return;
            }

            // Edits from RemoveJumps are recorded under the "Remove Cable Jump" undo group.
            doc.UndoHistory.GroupOpen(true, AldaVio.Translation.xlate.TR("Remove Cable Jump"));
            drw.RemoveJumps(entPl);
            doc.UndoHistory.GroupOpen(false, AldaVio.Translation.xlate.TR("rmJump"));
            doc.Prompt(null);
        }


        /// <summary>
        /// Fillets the chosen cable. Unlike the jump commands, no undo group is opened around the
        /// form call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FilletCable(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true))
                return;
            vdDocument doc = ws.ActiveDrawing;
            frmDraw drw = (frmDraw)((Control)doc.ActionControl).FindForm();

            vdSelection selection = doc.GetSelection(true);

            if (selection.Count <= 0)
            {
                doc.Prompt($"{AldaVio.Translation.xlate.TR("Select a cable")}: ");

                if (!doc.CommandAction.CmdSelect("tempSelection"))
                {
                    doc.Prompt(null);
                    return;
                }

                selection = doc.Selections.FindName("tempSelection");
                if (selection == null)
                    return;
                if (selection.Count <= 0)
                {
                    doc.Prompt(null);
                    return;
                }
            }

            // A non-polyline first item stops the command with a message box, and the prompt set
            // during picking is left in place.
            if (!(selection[0] is vdPolyline))
            {
                XtraMessageBox.Show(ws.MainForm, "Selected item is not a cable");
                return;
            }

            vdPolyline entPl = new vdPolyline();
            entPl = (vdPolyline)selection[0];
            if (entPl == null)
            {
                XtraMessageBox.Show(ws.MainForm, "No cables selected");
                return;
            }

            drw.FilletCable(entPl);

            doc.Prompt(null);
        }

        /// <summary>
        /// Removes fillets from the chosen cable, with the same selection steps as FilletCable and
        /// no undo group around the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveCableFillets(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true))
                return;
            vdDocument doc = ws.ActiveDrawing;
            frmDraw drw = (frmDraw)((Control)doc.ActionControl).FindForm();

            vdSelection selection = doc.GetSelection(true);
            if (selection.Count <= 0)
            {
                doc.Prompt($"{AldaVio.Translation.xlate.TR("Select a cable")}: ");

                if (!doc.CommandAction.CmdSelect("tempSelection"))
                {
                    doc.Prompt(null);
                    return;
                }

                selection = doc.Selections.FindName("tempSelection");
                if (selection == null)
                    return;
                if (selection.Count <= 0)
                {
                    doc.Prompt(null);
                    return;
                }
            }

            if (!(selection[0] is vdPolyline))
            {
                XtraMessageBox.Show(ws.MainForm, "Selected item is not a cable");
                return;
            }
            vdPolyline entPl = new vdPolyline();
            entPl = (vdPolyline)selection[0];
            if (entPl == null)
            {
                XtraMessageBox.Show(ws.MainForm, "No cables selected");
                return;
            }

            // The form method receives the same polyline instance held in the selection, so it
            // works on the drawing's own entity.
            drw.RemoveFillets(entPl);

            doc.Prompt(null);
        }
        #endregion

        #region "Non cable wire"

        /// <summary>
        /// Adds a vertex through the drawing form. There is no selection, prompt or undo handling
        /// here, and the form call takes no entity argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddVertex(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true))
                return;
            vdDocument doc = ws.ActiveDrawing;
            frmDraw drw = (frmDraw)((Control)doc.ActionControl).FindForm();
            // Any picking or undo handling for the new vertex happens inside the form's AddVertex.
            drw.AddVertex();
        }
        #endregion
    }
}
