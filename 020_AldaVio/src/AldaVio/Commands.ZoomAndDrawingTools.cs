/*
 * Static command handlers each take the Workspace and act on the active VectorDraw document or
 * open a modal dialog. They cover a magnifier driven by user settings, auto-saving writable
 * drawing windows, listing registered commands into the command-line history, zooming to a chosen
 * scale, the block, rats-nest and purge dialogs, and building a paper-space viewport clipped by a
 * picked shape. Most handlers first call IsActiveDrawing(ws, true) and return early when it fails;
 * AutoBlock and RatsNest also require IsActiveProject. TryCatchError shows nothing; it only stores
 * a translated message in the shared lastErrorMessage.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;


using CSScriptLibrary;
using AldaVio;
using AldaVio.Translation;
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraBars;
using DevExpress.Utils;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtility;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;


namespace AldaVio
{
    /// <summary>
    /// Main AldaVio 6 Command Class
    /// </summary>
    public partial class Commands
    {
        #region Magnify
        /// <summary>
        /// Magnify
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public static void Magnify(Workspace ws)
        {
            #region preCheck

            // Without an active drawing the command does nothing, so the cast of ws.ActiveDrawing
            // below is only reached when a drawing exists.
            if (!IsActiveDrawing(ws, true))
                return;

            #endregion preCheck

            string setting = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "Magnify", "Magnify_Mode");

            // Mode defaults to 3 when the user setting is missing or not an integer; for example,
            // "abc" leaves it at 3. A parsed value is used without any range check.
            int mode = 3;
            int parsedMode;
            if (int.TryParse(setting, out parsedMode))
                mode = parsedMode;

            setting = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "Magnify", "Magnify_Height");

            // Height follows the same rule: 210 unless the setting parses as an integer.
            int height = 210;
            int parsedHeight;
            if (int.TryParse(setting, out parsedHeight))
                height = parsedHeight;

            // The active drawing is cast to vdDocument and handed to VectorDraw's magnifier
            // together with the resolved mode and height.
            ActionMagnifier.getUserMagnifierPoint((vdDocument)ws.ActiveDrawing, mode, height, 16);
        }
        #endregion

        #region  TryCatchError(object module, string errMsg, string description)
        /// <summary>
        /// base TryCatchError
        /// </summary>
        /// <param name="module">Title of Error Box</param>
        /// <param name="errMsg">Message of The Error</param>
        /// <param name="description">Description of Error  Source Method/Chain</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TryCatchError(object module, string errMsg, string description) => lastErrorMessage = String.Format(xlate.TR("TryCatchError::{0} in {1}."), errMsg, description);
        #endregion

        #region SaveAll
        /// <summary>
        /// SaveAll
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AutoSaveAll(Workspace ws)
        {
            // Only MDI child windows of the main form are visited, so drawings held in any other
            // window are not auto-saved.
            Form[] forms = ws.MainForm.MdiChildren;
            int fc;

            for (fc = 0; fc < forms.Length; fc++)
            {
                Form form = forms[fc];

                // Children that are not drawing windows are skipped.
                if (!(form is frmDraw))
                    continue;

                frmDraw draw = (frmDraw)form;
                // Read-only drawings are skipped, so AutoSaveThis runs only on drawings that can
                // be written.
                if (draw.IsReadOnly)
                    continue;

                draw.AutoSaveThis();
            }
        }
        #endregion

        #region ListAllCommands
        /// <summary>
        /// ListAllCommands
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ListAllCommands(Workspace ws)
        {
            // Each registered command adds one history line of the form "long name, category,
            // help", separated by single spaces. The main form is cast to frmMain to reach its
            // command line.
            foreach (var cmdInfo in ws.Commands.CommandInfos)
            {
                ((frmMain)ws.MainForm).CommandLine.AppendHistory(cmdInfo.CommandLongName + " " + cmdInfo.Category + " " + cmdInfo.Help);
            }
        }
        #endregion

        #region ZoomScale
        /// <summary>
        /// Zoom Scale
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ZoomScale(Workspace ws)
        {
            #region preCheck
            if (!IsActiveDrawing(ws, true))
                return;
            #endregion preCheck

            vdDocument doc = (vdDocument)ws.ActiveDrawing;
            frmDraw drawForm = (frmDraw)((Control)doc.ActionControl).FindForm();

            frmZoomScale scaleForm = new frmZoomScale(ws);
            // Cancelling the scale dialog returns before any view property changes.
            if (scaleForm.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            vdViewport viewPort = doc.ActiveLayOut.ActiveViewPort;

            if (viewPort != null)
            {
                Box viewPortBox = viewPort.ClipRect;
                viewPort.ViewSize = (viewPort.ViewSize / scaleForm.ScaleFactor);
                // The clip rectangle was read before ViewSize changed, so the final ViewSize is
                // the clip height divided by the factor. With a height of 200 and a factor of 2,
                // ViewSize becomes 100.
                double viewHeight = viewPortBox.Height;

                // The center is saved and then written back, so the zoom keeps the same view
                // center.
                gPoint viewCenter = viewPort.ViewCenter;
                viewPort.ViewSize = (viewHeight / scaleForm.ScaleFactor);
                viewPort.ViewCenter = viewCenter;
            }
            else
            {
                // With no active viewport, the scale is based on the height of the layout
                // entities' bounding box. A box 500 high with a factor of 4 gives a ViewSize of
                // 125, centered on the previous layout center.
                Box ents = doc.ActiveLayOut.Entities.GetBoundingBox(false, false);
                double entsHeight = ents.Height;
                gPoint layoutCenter = doc.ActiveLayOut.ViewCenter;
                doc.ActiveLayOut.ViewSize = (entsHeight / scaleForm.ScaleFactor);
                doc.ActiveLayOut.ViewCenter = layoutCenter;
            }

            doc.CommandAction.ZoomWindow();
        }
        #endregion

        #region AutoBlock
        /// <summary>
        /// AutoBlock
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AutoBlock(Workspace ws)
        {
            #region preCheck
            if (!IsActiveDrawing(ws, true))
                return;

            if (!IsActiveProject(ws, true))
                return;
            #endregion preCheck

            frmAutoBlock abDialog = new frmAutoBlock(ws);
            // The dialog is modal, and its result is ignored.
            abDialog.ShowDialog();

            return;
        }
        #endregion AutoBlock

        #region RatsNest
        /// <summary>
        /// RatsNest
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RatsNest(Workspace ws)
        {
            #region preCheck
            if (!IsActiveDrawing(ws, true))
                return;

            if (!IsActiveProject(ws, true))
                return;
            #endregion preCheck

            frmRatsNest rn = new frmRatsNest(ws);
            rn.ShowDialog();

            return;
        }
        #endregion RatsNest

        #region Purge
        /// <summary>
        /// Purge
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Purge(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true))
                return;

            ExtraMethods.frmPurge Purge = new ExtraMethods.frmPurge();
            // The purge dialog receives the drawing and workspace before it is shown.
            Purge.InitializeDialog(ws.ActiveDrawing, ws);
            Purge.ShowDialog();
        }
        #endregion Purge

        #region ViewPortFromPolygon
        /// <summary>
        /// ViewPortFromPolygon: Creates a viewport which use as the clip boundary the selected polyline
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ViewPortFromPolygon(Workspace ws)
        {
            #region PreCheck
            if (!IsActiveDrawing(ws, true))
                return;
            #endregion PreCheck

            vdDocument doc = (vdDocument)ws.ActiveDrawing;

            // Viewports are made only in paper layouts; in the model layout the command reports
            // failure and stops.
            if (doc.ActiveLayOut.IsModel)
            {
                MessageBox.Show(xlate.TR("View port was not created successfully!"));
                return;
            }

            gPoint pmtTmp;
            vdFigure fig;

            doc.Prompt(xlate.TR("Select the clip boundary:"));
            StatusCode sc = doc.ActionUtility.getUserEntity(out fig, out pmtTmp);
            // The prompt is cleared whatever the pick returns.
            doc.Prompt(null);
            // Any status other than Success, such as a cancelled pick, ends the command silently.
            if (sc != StatusCode.Success)//check if stop or sccess
            {
                return;
            }

            // Rectangles, circles, ellipses and arcs are accepted as they are. A polyline passes
            // only when its Flag equals PlFlagCLOSE exactly. Any other entity ends the command
            // with a message.
            if (!(fig is vdRect) && !(fig is vdCircle || fig is vdEllipse || fig is vdArc))
            {
                if (!(fig is vdPolyline))
                {
                    MessageBox.Show(xlate.TR("Command Terminated!"));
                    return;
                }

                vdPolyline pl = (vdPolyline)fig;
                if (pl.Flag != VdConstPlineFlag.PlFlagCLOSE)
                {
                    MessageBox.Show(xlate.TR("Command Terminated!"));
                    return;
                }
            }

            vdViewport viewport = new vdViewport();
            // The new viewport is bound to the document before its defaults are set and before it
            // is added to the layout.
            viewport.SetUnRegisterDocument(doc);
            viewport.setDocumentDefaults();
            // The boundary stays hidden, so only the clipped view is drawn and the picked entity
            // acts purely as the clip shape.
            viewport.ClipBoundVisible = false;
            viewport.ClipObject = fig as vdCurve;
            viewport.Update();

            viewport.PenColor.ByLayer = true;
            // The viewport joins the active paper layout's entities, and the forced redraw then
            // shows it.
            doc.ActiveLayOut.Entities.AddItem(viewport);

            doc.Redraw(true);
        }
        #endregion
    }
}
