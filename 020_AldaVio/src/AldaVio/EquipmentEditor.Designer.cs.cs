/*
 * Keeps part of the equipment library form in step with the user's choices. On closing, it copies
 * the main VectorDraw control's drawing into the preview control. When the file-type radio
 * selection changes, it maps the index to a creation mode on the object shown in the property
 * grid. That mode decides which tab pages are enabled and selected, and then the preview is
 * redrawn unless _FreezePropertyChange is set. A tree of equipment categories carries command
 * names in node tags, and a mouse-up on a node filters gridView1 by that tag.
 */
using System.Text;
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using VectorDraw.Generics;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Actions;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Serialize;
using AldaVio.Translation;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using VectorDraw.Professional.Control;
using System.Drawing;
using AldaVio.Interfaces;
using DevExpress.XtraPrinting;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Rebuilds the preview document from vectorDrawBaseControl1 by cloning first the model
        /// layout and then every entity of the active layout. Each Clone call is given the preview
        /// document as its target. The body runs only when the check on 2404 reports intact.
        /// </summary>
        private void frmEquipmentLibrary_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!StringProtection.StringTable.IsIntact(2404))
                return;

            // Layout of the popup is suspended for the whole rebuild and resumed only after the
            // redraw, so the container does not re-layout after each step.
            popupContainerControl1.SuspendLayout();
            // Called before any ActiveDocument access below, since every following line reads or
            // assigns through the preview's ActiveDocument.
            equipmentLibraryPreviewScrollableControl.EnsureDocument();
            equipmentLibraryPreviewScrollableControl.ActiveDocument.Model = (vdLayout)vectorDrawBaseControl1.ActiveDocument.Model.Clone(equipmentLibraryPreviewScrollableControl.ActiveDocument);

            // Emptied before the refill, so repeated closings do not stack a second set of the
            // same entities in the preview.
            equipmentLibraryPreviewScrollableControl.ActiveDocument.ActiveLayOut.Entities.RemoveAll();
            // The foreach casts each item to vdFigure, so every entity in the source active layout
            // must be a vdFigure or the cast throws.
            foreach (vdFigure ent in vectorDrawBaseControl1.ActiveDocument.ActiveLayOut.Entities)
            {
                equipmentLibraryPreviewScrollableControl.ActiveDocument.ActiveLayOut.Entities.AddItem((vdFigure)ent.Clone(equipmentLibraryPreviewScrollableControl.ActiveDocument));
            }
            // The preview is display-only, so the UCS axis and tooltips are turned off before
            // fitting and redrawing.
            equipmentLibraryPreviewScrollableControl.ActiveDocument.ShowUCSAxis = false;
            equipmentLibraryPreviewScrollableControl.ActiveDocument.EnableToolTips = false;
            // Runs a zoom command whose text comes from the string table, then Redraw(true) shows
            // the result.
            equipmentLibraryPreviewScrollableControl.ActiveDocument.CommandAction.Zoom(StringProtection.StringTable.Get(579758), null, null);
            equipmentLibraryPreviewScrollableControl.ActiveDocument.Redraw(true);
            popupContainerControl1.ResumeLayout();
        }

        /// <summary>
        /// Handles a file-type change: sets CreationMode (and for mechanical types
        /// MechanicalViewRule) on the grid's DisplayPropertyInfo, updates tabs, refreshes the grid
        /// and redraws the preview. It returns early when the check on 2408 reports intact, or when
        /// nothing is selected.
        /// </summary>
        private void PropertyValueChanged(object sender, EventArgs e)
        {
            if (StringProtection.StringTable.IsIntact(2408))
                return;

            // A direct cast, so a selected object of any other type throws instead of yielding
            // null.
            DisplayPropertyInfo dp = (DisplayPropertyInfo)equipmentLibraryLookPropertyGrid.SelectedObject;
            if (dp == null)
                return;

            // Index 0 maps to FunctionalBlock, 1 to ConceptLowDetail and 2 to ConceptHighDetail.
            // Indexes 3 and 4 both give MechanicalFrontElevation and differ only in the view rule;
            // for example, index 4 gives CreateFromDimensions. Any other index, such as -1 with no
            // selection, leaves dp unchanged but still runs the tab update and preview below.
            switch (rdFileType.SelectedIndex)
            {
                case 0:
                    {
                        dp.CreationMode = CreationModes.FunctionalBlock;
                        break;
                    }
                case 1:
                    {
                        dp.CreationMode = CreationModes.ConceptLowDetail;
                        break;
                    }
                case 2:
                    {
                        dp.CreationMode = CreationModes.ConceptHighDetail;
                        break;
                    }
                case 3:
                    {
                        dp.CreationMode = CreationModes.MechanicalFrontElevation;
                        dp.MechanicalViewRule = MechanicalViewRules.ShowDwginPath;
                        break;
                    }
                case 4:
                    {
                        dp.CreationMode = CreationModes.MechanicalFrontElevation;
                        dp.MechanicalViewRule = MechanicalViewRules.CreateFromDimensions;
                        break;
                    }
            }

            // The tab update is bracketed by FreezePropertyChangedEvent(true) and (false) on dp.
            // If FeedEquipmentSettings throws, dp is left frozen.
            dp.FreezePropertyChangedEvent(true);
            FeedEquipmentSettings(dp.CreationMode);
            dp.FreezePropertyChangedEvent(false);
            equipmentLibraryLookPropertyGrid.Refresh();
            // _FreezePropertyChange skips only the preview redraw; the mode, tabs and grid have
            // already been updated by this point.
            if (_FreezePropertyChange) return;
            UpdatePreview(vectorDrawBaseControl1.ActiveDocument);
        }

        /// <summary>
        /// Chooses the selected tab and which of the four tab pages are enabled for a creation
        /// mode, taking the application mode into account. It does nothing unless the check on 2412
        /// reports intact. FunctionalBlock and both Concept modes share one layout, and Properties
        /// stays disabled for them. MechanicalSideElevation and any unlisted mode leave the tabs as
        /// they are.
        /// </summary>
        private void FeedEquipmentSettings(CreationModes objType)
        {
            if (StringProtection.StringTable.IsIntact(2412))
            {
                switch (objType)
                {
                    case CreationModes.FunctionalBlock:
                        {
                            // In Schematics mode only the Drawing tab stays enabled; in other
                            // modes Options and Preview are enabled as well.
                            if (_application.AppMode == AppModes.Schematics)
                            {
                                tabPanel1.SelectedTabPage = tabDrawing;
                                tabDrawing.PageEnabled = true;
                                tabOptions.PageEnabled = false;
                                tabPreview.PageEnabled = false;
                                tabProperties.PageEnabled = false;
                            }
                            else
                            {
                                tabPanel1.SelectedTabPage = tabDrawing;
                                tabDrawing.PageEnabled = true;
                                tabOptions.PageEnabled = true;
                                tabPreview.PageEnabled = true;
                                tabProperties.PageEnabled = false;
                            }
                            break;
                        }
                    case CreationModes.ConceptHighDetail:
                        {
                            if (_application.AppMode == AppModes.Schematics)
                            {
                                tabPanel1.SelectedTabPage = tabDrawing;
                                tabDrawing.PageEnabled = true;
                                tabOptions.PageEnabled = false;
                                tabPreview.PageEnabled = false;
                                tabProperties.PageEnabled = false;
                            }
                            else
                            {
                                tabPanel1.SelectedTabPage = tabDrawing;
                                tabDrawing.PageEnabled = true;
                                tabOptions.PageEnabled = true;
                                tabPreview.PageEnabled = true;
                                tabProperties.PageEnabled = false;
                            }
                            break;
                        }
                    case CreationModes.ConceptLowDetail:
                        {
                            if (_application.AppMode == AppModes.Schematics)
                            {
                                tabPanel1.SelectedTabPage = tabDrawing;
                                tabDrawing.PageEnabled = true;
                                tabOptions.PageEnabled = false;
                                tabPreview.PageEnabled = false;
                                tabProperties.PageEnabled = false;
                            }
                            else
                            {
                                tabPanel1.SelectedTabPage = tabDrawing;
                                tabDrawing.PageEnabled = true;
                                tabOptions.PageEnabled = true;
                                tabPreview.PageEnabled = true;
                                tabProperties.PageEnabled = false;
                            }
                            break;
                        }
                    // Both application modes give the same result: the Properties tab is selected
                    // and is the only one enabled.
                    case CreationModes.MechanicalFrontElevation:
                        {
                            if (_application.AppMode == AppModes.Schematics)
                            {
                                tabPanel1.SelectedTabPage = tabProperties;
                                tabDrawing.PageEnabled = false;
                                tabOptions.PageEnabled = false;
                                tabPreview.PageEnabled = false;
                                tabProperties.PageEnabled = true;
                            }
                            else
                            {
                                tabPanel1.SelectedTabPage = tabProperties;
                                tabDrawing.PageEnabled = false;
                                tabOptions.PageEnabled = false;
                                tabPreview.PageEnabled = false;
                                tabProperties.PageEnabled = true;
                            }
                            break;
                        }
                    case CreationModes.MechanicalSideElevation:
                        break;
                    // Selects tabDrawing while enabling only tabProperties, in both application
                    // modes.
                    case CreationModes.MechanicalPlanView:
                        {
                            if (_application.AppMode == AppModes.Schematics)
                            {
                                tabPanel1.SelectedTabPage = tabDrawing;
                                tabDrawing.PageEnabled = false;
                                tabOptions.PageEnabled = false;
                                tabPreview.PageEnabled = false;
                                tabProperties.PageEnabled = true;
                            }
                            else
                            {
                                tabPanel1.SelectedTabPage = tabDrawing;
                                tabDrawing.PageEnabled = false;
                                tabOptions.PageEnabled = false;
                                tabPreview.PageEnabled = false;
                                tabProperties.PageEnabled = true;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Adds an empty root node to tlEquipment and two children under it. Each child gets
        /// display text and a command name from the string table, with image 7 and selected image
        /// 12. The root has no Tag, so clicking it leaves the grid filter alone.
        /// </summary>
        private void CreatePropertyGridProperties()
        {
            TreeListNode tln = null;
            tln = tlEquipment.AppendNode(null, null);
            RegisterChildNode(StringProtection.StringTable.Get(579764), StringProtection.StringTable.Get(579778),
                              tln, 7, 12, tlEquipment);
            RegisterChildNode(StringProtection.StringTable.Get(579792), StringProtection.StringTable.Get(579814),
                              tln, 7, 12, tlEquipment);
        }

        /// <summary>
        /// Appends a single-column node under ParentNode, passing -1 as the last image argument. It
        /// stores CommandName in Tag, which tlEquipment_MouseUp later builds into a filter.
        /// ParentNode must not be null, since its Id is read.
        /// </summary>
        public TreeListNode RegisterChildNode(string NodeDisplayText, string CommandName, TreeListNode ParentNode, int ImagelistIndex, int SelectedImageIndex, TreeList tl)
        {
            TreeListNode tn = tl.AppendNode(new object[] { NodeDisplayText }, ParentNode.Id, ImagelistIndex, SelectedImageIndex, -1);
            tn.Tag = CommandName;
            return tn;
        }

        /// <summary>
        /// Appends one root node with no data, no parent and no Tag.
        /// </summary>
        private void FillEquipmentList()
        {
            tlEquipment.AppendNode(null, null);
        }

        /// <summary>
        /// Hit-tests the release point. Empty space clears the filter so all rows show, and a node
        /// without a Tag keeps the current filter. Otherwise the filter is built as the
        /// string-table prefix, then the tag text, then the string-table suffix.
        /// </summary>
        void tlEquipment_MouseUp(object sender, MouseEventArgs e)
        {
            TreeListHitInfo info = tlEquipment.CalcHitInfo(new Point(e.X, e.Y));
            TreeListNode node = info.Node;
            if (node == null)
                gridView1.ActiveFilterString = "";
            else
            {
                if (node.Tag == null) return;

                String selectedEquipmentType = node.Tag.ToString();
                gridView1.ActiveFilterString = StringProtection.StringTable.Get(579836) + selectedEquipmentType + StringProtection.StringTable.Get(579864);
            }
        }

        /// <summary>
        /// No action; filtering is handled on mouse up.
        /// </summary>
        private void tlEquipment_MouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}
