/*
 * Handles dragging a block from the insert list onto the active drawing, changing the wire type,
 * and binding the cable settings to the editors. A drag waits for the user to pick a reference
 * point, then, inside one undo group, draws a one-to-one cable ending at that point, inserts the
 * dragged block at the cable's start and moves it by a computed center point. The drag uses the
 * shared cableInfo settings and the spinEdit10 distance, and it resets the draw helper's mode when
 * it finishes. Changing the wire type enables the matching spin editors, updates cableInfo's bus
 * flag and Y point position, and redraws the preview.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using AldaVio.Interfaces;
using VectorDraw.Render;

namespace AldaVio
{
    public partial class ucDrawCables : DevExpress.XtraEditors.XtraUserControl, IGlobalDrawingSettingsChanged
    {
        #region "event processing"
        private void lstInserts_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            frmDraw activeform=null;
            gPoint RefPt=null;
            gPoint Ipt;
            gPoint center;
            vdSelection sel=null;
            vdInsert ins;
            vdInsert placed;
            vdPolyline pl;
            DrawCableFunctions dc;
            string sinitialblockname;

            if (!StringProtection.StringTable.IsIntact(912)) return;
            if (this.parentform.ActiveMdiChild == null) return;
            if (this.parentform.ActiveMdiChild is frmDraw)
            {
                activeform=(frmDraw)parentform.ActiveMdiChild;
            }
            if (activeform == null) return;
            // The dragged item is kept in a field because its Name and Tag are read again after
            // the pick.
            DraggingItem=(ListViewItem)e.Item;
            listView2.Cursor = Cursors.Cross;
            activeform.dynamicDrawHelper.Mode = DynamicDrawHelper.DrawType.wcAutoPlaceSrcSys;

            // The block name and distance are set before the pick so the draw helper can preview
            // the placement. The name is cleared once the pick returns.
            activeform.dynamicDrawHelper.AutoPlaceSrcSysBlockName = DraggingItem.Name;
            activeform.dynamicDrawHelper.AutoPlaceDestDist = (double)spinEdit10.Value;
            RefPt = null;
            // Redraws so the new draw mode shows before the interactive reference-point pick
            // starts.
            activeform.vdScrollableControl1.BaseControl.ActiveDocument.Redraw(false);

            ((VectorDraw.Professional.ActionUtility.Utility)activeform.vdScrollableControl1.BaseControl.ActiveDocument.Utility).getUserRefPoint(new gPoint(0.0, 0.0), out RefPt);

            activeform.dynamicDrawHelper.AutoPlaceSrcSysBlockName = "";
            // A cancelled pick returns here, with the draw mode reset, before the undo group is
            // opened and before anything is drawn.
            if (RefPt == null)
            {
                activeform.dynamicDrawHelper.Mode = DynamicDrawHelper.DrawType.wcDrawNone;
                return;
            }

            // Opens the undo group that is closed at the end of this method, so the cable and the
            // inserted block undo together.
            activeform.vdScrollableControl1.BaseControl.ActiveDocument.UndoHistory.StoreUndoGroup(true, "Draw Cables");

            // The cable starts spinEdit10 units left of the picked point on the same row. For
            // example, a pick at (100, 50) with a value of 20 gives a start of (80, 50).
            Ipt = new gPoint(RefPt.x - (double)spinEdit10.Value, RefPt.y);
            dc = new DrawCableFunctions(workspace);

            // Property events stay frozen while the cable settings are assigned one by one and are
            // released after the last one.
            cableInfo.FreezePropertyChangedEvent(true);
            cableInfo.CableRelationship = DrawCableInfo.CableRelationships.OneToOne;
            cableInfo.EndPoint = RefPt;
            cableInfo.StartPoint = Ipt;
            cableInfo.CableBubbleDrawMode = DrawCableInfo.CableBubbleDrawModes.Normal;
            cableInfo.FreezePropertyChangedEvent(false);

            // DrawCableEx builds the polyline from cableInfo. The result is then registered with
            // the active drawing, given document defaults and added to the active layout so it is
            // drawn.
            pl = dc.DrawCableEx(AldaVio.Translation.xlate.TR("Start Next Cable continue select Insert Row last"), cableInfo, null, null, workspace.ActiveDrawing);
            pl.SetUnRegisterDocument(workspace.ActiveDrawing);
            pl.SetDocumentDefaults();
            workspace.ActiveDrawing.ActiveLayOut.Entities.AddItem(pl);
            pl.Invalidate();

            // The block name is the file name of the item's Tag path without its extension, so
            // "pump.vdml" gives "pump".
            sinitialblockname = System.IO.Path.GetFileNameWithoutExtension((string)DraggingItem.Tag);

            // This insert is never added to the document. It is used only to check whether a block
            // with that name exists.
            ins = new vdInsert();
            ins.SetUnRegisterDocument(activeform.vdScrollableControl1.BaseControl.ActiveDocument);
            ins.SetDocumentDefaults();
            ins.Block = activeform.vdScrollableControl1.BaseControl.ActiveDocument.Blocks.FindName(sinitialblockname);

            // Inserts the block at the cable's start point with scale 1 and rotation 0.
            activeform.vdScrollableControl1.BaseControl.ActiveDocument.CommandAction.CmdInsert(sinitialblockname, Ipt, 1.0, 1.0, 0.0);

            if (ins.Block != null)
            {
                activeform.vdScrollableControl1.BaseControl.ActiveDocument.CommandAction.CmdSelect(StringProtection.StringTable.Get(164374));
                // Looks up the "AUTOPLACEINSERT" selection. If it is missing, a selection is added
                // and looked up again.
                sel = activeform.vdScrollableControl1.BaseControl.ActiveDocument.Selections.FindName("AUTOPLACEINSERT");
                if (sel == null)
                {
                    activeform.vdScrollableControl1.BaseControl.ActiveDocument.Selections.Add(StringProtection.StringTable.Get(164400));
                    sel = activeform.vdScrollableControl1.BaseControl.ActiveDocument.Selections.FindName(StringProtection.StringTable.Get(164414));
                }
                // The named selection is emptied and then refilled with the entity that CmdInsert
                // just added. Only its first entry is checked and moved.
                sel.RemoveAll();
                // Takes the last entity in the active layout, which is where CmdInsert's new
                // insert is expected to be.
                sel.AddItem(activeform.vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.Entities[activeform.vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.Entities.Count - 1]);

                if (sel.Count > 0 && sel[0] is vdInsert)
                {
                    placed = (vdInsert)sel[0];
                    // When a center point is found, CmdMove shifts the insert by the offset from
                    // that point to its insertion point.
                    center = KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.CFJGNOGCAPHLGBPBHHFJOLLCBDKPIAJOOIJH.AKNIHLGBGKANFPHAHEHOHAGPFKIEGBKDJGMA(placed);
                    if (center != null)
                    activeform.vdScrollableControl1.BaseControl.ActiveDocument.CommandAction.CmdMove(sel, center, placed.InsertionPoint);
                }
            }

            // For items whose lowercased name starts with the table string, the vertex order is
            // reversed so the cable runs the other way, and Update rebuilds it.
            if (DraggingItem.Name.ToLower().StartsWith(StringProtection.StringTable.Get(164428)))
            {
                pl.VertexList.Reverse();
                pl.Update();
            }

            // Closes the undo group and returns the draw helper to no drawing.
            activeform.vdScrollableControl1.BaseControl.ActiveDocument.UndoHistory.StoreUndoGroup(false, "Placed Custom Device");
            activeform.dynamicDrawHelper.Mode = DynamicDrawHelper.DrawType.wcDrawNone;
        }

        /// <summary>
        /// Resets the cursor that the drag set, and also the cursor of the other list.
        /// </summary>
        private void lstInserts_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            listView2.Cursor = Cursors.Default;
            listView1.Cursor = Cursors.Default;
        }
        #endregion

        #region "Construction"

        private void ucDrawCables_Load(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region "event processing"

        private void rdoWireTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (StringProtection.StringTable.IsIntact(916))
                return;
            if (cableInfo == null)
                return;
            // isLoading is raised while the editors and cableInfo change and lowered before the
            // property window refreshes.
            isLoading = true;
            spinEdit5.Enabled = false;
            spinEdit6.Enabled = false;
            spinEdit7.Enabled = false;
            spinEdit8.Enabled = false;
            spinEdit9.Enabled = false;
            int mode = radioGroup1.SelectedIndex;
            // All five spin editors are disabled first, so each case enables only its own set. An
            // index outside 0 to 3, such as -1 with nothing selected, leaves them all disabled and
            // cableInfo unchanged.
            switch (mode)
            {
                case 0:
                    {
                        // Stored values are restored only when they are not smaller than the
                        // current ones. For example, storedY 10 with YDelta 5 gives 10, while a
                        // YDelta of 12 stays 12.
                        if (storedY >= cableInfo.YDelta)
                        {
                            cableInfo.YDelta = storedY;
                        }
                        if (storedX >= cableInfo.EndOffset)
                        {
                            cableInfo.EndOffset = storedX;
                        }
                        spinEdit6.Enabled = true;
                        spinEdit7.Enabled = true;
                        spinEdit5.Enabled = true;
                        cableInfo.ShowBussFlag = false;
                        cableInfo.YPointPosition = DrawCableInfo.YpointPositions.Middle;
                        break;
                    }
                // Cases 1 to 3 show the bus flag and differ only in the Y point position: top,
                // bottom or automatic.
                case 1:
                    {
                        spinEdit5.Enabled = true;
                        spinEdit8.Enabled = true;
                        spinEdit9.Enabled = true;
                        cableInfo.ShowBussFlag = true;
                        cableInfo.YPointPosition = DrawCableInfo.YpointPositions.Top;
                        break;
                    }
                case 2:
                    {
                        spinEdit5.Enabled = true;
                        spinEdit8.Enabled = true;
                        spinEdit9.Enabled = true;
                        cableInfo.ShowBussFlag = true;
                        cableInfo.YPointPosition = DrawCableInfo.YpointPositions.Bottom;
                        break;
                    }
                case 3:
                    {
                        spinEdit5.Enabled = true;
                        spinEdit8.Enabled = true;
                        spinEdit9.Enabled = true;
                        cableInfo.ShowBussFlag = true;
                        cableInfo.YPointPosition = DrawCableInfo.YpointPositions.Auto;
                        break;
                    }
            }
            isLoading = false;
            propWindow.Refresh();
            // Redraws the preview with the updated settings.
            InsertDrawing();
        }
        #endregion

        private void UpdateDisplay()
        {
        }

        private void InitializeBindings()
        {
            // The binding source, the property window and the editors all share the same cableInfo
            // object.
            this.bindingSource1.DataSource = this.cableInfo;
            base.DataBindings.Clear();
            // Bound values are written back as soon as a property changes, not when focus is lost.
            this.DataBindings.DefaultDataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
            this.propWindow.SelectedObject = this.cableInfo;
            // Fills the two image combo boxes with the values of the Y position and bubble draw
            // mode enums.
            this.imageComboBoxEdit2.Properties.Items.AddEnum(typeof(DrawCableInfo.YpointPositions));
            this.imageComboBoxEdit1.Properties.Items.AddEnum(typeof(DrawCableInfo.CableBubbleDrawModes));
        }
    }
}
