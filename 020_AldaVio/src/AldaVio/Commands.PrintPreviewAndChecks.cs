/*
 * Command handlers for the partial Commands class, each taking the Workspace and returning early
 * unless a drawing (and for some, a project) is active. The print preview handler seeds a print
 * manager dialog from extended properties on the active layout's first entity. It reopens the
 * dialog until OK or Cancel, letting the user pick a print window in between, and then writes the
 * chosen settings back onto that same entity. The other handlers open the error-check forms, start
 * block edit-in-place on a single selected insert, and place repeated copies of a selection inside
 * one undo group.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Professional.Constants;

namespace AldaVio
{
    public partial class Commands
    {

        /// <summary>
        /// Prints the preview.
        /// </summary>
        /// <param name="ws">The ws.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintPreviewExEx(Workspace ws)
        {
            // Printer is the active layout's print object; it is also given to the dialog, so a
            // window picked in the loop below is set on the object the dialog uses.
            VectorDraw.Professional.vdObjects.vdPrint Printer=null;
            frmPrintManager2 frmPrintManager;
            DialogResult dlgResult = default(DialogResult);
            Box obj = default(Box);
            VectorDraw.Actions.StatusCode status;

            VectorDraw.Professional.vdPrimaries.vdLayer layer;
            VectorDraw.Professional.vdPrimaries.vdFigure box = null, fig=null;
            VectorDraw.Professional.vdObjects.vdXProperty xprop=null;
            // dlgResult controls when the loop ends; userResult holds a copy of it for the Ignore
            // test.
            DialogResult userResult = DialogResult.Cancel;

            if (!IsActiveDrawing(ws, true)) return;

            ((vdPrint)ws.ActiveDrawing.ActiveLayOut.Print).OutInBlackWhite = true;

            frmPrintManager = new frmPrintManager2();
            dlgResult = DialogResult.None;

            Printer = (vdPrint)(ws.ActiveDrawing.ActiveLayOut.Print);
            // Binds the print object to the active layout so that layout is the one previewed and
            // printed.
            Printer.LayoutToPrint = (vdLayout)ws.ActiveDrawing.ActiveLayOut;

            xprop = null;
            frmPrintManager.Printer = Printer;

            //Load the print settings stored on the drawing format
            if (((vdLayout)ws.ActiveDrawing.ActiveLayOut).Entities.Count > 0)
            {
                // Model space ignores any stored settings and uses fixed defaults: partial on,
                // print area shown, extents, scale to fit.
                if (GlobalFunctions.IsModelSpace(ws.ActiveDrawing.ActiveLayOut))
                {
                    frmPrintManager.mPartial = true;
                    frmPrintManager.SetShowHidePrintArea(true);
                    frmPrintManager.SetPrintArea(frmPrintManager2.PrintArea.Extends);
                    frmPrintManager.mScaleToFit = true;
                }
                else
                {
                    // In a paper layout the settings are read from the first entity, and after the
                    // dialog they are written back to that same entity.
                    fig = (vdFigure)ws.ActiveDrawing.ActiveLayOut.Entities[0];

                    xprop = fig.XProperties.FindName(ProjectConstants.PrintSettings.Partial);
                    if (xprop != null)
                    {
                        frmPrintManager.Partial = (bool)xprop.PropValue;
                    }
                    else
                    {
                        // When Partial is not stored, it defaults to on.
                        frmPrintManager.mPartial = true;
                    }

                    //Get the ScaleToFit
                    xprop = null;
                    xprop = fig.XProperties.FindName(ProjectConstants.PrintSettings.ScaleToFit);
                    if (xprop == null)
                    {
                        // When ScaleToFit is not stored, it defaults to on.
                        frmPrintManager.ScaleToFit = true;
                    }
                    else
                    {
                        frmPrintManager.mScaleToFit = (bool)xprop.PropValue;
                    }

                    xprop = null;
                    xprop = fig.XProperties.FindName(ProjectConstants.PrintSettings.ShowPrintArea);
                    if (xprop == null)
                    {
                        // When ShowPrintArea is not stored, the print area is shown.
                        frmPrintManager.SetShowHidePrintArea(true);
                    }
                    else
                    {
                        frmPrintManager.SetShowHidePrintArea((bool)xprop.PropValue);
                    }

                    xprop = null;
                    // BoundingBox.Tag holds true for Extents and false for Window, matching how it
                    // is saved below; when it is absent, Extents is used.
                    xprop = fig.XProperties.FindName(ProjectConstants.BoundingBox.Tag);
                    if (xprop == null)
                    {
                        frmPrintManager.SetPrintArea(frmPrintManager2.PrintArea.Extends);
                    }
                    else if ((bool)xprop.PropValue)
                    {
                        frmPrintManager.SetPrintArea(frmPrintManager2.PrintArea.Extends);
                    }
                    else
                    {
                        frmPrintManager.SetPrintArea(frmPrintManager2.PrintArea.Window);
                    }
                }
            }

            // Refreshes the preview so the first dialog pass shows the settings loaded above.
            frmPrintManager.UpdatePicture();

            //Print dialog
            do
            {
                // The result is read from the form's DialogResult after this call; any value other
                // than OK or Cancel reopens the dialog. For example, Ignore leads to a window pick
                // and then another dialog pass.
                frmPrintManager.ShowPrintDialog(ws.ActiveDrawing, ws.ActiveDrawing.ActionLayout);

                dlgResult = ((Form)frmPrintManager).DialogResult;
                userResult = dlgResult;

                //Let the user pick the print window
                if (userResult == DialogResult.Ignore)
                {
                    // Ignore is the signal to let the user pick a print window; obj is cleared
                    // before the pick.
                    obj = null;

                    ws.ActiveDrawing.Prompt("Printing Canceled");

                    // Only a Normal status applies the rectangle. Any other status leaves the
                    // print window and area unchanged, and the dialog reopens.
                    status = ws.ActiveDrawing.ActionUtility.getUserRectViewCS(null, out obj);

                    ws.ActiveDrawing.Prompt(null);

                    if (status == VectorDraw.Actions.StatusCode.Normal)
                    {
                        Printer.PrintWindow = obj;

                        // Switches the area to Window and redraws the preview so the next dialog
                        // pass shows the picked rectangle.
                        frmPrintManager.SetPrintArea(frmPrintManager2.PrintArea.Window);
                        frmPrintManager.UpdatePicture();
                    }
                }
            }
            while (dlgResult != DialogResult.OK && dlgResult != DialogResult.Cancel);

            // In model space nothing is stored; the drawing is regenerated and the method ends.
            if (GlobalFunctions.IsModelSpace(ws.ActiveDrawing.ActiveLayOut))
            {
                ws.ActiveDrawing.Regen();
                return;
            }

            // With no entities in the layout there is nothing to store the settings on. Past this
            // point the settings are saved whether OK or Cancel closed the dialog.
            if (((vdLayout)ws.ActiveDrawing.ActiveLayOut).Entities.Count == 0) return;

            //Store the print settings on the drawing format
            box = (vdFigure)ws.ActiveDrawing.ActiveLayOut.Entities[0];

            // When the frame sits on the default layer, it is moved to the
            // CableErrorCheck.BoundingBox layer. That layer is created if it is missing, and
            // Update is called after the change.
            if (box.Layer == ws.ActiveDrawing.Layers.FindName(ProjectConstants.DefaultLayerName))
            {
                layer = ws.ActiveDrawing.Layers.FindName(AldaVio.ProjectConstants.CableErrorCheck.BoundingBox);

                if (layer == null) { layer = ws.ActiveDrawing.Layers.Add(AldaVio.ProjectConstants.CableErrorCheck.BoundingBox); }

                box.Layer = layer;
                box.Update();
            }

            // Each setting is found or added and then overwritten, so repeated runs never add
            // duplicate properties.
            xprop = box.XProperties.FindName(ProjectConstants.PrintSettings.Partial);
            if (xprop == null) xprop = box.XProperties.Add(ProjectConstants.PrintSettings.Partial);
            xprop.PropValue = frmPrintManager.Partial;
            xprop.SetUnRegisterDocument(ws.ActiveDrawing);

            xprop = null;
            xprop = box.XProperties.FindName(ProjectConstants.PrintSettings.ScaleToFit);
            if (xprop == null) xprop = box.XProperties.Add(ProjectConstants.PrintSettings.ScaleToFit);
            xprop.PropValue = frmPrintManager.ScaleToFit;
            xprop.SetUnRegisterDocument(ws.ActiveDrawing);

            xprop = null;
            xprop = box.XProperties.FindName(ProjectConstants.PrintSettings.ShowPrintArea);
            if (xprop == null) xprop = box.XProperties.Add(ProjectConstants.PrintSettings.ShowPrintArea);
            xprop.PropValue = frmPrintManager.GetShowHidePrintArea();
            xprop.SetUnRegisterDocument(ws.ActiveDrawing);

            xprop = null;
            xprop = box.XProperties.FindName(ProjectConstants.BoundingBox.Tag);
            if (xprop == null) xprop = box.XProperties.Add(ProjectConstants.BoundingBox.Tag);
            // Saved as a bool (true only for Extents) so the loading step above can map it back to
            // Extents or Window.
            xprop.PropValue = frmPrintManager.GetPrintArea() == frmPrintManager2.PrintArea.Extends;
            xprop.SetUnRegisterDocument(ws.ActiveDrawing);

            // Invalidate and Regen make the changed entity and drawing redraw.
            box.Invalidate();

            ws.ActiveDrawing.Regen();
        }

        #region  Old Print Preview

        /// <summary>
        /// Prints the preview ex.
        /// </summary>
        /// <param name="ws">The ws.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintPreviewEx(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true)) return;

            // Hands the whole preview to the library's own print dialog command, passing the
            // PrintPreviewEx command name.
            ws.ActiveDrawing.CommandAction.CmdPrintDialog(ProjectConstants.CommandNames.PrintPreviewEx, null);
      }
        #endregion

        #region Cable Erro Check, CableSID Checks

        /// <summary>
        /// Drawings the cable error check.
        /// </summary>
        /// <param name="ws">The ws.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawingCableErrorCheck(Workspace ws)
        {
            // Needs both an active drawing and an active project. Show opens the form modeless, so
            // this method returns while the form stays open.
            if (!IsActiveDrawing(ws, true) || !IsActiveProject(ws, true)) return;

            AldaVio.Menu.frmDrawingErrorCheck frmDrawingErrorCheck = new AldaVio.Menu.frmDrawingErrorCheck(ws);


            frmDrawingErrorCheck.Show();
        }


        /// <summary>
        /// Drawings the sys name error check.
        /// </summary>
        /// <param name="ws">The ws.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawingSysNameErrorCheck(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true)) return;

            if (!IsActiveProject(ws, true)) return;

            // The local reuses the name frmDrawingErrorCheck but holds a frmSysNameErrorCheck; it
            // is opened modeless like the cable check.
            AldaVio.Menu.frmSysNameErrorCheck frmDrawingErrorCheck = new AldaVio.Menu.frmSysNameErrorCheck(ws);


            frmDrawingErrorCheck.Show();


        }



        #endregion


        #region Edit In Place

        /// <summary>
        /// Edits the block in place.
        /// </summary>
        /// <param name="ws">The ws.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EditBlockInPlace(Workspace ws)
        {
            wcEditBlock wcEditBlock;
            frmDraw frmDraw;
            if (!IsActiveDrawing(ws, true)) return;
            if (!IsActiveProject(ws, true)) return;
            VectorDraw.Professional.vdCollections.vdSelection sel;
            // The draw form is found as the parent form of the action control and cast to frmDraw
            // to reach its grip selection.
            frmDraw = (frmDraw)((Control)ws.ActiveDrawing.ActionControl).FindForm();
            wcEditBlock = new wcEditBlock(ws);
            wcEditBlock.VD = ws.ActiveDrawing;
            sel = frmDraw.GetGripSelection(false);
            // Anything other than exactly one grip-selected vdInsert makes the command return
            // silently.
            if (sel.Count != 1) { return; }

            if (!(sel[0] is VectorDraw.Professional.vdFigures.vdInsert))
                return;

            // The second argument is false here and true in EditBlockInPlaceIgnoreCables; that is
            // the only difference between the two methods.
            wcEditBlock.EditBlock(sel[0] as VectorDraw.Professional.vdFigures.vdInsert, false);
        }

        /// <summary>
        /// Edits the block in place ignore cables. Edit in place a block without affecting attached cables.
        /// </summary>
        /// <param name="ws">The ws.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EditBlockInPlaceIgnoreCables(Workspace ws)
        {
            wcEditBlock wcEditBlock;
            frmDraw frmDraw;
            if (!IsActiveDrawing(ws, true)) return;
            if (!IsActiveProject(ws, true)) return;
            VectorDraw.Professional.vdCollections.vdSelection sel;
            // Same lookup and checks as EditBlockInPlace.
            frmDraw = (frmDraw)((Control)ws.ActiveDrawing.ActionControl).FindForm();
            wcEditBlock = new wcEditBlock(ws);
            wcEditBlock.VD = ws.ActiveDrawing;
            sel = frmDraw.GetGripSelection(false);
            if (sel.Count != 1) { return; }

            if (!(sel[0] is VectorDraw.Professional.vdFigures.vdInsert))
                return;

            // Passing true edits the block without affecting attached cables, as the summary
            // states.
            wcEditBlock.EditBlock(sel[0] as VectorDraw.Professional.vdFigures.vdInsert, true);
        }

        #endregion

        #region Copy

        /// <summary>
        /// Copies the selected entities.
        /// </summary>
        /// <param name="ws">The ws.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Copy(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true)) return;
            VectorDraw.Professional.vdObjects.vdDocument drawing = ws.ActiveDrawing;


            VectorDraw.Professional.vdCollections.vdSelection sel;
            VectorDraw.Geometry.gPoint pos = null;
            bool skip;
            int i;

            // skip starts true so the copy loop body runs at least once.
            skip = true;

            //Obtaining the raw data of the selection
            sel = (vdSelection)GlobalFunctions.ssLast(true, drawing);

            // When the last selection is empty, the user is asked to select through CmdSelect; if
            // that command fails, Copy ends.
            if (sel.Count < 1)
            {
                drawing.Prompt("");

                if (drawing.CommandAction.CmdSelect(ProjectConstants.CommandNames.Select))
                {
                    sel = (vdSelection)drawing.CommandAction.PreviousSelection;
                }
                else
                {
                    drawing.Prompt("");
                    return;
                }
            }

            // Stops if the select command still left no entities.
            if ((sel == null) | (sel.Count < 1))
            {
                return;
            }

            drawing.Prompt("");

            // The base point for every copy; a null result ends the command.
            pos = drawing.ActionUtility.getUserPoint() as gPoint;

            if (pos == null) { drawing.Prompt(""); return; }

            i = 0;

            // Opens an undo group (true) that every later exit closes (false), so all copies
            // placed in this run undo as one step.
            drawing.ModificationHistory.StoreUndoGroup(true, ProjectConstants.CommandNames.CopyIgnoreCables);

            //Move and copy the entities
            while (skip)
            {
                // CmdCopy is called again while it returns true, each time placing the same
                // selection from the same base point. For example, returns of true, true, true,
                // false leave i at 3 and the loop ends, closing the group below.
                skip = drawing.CommandAction.CmdCopy(sel, pos, ProjectConstants.CommandNames.Move);

                // A false on the first pass means no copy was placed; the group is closed and the
                // method returns at once.
                if (i == 0 & !skip)
                {
                    drawing.ModificationHistory.StoreUndoGroup(false, ProjectConstants.CommandNames.CopyIgnoreCables);
                    drawing.Prompt("");
                    return;
                }

                i++;
            }

            // Closes the undo group after one or more copies were placed.
            drawing.ModificationHistory.StoreUndoGroup(false, ProjectConstants.CommandNames.CopyIgnoreCables);

            drawing.Prompt("");
        }


        #endregion



    }


}
