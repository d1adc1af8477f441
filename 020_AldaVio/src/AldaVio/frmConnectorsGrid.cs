/*
 * Shows the global connectors in an editable grid and lets the user rename connector values across
 * the inputs and outputs tables. On load, every connector is loaded and handed to the base grid
 * form through Application and Collection. When a row's PinConfig cell changes, the global pins
 * collection is filtered by that connector name and its profile names refill one shared combo
 * editor. A menu item gathers the distinct Conn values from inputs and outputs and shows them in a
 * dialog. For each value given a replacement there, every matching input and output row is
 * rewritten and saved. The combo editor is created in the constructor and attached during Load.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;
using AldaVio.GridFormBase;
using AldaVio.Translation;

#endregion

namespace AldaVio
{
    public class frmConnectorsGrid : GridFormBase.GridFormBase
    {
        /// <summary>
        /// One editor instance serves every row of the PinConfig column, so its item list always
        /// reflects the most recent PinConfig edit.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox _pinsEdit;

        private Workspace _ws;

        private IContainer components;

        public frmConnectorsGrid( Workspace ws )
        {
            InitializeComponent();

            _ws = ws;

            #region " Pins Repository "

            _pinsEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();

            #endregion
        }

        private void frmConnectorsGrid_Load( object sender, EventArgs e )
        {
            #region " Load & Set Bind Grids "

            Application = _ws;
            var connections = _ws.DataAccess.GlobalConnectorsCollection;
            // QueryReset clears conditions from any earlier query on this shared collection, so
            // LoadAll returns every connector rather than a filtered set.
            connections.QueryReset();
            connections.LoadAll();
            Collection = connections;

            #endregion

            #region " Translate "

            xlate.xLateForm( this );

            #endregion

            // These columns stay in the bound data but are hidden from the user.
            this.gridView1.Columns[ConnectorColumns.FN.Conn].Visible = false;
            this.gridView1.Columns[ConnectorColumns.FN.OnlyPins].Visible = false;

            this.gridView1.CellValueChanged += dgvMain_CellValueChanged;

            #region " Pins Repository "

            // The editor is registered in the form's persistent repository before it is assigned
            // as the PinConfig column editor.
            this.persistentRepository1.Items.Add( _pinsEdit );

            #endregion

            #region " Bind DGR & PINS "

            this.gridView1.Columns[ConnectorColumns.FN.PinConfig].ColumnEdit = _pinsEdit;

            #endregion

            #region " Sort "

            // EndSort sits in finally so the view leaves its batched sorting state even if the
            // column lookup throws.
            gridView1.BeginSort();
            try
            {
                gridView1.GroupSummarySortInfo.Clear();
                gridView1.Columns[ _ws.DataAccess.GlobalConnectorsCollection.Query.Connector.ToString() ].SortOrder =
                    DevExpress.Data.ColumnSortOrder.Ascending;
            }
            finally
            {
                gridView1.EndSort();
            }

            #endregion

            Text = xlate.TR( "Predefined Connectors List" );
            // Completes the bar manager's initialisation so MainMenu and new item ids are
            // available before the menu items below are built.
            barManager1.ForceInitialize();

            #region " Menu Items "

            DevExpress.XtraBars.BarItem mnClearComboBox;
            DevExpress.XtraBars.BarSubItem mnAddConnector;

            mnClearComboBox = new DevExpress.XtraBars.BarButtonItem();
            mnAddConnector = new DevExpress.XtraBars.BarSubItem();
            mnAddConnector.Id = barManager1.GetNewItemId();
            barManager1.Items.Add( mnAddConnector );
            barManager1.MainMenu.AddItem( mnAddConnector );
            mnAddConnector.Caption = "Add New Connector";
            mnClearComboBox.Id = barManager1.GetNewItemId();
            mnClearComboBox.Caption = "Clear Combobox";
            mnClearComboBox.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barManager1.Items.Add( mnClearComboBox );
            mnAddConnector.AddItem( mnClearComboBox );
            mnClearComboBox.ItemClick += mnClearComboBox_Click;
            // Puts the row for entering a new connector at the top of the grid.
            gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;

            #endregion
        }

    #region " Update Pin Config "

        void dgvMain_CellValueChanged( object sender, CellValueChangedEventArgs e )
        {
            // Only PinConfig edits refresh the pin list, and the cell's display text is used as
            // the connector name filter.
            if (e.Column.FieldName == ConnectorColumns.FN.PinConfig)
            UpdatePinConfigToPins((string)gridView1.GetRowCellDisplayText(e.RowHandle, ConnectorColumns.FN.PinConfig) );
        }

        private void UpdatePinConfigToPins( string pin )
        {
            // Clearing first means a connector with no matching pins leaves the combo empty
            // instead of showing the previous list.
            _pinsEdit.Items.Clear();
            _ws.DataAccess.GlobalPinsCollection.QueryReset();
            _ws.DataAccess.GlobalPinsCollection.Query.Where( _ws.DataAccess.GlobalPinsCollection.Query.ConnectorName.Equal( pin ) );
            _ws.DataAccess.GlobalPinsCollection.Query.Load();
            if( _ws.DataAccess.GlobalPinsCollection.Count > 0 )
            {
                for( int i = 0; i < _ws.DataAccess.GlobalPinsCollection.Count; i++ )
                {
                    _pinsEdit.Items.Add( _ws.DataAccess.GlobalPinsCollection[ i ].ProfileName );
                }
            }
        }

    #endregion

    #region " Custom Connectors "

        private void mnClearComboBox_Click( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            ShowCustomConnector();
        }

        private void ShowCustomConnector()
        {
            InputsCollection ins;
            OutputsCollection out_;
            List<String> noDupes;

            #region " Get Profile Names "

            ins = new InputsCollection();
            out_ = new OutputsCollection();
            // Both collections query the equipment connection by name rather than their default
            // connection.
            ins.es.Connection.Name = _ws.GlobalEquipmentConnection.Name;
            out_.es.Connection.Name = _ws.GlobalEquipmentConnection.Name;

            // Loads only the distinct Conn column, already ordered, to build the list offered in
            // the dialog.
            ins.Query.es.Distinct = true;
            ins.Query.Select( ins.Query.Conn);
            ins.Query.OrderBy(ins.Query.Conn, EntitySpaces.Interfaces.esOrderByDirection.Ascending);
            ins.Query.Load();

            out_.Query.es.Distinct = true;
            out_.Query.Select(out_.Query.Conn);
            out_.Query.OrderBy(out_.Query.Conn, EntitySpaces.Interfaces.esOrderByDirection.Ascending);
            out_.Query.Load();

            // Input values are distinct already and go in as they are; output values are added
            // only when missing. For example, inputs {A, B} and outputs {B, C} give {A, B, C}.
            noDupes = new List<string>();
            foreach (var i in ins)
            {
                noDupes.Add(i.Conn);
            }

            foreach (var i in out_)
            {
                if (!noDupes.Contains(i.Conn)) noDupes.Add(i.Conn);
            }

            #endregion

            #region " Include Selected "

            var frm = new frmIncomingSignalTypes(_ws);

            // Sorting again is needed because output-only values were appended after the sorted
            // input values.
            noDupes.Sort();
            frm.Text = xlate.TR( "Connectors" );
            frm.InitData(noDupes, true);

            // Cancelling leaves both tables unchanged.
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            // Reloads full rows in place of the distinct single-column result, so every row can be
            // updated and saved.
            ins.QueryReset();
            ins.LoadAll();
            foreach (var item in ins)
            {
                // Rows whose value is missing from the dialog, or has no replacement, keep their
                // Conn.
                if (frm.dictionaryView.Rows[item.Conn] == null) continue;
                if (frm.dictionaryView.Rows[item.Conn].Properties.Value == null) continue;

                item.Conn =
                    frm.dictionaryView.Rows[item.Conn].Properties.Value.
                        ToString();
            }
            // Writes all renamed input rows in one save after the loop.
            ins.Save();

            out_.QueryReset();
            out_.LoadAll();
            foreach (var item in out_)
            {
                if (((frm.dictionaryView.Rows[item.Conn])) == null) continue;
                if (frm.dictionaryView.Rows[item.Conn].Properties.Value == null) continue;

                item.Conn = (frm.dictionaryView.Rows[item.Conn].Properties.Value).ToString();
            }
            // Outputs are renamed with the same dialog mapping and saved separately from the
            // inputs.
            out_.Save();

            #endregion
        }

        #endregion

        protected override void Dispose( bool disposing )
        {
            // Only managed components are released here, and only on an explicit dispose.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.ClientSize = new System.Drawing.Size( 503, 316 );
            this.Name = "frmConnectorsGrid";
            this.Load += new System.EventHandler( this.frmConnectorsGrid_Load );
            this.ResumeLayout( false );
        }
    }
}
