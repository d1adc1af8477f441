/*
 * Shows the global equipment library in a grid and lets the user edit it. On load it reloads the
 * workspace's global equipment collection, hands it to the base grid form, hides internal columns,
 * relabels the user fields and builds a File menu at run time. The toolbar and menu handlers open
 * the new-equipment wizard, open a save-as dialog for the focused row, set the manufacturer of
 * that row and save it, or delete in bulk the duplicate types that have no inputs or outputs. Load
 * and every handler read the workspace, so the form must be built through the constructor that
 * takes one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    using Translation;

    public partial class frmEquipmentLibraryGrid : GridFormBase.GridFormBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the data access and the global equipment connection name used by Load and every
        /// handler. Only the Workspace constructor sets it.
        /// </summary>
        private Workspace workspace;

        #region constructor

        public frmEquipmentLibraryGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the designer setup runs before the toolbar
        /// buttons are wired and Save As is made visible.
        /// </summary>
        public frmEquipmentLibraryGrid(Workspace ws) : this()
        {
            this.workspace = ws;
            this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NEW);
            this.bbiSaveAs.Visibility = BarItemVisibility.Always;
            this.bbiSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveEquipmentAs);
        }

        #endregion

        #region overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // frmEquipmentLibraryGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(542, 342);
            this.Name = "frmEquipmentLibraryGrid";
            this.Load += new System.EventHandler(this.frmEquipmentLibraryGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Names every grid column after the field it shows, so columns can be found by name.
        /// </summary>
        private void SetColumnNames()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridView1.Columns)
                column.Name = column.FieldName;
        }

        #region event handlers
        /// <summary>
        /// Event to load the grid and set up the events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEquipmentLibraryGrid_Load(object sender, EventArgs e)
        {
            this.Application = this.workspace;
            // Clears any earlier query on the shared collection so that LoadAll brings back every
            // equipment row.
            this.workspace.DataAccess.GlobalEquipmentCollection.QueryReset();
            this.workspace.DataAccess.GlobalEquipmentCollection.LoadAll();

            // assign the collection to the local Collection object
            base.Collection = this.workspace.DataAccess.GlobalEquipmentCollection;

            // This collection is never loaded. Its query only supplies the column names used as
            // keys into the grid's columns.
            EquipmentCollection ec = new EquipmentCollection();

            // Hide the actual Primary Key and the internal columns
            this.gridView1.Columns[(string)ec.Query.DisplayAsDA].Visible = false;
            this.gridView1.Columns[(string)ec.Query.DisplayParams].Visible = false;
            this.gridView1.Columns[(string)ec.Query.EquipmentID].Visible = false;
            this.gridView1.Columns[(string)ec.Query.ModifiedBy].Visible = false;
            this.gridView1.Columns[(string)ec.Query.ModifiedOn].Visible = false;
            this.gridView1.Columns[(string)ec.Query.Abbreviation].Visible = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;

            // set up the custom Fields which we have available
            this.gridView1.Columns[this.workspace.DataAccess.GlobalEquipmentCollection.Query.User1.ToString()].Caption = "Display As";
            this.gridView1.Columns[this.workspace.DataAccess.GlobalEquipmentCollection.Query.User2.ToString()].Caption = "User2";
            this.gridView1.Columns[this.workspace.DataAccess.GlobalEquipmentCollection.Query.User3.ToString()].Caption = "ModifiedBy";
            this.gridView1.Columns[this.workspace.DataAccess.GlobalEquipmentCollection.Query.User4.ToString()].Caption = "ModifiedOn";
            // Runs after the collection is bound, so each column created from it gets named after
            // its field.
            this.SetColumnNames();
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            // The bar manager is initialized before items are added, so MainMenu and new item ids
            // can be used.
            this.barManager1.ForceInitialize();
            BarButtonItem item = new BarButtonItem();
            BarButtonItem massChangeItem = new BarButtonItem();
            // set up the menu
            BarSubItem fileMenu = new BarSubItem();
            // Each bar item takes a fresh id from the manager, is registered in Items and is then
            // linked into the File submenu.
            fileMenu.Id = barManager1.GetNewItemId();
            barManager1.Items.Add(fileMenu);
            barManager1.MainMenu.AddItem(fileMenu);
            fileMenu.Caption = "&File";
            item.Id = barManager1.GetNewItemId();
            item.Caption = "Set &Manufacturer";
            item.Visibility = BarItemVisibility.Always;
            barManager1.Items.Add(item);
            fileMenu.ItemLinks.Add(item);
            item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(itemManufacture_ItemClick);
            massChangeItem.Id = barManager1.GetNewItemId();
            massChangeItem.Caption = "&Remove Duplicate Types";
            massChangeItem.Visibility = BarItemVisibility.Always;
            barManager1.Items.Add(massChangeItem);
            fileMenu.ItemLinks.Add(massChangeItem);
            massChangeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(itemMassChangeSortType_ItemClick);
            this.ExplanationText = "Edit the equipment types of the global library.";
            this.ShowExplanationText = true;
            xlate.xLateForm(this);
        }

        private void NEW(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmNewEquipmentWizard dialog = new frmNewEquipmentWizard(this.workspace, Guid.Empty);
            dialog.ShowDialog();
        }

        private void SaveEquipmentAs(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The binding source's current item is the focused grid row. When the list is empty it
            // is null and no dialog opens.
            Equipment Equip = (Equipment)this.bindingSource1.Current;
            if (Equip != null)
            {
                frmSaveEquipmentAs saveAs = new frmSaveEquipmentAs(this.workspace, Equip);
                saveAs.ShowDialog();
            }
        }
        // Manufacture dropdown
        private void itemManufacture_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string m = gridView1.GetFocusedRowCellDisplayText("Manufacturers");

            ManufacturersCollection mc = new ManufacturersCollection();
            // The manufacturers are read through the global equipment connection and sorted by
            // name for the lookup list.
            mc.es.Connection.Name = this.workspace.GlobalEquipmentConnection.Name;
            mc.LoadAll();
            mc.Sort = "ManufacturerName ASC";
            frmInputListLookup dlg = new frmInputListLookup();
            dlg.Text = "Manufacturers";
            dlg.label.Text = "Please Choose one Manufacturer";
            dlg.lookUpEdit1.Properties.DataSource = mc;
            dlg.lookUpEdit1.Properties.DisplayMember = "ManufacturerName";
            dlg.lookUpEdit1.Properties.ForceInitialize();
            dlg.lookUpEdit1.Properties.PopulateColumns();
            // Pending window messages are processed after the lookup columns are generated. The
            // fixed indices below then hide columns by their position in that generated list.
            System.Windows.Forms.Application.DoEvents();
            dlg.lookUpEdit1.Properties.Columns[0].Visible = false;
            dlg.lookUpEdit1.Properties.Columns[6].Visible = false;
            dlg.lookUpEdit1.Properties.Columns[7].Visible = false;
            dlg.lookUpEdit1.Properties.Columns[8].Visible = false;
            dlg.lookUpEdit1.Properties.Columns[9].Visible = false;
            dlg.lookUpEdit1.Properties.Columns[10].Visible = false;
            dlg.lookUpEdit1.Properties.NullValuePrompt = "Select Manufacturer";
            // A cancelled dialog, or one closed with no manufacturer chosen, leaves the equipment
            // untouched.
            if (dlg.ShowDialog() == DialogResult.Cancel) { return; }

            if (dlg.lookUpEdit1.EditValue == null)
            { return; }
            Manufacturers selection = (Manufacturers)dlg.lookUpEdit1.EditValue;

            // The focused row is read only after the dialog closes, so it is the row focused at
            // that moment.
            Equipment bound = (Equipment) this.bindingSource1.Current;

            if (bound == null)
            {
                XtraMessageBox.Show(xlate.TR("No Equipment selected"));
                return;
            }
            // The manufacturer's GUID and ID are both copied, so the two references on the
            // equipment agree. Saving the row's owning collection writes the change, and
            // ResetBindings redraws the grid.
            bound.FKManufacturer = selection.ManuGUID;
            bound.ManufacturerID = selection.ManufacturerID;
            bound.Collection.Save();
            this.bindingSource1.ResetBindings(false);
        }

        /// <summary>
        /// Removes the duplicates of each equipment type (same manufacturer and name) which have no inputs or outputs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemMassChangeSortType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int removedCount = 0;

            // Answering No returns before any data is loaded or changed.
            if (XtraMessageBox.Show(this, "Save All Types to Library?", "Update Library", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // The hour glass is disposed in the finally block, so it also ends on the early return
            // when nothing is duplicated.
            HelperClasses.HourGlass hg = new HelperClasses.HourGlass();
            try
            {
                EquipmentCollection ec = new EquipmentCollection();
                ec.es.Connection.Name = this.workspace.GlobalEquipmentConnection.Name;

                // When no duplicate entries load, the user is told and the method ends. The
                // finally block still runs, but the progress reset below does not.
                if (!ec.LoadDuplicateEquipment())
                {
                    XtraMessageBox.Show("All Types already sorted");
                    return;
                }

                EquipmentCollection ece = new EquipmentCollection();
                ece.es.Connection.Name = this.workspace.GlobalEquipmentConnection.Name;
                // With And as the conjunction, a row matches only if both its manufacturer and its
                // name are equal to those of the duplicate entry.
                ece.Query.es.DefaultConjunction = EntitySpaces.Interfaces.esConjunction.And;

                int count = 0;

                // The progress value is the 1-based position of the entry being handled, so it
                // counts from 1 up to ec.Count.
                this.repositoryItemProgressBar1.Maximum = ec.Count - 1;
                this.repositoryItemProgressBar1.Minimum = 0;

                // look up the duplicates of each equipment type
                foreach (Equipment equip in ec)
                {
                    count++;
                    this.beiProgress.EditValue = count;
                    this.beiProgress.Refresh();
                    // Processing pending messages lets the progress bar repaint during the long
                    // loop.
                    System.Windows.Forms.Application.DoEvents();

                    // The same collection is reused for each entry. The reset drops the previous
                    // entry's filter before the new one is applied.
                    ece.QueryReset();
                    ece.Query.Where(ece.Query.ManufacturerID == equip.ManufacturerID,
                        ece.Query.EquipmentName == equip.EquipmentName);
                    // If no rows match, this entry has nothing to delete.
                    if (!ece.Query.Load())
                    {
                        continue;
                    }

                    // Rows are visited from the last index down. A row with any inputs or outputs
                    // is always kept. Any other row is marked for deletion only while the
                    // collection still holds more than one entry.
                    for (int i = ece.Count - 1; i >= 0; i--)
                    {
                        // keep types which have inputs or outputs
                        if (ece[i].InputsCollectionByFKEquip.Count != 0 || ((Equipment)ece[i]).OutputsCollectionByFkEquipment.Count != 0)
                            continue;

                        if (ece.Count <= 1)
                        {
                            continue;
                        }

                        ece[i].MarkAsDeleted();
                        removedCount++;
                    }
                    // The deletions for this manufacturer and name are written once per entry,
                    // after every matching row has been checked.
                    ece.Save();
                }

                // Refreshes the grid bindings after all groups are saved.
                this.bindingSource1.ResetBindings(false);
            }
            finally
            {
                if (hg != null)
                {
                    ((IDisposable)hg).Dispose();
                }
            }
            // The progress bar is set back to zero once the work ends normally.
            this.beiProgress.EditValue = 0;
            this.beiProgress.Refresh();
            // The count message is shown only when at least one type was deleted.
            if (removedCount == 0)
            {
                return;
            }
            XtraMessageBox.Show(this, string.Format("{0} duplicate Types removed from the Library", removedCount.ToString()));
        }
        #endregion
    }
}
