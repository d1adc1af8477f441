/*
 * Sets up a drawing window when it loads and handles the events of its document and drawing
 * control. frmDraw_Load subscribes the handlers, adds to the document's support path, applies the
 * read-only state and translates the toolbars, and only then sets formLoaded. While printing,
 * ActionDraw uses the application mode to decide whether DrawWaterMark stamps a boxed line of text
 * near the minimum corner of the clip area. The remaining handlers keep the coordinate display,
 * property grid, command-line history and grip display in step with the drawing, and cancel undo
 * storage and grip drawing when the drawing is read-only.
 */
namespace AldaVio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.Control;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Render;
    using AldaVio.Interfaces;
    using AldaVio.Translation;

    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose
    {
        /// <summary>
        /// Shows grips on the figures in sel, or hides them on every entity in the layout when sel
        /// is empty, and updates the status line to match.
        /// </summary>
        private void ActionLayoutActivated(object Sender, vdLayout laystl, vdSelection sel)
        {
            if (ignoreGripSelModified)
                return;
            // saveReplyReceived works as a one-shot pass: it is cleared on use, so each time it is
            // set it lets exactly one call through, and any call made while it is unset does
            // nothing.
            if (saveReplyReceived)
                saveReplyReceived = false;
            else
                return;
            if (sel.Count == 0)
            {
                // With nothing selected, every figure in the layout loses its grips and is
                // invalidated so that it redraws without them, and the status line then describes
                // the whole document.
                foreach (vdFigure fig in laystl.Entities)
                {
                    fig.ShowGrips = false;
                    fig.Invalidate();
                }
                application.StatusLine.ShowLine(vdScrollableControl1.BaseControl.ActiveDocument);
                return;
            }
            foreach (vdFigure fig in sel)
            {
                fig.ShowGrips = true;
                fig.Invalidate();
            }
            application.StatusLine.ShowLine(sel);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            // Validate commits any pending edit in the focused control before the window loses
            // activation.
            this.Validate();
            frmMain main = this.MdiParent as frmMain;
            // Only a window hosted inside frmMain goes on to detach the command line from its
            // document.
            if (main == null)
                return;
            application.MainForm.CommandLine.SelectDocument(null);
            hyg(hlo(application), null);
            base.OnDeactivate(e);
        }

        /// <summary>
        /// Returning false without calling the base method means this form treats no key as a
        /// command key, so keys continue to the focused control's normal message handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return false;
        }

        private void frmDraw_Load(object sender, EventArgs e)
        {
            // Each document event below is subscribed once per load, so every handler here runs
            // for the document that was active when the form loaded.
            this.vdScrollableControl1.BaseControl.ActiveDocument.FreezeEntityDrawEvents.Push(false);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnUndoStoreValue += new VectorDraw.Professional.vdObjects.vdDocument.UndoStoreValueEventHandler(OnUndoStoreValue);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnProgress += new VectorDraw.Professional.Utilities.ProgressEventHandler(OnProgressUpdate);
            vdScrollableControl1.BaseControl.MouseMoveAfter += new MouseMoveAfterEventHandler(UpdateCoordinatesDisplay);
            dynamicDrawHelper.VD = vdScrollableControl1.BaseControl.ActiveDocument;
            this.vdScrollableControl1.BaseControl.ActiveDocument.EnableAutoGripOn = true;
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnGetOpenFileFilterFormat += new VectorDraw.Professional.vdObjects.vdDocument.GetOpenFileFilterFormatEventHandler(OnGetFileFilterFormat);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnGetSaveFileFilterFormat += new VectorDraw.Professional.vdObjects.vdDocument.GetSaveFileFilterFormatEventHandler(OnGetFileFilterFormat);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnActionDraw += new VectorDraw.Professional.vdObjects.vdDocument.ActionDrawEventHandler(OnActionEvent);
            this.vdScrollableControl1.BaseControl.MouseWheel += new MouseEventHandler(OnDrawingMouseWheel);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnFigureDrawGrips += new VectorDraw.Professional.vdObjects.vdDocument.FigureDrawGripsEventHandler(OnDrawFigure);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnActionDrawOsnap += new VectorDraw.Professional.vdObjects.vdDocument.ActionDrawOsnapEventHandler(OnDrawOsnap);
            this.vdScrollableControl1.BaseControl.FigureDrawGrips += new VectorDraw.Professional.Control.FigureDrawGripsEventHandler(OnControlFigureDrawGrips);
            this.vdScrollableControl1.BaseControl.MouseMove += new MouseEventHandler(OnDrawingMouseMove);
            this.vdScrollableControl1.BaseControl.DoubleClick += new EventHandler(OnDrawingDoubleClick);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnActionJobLoop += new vdDocument.ActionJobLoopEventHandler(OnActionJobLoop);
            this.vdScrollableControl1.BaseControl.vdDragEnter += new DragEnterEventHandler(myContainerControl1_DocumentDragEnter);
            this.vdScrollableControl1.BaseControl.vdDragDrop += new DragDropEventHandler(myContainerControl1_DocumentDragDrop);
            this.vdScrollableControl1.BaseControl.vdDragOver += new DragOverEventHandler(myContainerControl1_DocumentDragOver);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnActionError += new VectorDraw.Professional.vdObjects.vdDocument.ActionErrorEventHandler(OnActionError);
            this.vdScrollableControl1.BaseControl.ActionLayoutActivated += new VectorDraw.Professional.Control.ActionLayoutActivatedEventHandler(myLayout1_LayoutCloned);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnAfterModifyObject += new VectorDraw.Professional.vdObjects.vdDocument.AfterModifyObjectEventHandler(OnAfterModifyObject);
            this.vdScrollableControl1.BaseControl.ActiveDocument.GenericError += new VectorDraw.Professional.vdObjects.vdDocument.GenericErrorEventHandler(OnProgressMessage);
            this.vdScrollableControl1.BaseControl.AfterAddItem += new VectorDraw.Professional.Control.AfterAddItemEventHandler(OnAfterAddItem);
            this.vdScrollableControl1.BaseControl.EraseObject += new VectorDraw.Professional.Control.EraseObjectEventHandler(EntityDeletingHandler);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnDrawAfter += new VectorDraw.Professional.vdObjects.vdDocument.DrawAfterEventHandler(ActionDraw);
            waterMarkTextStyle = new grTextStyle("Standard");
            this.vdScrollableControl1.BaseControl.DrawOverAll += new DrawOverAllEventHandler(DrawOverAllHandler);
            this.vdScrollableControl1.BaseControl.ActiveDocument.OnNoFileFind += new VectorDraw.Professional.vdObjects.vdDocument.NoFileFindEventHandler(document_NoFileFind);

            // The exchange folder and the assembly path are joined with "=" into a single entry,
            // which is added only if the support path does not already contain it.
            string supportPath = ApplicationPaths.GetExchangeDWGFolder();
            supportPath = supportPath + "=" + ApplicationPaths.GetAssemblyPath();
            if (!vdScrollableControl1.BaseControl.ActiveDocument.SupportPath.Contains(supportPath))
            {
                // An empty support path is set directly, so the path never starts with a ";"
                // separator.
                if (vdScrollableControl1.BaseControl.ActiveDocument.SupportPath == "")
                    vdScrollableControl1.BaseControl.ActiveDocument.SupportPath = supportPath;
                else
                    vdScrollableControl1.BaseControl.ActiveDocument.SupportPath = vdScrollableControl1.BaseControl.ActiveDocument.SupportPath + ";" + supportPath;
            }
            ApplyReadOnly(isReadOnly);
            barManager1.ForceInitialize();
            // BeginUpdate and EndUpdate bracket the translation, so the bar manager takes all the
            // renamed items as one batch.
            barManager1.BeginUpdate();
            AldaVio.Translation.xlate.xLateForm(this);
            barManager1.EndUpdate();
            UpdateButtonStates();
            // formLoaded is set last, so it becomes true only once every subscription and setting
            // above is in place.
            formLoaded = true;
        }

        private void document_NoFileFind(object sender, ref string fileName, ref bool success)
        {
            application.MainForm.CommandLine.AppendHistory(xlate.TR("File Find error : ") + fileName);
        }

        private void ActionDraw(object sender, vdRender rndr)
        {
            // The watermark is left out in ENTERPRISE, PRO and XLT modes; any other mode, TRIAL
            // included, reaches the printing check.
            if (application.AppMode == AppModes.ENTERPRISE)
                return;
            if (application.AppMode == AppModes.PRO)
                return;
            if (application.AppMode == AppModes.XLT)
                return;
            // Only printing to a real printer or to print preview draws the watermark; screen and
            // bitmap output are skipped here.
            if (rndr.IsPrinting)
            {
                if (rndr.Display == VectorDraw.Render.vdRender.DisplayMode.Printer || rndr.Display == VectorDraw.Render.vdRender.DisplayMode.PrintPreview)
                    DrawWaterMark(rndr);
            }
        }

        private void DrawWaterMark(vdRender tmpGraphics)
        {
            double Scale;
            VectorDraw.Professional.vdObjects.vdDocument vd;
            vd = vdScrollableControl1.BaseControl.ActiveDocument;
            Scale = 1.0;
            if (tmpGraphics.Display == VectorDraw.Render.vdRender.DisplayMode.Printer
                || tmpGraphics.Display == VectorDraw.Render.vdRender.DisplayMode.PrintPreview
                || tmpGraphics.Display == VectorDraw.Render.vdRender.DisplayMode.Bitmap
                || tmpGraphics.Display == VectorDraw.Render.vdRender.DisplayMode.Screen)
            {
                // Scale is the render height divided by the paper's vertical side, which is
                // paperSize.Height in portrait and paperSize.Width in landscape. For example, a
                // render height of 1100 on paper 11 high gives a Scale of 100.
                if (!vd.ActiveLayOut.Printer.LandScape)
                    Scale = (double)tmpGraphics.Height / vd.ActiveLayOut.Printer.paperSize.Height;
                else
                    Scale = (double)tmpGraphics.Height / vd.ActiveLayOut.Printer.paperSize.Width;
            }
            bool IsLayout = tmpGraphics.IsPrinting;
            // In printing, PushToViewCS switches to view coordinates, and the final PopMatrix at
            // the end of the method undoes it.
            if (IsLayout)
                tmpGraphics.PushToViewCS();
            if (application.AppMode == AppModes.PRO)
                return;
            if (application.AppMode == AppModes.XLT)
                return;
            if (application.AppMode == AppModes.TRIAL)
                waterMarkText = trialWaterMarkText;
            VectorDraw.Geometry.gPoint BasePoint;
            VectorDraw.Geometry.Box box;
            VectorDraw.Geometry.Box box2;
            VectorDraw.Geometry.Matrix pTm;
            double font_size;
            // box is the unscaled text extent. box2 adds a quarter of the text height on every
            // side, giving the white background rectangle its margin around the text.
            box = waterMarkTextStyle.GetBaseTextBox(waterMarkText, null);
            box2 = new Box(box);
            box2.Inflate(box.Height * 0.25);
            pTm = new Matrix();
            // For Printer and Screen this value is replaced below. For the other display modes,
            // the text width is sized to ten pixels and then multiplied by Scale.
            font_size = tmpGraphics.PixelSize * 10.0 / box.Width * Scale;
            if (tmpGraphics.Display == VectorDraw.Render.vdRender.DisplayMode.Printer || tmpGraphics.Display == VectorDraw.Render.vdRender.DisplayMode.Screen)
            {
                // Here the text height is set to ten pixels. For example, with a PixelSize of 0.5
                // and box.Height of 2, font_size is 2.5, so the drawn height is 2 × 2.5 = 5 units,
                // which is ten pixels.
                font_size = tmpGraphics.PixelSize * 10.0 / box.Height;
            }
            // The base point sits 15 pixels in from the clip area's minimum X. In Y it is offset
            // by 15 pixels plus box2.Width scaled by font_size.
            BasePoint = new VectorDraw.Geometry.gPoint(tmpGraphics.ClipBounds.Xmin + tmpGraphics.PixelSize * 15.0, tmpGraphics.ClipBounds.Ymin + (box2.Width * font_size + tmpGraphics.PixelSize * 15.0));
            if (IsLayout)
            {
                if (tmpGraphics.Display == VectorDraw.Render.vdRender.DisplayMode.Bitmap || tmpGraphics.Display == VectorDraw.Render.vdRender.DisplayMode.PrintPreview)
                {
                    // For bitmap and print-preview output in a layout, both coordinates of the
                    // base point are multiplied by Scale.
                    BasePoint = new VectorDraw.Geometry.gPoint((tmpGraphics.ClipBounds.Xmin + tmpGraphics.PixelSize * 15.0) * Scale, (tmpGraphics.ClipBounds.Ymin + (box2.Width * font_size + tmpGraphics.PixelSize * 15.0)) * Scale);
                }
                // The point is raised by 25.4 × margins.Top / 100. For example, a top margin of 50
                // adds 12.7.
                BasePoint.y = BasePoint.y + 25.4 * vd.ActiveLayOut.Printer.margins.Top / 100.0;
            }
            // The scale is applied before the translation, so the text box is sized about the
            // origin and then moved to BasePoint.
            pTm.ScaleMatrix(font_size, font_size, font_size);
            pTm.TranslateMatrix(BasePoint);
            // The plain PushMatrix saves the current state and PushMatrix(pTm) applies the
            // watermark transform. The two PopMatrix calls below undo them in reverse order.
            tmpGraphics.PushMatrix();
            tmpGraphics.PushMatrix(pTm);
            // A white pen with alpha 150 fills the padded box behind the text, and a fully opaque
            // black pen then draws the text on top.
            tmpGraphics.PushPenstyle(new VectorDraw.Render.vdGdiPenStyle(Color.White, 150));
            VectorDraw.Render.Draw.Rect(tmpGraphics, this, box2);
            tmpGraphics.PopPenstyle();
            tmpGraphics.PushPenstyle(new VectorDraw.Render.vdGdiPenStyle(Color.Black, 255));
            VectorDraw.Render.Draw.Text(tmpGraphics, this, waterMarkTextStyle, null, waterMarkText, box);
            tmpGraphics.PopPenstyle();
            tmpGraphics.PopMatrix();
            tmpGraphics.PopMatrix();
            if (IsLayout)
                tmpGraphics.PopMatrix();
        }

        // Handlers wired in frmDraw_Load.
        private void OnUndoStoreValue(object sender, bool isRedo, object propObject, string propName, object value, ref bool cancel)
        {
            // A read-only drawing stores no changes.
            if (IsReadOnly)
                cancel = true;
        }

        private void OnDrawingMouseWheel(object sender, MouseEventArgs e)
        {
            // Scrolling the wheel zooms the view, so the coordinate readout is refreshed just as
            // it is when the mouse moves.
            UpdateCoordinatesDisplay(e);
        }

        private void OnControlFigureDrawGrips(object sender, vdRender render, ref bool cancel)
        {
            // No grips are drawn in a read-only drawing.
            if (IsReadOnly)
                cancel = true;
        }

        private void OnDrawingMouseMove(object sender, MouseEventArgs e)
        {
            UpdateCoordinatesDisplay(e);
        }

        private void OnDrawingDoubleClick(object sender, EventArgs e)
        {
            // A double click on a single selected cable opens its properties.
            vdSelection sel = GetGripSelection(false);
            // The properties editor opens only when exactly one item is in the grip selection and
            // it is a vdPolyline; any other selection does nothing.
            if (sel != null && sel.Count == 1 && sel[0] is VectorDraw.Professional.vdFigures.vdPolyline)
                EditCableProperties((VectorDraw.Professional.vdFigures.vdPolyline)sel[0]);
        }

        private void OnActionJobLoop(object sender, ref bool cancel)
        {
            // A running action ends when its window goes away.
            if (IsDisposed || Disposing)
                cancel = true;
        }

        private void OnActionError(object sender, string actionName, string message)
        {
            // Action errors are only written to the command-line history, as "name : message"; no
            // dialog is shown.
            application.MainForm.CommandLine.AppendHistory(actionName + " : " + message);
        }

        private void OnAfterModifyObject(object sender, string propertyname)
        {
            // Setting FreezePropertyGridUpdate lets a batch of changes skip a grid refresh on
            // every single modification.
            if (!FreezePropertyGridUpdate)
                application.MainForm.MainPropGrid.RefreshGrid();
        }

        private void OnAfterAddItem(object obj)
        {
            if (!FreezePropertyGridUpdate)
                application.MainForm.MainPropGrid.RefreshGrid();
        }

        // A read-only drawing takes no typed commands.
        private void ApplyReadOnly(bool readOnly)
        {
            // Disabling the command line is the only effect of this method; the undo and grip
            // handlers check IsReadOnly separately.
            application.MainForm.CommandLine.Enabled = !readOnly;
        }
    }
}
