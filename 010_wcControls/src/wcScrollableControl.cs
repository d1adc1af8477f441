/*
 * Hosts a VectorDraw drawing control inside a DevExpress user control. A vertical strip of scroll
 * and tool buttons sits on the right, a layout tab strip with a horizontal scrollbar sits at the
 * bottom, and an optional ruler can be shown. Once the drawing control loads, document, tab,
 * scrollbar and button events are wired. Opening a document, creating one or changing a layout
 * rebuilds the tabs and recomputes the scrollbar ranges in pixels. Moving a scrollbar pans the
 * view one small step. The freezescrollchange flag is shared by the scroll handlers and
 * UpdateScrollExtends, and the ruler is painted from a cached bitmap with a translucent band drawn
 * under the cursor.
 */
namespace wcControls
{
    using DevExpress.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VectorDraw.Professional.ActionUtility;
    using VectorDraw.Professional.Control;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraLayout;
    using VectorDraw.Render;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.Constants;


    /// <summary>
    /// The drawing control's bounds are managed by ResizeBaseControl rather than by docking, so the
    /// ruler and the tab strip can be left out of its area.
    /// </summary>
    public class wcScrollableControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set while a scrollbar handler pans the view and while UpdateScrollExtends runs. Any
        /// UpdateScrollExtends call made while it is set returns without touching either bar.
        /// </summary>
        private bool freezescrollchange = false;
        /// <summary>
        /// Created in the drawing control's Load handler, so it is null before that; the drawing,
        /// mouse and style handlers test for null before use.
        /// </summary>
        private wcRuler rulerObject;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bottom strip that supplies the layout tab control and the horizontal scrollbar.
        /// </summary>
        private ucLayouts ucLayouts;
        /// <summary>
        /// Its size and location are recomputed by ResizeBaseControl whenever this control resizes.
        /// </summary>
        public VectorDrawBaseControl BaseControl;
        /// <summary>
        /// Right-hand strip that supplies the vertical scrollbar and the zoom, pan, ruler and
        /// magnifier buttons.
        /// </summary>
        private vScroll vScroll1;


