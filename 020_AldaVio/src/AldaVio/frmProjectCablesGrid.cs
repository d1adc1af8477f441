/*
 * Shows the cables of a project in an editable DevExpress grid, or, when built with a connection,
 * a read-only list of the cables loaded through that connection's name. OnModuleLoad binds the
 * chosen collection, attaches dropdown editors, hides key columns, colours the source and
 * destination columns and restores the saved layout. Each dropdown rebuilds its items from the
 * project or global equipment database when its popup opens, using values from the focused row.
 * When a row's named path changes, the cable length is computed from that path's record in the
 * shared mNamedPaths collection and written into the User 1 column. Search, adding a cable through
 * a dialog and the unsaved-changes caption marker run on top of the same bound collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EntitySpaces.Interfaces;
using AldaVio.GridFormBase;
using AldaVio.ProjectFile.DAL;
using AldaVio.Permissions.DAL;
using AldaVio.Delegates;
using AldaVio.Translation;


namespace AldaVio
{
    public partial class frmProjectCablesGrid : GridFormBase.GridFormBase, INeedsRefresh
    {
        #region PROPERTIES

        /// <summary>
        /// Workspace passed in by the constructor; its current project connection, global equipment
        /// connection and DataAccess collections are used by every load, lookup and save below.
        /// </summary>
        Workspace mApp;
        /// <summary>
        /// Set only by the second constructor; when not null, OnModuleLoad shows just that
        /// connection's cables, read-only, and skips the editor and event setup.
        /// </summary>
        esConnectionElement mSelectedConnection;
        
        /// <summary>
        /// Named paths of the current project, used to look up the path lengths
        /// </summary>
        NamedPathsCollection mNamedPaths = new NamedPathsCollection();

        /// <summary>
        /// Caption that is put back on the form by OnRestoreCaption
        /// </summary>
        string mCurrentCellText = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCableTypeManufacturerLookUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCableTypes;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riSources;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCableFromSystems;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riDestinations;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riEquipment;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riEquipmentNameLookUp;
        private System.Windows.Forms.BindingSource CurrentEquipmentSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riNamedPaths;

        #endregion PROPERTIES

        /// <summary>
        /// Builds the designer components and stores the workspace; no data is loaded until the
        /// Load event runs OnModuleLoad.
        /// </summary>
        public frmProjectCablesGrid(Workspace app)
        {
            InitializeComponent();
            mApp = app;
        }

        /// <summary>
        /// Chains to the first constructor, then keeps only the connection element, which switches
        /// OnModuleLoad into its single-connection, read-only mode.
        /// </summary>
        public frmProjectCablesGrid(Workspace app, AldaVio.ProjectFileFunctions.ProjectLocatorConnectionElement conn) : this(app)
        {
            mSelectedConnection = conn.ConnectionElement;
        }

        #region METHODS

        /// <summary>
        /// Reloads every cable row from the current project connection into a new collection and
        /// hands it to the grid, then lets the base class finish the show-all action.
        /// </summary>
        public override void DoShowAll()
        {
            CablesCollection coll = new CablesCollection();
            coll.es.Connection.Name = mApp.CurrentProjectConnection.Name;
            // Clears any filter left on this query object before LoadAll, so the load is not
            // narrowed.
            coll.QueryReset();
            coll.LoadAll();
            // Rows are ordered by the User3 column, matching the order used by search and by the
            // module load.
            coll.Sort = CablesMetadata.ColumnNames.User3;
            Collection = null;
            Collection = coll;
            base.DoShowAll();
        }

        /// <summary>
        /// Replaces the grid contents with the cables whose listed text columns contain p anywhere;
        /// if the bound collection has unsaved edits, the user is asked first.
        /// </summary>
        public override  void DoSearch(string p)
        {
            if (Collection.IsDirty)
            {
                // Yes saves before searching, Cancel leaves the grid untouched, and No carries on
                // so the edits are dropped when the new collection replaces the old one.
                switch (XtraMessageBox.Show("Save the changes before searching?", "Unsaved changes", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        Collection.Save();
                        break;

                    case DialogResult.Cancel:
                        return;
                }
            }

            // Wraps the text in LIKE wildcards, so "A1" becomes "%A1%" and matches "XA1B" as well
            // as "A1".
            string searchText = string.Format("%{0}%", p);
            CablesCollection coll = new CablesCollection();
            coll.es.Connection.Name = mApp.CurrentProjectConnection.Name;
            coll.QueryReset();

            // With OR as the default conjunction, each Where call below adds an alternative, so a
            // row is returned when any one of these columns matches, not all of them.
            coll.Query.es.DefaultConjunction = EntitySpaces.Interfaces.esConjunction.Or;  
            coll.Query.SelectAll();
            coll.Query.Where(coll.Query.CableNo.Like(searchText));
            coll.Query.Where(coll.Query.SRCSys.Like(searchText));
            coll.Query.Where(coll.Query.SRCPin.Like(searchText));
            coll.Query.Where(coll.Query.SRCLoc.Like(searchText));
            coll.Query.Where(coll.Query.SRCConn.Like(searchText));
            coll.Query.Where(coll.Query.SRCAlias.Like(searchText));
            coll.Query.Where(coll.Query.DestSys.Like(searchText));
            coll.Query.Where(coll.Query.DestPin.Like(searchText));
            coll.Query.Where(coll.Query.DestLoc.Like(searchText));
            coll.Query.Where(coll.Query.DestConn.Like(searchText));
            coll.Query.Where(coll.Query.DSTAlias.Like(searchText));
            coll.Query.Where(coll.Query.SignalType.Like(searchText));
            coll.Query.Where(coll.Query.CableType.Like(searchText));
            coll.Query.Where(coll.Query.CableTypeManu.Like(searchText));
            coll.Query.Where(coll.Query.ModifiedOn.Like(searchText));
            coll.Query.Where(coll.Query.CreatedOn.Like(searchText));
            coll.Query.Where(coll.Query.Integrator.Like(searchText));
            coll.Query.Where(coll.Query.User1.Like(searchText));
            coll.Query.Where(coll.Query.User2.Like(searchText));
            coll.Query.Where(coll.Query.User3.Like(searchText));
            coll.Query.Where(coll.Query.User4.Like(searchText));

            // Runs the combined query; the sorted result then replaces the bound collection.
            coll.Query.Load();
            coll.Sort = CablesMetadata.ColumnNames.User3;
            Collection = null;
            Collection = coll;
        }

        #region events

        private void OnRestoreCaption(object sender, WCGenericEventArgs e)
        {
            this.Text = mCurrentCellText;
        }

        /// <summary>
        /// Load handler wired in InitializeComponent; picks the single-connection or whole-project
        /// mode, then applies column visibility, colours and the saved layout to whichever
        /// collection was bound.
        /// </summary>
        private void OnModuleLoad(object sender, EventArgs e)
        {
            try
            {

                Application = mApp;

                if (mSelectedConnection != null)
                {
                    // Only the cables of the selected connection
                    CablesCollection connectionCables = new CablesCollection();
                    // The new collection loads through the selected connection element's name
                    // rather than the current project connection.
                    connectionCables.es.Connection.Name = mSelectedConnection.Name;
                    connectionCables.LoadAll();
                    mApp.DataAccess.CablesCollection.Sort = CablesMetadata.ColumnNames.User3;
                    Collection = connectionCables;
                    // This mode sets no editors, no auto-filter row and no cell-change handler,
                    // and the grid is read-only.
                    ReadOnly = true;
                    Text = string.Format(xlate.TR("Wires and Connections {0}"), mSelectedConnection.Name.Trim());
                }
                else
                {
                    // Load the Project Cables Collection so it can be bound the the grid
                    mApp.DataAccess.CablesCollection.QueryReset();
                    // The workspace's shared cables collection is reset and reloaded, so other
                    // code holding it sees the same freshly loaded rows that the grid edits.
                    mApp.DataAccess.CablesCollection.LoadAll();
                    // Sort the grid
                    mApp.DataAccess.CablesCollection.Sort = CablesMetadata.ColumnNames.User3;

                    this.Collection = mApp.DataAccess.CablesCollection;
                    // The toolbar Add button is wired only in project mode, so the read-only
                    // connection view cannot add cables.
                    bbiAdd.ItemClick += new ItemClickEventHandler(OnProjectCablesToolBarNewClick);
                    // To allow the user to do dynamic searching on the grid
                    gridView1.OptionsView.ShowAutoFilterRow = true;

                    // Must run before the length handler can work, because it loads mNamedPaths
                    // with the project's named paths.
                    LoadNamedPaths();

                    // Column lookups use the query column names as grid column keys; both source
                    // and destination system columns share the riSources editor.
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.CableTypeManu.ToString()].ColumnEdit = riCableTypeManufacturerLookUp;
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.CableType.ToString()].ColumnEdit = riCableTypes;
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.SRCSys.ToString()].ColumnEdit = riSources;
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.DestSys.ToString()].ColumnEdit = riSources;
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.SRCPin.ToString()].ColumnEdit = riCableFromSystems;
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.DestPin.ToString()].ColumnEdit = riDestinations;
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.NamedPath.ToString()].ColumnEdit = riEquipmentNameLookUp;

                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.User1.ToString()].Caption = "User 1";
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.User2.ToString()].Caption = "User 2";
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.User3.ToString()].Caption = "User 3";
                    gridView1.Columns[mApp.DataAccess.CablesCollection.Query.User4.ToString()].Caption = "User 4";

                    // to catch when the Cell changes so the cable length can be calculated
                    gridView1.CellValueChanged +=new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);

                    // Reads the first project info row, so the project database must hold at least
                    // one; a checked-out project opens read-only.
                    if (mApp.DataAccess.ProjectInfoCollection[0].CheckedOut == true) this.ReadOnly = true;
                }

            }
            catch (Exception) { throw; }

            // This collection is created only so its query column names can key the grid columns
            // below; it is never loaded.
            CablesCollection cables = new CablesCollection();

            // Hides the key and cable-number prefix and suffix columns in both modes.
            gridView1.Columns[mApp.DataAccess.CablesCollection.Query.RepGUID.ToString()].Visible = false;
            gridView1.Columns[mApp.DataAccess.CablesCollection.Query.CableGUID.ToString()].Visible = false;
            gridView1.Columns[mApp.DataAccess.CablesCollection.Query.CableID.ToString()].Visible = false;
            gridView1.Columns[mApp.DataAccess.CablesCollection.Query.CableNoPrefix.ToString()].Visible = false;
            gridView1.Columns[mApp.DataAccess.CablesCollection.Query.CableNoSuffix.ToString()].Visible = false;

            // Source and destination identification columns get a linen background with black text
            // so they stand out from the other columns.
            gridView1.Columns[cables.Query.CableNo.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.SRCSys.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.SRCPin.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.SRCLoc.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.SRCConn.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.SRCAlias.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.DSTAlias.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.DestSys.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.DestPin.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[cables.Query.DestLoc.ToString()].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[(string)cables.Query.DestConn].AppearanceCell.BackColor = Color.Linen;

            gridView1.Columns[cables.Query.CableNo.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.SRCSys.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.SRCPin.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.SRCLoc.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.SRCConn.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.SRCAlias.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.DSTAlias.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.DestSys.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.DestPin.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[cables.Query.DestLoc.ToString()].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[(string)cables.Query.DestConn].AppearanceCell.ForeColor = Color.Black;

            gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_CellValueChanged);

            // Restores the saved grid layout; the colours and editors set above come first, and
            // the editor on the next line is set after it.
            LoadFormLayout();
            // Assigned after the saved layout is restored, so this editor is the one left on the named path
            // column, replacing the one set earlier in this method.
            gridView1.Columns[mApp.DataAccess.CablesCollection.Query.NamedPath.ToString()].ColumnEdit = riNamedPaths;
            xlate.xLateForm(this);

            // Auto width is turned off last, so columns keep their own widths and the grid can
            // scroll sideways.
            gridView1.OptionsView.ColumnAutoWidth = false;
        }





        /// <summary>
        /// Recomputes a cable's length whenever the named path cell of a row changes and stores it
        /// in the User 1 column of that row.
        /// </summary>
        void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Compares the grid column's Name, not its field name, so only the column named
            // colNamedPath triggers the calculation.
            if (e.Column.Name.ToLower() != "colnamedpath") return;

            object val = gridView1.GetRowCellValue(e.RowHandle, e.Column); // find out what the cell was just changed to

            // A cleared or empty path leaves the current length as it is.
            if (val == null) return;
            if (string.IsNullOrEmpty(val.ToString())) return;

            // Reloading the shared mNamedPaths with a filter replaces the full list loaded by
            // LoadNamedPaths with just the matching row, so mNamedPaths[0] below is that path.
            mNamedPaths.QueryReset();
            mNamedPaths.Query.Where(mNamedPaths.Query.NamedPath == val.ToString()); // filter the collection to just the cell that was changed
            // When no named path has that name, Load returns false and nothing is written.
            if (!mNamedPaths.Query.Load()) return;

            try
            {
                // Example: loop 3, path 50, slop 0.1 gives modifier 6, sLength 56, factor 1.1,
                // bLength 61.6, and 62 is written. If any of the three values is null, bLength is
                // null and Convert.ToInt32 on that null gives 0.
                int? serviceLoopLength = mNamedPaths[0].ServiceLoopLength; // find out the loop length for the named path

                int? modifier = serviceLoopLength * 2; // modifier is 2* the loop length

                int? pathLength = mNamedPaths[0].PathLength; // path length is the length of the wire excluding loops

                int? sLength = modifier + pathLength; // sLength is the length of the wire INCLUDING the loops

                double? slopFactor = 1 + (double?)mNamedPaths[0].SlopFactor; // slop factor will be a decimal value to multiply the length by

                double? bLength = sLength * slopFactor; // bLength is the actual length of the cable

                int length = Convert.ToInt32(bLength);

                // Writing through the grid updates the bound entity, so the new length is saved
                // with the rest of the row's edits.
                gridView1.SetRowCellValue(e.RowHandle, gridView1.Columns[mApp.DataAccess.CablesCollection.Query.User1.ToString()], length);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Add handler for the toolbar, wired only in project mode; it checks permission, lets the
        /// user define a cable in a dialog, then saves it straight away.
        /// </summary>
        private void OnProjectCablesToolBarNewClick(object p, ItemClickEventArgs e)
        {
            // The call is given the permissions collection, the workspace and "ProjectCables";
            // when it returns false, a message is shown and nothing is added.
            if (!KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM.JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(mApp.DataAccess.PermsCollection, mApp, "ProjectCables"))
            {
                XtraMessageBox.Show(xlate.TR("You do not have permission to add cables."));
                return;
            }

            frmNewCable frm = new frmNewCable(mApp);

            // Show to the user and allow them to define the cable
            frm.StartPosition = FormStartPosition.CenterScreen;

            // Cancel leaves the collection unchanged; any other dialog result adds the dialog's
            // cable.
            if (frm.ShowDialog() == DialogResult.Cancel) return;

            // If they didn't cancel, add the Cable the user edited
            mApp.DataAccess.CablesCollection.AttachEntity(frm.CableToWorkWith);

            // Save it back to the project
            mApp.DataAccess.CablesCollection.Save();
            // Runs after the save, so the new cable is already stored when the refresh is emitted.
            mApp.DataAccess.EmitNeedsRefresh();
        }

        #endregion events

        /// <summary>
        /// Appends an unsaved-changes marker to the caption unless the form is read-only or the
        /// caption already contains it, so repeated calls add it only once.
        /// </summary>
        public void NeedsRefresh()
        {
            if (ReadOnly) return;

            // The check and the suffix use different strings, the suffix having a leading space,
            // so the check matches the marker already appended.
            if (this.Text.Contains(xlate.TR("**Unsaved changes**"))) return;
            this.Text = this.Text + xlate.TR(" **Unsaved changes**");

        }

        #region frmProjectCablesGrid Designer generated code


        /// <summary>
        /// Creates the dropdown editors, registers them in the persistent repository so grid
        /// columns can use them, wires each popup handler and hooks Load to OnModuleLoad.
        /// </summary>
        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
          this.riCableTypeManufacturerLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
          this.riCableTypes = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
          this.riSources = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
          this.riCableFromSystems = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
          this.riDestinations = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
          this.riEquipment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
          this.riEquipmentNameLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
          this.CurrentEquipmentSource = new System.Windows.Forms.BindingSource(this.components);
          this.riNamedPaths = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.lbChanges)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riCableTypeManufacturerLookUp)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riCableTypes)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSources)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riCableFromSystems)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riDestinations)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riEquipment)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riEquipmentNameLookUp)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.CurrentEquipmentSource)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.riNamedPaths)).BeginInit();
          this.SuspendLayout();
          // 
          // lbChanges
          // 
          this.lbChanges.Location = new System.Drawing.Point(448, 77);
          this.lbChanges.Size = new System.Drawing.Size(124, 271);
          // 
          // persistentRepository1
          // 
          this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCableTypeManufacturerLookUp,
            this.riCableTypes,
            this.riSources,
            this.riCableFromSystems,
            this.riDestinations,
            this.riEquipment,
            this.riEquipmentNameLookUp,
            this.riNamedPaths});
          // 
          // riCableTypeManufacturerLookUp
          // 
          this.riCableTypeManufacturerLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riCableTypeManufacturerLookUp.ImmediatePopup = true;
          this.riCableTypeManufacturerLookUp.Name = "riCableTypeManufacturerLookUp";
          this.riCableTypeManufacturerLookUp.PopupSizeable = true;
          this.riCableTypeManufacturerLookUp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riCableTypeManufacturerLookUp_ButtonClick);
          this.riCableTypeManufacturerLookUp.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.riCableTypeManufacturerLookUp_QueryPopUp);
          // 
          // riCableTypes
          // 
          this.riCableTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riCableTypes.ImmediatePopup = true;
          this.riCableTypes.Name = "riCableTypes";
          this.riCableTypes.PopupSizeable = true;
          this.riCableTypes.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.riCableTypes_QueryPopUp);
          // 
          // riSources
          // 
          this.riSources.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riSources.ImmediatePopup = true;
          this.riSources.Name = "riSources";
          this.riSources.PopupSizeable = true;
          this.riSources.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.riSource_QueryPopUp);
          // 
          // riCableFromSystems
          // 
          this.riCableFromSystems.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riCableFromSystems.ImmediatePopup = true;
          this.riCableFromSystems.Name = "riCableFromSystems";
          this.riCableFromSystems.PopupSizeable = true;
          this.riCableFromSystems.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.riCableFromSystems_QueryPopUp);
          // 
          // riDestinations
          // 
          this.riDestinations.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riDestinations.ImmediatePopup = true;
          this.riDestinations.Name = "riDestinations";
          this.riDestinations.PopupSizeable = true;
          this.riDestinations.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.riDestinations_QueryPopUp);
          // 
          // riEquipment
          // 
          this.riEquipment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
          this.riEquipment.Name = "riEquipment";
          this.riEquipment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riEquipmentSys_ButtonClick);
          // 
          // riEquipmentNameLookUp
          // 
          this.riEquipmentNameLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riEquipmentNameLookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("EquipmentID", "ID", 68, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FKManufacturerID", "FKManufacturerID", 68, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("EquipmentName", "Equipment Name", 97, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Manufacturer", "Manufacturer", 64, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Model", "Model", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Chassis", "Chassis", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 107, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Category", "Category", 94, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Notes", "Notes", 94, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
          this.riEquipmentNameLookUp.DataSource = this.CurrentEquipmentSource;
          this.riEquipmentNameLookUp.DisplayMember = "EquipmentName";
          this.riEquipmentNameLookUp.Name = "riEquipmentNameLookUp";
          this.riEquipmentNameLookUp.ValueMember = "EquipmentID";
          // 
          // CurrentEquipmentSource
          // 
          this.CurrentEquipmentSource.DataSource = typeof(AldaVio.GlobalDataAccess.EquipmentCollection);
          // 
          // riNamedPaths
          // 
          this.riNamedPaths.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.riNamedPaths.Name = "riNamedPaths";
          // 
          // frmProjectCablesGrid
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(588, 431);
          this.Name = "frmProjectCablesGrid";
          this.ShowExplanationText = true;
          this.Text = "Project Cables";
          this.Load += new System.EventHandler(this.OnModuleLoad);
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.lbChanges)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riCableTypeManufacturerLookUp)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riCableTypes)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riSources)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riCableFromSystems)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riDestinations)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riEquipment)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riEquipmentNameLookUp)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.CurrentEquipmentSource)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.riNamedPaths)).EndInit();
          this.ResumeLayout(false);

        }


        #endregion frmProjectCablesGrid Designer generated code

        #region frmProjectCablesGrid manually written code

        private void riEquipmentSys_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void riCableTypeManufacturerLookUp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void OnDataBindingComplete(object sender, EventArgs e)
        {
        }

        // fill the system dropdown with the systems of the current project
        private void riSource_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Events are locked while the item list is cleared and refilled, then unlocked once
            // the list is complete.
            riSources.LockEvents();
            riSources.Items.Clear();

            // Items are reloaded from the project database on every popup, so systems added since
            // the last popup appear.
            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = mApp.CurrentProjectConnection.Name;
            systems.LoadAll();
            systems.Sort = "Sysname";

            foreach (Systems sys in systems)
            {
                riSources.Items.Add(sys.Sysname);
            }
            riSources.EndInit();
            riSources.UnLockEvents();
        }

        // fill the source pin dropdown with the outputs of the equipment behind the focused source system
        private void riCableFromSystems_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The list is cleared first, so each early return below leaves an empty dropdown
            // rather than the previous row's pins.
            riCableFromSystems.Items.Clear();

            GlobalDataAccess.EquipmentCollection equipment = new GlobalDataAccess.EquipmentCollection();
            equipment.es.Connection.Name = mApp.GlobalEquipmentConnection.Name;

            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = mApp.CurrentProjectConnection.Name;

            // The source pins depend on the focused row's source system; with no system chosen
            // there is nothing to list.
            string sysName = gridView1.GetFocusedRowCellDisplayText(CablesMetadata.ColumnNames.SRCSys);
            if (string.IsNullOrEmpty(sysName)) return;

            // Finds the system by name in the project database; it supplies the manufacturer name
            // and equipment name used to reach the global equipment records.
            systems.Query.Where(systems.Query.Sysname == sysName);
            if (!systems.Query.Load()) return;

            GlobalDataAccess.ManufacturersCollection mfrCollection = new GlobalDataAccess.ManufacturersCollection();
            mfrCollection.es.Connection.Name = mApp.GlobalEquipmentConnection.Name;
            // Only the first matching system, and below the first matching manufacturer and
            // equipment, are used when names repeat.
            mfrCollection.Query.Where(mfrCollection.Query.ManufacturerName == systems[0].Manufacturer);
            if (!mfrCollection.Query.Load()) return;

            // Equipment is matched on both manufacturer ID and equipment name, so equipment of the
            // same name from another manufacturer is not picked.
            equipment.Query.Where(equipment.Query.ManufacturerID == mfrCollection[0].ManufacturerID,
                equipment.Query.EquipmentName == systems[0].EquipmentName);
            if (!equipment.Query.Load()) return;

            // The source side offers the equipment's outputs; the destination dropdown below
            // offers inputs instead.
            foreach (GlobalDataAccess.Outputs output in equipment[0].OutputsCollectionByFkEquipment)
            {
                riCableFromSystems.Items.Add(output.Name);
            }
        }

        // fill the destination pin dropdown with the inputs of the equipment behind the focused destination system
        private void riDestinations_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Follows the same system, manufacturer, equipment chain as the source pin dropdown,
            // but keyed on the destination system and listing the equipment's inputs.
            riDestinations.Items.Clear();

            GlobalDataAccess.EquipmentCollection equipment = new GlobalDataAccess.EquipmentCollection();
            equipment.es.Connection.Name = mApp.GlobalEquipmentConnection.Name;

            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = mApp.CurrentProjectConnection.Name;

            string sysName = gridView1.GetFocusedRowCellDisplayText(CablesMetadata.ColumnNames.DestSys);
            if (string.IsNullOrEmpty(sysName)) return;

            systems.Query.Where(systems.Query.Sysname == sysName);
            if (!systems.Query.Load()) return;

            GlobalDataAccess.ManufacturersCollection mfrCollection = new GlobalDataAccess.ManufacturersCollection();
            mfrCollection.es.Connection.Name = mApp.GlobalEquipmentConnection.Name;
            mfrCollection.Query.Where(mfrCollection.Query.ManufacturerName == systems[0].Manufacturer);
            if (!mfrCollection.Query.Load()) return;

            equipment.Query.Where(equipment.Query.ManufacturerID == mfrCollection[0].ManufacturerID,
                equipment.Query.EquipmentName == systems[0].EquipmentName);
            if (!equipment.Query.Load()) return;

            foreach (GlobalDataAccess.Inputs input in equipment[0].InputsCollectionByFKEquip)
            {
                riDestinations.Items.Add(input.Name);
            }
        }

        // fill the manufacturer dropdown with the manufacturers shown in the cable types
        private void riCableTypeManufacturerLookUp_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Only manufacturers flagged to display in cable types are listed, sorted by name; the
            // list is rebuilt on every popup.
            riCableTypeManufacturerLookUp.Items.Clear();

            GlobalDataAccess.ManufacturersCollection mfrCollection = new GlobalDataAccess.ManufacturersCollection();
            mfrCollection.es.Connection.Name = mApp.GlobalEquipmentConnection.Name;
            mfrCollection.Query.Where(mfrCollection.Query.DisplayInCableTypes == true);
            mfrCollection.Query.Load();
            mfrCollection.Sort = "ManufacturerName";

            foreach (GlobalDataAccess.Manufacturers mfr in mfrCollection)
            {
                riCableTypeManufacturerLookUp.Items.Add(mfr.ManufacturerName);
            }

        }

        /// <summary>
        /// The cable types offered depend on the manufacturer already chosen in the focused row.
        /// </summary>
        private void riCableTypes_QueryPopUp(object sender, CancelEventArgs e)
        {
            LoadCableTypes(gridView1.GetFocusedRowCellDisplayText(CablesMetadata.ColumnNames.CableTypeManu));
        }

        // fill the cable type dropdown with the cable types of the given manufacturer
        private void LoadCableTypes(string manufacturer)
        {
            // Cleared before the empty-manufacturer check, so a row with no manufacturer gets an
            // empty list.
            riCableTypes.Items.Clear();

            if (string.IsNullOrEmpty(manufacturer)) return;

            GlobalDataAccess.ManufacturersCollection mfrCollection = new GlobalDataAccess.ManufacturersCollection();
            mfrCollection.es.Connection.Name = mApp.GlobalEquipmentConnection.Name;

            GlobalDataAccess.CableTypesCollection specsCollection = new GlobalDataAccess.CableTypesCollection();
            specsCollection.es.Connection.Name = mApp.GlobalEquipmentConnection.Name;

            mfrCollection.Query.Where(mfrCollection.Query.ManufacturerName.Equal(manufacturer));
            // An unknown manufacturer name stops here with the list left empty.
            if (!mfrCollection.Query.Load()) return;

            specsCollection.QueryReset();
            specsCollection.Query.Where(specsCollection.Query.ManufacturerID.Equal(mfrCollection[0].ManufacturerID));
            specsCollection.Query.Load();
            specsCollection.Sort = "CableType";

            // Adds the types in the sorted order set just above.
            for (int i = 0; i <= specsCollection.Count - 1; i++)
            {
                riCableTypes.Items.Add(specsCollection[i].CableType);
            }
        }

        // fill the named path dropdown with the named paths of the current project
        private void LoadNamedPaths()
        {
            // Loads the shared mNamedPaths with every path of the current project; the length
            // handler later refilters this same collection.
            mNamedPaths.es.Connection.Name = mApp.CurrentProjectConnection.Name;
            mNamedPaths.LoadAll();
            mNamedPaths.Sort = "NamedPath";

            // The named path dropdown is filled only here, once per load, so paths added later do
            // not appear until the form is reopened.
            riNamedPaths.Items.Clear();

            foreach (NamedPaths path in mNamedPaths)
            {
                riNamedPaths.Items.Add(path.NamedPath);
            }

            // Each call to this method adds these handlers again; it is called once, from
            // OnModuleLoad in project mode.
            riNamedPaths.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(riNamedPaths_CloseUp);
            riNamedPaths.SelectedIndexChanged += new EventHandler(riNamedPaths_SelectedIndexChanged);
            riNamedPaths.Validating += new CancelEventHandler(riNamedPaths_Validating);
            riNamedPaths.SelectedValueChanged += new EventHandler(riNamedPaths_SelectedValueChanged);
            riNamedPaths.EditValueChanged += new EventHandler(riNamedPaths_EditValueChanged);
        }

        private void riNamedPaths_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void riNamedPaths_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void riNamedPaths_Validating(object sender, CancelEventArgs e)
        {
        }

        private void riNamedPaths_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void riNamedPaths_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
        }

        private void riNamedPaths_QueryPopUp(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container, which owns the persistent repository and binding
        /// source, before the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }

        #endregion frmProjectCablesGrid manually written code

        #endregion METHODS

    }
}
