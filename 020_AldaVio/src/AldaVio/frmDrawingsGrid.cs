/*
 * Shows every drawing record from the workspace's data layer in a master grid with four detail
 * levels (Lines, Symbol, Harness, Legend), each its own GridView with a fixed column set. On Load
 * the shared drawings collection is reset and fully loaded and handed to the base form's
 * Collection. LoadRepository then builds the detail views and styles the master columns, and
 * LoadFormLayout runs after it. The Show button in each detail row reads the focused row's GUID
 * and name, looks the drawing up again on the current project connection, and passes both to
 * _Utilities.ZoomShowWCEntity. NeedsRefresh marks the title with "*", and a handler on the base
 * Refreshed event restores the saved title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using AldaVio.Delegates;

using AldaVio.Properties;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;

using EntitySpaces.Interfaces;

namespace AldaVio
{
    public partial class frmDrawingsGrid : AldaVio.GridFormBase.GridFormBase, INeedsRefresh
    {

        /// <summary>
        /// Source of data access and the current project connection. It is set only by the
        /// Workspace constructor, and Load dereferences it, so the form must be built with that
        /// constructor before it is shown.
        /// </summary>
        private Workspace _Workspace;
        /// <summary>
        /// Helper whose ZoomShowWCEntity receives the file name and matched drawing from the Show
        /// button handler.
        /// </summary>
        private Utilities _Utilities;
        /// <summary>
        /// Title as it was at construction, before NeedsRefresh appends "*". The Refreshed handler
        /// puts it back.
        /// </summary>
        private string _OriginalText;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer constructor. It only builds the controls and leaves _Workspace unset.
        /// </summary>
        public frmDrawingsGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so InitializeComponent runs first and Text
        /// already holds the designer title when _OriginalText copies it.
        /// </summary>
        public frmDrawingsGrid(Workspace ws) : this()
        {
            _Workspace = ws;
            // Gives the same workspace to the base grid form.
            Application = ws;
            _OriginalText = Text;
        }

        // The Show column's button editor with its one button (set up in LoadRepository).
        private RepositoryItemButtonEdit repositoryItemButtonEdit1 = new RepositoryItemButtonEdit { Buttons = { new EditorButton() } };
        /// <summary>
        /// Both bar items are hidden in LoadRepository by setting Visibility to Never.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
        private DevExpress.XtraBars.BarButtonItem barDeleteFromProject = new DevExpress.XtraBars.BarButtonItem();


        /// <summary>
        /// The order is: load data, assign Collection, build views and column settings, apply the
        /// saved layout, then hook the title-reset handler.
        /// </summary>
        void frmDrawingsGrid_Load(object sender, EventArgs e)
        {

            // Runs on each Refreshed event and drops any "*" marker by restoring the title
            // captured at construction.
            AldaVio.Delegates.WCGenericEventHandler eh = delegate(object s, AldaVio.Delegates.WCGenericEventArgs arg)
            {
                this.Text = _OriginalText;

            };

            // Clears conditions left on the shared collection's query, so LoadAll fetches every
            // drawing rather than a filtered subset.
            _Workspace.DataAccess.DrawingsCollection.QueryReset();
            _Workspace.DataAccess.DrawingsCollection.LoadAll();

            // LoadRepository indexes gridView1.Columns by this collection's column names, so those
            // master columns must exist before it runs.
            Collection = _Workspace.DataAccess.DrawingsCollection;

            LoadRepository();
            LoadFormLayout();

            // With auto width off, columns keep their own widths and the grid scrolls sideways
            // instead of squeezing into the form.
            gridView1.OptionsView.ColumnAutoWidth = false;

            this.Refreshed += eh;

            // The master row's expand button takes all four detail levels into account, not only
            // one relation.
            gridView1.OptionsDetail.SmartDetailExpandButtonMode =
                DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.CheckAllDetails;

        }

        /// <summary>
        /// Detail views indexed in step with fCaptions, so index i pairs a view with its level
        /// name.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.GridView[] fGridViews;
        /// <summary>
        /// Each caption serves as both the LevelTree relation name and the view's ViewCaption.
        /// </summary>
        string[] fCaptions;


        /// <summary>
        /// Builds the four detail views and their columns, sets up the shared Show button editor,
        /// and applies read-only styling and captions to the master view. Load calls it once, after
        /// Collection is set.
        /// </summary>
        private void LoadRepository()
        {
            int count = gridControl1.LevelTree.Nodes.Count;
            System.Console.WriteLine(count.ToString());

            #region Create the Child Grids
            // This array will store the four new grid views, which we need to
            // set up as details to our master level gridview.
            fGridViews = new DevExpress.XtraGrid.Views.Grid.GridView[4];
            // The loop branches i == 0..3 assume this exact order, so reordering captions would
            // give a level the wrong column set.
            fCaptions = new string[4];
            fCaptions[0] = "Lines";
            fCaptions[1] = "Symbol";
            fCaptions[2] = "Harness";
            fCaptions[3] = "Legend";

            #region Ref/Rep/ViewCaption
            // One editor instance is shared by the Show column of all four detail views, so this
            // single ButtonClick hookup serves every level.
            repositoryItemButtonEdit1.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            repositoryItemButtonEdit1.Buttons[0].IsLeft = true;
            repositoryItemButtonEdit1.Buttons[0].ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            repositoryItemButtonEdit1.Buttons[0].Image = AldaVio.Properties.Resources.magnifier_medium_left;
            repositoryItemButtonEdit1.Buttons[0].Caption = AldaVio.Translation.xlate.TR("Zoom Show Entity");
            repositoryItemButtonEdit1.ButtonClick += new ButtonPressedEventHandler(repositoryItemButtonEdit1_ButtonClick);
            #endregion

            // Each view is bound to gridControl1, registered under its caption, and then given its
            // own columns.
            for (int i = 0; i < 4; i++)
            {
                // create the view instance
                fGridViews[i] = new DevExpress.XtraGrid.Views.Grid.GridView(gridControl1);
                fGridViews[i].OptionsDetail.ShowDetailTabs = true;
                fGridViews[i].OptionsDetail.EnableDetailToolTip = true;
                fGridViews[i].OptionsView.ShowGroupPanel = false;
                fGridViews[i].PopulateColumns();
                // The first argument is the relation name, so the level shows rows only where the
                // bound data has a relation of that name.
                gridControl1.LevelTree.Nodes.Add(fCaptions[i], fGridViews[i]);

                if (i == 0) // Lines
                {
                    this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Element_Name).VisibleIndex = 0;
                    this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.DrawingName).VisibleIndex = 1;
                    this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.User_Instance_ID_02).VisibleIndex = 2;
                    // A VisibleIndex of -1 keeps the GUID column in the view but hidden, so the
                    // button handler can still read it from the focused row.
                    this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.User_Instance_ID_01).VisibleIndex = -1;
                    this.fGridViews[i].Columns[CoreAdapterDAL.cColumnNames.Element_Name].Caption = "Description";

                    // The Show button sits on the DrawingName column. The cell still holds the
                    // drawing name, which the handler reads as the file name.
                    GridColumn showColumn = this.fGridViews[i].Columns[CoreAdapterDAL.cColumnNames.DrawingName];
                    showColumn.Caption = "Show";
                    showColumn.ColumnEdit = repositoryItemButtonEdit1;
                }
                else
                    if (i == 1) // Symbol
                    {
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Element_Name).VisibleIndex = 0;
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Connection_Point_Name).VisibleIndex = 1;
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Equipment_Ref_Des).VisibleIndex = 2;
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Connector_Ref_Des).VisibleIndex = 3;
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Location_Name).VisibleIndex = 4;
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Harness_Name).VisibleIndex = 5;
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.DrawingName).VisibleIndex = 6;
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.User_Instance_ID_02).VisibleIndex = 7;
                        // Symbol rows also carry User_Instance_ID_02 visibly, and ID_01 stays
                        // hidden for the handler's GUID lookup.
                        fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.User_Instance_ID_01).VisibleIndex = -1;

                        GridColumn showColumn = fGridViews[i].Columns[CoreAdapterDAL.cColumnNames.DrawingName];
                        showColumn.Caption = "Show";
                        showColumn.ColumnEdit = repositoryItemButtonEdit1;
                    }
                    else
                        if (i == 2) // Harness
                        {
                            fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Harness_Name).VisibleIndex = 0;
                            fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Connector_Ref_Des).VisibleIndex = 1;
                            fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Equipment_Ref_Des).VisibleIndex = 2;
                            fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Location_Name).VisibleIndex = 2;
                            fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.DrawingName).VisibleIndex = 2;
                            // Harness and Legend add only User_Instance_ID_01. The handler tries
                            // that column first, so it finds the GUID without ID_02.
                            fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.User_Instance_ID_01).VisibleIndex = -1;
                            fGridViews[i].Columns[CoreAdapterDAL.cColumnNames.Harness_Name].Caption = "Harness";

                            GridColumn showColumn = fGridViews[i].Columns[CoreAdapterDAL.cColumnNames.DrawingName];
                            showColumn.Caption = "Show";
                            showColumn.ColumnEdit = repositoryItemButtonEdit1;
                        }
                        else

                            if (i == 3) // Legend
                            {
                                // The Legend columns mirror Symbol's reference fields without
                                // Connection_Point_Name.
                                this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Element_Name).VisibleIndex = 0;
                                this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Equipment_Ref_Des).VisibleIndex = 1;
                                this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Connector_Ref_Des).VisibleIndex = 2;
                                this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Location_Name).VisibleIndex = 3;
                                this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.Harness_Name).VisibleIndex = 4;
                                this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.DrawingName).VisibleIndex = 5;
                                this.fGridViews[i].Columns.AddField(CoreAdapterDAL.cColumnNames.User_Instance_ID_01).VisibleIndex = -1;

                                GridColumn showColumn = this.fGridViews[i].Columns[CoreAdapterDAL.cColumnNames.DrawingName];
                                showColumn.Caption = "Show";
                                showColumn.ColumnEdit = repositoryItemButtonEdit1;
                            }

                // ShowAlways draws the Show button in every cell, not just the one being edited,
                // so one click triggers it.
                this.fGridViews[i].ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
                // The caption appears in the detail tab when ShowDetailTabs is on.
                this.fGridViews[i].ViewCaption = fCaptions[i];


            }

            #endregion

            // The cast turns each query item into its column name. DrawingName and DrawingPath
            // become non-editable and are shaded Linen with black text.
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.DrawingName].OptionsColumn.ReadOnly = true;
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.DrawingPath].OptionsColumn.ReadOnly = true;
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.DrawingName].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.DrawingPath].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.DrawingName].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.DrawingPath].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.DrawingName].OptionsColumn.AllowEdit = false;
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.DrawingPath].OptionsColumn.AllowEdit = false;

            // The generic User1..User4 fields get readable captions.
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.User1].Caption = "Description";
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.User2].Caption = "Notes";
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.User3].Caption = "GUID";
            gridView1.Columns[(string)_Workspace.DataAccess.DrawingsCollection.Query.User4].Caption = "Is New to Current Project";

            // Disables deleting rows through the embedded navigator.
            gridControl1.EmbeddedNavigator.Buttons.Remove.Enabled = false;

            barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barDeleteFromProject.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // Lets the user select blocks of cells in the master view instead of whole rows.
            gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;

        }


        /// <summary>
        /// Uses whichever view has focus, which is the detail view that owns the clicked button. It
        /// reads a GUID (ID_01, else ID_02) and a name (DrawingName, else Element_Name). It returns
        /// early on a null GUID or an empty name, otherwise queries the drawing by GUID and zooms
        /// on the first match.
        /// </summary>
        void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GridView gridView = gridControl1.FocusedView as GridView;
            if (gridView == null)
                return;

            DevExpress.XtraGrid.Columns.GridColumn guidColumn =
                gridView.Columns.ColumnByFieldName(CoreAdapterDAL.cColumnNames.User_Instance_ID_01);
            if (guidColumn == null)
                guidColumn = gridView.Columns.ColumnByFieldName(CoreAdapterDAL.cColumnNames.User_Instance_ID_02);

            object value = gridView.GetFocusedRowCellValue(guidColumn);
            if (value == null)
                return;

            // Unboxing cast, so the cell must hold a boxed Guid.
            Guid val = (Guid)gridView.GetFocusedRowCellValue(guidColumn);

            DevExpress.XtraGrid.Columns.GridColumn column =
                gridView.Columns.ColumnByFieldName(CoreAdapterDAL.cColumnNames.DrawingName);
            if (column == null)
                column = gridView.Columns.ColumnByFieldName(CoreAdapterDAL.cColumnNames.Element_Name);

            string FileName = (string)gridView.GetFocusedRowCellValue(column);

            if (string.IsNullOrEmpty(FileName))
                return;

            AldaVio.ProjectFile.DAL.DrawingsCollection dc = new AldaVio.ProjectFile.DAL.DrawingsCollection();
            // Points the fresh collection at the current project connection before the query runs.
            dc.es.Connection.Name = _Workspace.CurrentProjectConnection.Name;
            dc.Query.Where(dc.Query.DrawingGUID == val);
            // Load returns true only when at least one row matched, so dc[0] is the first drawing
            // with that GUID.
            if (dc.Query.Load())
            {

                _Utilities.ZoomShowWCEntity(FileName, dc[0]);

            }

        }

        /// <summary>
        /// Marks the title as stale. The Contains check adds the marker only once: "Drawings"
        /// becomes "Drawings*", and a second call leaves it unchanged.
        /// </summary>
        public void NeedsRefresh()
        {
            if (this.Text.Contains(AldaVio.Translation.xlate.TR("*"))) return;
            this.Text = this.Text + AldaVio.Translation.xlate.TR("*");
        }


        #region Form Designer Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not during finalization,
            // then lets the base form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            repositoryItemProgressBar1.BeginInit();

            SuspendLayout();
            //
            // frmDrawingsGrid
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(706, 344);
            this.Name = "frmDrawingsGrid";

            this.Load += new System.EventHandler(this.frmDrawingsGrid_Load);
            repositoryItemProgressBar1.EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