        /// <summary>
        /// Read-only access to the ruler; it returns null until the drawing control has loaded.
        /// </summary>
        public wcRuler RulerObject
        {
            get { return rulerObject; }
        }
        /// <summary>
        /// Only builds the child controls. All event wiring waits for the drawing control's Load
        /// handler, which first ensures a document exists.
        /// </summary>
        public wcScrollableControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Detaches the handlers the Load handler attached to the drawing control, tab strip,
        /// look-and-feel, scrollbars and buttons.
        /// </summary>
        ~wcScrollableControl()
        {
            this.BaseControl.AfterModifyObject -= new VectorDraw.Professional.Control.AfterModifyObjectEventHandler(this.vDBaseControl_AfterModifyObject);
            this.BaseControl.AfterNewDocument -= new VectorDraw.Professional.Control.AfterNewDocumentEventHandler(this.vDBaseControl_AfterNewDocument);
            this.BaseControl.AfterOpenDocument -= new VectorDraw.Professional.Control.AfterOpenDocumentEventHandler(this.vDBaseControl_AfterOpenDocument);
            this.BaseControl.ActionLayoutActivated -= new VectorDraw.Professional.Control.ActionLayoutActivatedEventHandler(this.vDBaseControl_ActionLayoutActivated);

            this.ucLayouts.xtraTabControl1.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.LookAndFeel.StyleChanged -= new System.EventHandler(this.LookAndFeel_StyleChanged);

            this.ucLayouts.hScrollBar1.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            this.vScroll1.vScrollBar1.Scroll -= new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            this.vScroll1.sb1.Click -= new System.EventHandler(this.sb1_Click);
            this.vScroll1.sb2.Click -= new System.EventHandler(this.sb2_Click);
            this.vScroll1.sb3.Click -= new System.EventHandler(this.sb3_Click);
            this.vScroll1.sb4.Click -= new System.EventHandler(this.sb4_Click);
            this.vScroll1.sbMinus.Click -= new System.EventHandler(this.sbMinus_Click);
            this.vScroll1.sbPlus.Click -= new System.EventHandler(this.sbPlus_Click);
            this.BaseControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.BaseControl_MouseMove);
            this.BaseControl.DrawOverAll -= new VectorDraw.Professional.Control.DrawOverAllEventHandler(this.BaseControl_DrawOverAll);
           
        }

        /// <summary>
        /// Order matters here. EnsureDocument must run before ActiveDocument is subscribed to and
        /// before UpdateScrollExtends reads it. The ruler must exist before SetRuleLookandFeel,
        /// which dereferences it without a check.
        /// </summary>
        private void vectorDrawBaseControl1_Load(object sender, System.EventArgs e)
        {
            this.BaseControl.AfterModifyObject += new VectorDraw.Professional.Control.AfterModifyObjectEventHandler(this.vDBaseControl_AfterModifyObject);
            this.BaseControl.AfterNewDocument += new VectorDraw.Professional.Control.AfterNewDocumentEventHandler(this.vDBaseControl_AfterNewDocument);
            this.BaseControl.AfterOpenDocument += new VectorDraw.Professional.Control.AfterOpenDocumentEventHandler(this.vDBaseControl_AfterOpenDocument);
            this.BaseControl.ActionLayoutActivated += new VectorDraw.Professional.Control.ActionLayoutActivatedEventHandler(this.vDBaseControl_ActionLayoutActivated);

            this.ucLayouts.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.LookAndFeel.StyleChanged += new System.EventHandler(this.LookAndFeel_StyleChanged);

            this.ucLayouts.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            this.vScroll1.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            this.vScroll1.sb1.Click += new System.EventHandler(this.sb1_Click);
            this.vScroll1.sb2.Click += new System.EventHandler(this.sb2_Click);
            this.vScroll1.sb3.Click += new System.EventHandler(this.sb3_Click);
            this.vScroll1.sb4.Click += new System.EventHandler(this.sb4_Click);
            this.vScroll1.sbMinus.Click += new System.EventHandler(this.sbMinus_Click);
            this.vScroll1.sbPlus.Click += new System.EventHandler(this.sbPlus_Click);
            
            
            BaseControl.EnsureDocument();
            // Layout additions reach this control through this document event; see
            // ActiveDocument_OnAfterAddItem.
            this.BaseControl.ActiveDocument.OnAfterAddItem += new vdDocument.AfterAddItemEventHandler(ActiveDocument_OnAfterAddItem);
            // Sizes both scrollbars for the freshly ensured document before any user scrolling.
            UpdateScrollExtends();

            // The ruler is given this control as its host and is then pointed at the drawing
            // control through SelectControl.
            rulerObject = new wcRuler(this);
            if (rulerObject != null)
            {
                rulerObject.SelectControl(BaseControl);
            }
            this.BaseControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BaseControl_MouseMove);
            this.BaseControl.DrawOverAll += new VectorDraw.Professional.Control.DrawOverAllEventHandler(this.BaseControl_DrawOverAll);

            // Copies the document palette's background and foreground colours onto the new ruler.
            SetRuleLookandFeel();

        }

        /// <summary>
        /// Zooms with a factor of 1.2 and the mode "s". The minus button uses 0.8, so a plus click
        /// followed by a minus click gives 1.2 × 0.8 = 0.96, not the starting factor.
        /// </summary>
        private void sbPlus_Click(object sender, System.EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Zoom("s", 1.2, null);
            
        }

        private void sbMinus_Click(object sender, System.EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Zoom("s", 0.8, null);
        }

        /// <summary>
        /// Starts the document's interactive pan command.
        /// </summary>
        private void sb1_Click(object sender, System.EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Pan();
        }

        /// <summary>
        /// Zooms with the mode "E", then forces a full redraw. sbExtents_Click does the same.
        /// </summary>
        private void sb4_Click(object sender, System.EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Zoom("E", null, null);
            BaseControl.ActiveDocument.Redraw(true);
        }

        /// <summary>
        /// Toggles the ruler and reapplies its colours. The drawing control keeps its bounds until
        /// the next ResizeBaseControl.
        /// </summary>
        private void sb3_Click(object sender, System.EventArgs e)
        {
            RulerObject.Visible = !RulerObject.Visible;
            SetRuleLookandFeel();
        }
        /// <summary>
        /// Starts the magnifier action on the active document with the fixed numeric arguments
        /// shown.
        /// </summary>
        private void sb2_Click(object sender, System.EventArgs e)
        {
            ActionMagnifier.getUserMagnifierPoint(BaseControl.ActiveDocument, 3, 210, 16);

        }
        /// <summary>
        /// A skin change recolours the ruler from the document palette, not from the skin.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, System.EventArgs e)
        {
            SetRuleLookandFeel();
        }
        /// <summary>
        /// The ruler is drawn into a bitmap cached at this control's full size. Refresh then copies
        /// it to a screen Graphics. The same Graphics is passed to DrawRulerMousePos with
        /// refreshruler false, so the cursor band is drawn once without a second copy or a second
        /// Graphics.
        /// </summary>
        private void BaseControl_DrawOverAll(object sender, VectorDraw.Render.vdRender render, ref bool cancel)
        {
            if (rulerObject != null && rulerObject.Visible && rulerObject.Width != 0)
            {
                // A size change forces a rebuild. After the control grows from 661 × 360 to 800 ×
                // 600, the width test fails, so the old bitmap and Graphics are disposed and
                // replaced.
                if (mRullerBitmap == null || mRullerGraphics == null || mRullerBitmap.Width != this.Width || mRullerBitmap.Height != this.Height)
                {
                    DisposeRulerResources();
                    mRullerBitmap = new System.Drawing.Bitmap(this.Width, this.Height);
                    mRullerGraphics = System.Drawing.Graphics.FromImage(mRullerBitmap);
                    VectorDraw.Render.vdRender.PrepareGraphicsHighSpeed(mRullerGraphics);
                }
                rulerObject.DrawRuler(mRullerGraphics);
                System.Drawing.Graphics graph = this.CreateGraphics();
                VectorDraw.Render.vdRender.PrepareGraphicsHighSpeed(graph);
                rulerObject.Refresh(graph, mRullerBitmap);
                DrawRulerMousePos(graph, false);
                graph.Dispose();
            }
        }
        /// <summary>
        /// Traced by case: with the Default mouse logic the band follows the cursor only while no
        /// button is pressed; with LeftButton logic only while the left button is down; with any
        /// other logic on every move.
        /// </summary>
        private void BaseControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (vdDocument.MouseLogic != vdDocument.MouseLogicEnum.Default || e.Button == System.Windows.Forms.MouseButtons.None)
            {
                if (vdDocument.MouseLogic != vdDocument.MouseLogicEnum.LeftButton || e.Button == System.Windows.Forms.MouseButtons.Left)
                    DrawRulerMousePos(null, true);
            }
        }


        /// <summary>
        /// Only added layouts matter: the tabs are rebuilt and the active layout's tab is
        /// reselected.
        /// </summary>
        private void ActiveDocument_OnAfterAddItem(object obj)
        {
            if (obj is vdLayout)
            {
                AddTabPages();
                SetCurrentTab();
            }
        }
        /// <summary>
        /// Tab captions are the layout names written by AddTabPages, and the layout is looked up by
        /// that caption. With no selected page, the model becomes active.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == null)
            {
                BaseControl.ActiveDocument.ActiveLayOut = BaseControl.ActiveDocument.Model;
                return;
            }
            BaseControl.ActiveDocument.ActiveLayOut = BaseControl.ActiveDocument.LayOuts.FindName(e.Page.Text);
            SetRuleLookandFeel();
        }

        /// <summary>
        /// The flag stays set only for the duration of the pan, so view-change updates raised by it
        /// leave the bars alone.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.freezescrollchange = true;
            scroll(sender, e);
            this.freezescrollchange = false;
        }
        /// <summary>
        /// Activating a layout switches the active render, whose clip bounds and matrices drive the
        /// scrollbar ranges.
        /// </summary>
        private void vDBaseControl_ActionLayoutActivated(object sender, vdLayout deactivated, vdLayout activated)
        {
            UpdateScrollExtends();
        }
        /// <summary>
        /// A newly opened document needs fresh ranges, a tab for each of its layouts and the tab of
        /// its active layout selected.
        /// </summary>
        private void vDBaseControl_AfterOpenDocument(object sender)
        {
            UpdateScrollExtends();
            AddTabPages();
            SetCurrentTab();
        }
        /// <summary>
        /// Same sequence as for an opened document.
        /// </summary>
        private void vDBaseControl_AfterNewDocument(object sender)
        {
            UpdateScrollExtends();
            AddTabPages();
            SetCurrentTab();
        }
        /// <summary>
        /// Only ViewCenter or ViewSize changes on a layout or viewport whose Render is the active
        /// render resize the bars. Any change to the layouts collection rebuilds the tabs, whatever
        /// the property name.
        /// </summary>
        private void vDBaseControl_AfterModifyObject(object sender, string propertyname)
        {
            if (!string.IsNullOrEmpty(propertyname))
            {
                if (propertyname == "ViewCenter" || propertyname == "ViewSize")
                {
                    if (sender == null) return;
                    if ((sender is vdLayout && object.ReferenceEquals(BaseControl.ActiveDocument.ActiveRender, ((vdLayout)(sender)).Render))
                        || (sender is vdViewport && object.ReferenceEquals(BaseControl.ActiveDocument.ActiveRender, ((vdViewport)(sender)).Render)))
                        UpdateScrollExtends();
                }
            }
            if (sender is vdLayouts) AddTabPages();
        }

        /// <summary>
        /// Each accepted event moves the view by exactly one SmallChange, in pixels. Large steps
        /// and thumb drags do not jump: a ThumbTrack event only compares the new value with the
        /// current one to choose the direction. Every other event type restores NewValue to
        /// OldValue and does nothing else.
        /// </summary>
        private void scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            ScrollBarBase scrollbar = sender as ScrollBarBase;
            if (scrollbar == null) return;
            if (sender == null) return;
            // Focus goes back to the drawing control on every event, including the types that are
            // rejected below.
            this.BaseControl.Focus();
            int move = 0;
            int newValue = e.NewValue;
            Console.WriteLine(newValue.ToString() + "      " + scrollbar.Value.ToString());
            switch (e.Type)
            {
                case System.Windows.Forms.ScrollEventType.LargeDecrement:
                    move = -scrollbar.SmallChange;
                    break;
                case System.Windows.Forms.ScrollEventType.SmallDecrement:
                    move = -scrollbar.SmallChange;
                    break;
                case System.Windows.Forms.ScrollEventType.LargeIncrement:
                    move = scrollbar.SmallChange;
                    break;
                case System.Windows.Forms.ScrollEventType.SmallIncrement:
                    move = scrollbar.SmallChange;
                    break;
                case System.Windows.Forms.ScrollEventType.ThumbTrack:
                    if (e.NewValue >= scrollbar.Value)
                        move = scrollbar.SmallChange;
                    else move = -scrollbar.SmallChange;
                    break;
                default:
                    e.NewValue = e.OldValue;
                    return;
            }
            // The offset is converted from pixels to drawing units through PixelSize. With
            // PixelSize 0.5 and SmallChange 30, one horizontal step scrolls the view by 15 units.
            if (move == 0) return;
            // The bar is recognised by its Name, so renaming the vertical scrollbar would route
            // its events to the horizontal branch. The vertical offset is negated and the
            // horizontal one is not.
            if (scrollbar.Name == "vScrollBar1")
                this.BaseControl.ActiveDocument.ScrollActiveActionRenderView(0, this.BaseControl.ActiveDocument.ActiveActionRender.PixelSize * move * -1, false);
            else
                this.BaseControl.ActiveDocument.ScrollActiveActionRenderView(this.BaseControl.ActiveDocument.ActiveActionRender.PixelSize * move, 0.0, false);
        }
        public void UpdateScrollExtends()
        {
            // Returns during a scrollbar-driven pan, during re-entry from its own updates, and
            // while the document suppresses redraws.
            if (freezescrollchange) return;
            if (BaseControl.ActiveDocument.DisableRedraw) return;
            freezescrollchange = true;
            // Refreshes the render first, so ClipBounds and the matrices read below match the
            // current view.
            BaseControl.ActiveDocument.ActiveRender.UpdateProperties();
            //Set inner box
            Box I = new Box(new gPoint(BaseControl.ActiveDocument.ActiveRender.ClipBounds.Xmin, BaseControl.ActiveDocument.ActiveRender.ClipBounds.Ymin), new gPoint(BaseControl.ActiveDocument.ActiveRender.ClipBounds.Xmax, BaseControl.ActiveDocument.ActiveRender.ClipBounds.Ymax));
            // As a side effect, the entity bounding box of the action layout is also stored as the
            // render's DrawingExtents.
            BaseControl.ActiveDocument.ActiveRender.DrawingExtents = BaseControl.ActiveDocument.ActionLayout.Entities.GetBoundingBox(true, false);
            Box O = new Box(BaseControl.ActiveDocument.ActiveRender.DrawingExtents);
            if (O.IsEmpty)
                O = new Box(BaseControl.ActiveDocument.ActionLayout.Limits);
            // CurrentMatrix puts the drawing box in the same view space as the clip box, so their
            // widths and heights can be compared.
            O.TransformBy(BaseControl.ActiveDocument.ActiveRender.CurrentMatrix);
            if (O.Width > I.Width)
            {
                Box T = new Box(O);
                Box P = new Box(I);

                T.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);
                P.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);

                double V;
                double minX = Math.Min(T.Left, P.Left);
                double maxX = Math.Max(T.Right, P.Right);
                // The page is at least 4 pixels and the small step is a quarter of it. Example:
                // view from 0 to 600 pixels and drawing from −400 to 1000 gives a range of −400 to
                // 1000, a page of 600, a step of 150 and a value of 0.
                double l = Math.Max(4, P.Width);
                double s = l / 4;
                V = P.Left;
                V = Math.Max(minX, V);
                V = Math.Min(maxX, V);

                // The bar is updated only when the range fits in an int and spans at most 65536
                // pages; otherwise it keeps its previous settings. An exception from any setter is
                // swallowed, which can leave the bar partly updated.
                if (minX > int.MinValue && maxX < int.MaxValue && ((double)(maxX - minX) / (double)l) <= 65536)
                {
                    try
                    {
                        this.ucLayouts.hScrollBar1.Minimum = (int)minX;
                        this.ucLayouts.hScrollBar1.Maximum = (int)maxX;
                        this.ucLayouts.hScrollBar1.LargeChange = (int)l;
                        this.ucLayouts.hScrollBar1.SmallChange = (int)s;
                        this.ucLayouts.hScrollBar1.Value = (int)V;
                    }
                    catch { }
                }
            }
            else
            {
                Box T = new Box(I);
                Box P = new Box(O);
                T.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);
                P.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);

                double V;
                double minX = Math.Min(T.Left, P.Left);
                double maxX = Math.Max(T.Right, P.Right);
                // Here the page is the drawing's width. Example: view from 0 to 600 and drawing
                // from 100 to 300 give a range of 0 to 600, a page of 200, a step of 50 and a
                // value of 0 + (600 − 300) = 300.
                double l = Math.Max(4, P.Width);
                double s = l / 4;
                V = minX + (maxX - P.Right);
                V = Math.Max(minX, V);
                V = Math.Min(maxX, V);

                if (minX > int.MinValue && maxX < int.MaxValue && ((double)(maxX - minX) / (double)l) <= 65536)
                {
                    try
                    {
                        this.ucLayouts.hScrollBar1.Minimum = (int)minX;
                        this.ucLayouts.hScrollBar1.Maximum = (int)maxX;
                        this.ucLayouts.hScrollBar1.LargeChange = (int)l;
                        this.ucLayouts.hScrollBar1.SmallChange = (int)s;
                        this.ucLayouts.hScrollBar1.Value = (int)V;
                    }
                    catch { }
                }
            }
            // The vertical axis repeats the horizontal logic with Bottom and Top in place of Left
            // and Right. Its page-count limit is 1024 × 1024 instead of 65536.
            if (O.Height > I.Height)
            {
                Box T = new Box(O);
                Box P = new Box(I);
                T.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);
                P.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);

                double V;
                double minY = Math.Min(T.Bottom, P.Bottom);
                double maxY = Math.Max(T.Top, P.Top);
                double l = Math.Max(4, P.Height);
                double s = l / 4;
                V = P.Bottom;
                V = Math.Max(minY, V);
                V = Math.Min(maxY, V);

                if (minY > int.MinValue && maxY < int.MaxValue && ((maxY - minY) / l) <= (1024 * 1024))
                {
                    try
                    {
                        this.vScroll1.vScrollBar1.Minimum = (int)minY;
                        this.vScroll1.vScrollBar1.Maximum = (int)maxY;
                        this.vScroll1.vScrollBar1.LargeChange = (int)l;
                        this.vScroll1.vScrollBar1.SmallChange = (int)s;
                        this.vScroll1.vScrollBar1.Value = (int)V;
                    }
                    catch { }
                }
            }
            else
            {
                Box T = new Box(I);
                Box P = new Box(O);
                T.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);
                P.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);

                double V;
                double minY = Math.Min(T.Bottom, P.Bottom);
                double maxY = Math.Max(T.Top, P.Top);
                double l = Math.Max(4, P.Height);
                double s = l / 4;
                // Mirrored in the same way as the horizontal case, measured from Top.
                V = minY + (maxY - P.Top);
                V = Math.Max(minY, V);
                V = Math.Min(maxY, V);

                if (minY > int.MinValue && maxY < int.MaxValue && ((maxY - minY) / l) <= (1024 * 1024))
                {
                    try
                    {
                        this.vScroll1.vScrollBar1.Minimum = (int)minY;
                        this.vScroll1.vScrollBar1.Maximum = (int)maxY;
                        this.vScroll1.vScrollBar1.LargeChange = (int)l;
                        this.vScroll1.vScrollBar1.SmallChange = (int)s;
                        this.vScroll1.vScrollBar1.Value = (int)V;
                    }
                    catch { }
                }
            }
            // Cleared only after both bars have been written, so setting their values cannot
            // trigger a nested recompute.
            freezescrollchange = false;
        }
        /// <summary>
        /// Same guard as the horizontal handler.
        /// </summary>
        private void vScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.freezescrollchange = true;
            scroll(sender, e);
            this.freezescrollchange = false;
        }

        /// <summary>
        /// Identical to sb4_Click.
        /// </summary>
        private void sbExtents_Click(object sender, System.EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Zoom("E", null, null);
            BaseControl.ActiveDocument.Redraw(true);
        }

        /// <summary>
        /// Identical to sb3_Click.
        /// </summary>
        private void sb1to1_Click(object sender, System.EventArgs e)
        {
            RulerObject.Visible = !RulerObject.Visible;
            SetRuleLookandFeel();
        }
        /// <summary>
        /// Rebuilds the tabs from scratch: "Model" at index 0 with image 0, then each layout with
        /// image 1. With two layouts the tabs are indices 0, 1 and 2. No tab is selected here, and
        /// this returns at once while the tab control is loading.
        /// </summary>
        public void AddTabPages()
        {
            if (this.ucLayouts.xtraTabControl1.IsLoading) return;
            // Detached while rebuilding, so clearing and adding pages does not switch the
            // document's active layout.
            this.ucLayouts.xtraTabControl1.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl1_SelectedPageChanged);

            this.ucLayouts.xtraTabControl1.TabPages.Clear();
            this.ucLayouts.xtraTabControl1.TabPages.Add("Model");
            this.ucLayouts.xtraTabControl1.TabPages[0].ImageIndex = 0;
            int cnt = 1;

            foreach (vdLayout layout in BaseControl.ActiveDocument.LayOuts)
            {
                this.ucLayouts.xtraTabControl1.TabPages.Add(layout.Name);
                this.ucLayouts.xtraTabControl1.TabPages[cnt++].ImageIndex = 1;
            }
            this.ucLayouts.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl1_SelectedPageChanged);
        }
        /// <summary>
        /// Compares captions with the active layout's name in lower case. If several tabs match,
        /// the last one wins. Because the page-changed handler is attached, this selection sets
        /// ActiveLayOut again from the tab caption.
        /// </summary>
        public void SetCurrentTab()
        {
            foreach (DevExpress.XtraTab.XtraTabPage tab in this.ucLayouts.xtraTabControl1.TabPages)
            {
                if (tab.Text.ToLower() == BaseControl.ActiveDocument.ActiveLayOut.Name.ToLower())
                {
                    this.ucLayouts.xtraTabControl1.SelectedTabPage = tab;
                }
            }
        }

        /// <summary>
        /// The setter also keeps the requested value in showLayoutTabs, because ResizeBaseControl
        /// reads the field rather than Visible, which in Windows Forms reports false while a parent
        /// is hidden.
        /// </summary>
        public bool ShowLayoutTabs
        {
            get { return this.ucLayouts.Visible; }
            set { this.ucLayouts.Visible = value; showLayoutTabs = value; ResizeBaseControl(); }
        }
        private bool showLayoutTabs = true;
        /// <summary>
        /// Cached ruler image at this control's size; it is always replaced together with the
        /// Graphics bound to it.
        /// </summary>
        private System.Drawing.Bitmap mRullerBitmap;
        private System.Drawing.Graphics mRullerGraphics;
        /// <summary>
        /// Disposes both objects and sets them to null, so the next DrawOverAll size check rebuilds
        /// them.
        /// </summary>
        private void DisposeRulerResources()
        {
            if (mRullerGraphics != null)
                mRullerGraphics.Dispose();
            mRullerGraphics = null;

            if (mRullerBitmap != null)
                mRullerBitmap.Dispose();
            mRullerBitmap = null;

        }

        /// <summary>
        /// Draws nothing until DrawOverAll has built a bitmap matching the current size, so after a
        /// resize the band waits for the next redraw. A cursor colour that is Empty, Transparent or
        /// the same ARGB value as the ruler background also suppresses it.
        /// </summary>
        private void DrawRulerMousePos(System.Drawing.Graphics graph, bool refreshruler)
        {
            if (rulerObject != null && rulerObject.Visible && rulerObject.Width != 0 && this.BaseControl.ActiveDocument != null)
            {
                if (mRullerBitmap != null && mRullerGraphics != null && mRullerBitmap.Width == this.Width && mRullerBitmap.Height == this.Height)
                {
                    if (!rulerObject.CursorColor.Equals(System.Drawing.Color.Empty) && !rulerObject.CursorColor.Equals(System.Drawing.Color.Transparent) && rulerObject.CursorColor.ToArgb() != rulerObject.BackColor.ToArgb())
                    {
                        System.Drawing.Graphics graph1 = graph;
                        // Without a caller's Graphics, a screen Graphics is created here and
                        // disposed at the end.
                        if (graph == null)
                        {
                            graph1 = this.CreateGraphics();
                            VectorDraw.Render.vdRender.PrepareGraphicsHighSpeed(graph1);
                        }
                        // Copying the cached ruler first erases the band drawn at the previous
                        // cursor position.
                        if (refreshruler)
                            rulerObject.Refresh(graph1, mRullerBitmap);
                        System.Drawing.Point mp = this.PointToClient(System.Windows.Forms.Cursor.Position);
                        // Each band is PanelWidth thick and centred on the cursor by integer
                        // division. With a PanelWidth of 10 and the cursor at y = 150, the left
                        // band spans y from 145 to 155 across the ruler's width.
                        System.Drawing.Rectangle Hrectangle = new System.Drawing.Rectangle(new System.Drawing.Point(0, mp.Y - rulerObject.PanelWidth / 2), new System.Drawing.Size(rulerObject.Width, rulerObject.PanelWidth));
                        System.Drawing.Rectangle Vrectangle = new System.Drawing.Rectangle(new System.Drawing.Point(mp.X - rulerObject.PanelWidth / 2, 0), new System.Drawing.Size(rulerObject.PanelWidth, rulerObject.Width));
                        // The outline uses the opaque text colour and the fill uses the cursor
                        // colour at alpha 128, so the ruler stays readable under the band.
                        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, rulerObject.TextColor));
                        System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(128, rulerObject.CursorColor));
                        graph1.FillRectangle(brush, Hrectangle);
                        graph1.FillRectangle(brush, Vrectangle);
                        graph1.DrawRectangle(pen, Hrectangle);
                        graph1.DrawRectangle(pen, Vrectangle);
                        if (graph == null)
                            graph1.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// The ruler width offsets the drawing from both the left and the top edges. Example: a 661
        /// x 360 client with a 29-pixel scrollbar panel, a 29-pixel tab strip and a 20-pixel ruler
        /// gives a 612 x 311 drawing at (20, 20). Hidden layout tabs leave their height to the
        /// drawing.
        /// </summary>
        internal void ResizeBaseControl()
        {
            int width, height, diff;
            Size size;
            size = this.ClientSize;
            width = size.Width - vScroll1.Width;
            // Reads the stored flag, not ucLayouts.Visible; see ShowLayoutTabs.
            height = this.ClientSize.Height - (showLayoutTabs ? ucLayouts.Height : 0);
            diff = 0;
            if (rulerObject != null && rulerObject.Visible)
                diff = rulerObject.Width;
            BaseControl.Width = width - diff;
            BaseControl.Height = height - diff;
            BaseControl.Location = new System.Drawing.Point(diff, diff);
        }
        /// <summary>
        /// Every resize recomputes the drawing control's bounds from the current client size.
        /// </summary>
        private void wcScrollableControl_Resize(object sender, System.EventArgs e)
        {
           ResizeBaseControl();
            
        }
        /// <summary>
        /// The style can change before the drawing control loads, while the ruler is still null.
        /// </summary>
        private void wcScrollableControl_StyleChanged(object sender, System.EventArgs e)
        {
            if (rulerObject != null)
                SetRuleLookandFeel();
        }
        /// <summary>
        /// Requires the ruler and an active document to exist; the colours come from the document
        /// palette.
        /// </summary>
        public void SetRuleLookandFeel()
        {
            rulerObject.BackColor = BaseControl.ActiveDocument.Palette.Background;
            rulerObject.TextColor = BaseControl.ActiveDocument.Palette.Forground;
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then leaves the child
        /// controls to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the vertical strip to the right and the tab strip to the bottom, with its height
        /// fixed at 29 by equal minimum and maximum sizes. The drawing control's location and size
        /// set here are replaced by ResizeBaseControl, and its Load handler, hooked here, performs
        /// all remaining wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.BaseControl = new VectorDrawBaseControl();
            this.vScroll1 = new vScroll();
            this.ucLayouts = new ucLayouts();
            this.SuspendLayout();
            // 
            // BaseControl
            // 
            this.BaseControl.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.BaseControl.AllowDrop = true;
            this.BaseControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.BaseControl.DisableVdrawDxf = false;
            this.BaseControl.EnableAutoGripOn = true;
            this.BaseControl.Location = new System.Drawing.Point(18, 16);
            this.BaseControl.Name = "BaseControl";
            this.BaseControl.Size = new System.Drawing.Size(608, 309);
            this.BaseControl.TabIndex = 6;
            this.BaseControl.Load += new System.EventHandler(this.vectorDrawBaseControl1_Load);
            // 
            // vScroll1
            // 
            this.vScroll1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScroll1.Location = new System.Drawing.Point(632, 0);
            this.vScroll1.Name = "vScroll1";
            this.vScroll1.Size = new System.Drawing.Size(29, 331);
            this.vScroll1.TabIndex = 10;
            // 
            // ucLayouts
            // 
            this.ucLayouts.BackColor = System.Drawing.Color.Transparent;
            this.ucLayouts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucLayouts.Location = new System.Drawing.Point(0, 331);
            this.ucLayouts.MaximumSize = new System.Drawing.Size(0, 29);
            this.ucLayouts.MinimumSize = new System.Drawing.Size(0, 29);
            this.ucLayouts.Name = "ucLayouts";
            this.ucLayouts.Size = new System.Drawing.Size(661, 29);
            this.ucLayouts.TabIndex = 9;
            // 
            // wcScrollableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vScroll1);
            this.Controls.Add(this.ucLayouts);
            this.Controls.Add(this.BaseControl);
            this.DoubleBuffered = true;

            this.LookAndFeel.SkinName = "Sharp Plus";
            this.Name = "wcScrollableControl";
            this.Size = new System.Drawing.Size(661, 360);
            this.Resize += new System.EventHandler(this.wcScrollableControl_Resize);
            this.StyleChanged += new System.EventHandler(this.wcScrollableControl_StyleChanged);
            this.ResumeLayout(false);

        }
    }
}
