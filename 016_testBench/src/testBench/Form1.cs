/*
 * Manages pinout profiles, where each row pairs a pin on a lefthand connector with a pin on a
 * righthand connector, and draws a preview of the selected profile. On load, the form fills its
 * pick lists from the global equipment connection and loads every profile row into poCol, which
 * the banded grid edits. Choosing a profile name in the lookup filters poCol to that profile. The
 * New tab writes a fresh set of rows, and Save persists the grid's edits. Selecting the Preview
 * tab rebuilds the drawing in a fixed order: the two connector blocks first, then a scan of their
 * pin attributes into the IOPts map, then the wires joining matching pins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AldaVio.GlobalDataAccess;
using AldaVio;
using AldaVio.BaseForms;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using IOPt = AldaVio.IOPt;

namespace testBench
{
    public partial class Form1 : FormBase, IGlobalDrawingSettingsChanged
    {
        AldaVio.Utilities util = new AldaVio.Utilities(null);
        /// <summary>
        /// Holds every profile row and is bound to the grid. Its Filter, set from the lookup,
        /// limits it to one profile, and the drawing methods read that filtered view. The Sort is
        /// changed by AddConnectorToDwg.
        /// </summary>
        AldaVio.GlobalDataAccess.PinOutProfilesCollection poCol;
        /// <summary>
        /// Supplies the program icon and the connection name that every collection and query on
        /// this form is pointed at.
        /// </summary>
        AldaVio.Workspace workSpace;
        /// <summary>
        /// Set by poCol_ListChanged and cleared by Save.
        /// </summary>
        private bool isDirty = false;

        /// <summary>
        /// Hooks the toolbar items to their handlers after InitializeComponent has created the
        /// controls. workSpace must be non-null, because its icon is read straight away.
        /// </summary>
        public Form1(AldaVio.Workspace ws)
        {
            InitializeComponent();
            workSpace = ws;
            this.Icon = workSpace.ProgramIcon;
            bbiNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiNew_ItemClick);
            bbExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbExit_ItemClick);
            bbSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbSave_ItemClick);
            bbPrint.ItemClick += bbPrint_ItemClick;

        }

        /// <summary>
        /// Keeps the caller's cursor so it can be restored after the wait cursor. The print action
        /// depends on the active tab: Detail previews the grid, Preview opens the drawing's print
        /// dialog, and any other tab only toggles the cursor.
        /// </summary>
        private void bbPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor c = Cursor.Current;

            Cursor.Current = Cursors.WaitCursor;
            if (tabbedControlGroup1.SelectedTabPage == groupDetail)
            {
                // Grid printing needs the DevExpress printing library, so the user gets a message
                // instead of a preview when the library is missing.
                if (DevExpress.XtraPrinting.PrintHelper.IsPrintingAvailable)
                    DevExpress.XtraPrinting.PrintHelper.ShowPreview(gridControl1);
                else
                    MessageBox.Show("Printing Library is not found...", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (tabbedControlGroup1.SelectedTabPage == groupPreview)
            {
                vdprev.ActiveDocument.CommandAction.CmdPrintDialog("e", "f");
                    
            }
            Cursor.Current = c;
        }
        
        /// <summary>
        /// EndEdit first commits any cell still being edited in the grid into its row. Save then
        /// writes all pending changes in poCol. Without EndEdit, the value being typed would be
        /// left out of the save.
        /// </summary>
        private void bbSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.pinOutProfilesCollectionBindingSource.EndEdit();
            poCol.Save();
            bbSave.Enabled = false;
            isDirty = false;
        }

        private void bbExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Puts the form into create mode. Only the New tab stays enabled, so the user cannot
        /// switch to Detail or Preview until Create New or Cancel re-enables them.
        /// </summary>
        private void bbiNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.groupNew.Enabled = true;
            this.tabbedControlGroup1.SelectedTabPage = groupNew;
            this.groupDetail.Enabled = false;
            this.groupPreview.Enabled = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The order matters. The pick lists are filled first. poCol is created, hooked and loaded
        /// before ItemIndex is set, because luePinout_EditValueChanged does nothing while poCol is
        /// null. The VectorDraw document must exist before the drawing settings are read from it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            tabbedControlGroup1.SelectedTabPage = groupDetail;
            groupNew.Enabled = false;
            // Loads every connector and adds each name to both connector combos, so the two sides
            // offer the same list sorted by connector name.
            AldaVio.GlobalDataAccess.ConnectorsCollection col = new AldaVio.GlobalDataAccess.ConnectorsCollection();
            col.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            col.LoadAll();
            col.Sort = "Connector ASC";
            cboConn1.Properties.Items.Clear();
            cboConn2.Properties.Items.Clear();

            foreach (Connectors c in col)
            {
                cboConn1.Properties.Items.Add(c.Connector);
                cboConn2.Properties.Items.Add(c.Connector);
            }

            // get the cable types for a manufacturer
            ManufacturersCollection mCol = new ManufacturersCollection();
            // Only manufacturers flagged for cable types are listed. The Manufacturers objects
            // themselves are added as items, and cboManu_SelectedIndexChanged later casts
            // SelectedItem back to Manufacturers to read its ID.
            mCol.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            mCol.Query.Where(mCol.Query.DisplayInCableTypes == true);
            mCol.Query.Load();

            cboManu.Properties.Items.Clear();
            foreach (Manufacturers m in mCol)
            {
                cboManu.Properties.Items.Add(m);
            }

            // get the search col
            BindSearchCol();

            // ListChanged is hooked before LoadAll. Reset notifications are ignored in
            // poCol_ListChanged, so a reload does not enable Save, while edits, additions and
            // deletions do.
            poCol = new PinOutProfilesCollection();
            poCol.ListChanged += new System.ComponentModel.ListChangedEventHandler(poCol_ListChanged);
            poCol.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            poCol.LoadAll();

            // The grid's binding source is pointed at the live collection, so filtering or sorting
            // poCol changes what the grid shows.
            pinOutProfilesCollectionBindingSource.DataSource = poCol;

            initCbos();

            InitValidationProvider();

            this.bbiOpen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbRefresh.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbUndo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            // Called directly with null arguments to apply the initial unchecked state, which
            // hides the detail columns until the box is ticked.
            ceMoreDetail_CheckedChanged(null, null);

            // Selecting the first lookup entry raises EditValueChanged, which filters poCol to
            // that profile. At this point poCol is already loaded.
            this.luePinout.ItemIndex = 0;
            vdprev.EnsureDocument();
            this.GetGlobalUserDrawingSettings();
            vdprev.ActiveDocument.ShowUCSAxis = false;
        }

        /// <summary>
        /// A Reset means the whole list was reloaded rather than edited, so it leaves the dirty
        /// flag and the Save button unchanged.
        /// </summary>
        private void poCol_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
                return;
            isDirty = true;
            bbSave.Enabled = true;
        }

        /// <summary>
        /// The rules are only checked when Validate is called, because ValidationMode is Manual,
        /// and that happens in butCreateNew_Click. One IsNotBlank rule covers the name, both
        /// connectors and both profiles. A second rule requires each pin count to be greater than
        /// 1, so a side with 0 or 1 pins fails. Choosing "(None)" as a profile sets the count to 0,
        /// which fails unless the count is edited.
        /// </summary>
        private void InitValidationProvider()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cv = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            cv.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            cv.ErrorText = AldaVio.Translation.xlate.TR("Please enter a value");

            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cv1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            cv1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Greater;
            cv1.Value1 = 1;

            dxValidationProvider1.SetValidationRule(beNewName, cv);
            dxValidationProvider1.SetValidationRule(cboConn1, cv);
            dxValidationProvider1.SetValidationRule(cboConn2, cv);
            dxValidationProvider1.SetValidationRule(cboProfile1, cv);
            dxValidationProvider1.SetValidationRule(cboProfile2, cv);
            dxValidationProvider1.SetValidationRule(spinConn1Count, cv1);
            dxValidationProvider1.SetValidationRule(spinConn2Count, cv1);
            dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;

        }

        /// <summary>
        /// Loads only the distinct profile names for the lookup's list, so each name appears once
        /// even though a profile is stored as one row per pin. Setting DataSource to null first
        /// forces the binding source to rebind to the new collection object.
        /// </summary>
        private void BindSearchCol()
        {
            AldaVio.GlobalDataAccess.PinOutProfilesCollection pCol = new PinOutProfilesCollection();
            pCol.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;

            pCol.Query.Select(pCol.Query.PinoutProfileName);
            pCol.Query.es.Distinct = true;
            pCol.Query.Load();
            pinOutProfilesCollectionBindingSource1.DataSource = null;
            pinOutProfilesCollectionBindingSource1.DataSource = pCol;

        }

        /// <summary>
        /// The columns are found by field name. Each name must match a FieldName set on the grid
        /// columns, or the indexer finds no column.
        /// </summary>
        private void ceMoreDetail_CheckedChanged(object sender, EventArgs e)
        {
            advBandedGridView1.Columns["ColorCode"].Visible = ceMoreDetail.Checked;
            advBandedGridView1.Columns["Notes"].Visible = ceMoreDetail.Checked;
            advBandedGridView1.Columns["Gauge"].Visible = ceMoreDetail.Checked;
            advBandedGridView1.Columns["Conn1JumperedTo"].Visible = ceMoreDetail.Checked;
            advBandedGridView1.Columns["Conn2JumperedTo"].Visible = ceMoreDetail.Checked;
            advBandedGridView1.Columns["TerminationMethod1"].Visible = ceMoreDetail.Checked;
            advBandedGridView1.Columns["TerminationMethod2"].Visible = ceMoreDetail.Checked;
        }

        /// <summary>
        /// Fills the fixed choices for the termination method editors (the grid one and the two
        /// New-tab combos) and for the lefthand function editor. Items are cleared before the
        /// termination lists are refilled. cboFunc1 is not cleared, so each call appends to its
        /// list.
        /// </summary>
        private void initCbos()
        {
            this.cboTermMethod.Items.Clear();
            this.cboTermMethod.Items.Add("Solder");
            this.cboTermMethod.Items.Add("Crimp");
            this.cboTermMethod.Items.Add("Insulation Displacement");
            this.cboTermMethod.Items.Add("Terminal");
            this.cboTermMethod.Items.Add("Barrier Strip");
            this.cboTermMethod.Items.Add("Punch Down");
            this.cboTermMethod.Items.Add("Crimp and Solder");
            this.cboTermMethod.Items.Add("Solder");
            this.cboTermMethod.Items.Add("Solder");
            this.cboTermLH.Properties.Items.Clear();
            this.cboTermLH.Properties.Items.Add("Solder");
            this.cboTermLH.Properties.Items.Add("Crimp");
            this.cboTermLH.Properties.Items.Add("Insulation Displacement");
            this.cboTermLH.Properties.Items.Add("Terminal");
            this.cboTermLH.Properties.Items.Add("Barrier Strip");
            this.cboTermLH.Properties.Items.Add("Punch Down");
            this.cboTermLH.Properties.Items.Add("Crimp and Solder");
            this.cboTermRH.Properties.Items.Clear();
            this.cboTermRH.Properties.Items.Add("Solder");
            this.cboTermRH.Properties.Items.Add("Crimp");
            this.cboTermRH.Properties.Items.Add("Insulation Displacement");
            this.cboTermRH.Properties.Items.Add("Terminal");
            this.cboTermRH.Properties.Items.Add("Barrier Strip");
            this.cboTermRH.Properties.Items.Add("Punch Down");
            this.cboTermRH.Properties.Items.Add("Crimp and Solder");
            this.cboFunc1.Items.Add("N/C");
            this.cboFunc1.Items.Add("+");
            this.cboFunc1.Items.Add("-");
            this.cboFunc1.Items.Add("TX");
            this.cboFunc1.Items.Add("TX+");
            this.cboFunc1.Items.Add("TX-");
            this.cboFunc1.Items.Add("RX");
            this.cboFunc1.Items.Add("RX+");
            this.cboFunc1.Items.Add("RX-");
            this.cboFunc1.Items.Add("HOT");
            this.cboFunc1.Items.Add("COLD");
            this.cboFunc1.Items.Add("GND");
            this.cboFunc1.Items.Add("SHLD");
            this.cboFunc1.Items.Add("CHASSIS");
            this.cboFunc1.Items.Add("B+");
            this.cboFunc1.Items.Add("B-");
            this.cboFunc1.Items.Add("SIG");
            this.cboFunc1.Items.Add("Vcc");
            this.cboFunc1.Items.Add("Vee");
            this.cboFunc1.Items.Add("TALLY");

        }

        /// <summary>
        /// Lists the distinct profile names stored for the chosen lefthand connector. "(None)" is
        /// always the first entry, so the list has one item even when the connector has no
        /// profiles. The names are sorted ascending before they are added.
        /// </summary>
        private void cboConn1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // load pins based on selection
            AldaVio.GlobalDataAccess.PinsCollection col = new PinsCollection();
            col.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            col.Query.Select(col.Query.ProfileName);
            col.Query.Where(col.Query.ConnectorName == cboConn1.Text);
            col.Query.es.Distinct = true;
            this.cboProfile1.Properties.Items.Clear();
            this.cboProfile1.Properties.Items.Add("(None)");
            if (col.Query.Load())
            {
                col.Sort = (string)(col.Query.ProfileName + " ASC");
                foreach (Pins p in col)
                {
                    this.cboProfile1.Properties.Items.Add(p.ProfileName);
                }
            }
        }

        /// <summary>
        /// Same as the lefthand handler, but for the righthand connector and cboProfile2.
        /// </summary>
        private void cboConn2_SelectedIndexChanged(object sender, EventArgs e)
        {
            AldaVio.GlobalDataAccess.PinsCollection col = new PinsCollection();
            col.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            col.Query.Select(col.Query.ProfileName);
            col.Query.Where(col.Query.ConnectorName == cboConn2.Text);
            col.Query.es.Distinct = true;
            this.cboProfile2.Properties.Items.Clear();
            this.cboProfile2.Properties.Items.Add("(None)");
            if (col.Query.Load())
            {
                col.Sort = (string)(col.Query.ProfileName + " ASC");
                foreach (Pins p in col)
                {
                    this.cboProfile2.Properties.Items.Add(p.ProfileName);
                }
            }
        }

        /// <summary>
        /// Lists the cable types of the selected manufacturer. This relies on SelectedItem being
        /// one of the Manufacturers objects added in Form1_Load. The CableTypes objects are added
        /// as items, so the text shown is whatever their string form gives.
        /// </summary>
        private void cboManu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // get the cable types for a manufacturer
            CableTypesCollection col = new CableTypesCollection();
            col.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            col.Query.Where(col.Query.ManufacturerID == ((Manufacturers)this.cboManu.SelectedItem).ManufacturerID);
            this.cboCableType.Properties.Items.Clear();
 
            if (col.Query.Load())
            {
                foreach (CableTypes c in col)
                {
                    this.cboCableType.Properties.Items.Add(c);
                }
            }
        }

        /// <summary>
        /// "(None)" sets the lefthand pin count to 0. Any other profile name sets it to the number
        /// of Pins rows with that name, counted whatever their connector. When the query loads
        /// nothing, the spin edit keeps its previous value.
        /// </summary>
        private void cboProfile1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (this.cboProfile1.Text == "(None)")
            {
                this.spinConn1Count.Value = 0M;
                return;
            }

            // get a count from the pins table
            PinsCollection col = new PinsCollection();
            col.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            col.Query.Where(col.Query.ProfileName == cboProfile1.Text);
            if (col.Query.Load())
            {
                this.spinConn1Count.Value = col.Count;
            }
        }

        /// <summary>
        /// Same as cboProfile1_SelectedIndexChanged, but for the righthand profile and
        /// spinConn2Count.
        /// </summary>
        private void cboProfile2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboProfile2.Text == "(None)")
            {
                this.spinConn2Count.Value = 0M;
                return;
            }

            // get a count from the pins table
            PinsCollection col = new PinsCollection();
            col.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            col.Query.Where(col.Query.ProfileName == cboProfile2.Text);
            if (col.Query.Load())
            {
                this.spinConn2Count.Value = col.Count;
            }
        }

        private void cboCableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Limits poCol, and through it the grid and the preview, to the rows of the chosen
        /// profile. Apostrophes are doubled for the filter expression, so a name A'B becomes
        /// 'A''B'. Returns early during form construction, before poCol exists.
        /// </summary>
        private void luePinout_EditValueChanged(object sender, EventArgs e)
        {
            if (poCol == null)
                return;
            poCol.Filter = string.Empty;
            poCol.Filter = "PinoutProfileName = " + "'" + luePinout.Text.Replace("'", "''") + "'";

        }

        /// <summary>
        /// The Delete button removes every stored row whose PinoutProfileName matches the lookup
        /// text, after a Yes/No confirmation. The rows are loaded into a separate collection,
        /// marked deleted and saved. poCol is then reloaded, the grid rebinds, and the name list is
        /// rebuilt so the deleted name disappears.
        /// </summary>
        private void luePinout_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                if (DialogResult.No == DevExpress.XtraEditors.XtraMessageBox.Show(
                    string.Format(AldaVio.Translation.xlate.TR("Are you sure you want to delete {0}?"),luePinout.Text),
                    AldaVio.Translation.xlate.TR("Delete"),
                    MessageBoxButtons.YesNo))
                    return;

                // grab the records
                AldaVio.GlobalDataAccess.PinOutProfilesCollection col = new AldaVio.GlobalDataAccess.PinOutProfilesCollection();
                col.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
                col.Query.Where(col.Query.PinoutProfileName == luePinout.Text);
                col.Query.Load();
                foreach (AldaVio.GlobalDataAccess.PinOutProfiles pop in col)
                {
                    pop.MarkAsDeleted();
                }
                col.Save();
                poCol.LoadAll();
                pinOutProfilesCollectionBindingSource.ResetBindings(false);
                BindSearchCol();
            }
        }

        /// <summary>
        /// Leaves create mode without writing anything and returns to the Detail tab with the other
        /// tabs enabled again.
        /// </summary>
        private void butCancelNew_Click(object sender, EventArgs e)
        {
            this.groupNew.Enabled = false;
            this.groupDetail.Enabled = true;
            this.groupPreview.Enabled = true;
            this.tabbedControlGroup1.SelectedTabPage = groupDetail;
            
        }

        /// <summary>
        /// Writes one row per pin of the larger connector, then returns to Detail showing the new
        /// profile. Example with 8 lefthand pins and 12 righthand pins: ioCont is 12 and 12 rows
        /// are created. All 12 rows get Pin2 "01" to "12". Only the first 8 get Pin1 "01" to "08",
        /// and rows 9 to 12 leave the lefthand pin empty.
        /// </summary>
        private void butCreateNew_Click(object sender, EventArgs e)
        {
            if (!this.dxValidationProvider1.Validate())
                return;

            Decimal ioCont = new decimal(0);
            // ioCont is the larger of the two pin counts. It sets both the number of rows and the
            // width of the zero padding on the pin numbers.
            if (this.spinConn1Count.Value >= this.spinConn2Count.Value)
                ioCont = this.spinConn1Count.Value;
            else
                ioCont = this.spinConn2Count.Value;

            // Loads the Pins rows of each chosen profile. The row at index i supplies the function
            // name for pin i+1 on that side.
            AldaVio.GlobalDataAccess.PinsCollection c1 = new PinsCollection();
            c1.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            c1.Query.Where(c1.Query.ProfileName == this.cboProfile1.Text);
            c1.Query.Load();

            AldaVio.GlobalDataAccess.PinsCollection c2 = new PinsCollection();
            c2.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            c2.Query.Where(c2.Query.ProfileName == this.cboProfile2.Text);
            // The righthand function list and cboPin2 are cleared and refilled from this profile.
            // cboPin1 is not cleared, so it keeps pin numbers from earlier creations.
            this.cboFunc2.Items.Clear();
            if (c2.Query.Load())
            {
                foreach (AldaVio.GlobalDataAccess.Pins p in c2)
                {
                    this.cboFunc2.Items.Add(p.Function);
                }
            }

            this.cboPin2.Items.Clear();
            // create a pinout record for every pin
            AldaVio.GlobalDataAccess.PinOutProfilesCollection col = new AldaVio.GlobalDataAccess.PinOutProfilesCollection();
            col.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            // Runs ioCont times, for i from 0 to ioCont-1. Every row gets the same profile name,
            // connectors, cable manufacturer and part text, and termination methods. A side's pin
            // fields are filled only while i is below that side's count.
            for (int i = 0; i <= (ioCont-1) ; i++)
            {
                // loop through the number of records in the larger connector
                AldaVio.GlobalDataAccess.PinOutProfiles pop = col.AddNew();
                pop.PinoutProfileName = beNewName.Text;
                pop.Conn1 = cboConn1.Text;
                pop.Conn2 = cboConn2.Text;
                pop.CableManu=cboManu.Text;
                pop.CablePN = cboCableType.Text;
                pop.TerminationMethod1 = cboTermLH.Text;
                pop.TerminationMethod2 = cboTermRH.Text;
                
                // right side
                if (i < this.spinConn2Count.Value)
                {
                    // Pins are padded to the digit count of ioCont. With ioCont 12, pin 3 becomes
                    // "03", so a plain ascending text sort such as "Pin1 ASC" keeps the numeric
                    // order ("03" before "10"). When the profile has fewer Pins rows than the
                    // count, the function defaults to the pin number text.
                    this.cboPin2.Items.Add((i + 1).ToString().PadLeft(ioCont.ToString().Length, '0'));
                    pop.Pin2 = (i + 1).ToString().PadLeft(ioCont.ToString().Length, '0');
                    if (c2.Count > i)
                        pop.Function2 = ((Pins)c2[i]).Function;
                    else
                        pop.Function2=pop.Pin2;
                }
                if (i < this.spinConn1Count.Value)
                {
                    pop.Pin1 = (i+1).ToString().PadLeft(ioCont.ToString().Length, '0');
                    this.cboPin1.Items.Add((i + 1).ToString().PadLeft(ioCont.ToString().Length, '0'));
                    if (c1.Count > i)
                        pop.Function1 = ((Pins)c1[i]).Function;
                    else
                        pop.Function1=pop.Pin1;
                }
            }

            // After saving, poCol is reloaded and rebound. Setting luePinout.EditValue to the new
            // name re-filters poCol through EditValueChanged, so the grid shows only the rows just
            // created. BindSearchCol runs first so the new name is in the lookup list.
            col.Save();
            this.groupNew.Enabled = false;
            this.groupDetail.Enabled = true;
            this.groupPreview.Enabled = true;
            this.tabbedControlGroup1.SelectedTabPage = groupDetail;
            this.pinOutProfilesCollectionBindingSource.ResetBindings(false);
            poCol.LoadAll();
            this.pinOutProfilesCollectionBindingSource.DataSource = null;
            this.pinOutProfilesCollectionBindingSource.DataSource = poCol;
            BindSearchCol();
            luePinout.EditValue = beNewName.Text;
        }

        /// <summary>
        /// Uses the selection named "MySel", which FillPtsLookUp also fills with inserts. The
        /// selection is emptied and then filled with every entity, so the clipboard receives the
        /// whole preview rather than the inserts left from the last scan.
        /// </summary>
        private void butCopyToClip_Click(object sender, EventArgs e)
        {
            VectorDraw.Professional.vdCollections.vdSelection sel;

            sel = vdprev.ActiveDocument.Selections.FindName("MySel");
            if (sel == null)
                sel = vdprev.ActiveDocument.Selections.Add("MySel");
            sel.RemoveAll();
            sel.Select(VectorDraw.Render.RenderSelect.SelectingMode.SelectingAll, null);
            vdprev.ActiveDocument.CommandAction.CmdClipCopy(sel);
        }

        private void tabbedControlGroup1_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// The preview is rebuilt each time the Preview tab is about to be shown, so it always
        /// reflects the current filter and grid edits. The steps must run in this order, because
        /// RatsNestPinout finds pin positions by scanning the connector blocks inserted just before
        /// it. Each Refresh repaints the status text while this synchronous work runs.
        /// </summary>
        private void tabbedControlGroup1_SelectedPageChanging(object sender, LayoutTabPageChangingEventArgs e)
        {
            if (e.Page == groupPreview)
            {
                this.Cursor = Cursors.WaitCursor;
                StatusBarText.Caption = "Clearing Preview";
                StatusBarText.Refresh();
                ClearDoc();
                StatusBarText.Caption = "Adding lefthand connector";
                StatusBarText.Refresh();
                AddConnectorToDwg(true);
                StatusBarText.Caption = "Adding righthand connector";
                StatusBarText.Refresh();
                AddConnectorToDwg(false);
                StatusBarText.Caption = "Adding conductors";
                StatusBarText.Refresh();
                RatsNestPinout();
                StatusBarText.Caption = "Done";
                StatusBarText.Refresh();
                this.Cursor = Cursors.Default;
            }
            else
            {
                StatusBarText.Caption = "Information";
                StatusBarText.Refresh();
            }
        }
        /// <summary>
        /// Starts an empty drawing, then re-applies the user's drawing settings and the required
        /// defaults to that new document, so every preview starts from the same state.
        /// </summary>
        private void ClearDoc()
        {
            vdprev.EnsureDocument();
            vdprev.ActiveDocument.New();
            this.GetGlobalUserDrawingSettings();
            // ensure the document has the correct defaults and devices
            AldaVio.ValidateDwg.EnsureAldaVioDefaults(vdprev.ActiveDocument, AldaVio.CommonPaths.Paths.GetSupportPath("%BLOCKS%"));
        }

        /// <summary>
        /// Inserts one connector block built from the filtered poCol rows. The lefthand side
        /// becomes a block of outputs at (0,0), and the righthand side a block of inputs at (20,0).
        /// FillPtsLookUp later classes each pin as input or output by which side of the insertion
        /// point its attribute lies, and RatsNestPinout looks pins up with that same
        /// classification.
        /// </summary>
        public void AddConnectorToDwg(bool LeftSide)
        {
            // With no row in the filtered collection there is no connector to draw.
            if (poCol.Count == 0) return;
            AldaVio.CreateBlock cb = new AldaVio.CreateBlock(null);
            // One display setup, with a red body and no signal type shown, is used for both sides.
            // The descriptor locations are edited as a string by replacing substrings.
            AldaVio.DisplayPropertyInfo dpi = new AldaVio.DisplayPropertyInfo(AldaVio.PresetModes.Custom);
            dpi.BodyColor = new VectorDraw.Professional.vdObjects.vdColor(Color.Red);
            string sDL = dpi.DescriptorLocations;
            sDL = sDL.Replace("13", "-1").Replace("11", "-1");
            dpi.DescriptorLocations = sDL;
            dpi.NoSignalTypeDisplay = true;

            if (LeftSide) // left side
            {
                List<Outputs> opts = new List<Outputs>();
                List<Inputs> ipts = new List<Inputs>();
                // With the box ticked, pins follow a text sort on Pin1, which gives numeric order
                // for zero-padded pins. Otherwise they follow the grid's current row order,
                // including any sort the user applied. The sort set here stays on poCol after this
                // call returns. Rows without a lefthand pin are skipped.
                if (ceKeepPinOrder.Checked)
                {
                    poCol.Sort = "Pin1 ASC";
                    foreach (PinOutProfiles pop in poCol)
                    {
                        if (string.IsNullOrEmpty(pop.Pin1))
                            continue;
                        Outputs o = new Outputs();
                        o.Conn = o.PartNumber = pop.Pin1;
                        o.Name = o.TagString = pop.Function1;
                        o.IsSelected = true;
                        o.PinType = "Normal";
                        opts.Add(o);
                    }
                }
                else
                {
                    for (int i = 0; i <= this.advBandedGridView1.RowCount - 1; i++)
                    {
                        PinOutProfiles pop = ((PinOutProfiles)this.advBandedGridView1.GetRow(i));
                        if (string.IsNullOrEmpty(pop.Pin1))
                            continue;
                        Outputs o = new Outputs();
                        o.Conn = o.PartNumber = pop.Pin1;
                        o.Name = o.TagString = pop.Function1;
                        o.IsSelected = true;
                        o.PinType = "Normal";
                        opts.Add(o);
                    }
                }
                // The block is named after the first row with a lefthand connector, with '/'
                // turned into '-' and '"' into a space. RatsNestPinout applies the same
                // replacements when building lookup keys, so the two must stay identical. When no
                // row has a connector, the name stays null.
                string sName=null;
                foreach (PinOutProfiles pop in poCol)
                {
                    if (!string.IsNullOrEmpty(pop.Conn1))
                    {
                        sName = pop.Conn1.Replace('/', '-').Replace('"', ' ');
                        break;
                    }
                }
                AldaVio.GlobalDataAccess.Equipment eq = new Equipment();
                eq.EquipmentName = sName;
                eq.EquipmentGUID = Guid.Empty;
                AldaVio.GlobalDataAccess.Manufacturers m = new Manufacturers();
                m.ManufacturerName = "CONNECTOR";
                AldaVio.ProjectFile.DAL.Systems s = new Systems();
                s.Sysname = sName;
                cb.VD = vdprev.ActiveDocument;

                VectorDraw.Professional.vdFigures.vdInsert ins= cb.CreateBlockInDrawing(true, new VectorDraw.Geometry.gPoint(0, 0), null, true, dpi, s, eq, ipts, opts, m);

            }
            else // right side
            {
                List<Outputs> opts = new List<Outputs>();
                List<Inputs> ipts = new List<Inputs>();

                // Mirrors the lefthand branch using Pin2 and Function2, but builds Inputs, so this
                // block's pins are classed as inputs.
                if (ceKeepPinOrder.Checked)
                {
                    poCol.Sort = "Pin2 ASC";
                    foreach (PinOutProfiles pop in poCol)
                    {
                        if (string.IsNullOrEmpty(pop.Pin2))
                            continue;
                        Inputs o = new Inputs();
                        o.Conn = pop.Pin2;
                        o.Name = o.TagString = pop.Function2;
                        o.IsSelected = true;
                        o.PinType = "Normal";
                        ipts.Add(o);
                    }
                }
                else
                {
                    for (int i = 0; i <= this.advBandedGridView1.RowCount - 1; i++)
                    {
                        PinOutProfiles pop = ((PinOutProfiles)this.advBandedGridView1.GetRow(i));
                        if (string.IsNullOrEmpty(pop.Pin2))
                            continue;
                        Inputs o = new Inputs();
                        o.Conn = pop.Pin2;
                        o.Name = o.TagString = pop.Function2;
                        o.IsSelected = true;
                        o.PinType = "Normal";
                        ipts.Add(o);
                    }
                }

                string sName = null;
                foreach (PinOutProfiles pop in poCol)
                {
                    if (!string.IsNullOrEmpty(pop.Conn2))
                    {
                        sName = pop.Conn2.Replace('/', '-').Replace('"', ' ');
                        break;
                    }
                }

                AldaVio.GlobalDataAccess.Equipment eq = new Equipment();
                eq.EquipmentGUID = Guid.Empty;
                eq.EquipmentName = sName;
                AldaVio.GlobalDataAccess.Manufacturers m = new Manufacturers();
                m.ManufacturerName = "CONNECTOR";

                AldaVio.ProjectFile.DAL.Systems s = new Systems();
                s.Sysname = sName;

                cb.VD = vdprev.ActiveDocument;
                VectorDraw.Professional.vdFigures.vdInsert ins=cb.CreateBlockInDrawing(true, new VectorDraw.Geometry.gPoint(20 , 0), null, true, dpi, s, eq, ipts, opts, m);
                // Labels the drawing with the profile name, right-justified at (12.5,-1) between
                // the two blocks. poCol[0] exists because of the Count check at the top.
                VectorDraw.Professional.vdFigures.vdText v = new VectorDraw.Professional.vdFigures.vdText();
                v.SetUnRegisterDocument(vdprev.ActiveDocument);
                v.setDocumentDefaults();
                v.Height = 0.5;
                v.TextString = ((PinOutProfiles)poCol[0]).PinoutProfileName;
                v.HorJustify=VectorDraw.Professional.Constants.VdConstHorJust.vdTextHorRight;
                v.InsertionPoint = new VectorDraw.Geometry.gPoint(12.5, -1);
                
                vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(v);
                v.Invalidate();
            }
            // Redraw, regenerate and zoom to extents after each block, so the view fits everything
            // drawn so far.
            vdprev.ActiveDocument.Redraw(true);
            vdprev.ActiveDocument.CommandAction.RegenAll();
            vdprev.ActiveDocument.CommandAction.Zoom("E", null, null);
        }

        /// <summary>
        /// Draws the wires for the filtered profile. The pin-position map is built first from the
        /// blocks now in the drawing. Each pin is found by a key made from its connector name,
        /// function and pin, so a row whose function or connector is empty, or whose pin has no map
        /// entry, draws no wire. Jumpers join two pins on the same connector.
        /// </summary>
        private void RatsNestPinout()
        {
            VectorDraw.Geometry.gPoint ptA, ptB;
            VectorDraw.Professional.vdFigures.vdPolyline vdp1 = new VectorDraw.Professional.vdFigures.vdPolyline();
            VectorDraw.Geometry.Vertexes vertList;
            int iCount = 0;
            VectorDraw.Professional.vdFigures.vdText vdTxt = new VectorDraw.Professional.vdFigures.vdText();
            VectorDraw.Professional.vdFigures.vdCircle vdCirc;
            string sCondNo = "";
            AldaVio.Utilities util = new AldaVio.Utilities(this.workSpace);

            iCount = 0;

            FillPtsLookUp(vdprev.ActiveDocument, false);
            foreach (PinOutProfiles pop in poCol)
            {
                // is there a jumpered to?
                bool is1Ok = false;
                bool is2Ok = false;

                // A jumper entry on either side marks the row as a jumper. The row's main wire
                // then gets "JUMPER" as its conductor data instead of the cable details.
                if (!string.IsNullOrEmpty(pop.Conn1JumperedTo))
                {
                    is1Ok = true;
                }
                if (!string.IsNullOrEmpty(pop.Conn2JumperedTo))
                {
                    is2Ok = true;
                }
                // Lets the UI process pending messages between rows while the preview is built.
                System.Windows.Forms.Application.DoEvents();
                if (is1Ok || is2Ok)
                {
                    if (is1Ok)
                    {
                        // Lefthand pins are looked up as outputs (IsInput false). The jumper
                        // target is the first row whose Pin1 equals Conn1JumperedTo, and its
                        // function and pin locate the other end. When there is no such row, or
                        // either point is missing, nothing is drawn for that jumper.
                        ptA = IOPtFromList(pop.Conn1.Replace('/', '-').Replace('"', ' '), pop.Function1, pop.Pin1, false);
                        if (ptA != null)
                        {
                            string sPointer = string.Empty;
                            string sMember = string.Empty;
                            foreach (PinOutProfiles popInner in poCol)
                            {
                                if (popInner.Pin1 == pop.Conn1JumperedTo)
                                {
                                    sPointer = popInner.Function1;
                                    sMember = popInner.Pin1;
                                    break;
                                }
                            }

                            if (!string.IsNullOrEmpty(sPointer))
                            {
                                ptB = IOPtFromList(pop.Conn1.Replace('/', '-').Replace('"', ' '), sPointer, sMember, false);
                                if (ptB != null)
                                {
                                    vertList = new VectorDraw.Geometry.Vertexes();
                                    vertList.Add(ptA);
                                    vertList.Add(ptB);
                                    vdp1 = new VectorDraw.Professional.vdFigures.vdPolyline();
                                    vdp1.VertexList = vertList;
                                    vdp1.SetUnRegisterDocument(vdprev.ActiveDocument);
                                    vdp1.setDocumentDefaults();
                                    vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(vdp1);
                                    vdp1.PenColor.ByLayer = true;
                                    vdp1.Invalidate();

                                    // Marks both ends of the jumper with filled dots.
                                    DrawCircle(ptA);
                                    DrawCircle(ptB);
                                }
                            }
                        }
                    }
                    if (is2Ok)
                    {
                        // Righthand pins are looked up as inputs (IsInput true), matching how the
                        // righthand block was built. The target is matched on Pin2 against
                        // Conn2JumperedTo.
                        ptA = IOPtFromList(pop.Conn2.Replace('/', '-').Replace('"', ' '), pop.Function2, pop.Pin2, true);
                        if (ptA != null)
                        {
                            string sPointer = string.Empty;
                            string sMember = string.Empty;
                            foreach (PinOutProfiles popInner in poCol)
                            {
                                if (popInner.Pin2 == pop.Conn2JumperedTo)
                                {
                                    sPointer = popInner.Function2;
                                    sMember = popInner.Pin2;
                                    break;
                                }
                            }

                            if (!string.IsNullOrEmpty(sPointer))
                            {
                                ptB = IOPtFromList(pop.Conn2.Replace('/', '-').Replace('"', ' '), sPointer, sMember, true);
                                if (ptB != null)
                                {
                                    vertList = new VectorDraw.Geometry.Vertexes();
                                    vertList.Add(ptA);
                                    vertList.Add(ptB);
                                    vdp1 = new VectorDraw.Professional.vdFigures.vdPolyline();
                                    vdp1.VertexList = vertList;
                                    vdp1.SetUnRegisterDocument(vdprev.ActiveDocument);
                                    vdp1.setDocumentDefaults();
                                    vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(vdp1);
                                    vdp1.PenColor.ByLayer = true;
                                    vdp1.Invalidate();

                                    DrawCircle(ptA);
                                    DrawCircle(ptB);
                                }
                            }
                        }
                    }
                }
                // draw the line
                if (!string.IsNullOrEmpty(pop.Conn1) && !string.IsNullOrEmpty(pop.Function1))
                {
                    // Both ends must resolve before the straight wire from the lefthand pin to the
                    // righthand pin is drawn. A missing connector, a missing function, or a
                    // missing map entry on either side skips the wire and its labels, though any
                    // jumper lines drawn above remain.
                    ptA = IOPtFromList(pop.Conn1.Replace('/', '-').Replace('"', ' '), pop.Function1, pop.Pin1, false);
                    if (ptA == null)
                        continue;
                }
                else
                    continue;
                if (!string.IsNullOrEmpty(pop.Conn2) && !string.IsNullOrEmpty(pop.Function2))
                {
                    ptB = IOPtFromList(pop.Conn2.Replace('/', '-').Replace('"', ' '), pop.Function2, pop.Pin2, true);
                    if (ptB == null)
                        continue;
                }
                else
                    continue;
                vertList = new VectorDraw.Geometry.Vertexes();
                vertList.Add(ptA);
                vertList.Add(ptB);
                vdp1 = new VectorDraw.Professional.vdFigures.vdPolyline();
                vdp1.VertexList = vertList;
                vdp1.SetUnRegisterDocument(vdprev.ActiveDocument);
                vdp1.setDocumentDefaults();
                vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(vdp1);
                vdp1.PenColor.ByLayer = true;
                vdp1.Invalidate();

                if (is1Ok || is2Ok)
                {
                    sCondNo = "JUMPER";
                    AldaVio.modXData.SetWCXD(vdp1, "CONDUCTOR", sCondNo, "", "", "", "", "", "", "NorviLix");
                }
                else
                {
                    // Packs the cable details into the conductor data as comma-separated text, for
                    // example "1,BLK,2,RED," when Notes is empty. Null values add nothing between
                    // the commas.
                    sCondNo = pop.PairNumber + "," + pop.PairColorCode + "," + pop.Conductor + "," +
                        pop.ColorCode + "," + pop.Notes;
                    AldaVio.modXData.SetWCXD(vdp1, "CONDUCTOR", sCondNo, "", "", "", "", "", "", "NorviLix");
                }
                vdp1.Invalidate();
                // Counts the wires drawn.
                iCount += 1;
                // Writes the conductor label at both ends. It is left-justified at the lefthand
                // pin so it runs toward the wire, and right-justified at the righthand pin.
                vdTxt = new VectorDraw.Professional.vdFigures.vdText();
                vdTxt.SetUnRegisterDocument(vdprev.ActiveDocument);
                vdTxt.setDocumentDefaults();
                vdTxt.TextString = string.IsNullOrEmpty(pop.Conductor) ? string.Empty : pop.Conductor;
                vdTxt.InsertionPoint = ptA;
                vdTxt.Height = 0.25;
                vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(vdTxt);
                vdTxt.HorJustify = VectorDraw.Professional.Constants.VdConstHorJust.vdTextHorLeft;
                vdTxt.VerJustify = VectorDraw.Professional.Constants.VdConstVerJust.vdTextVerMiddle;
                vdTxt.Invalidate();

                vdTxt = new VectorDraw.Professional.vdFigures.vdText();
                vdTxt.SetUnRegisterDocument(vdprev.ActiveDocument);
                vdTxt.setDocumentDefaults();
                vdTxt.TextString = string.IsNullOrEmpty(pop.Conductor) ? string.Empty : pop.Conductor;
                vdTxt.InsertionPoint = ptB;
                vdTxt.Height = 0.25;
                vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(vdTxt);
                vdTxt.HorJustify = VectorDraw.Professional.Constants.VdConstHorJust.vdTextHorRight;
                vdTxt.VerJustify = VectorDraw.Professional.Constants.VdConstVerJust.vdTextVerMiddle;
                vdTxt.Invalidate();
            }
            // When "Ortho Conductors" is ticked, the finished drawing is passed to the cable
            // rerouting utility.
            if (checkEdit1.Checked)
                util.ReRouteCables(vdprev.ActiveDocument, 1);
        }


        /// <summary>
        /// Adds a solid-filled dot of radius 0.062, centred on the given point, to the active
        /// layout and changes its drawing order within the entity list.
        /// </summary>
        private VectorDraw.Professional.vdFigures.vdCircle DrawCircle(VectorDraw.Geometry.gPoint p1)
        {
            VectorDraw.Professional.vdFigures.vdCircle oCircle = new VectorDraw.Professional.vdFigures.vdCircle();
            oCircle.SetUnRegisterDocument(vdprev.ActiveDocument);
            oCircle.setDocumentDefaults();
            oCircle.HatchProperties = new VectorDraw.Professional.vdObjects.vdHatchProperties(VectorDraw.Professional.Constants.VdConstFill.VdFillModeSolid);
            oCircle.HatchProperties.FillColor.ColorIndex = 0;
            oCircle.Center = p1;
            oCircle.Radius = 0.062;
            oCircle.Invalidate();
            vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(oCircle);
            vdprev.ActiveDocument.ActiveLayOut.Entities.ChangeOrder(oCircle, false);
            oCircle.Update();
            oCircle.Invalidate();
            return oCircle;
        }

        /// <summary>
        /// Maps a key to each pin position found in the drawing. It is rebuilt by FillPtsLookUp and
        /// read by IOPtFromList, so it reflects only the drawing as it was at the last scan.
        /// </summary>
        private Dictionary<string, IOPt> IOPts = new Dictionary<string, IOPt>();
        /// <summary>
        /// Scans every insert in the MODEL layout, nested ones included, and records each pin
        /// attribute's first grip point. Term attributes left of the block's insertion point are
        /// recorded as inputs; Term attributes at or right of it, and any tag containing CP_LO or
        /// CP_BR, as outputs. The name and pin come from the first two parts of the value split on
        /// "&amp;#", so a value must contain that separator. A duplicate key is ignored, and the
        /// first point found is kept.
        /// </summary>
        public Dictionary<string, IOPt> FillPtsLookUp(VectorDraw.Professional.vdObjects.vdDocument VD, bool IncludePointers)
        {
            IOPts.Clear();
            AldaVio.Utilities util = new AldaVio.Utilities(null);
            VectorDraw.Professional.vdCollections.vdSelection sel = new VectorDraw.Professional.vdCollections.vdSelection();
            VectorDraw.Professional.vdObjects.vdFilterObject vdFilter = new VectorDraw.Professional.vdObjects.vdFilterObject();
            VectorDraw.Professional.vdFigures.vdAttrib vdAttrib = new VectorDraw.Professional.vdFigures.vdAttrib();
            VectorDraw.Professional.vdFigures.vdInsert vdInsert = new VectorDraw.Professional.vdFigures.vdInsert();
            string sBlockName = string.Empty;
            VectorDraw.Professional.vdPrimaries.vdLayout vdl = new VectorDraw.Professional.vdPrimaries.vdLayout();
            string[] sAnnotation;
            string sAnnoPntr = "";
            string sSysnamePntr = "";
            // The MODEL layout is made active because the filter selection and later lookups work
            // on the active layout.
            vdl = VD.LayOuts.FindName("MODEL");
            VD.ActiveLayOut = vdl;
            vdFilter.NestedObjects = true;
            vdFilter.Types.AddItem("vdInsert");
            // Reuses the document's "MySel" selection, creating it on first use.
            // butCopyToClip_Click shares this selection.
            sel = VD.Selections.FindName("MySel");
            if (sel == null)
            {
                sel = VD.Selections.Add("MySel");
            }
            sel.FilterSelect(vdFilter);

            for (int inss = 0; inss <= sel.Count - 1; inss++)
            {
                if ((sel[inss] is VectorDraw.Professional.vdFigures.vdInsert) == false)
                {
                    continue;
                }
                vdInsert = (VectorDraw.Professional.vdFigures.vdInsert)sel[inss];
                for (int i1 = 0; i1 <= vdInsert.Attributes.Count - 1; i1++)
                {
                    vdAttrib = vdInsert.Attributes[i1];

                    // The block maker writes each pin as a Term attribute valued "name&#pin&#type",
                    // an input's at the pin's outer end left of the insertion point, an output's right
                    // of it.
                    if (vdInsert.Attributes[i1].TagString.StartsWith("Term") && vdAttrib.GetGripPoints()[0].x < vdInsert.InsertionPoint.x)
                    {
                        sAnnotation = vdAttrib.ValueString.Split(new string[] { "&#" }, StringSplitOptions.None);
                        IOPt ioPt = new IOPt();
                        ioPt.IsInput = true;
                        ioPt.pt = vdAttrib.GetGripPoints()[0];
                        ioPt.sName = sAnnotation[0];
                        ioPt.Conn = sAnnotation[1];
                        ioPt.SysName = util.SafeGetAttributeValueFromTagString(vdInsert, "EQUIPMENT AND SYSTEM NAME");
                        try
                        {
                            IOPts.Add(ioPt.ToString(), ioPt);
                        }
                        catch
                        {

                        }
                    }
                    // Tags are matched by substring. Any tag containing CP_LO or CP_BR also counts
                    // as an output point.
                    if ((vdInsert.Attributes[i1].TagString.StartsWith("Term") && vdAttrib.GetGripPoints()[0].x >= vdInsert.InsertionPoint.x) || vdInsert.Attributes[i1].TagString.Contains("CP_LO") ||
                        vdInsert.Attributes[i1].TagString.Contains("CP_BR"))
                    {
                        sAnnotation = vdAttrib.ValueString.Split(new string[] { "&#" }, StringSplitOptions.None);
                        IOPt ioPt = new IOPt();
                        ioPt.IsInput = false;
                        ioPt.pt = vdAttrib.GetGripPoints()[0];
                        ioPt.sName = sAnnotation[0];
                        ioPt.Conn = sAnnotation[1];
                        ioPt.SysName = util.SafeGetAttributeValueFromTagString(vdInsert, "EQUIPMENT AND SYSTEM NAME");
                        try
                        {
                            IOPts.Add(ioPt.ToString(), ioPt);
                        }
                        catch
                        {

                        }
                    }
                    if (IncludePointers)
                    {

                        if (sBlockName.ToLower() == "pointer")
                        {
                            if (!string.IsNullOrEmpty(util.SafeGetAttributeValueFromTagString(vdInsert, "Sysnam")))
                            {
                                sSysnamePntr = util.SafeGetAttributeValueFromTagString(vdInsert, "Sysnam");
                                sAnnoPntr = util.SafeGetAttributeValueFromTagString(vdInsert, "D");
                                IOPt ioPt = new IOPt();
                                ioPt.IsInput = true;
                                ioPt.pt = vdInsert.GetGripPoints()[0];
                                ioPt.sName = sAnnoPntr;
                                ioPt.SysName = sSysnamePntr;
                                IOPts.Add(ioPt.ToString(), ioPt);


                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(util.SafeGetAttributeValueFromTagString(vdInsert, "SSysnam")))
                                {
                                    sSysnamePntr = util.SafeGetAttributeValueFromTagString(vdInsert, "SSysnam");
                                    sAnnoPntr = util.SafeGetAttributeValueFromTagString(vdInsert, "S");
                                    IOPt ioPt = new IOPt();
                                    ioPt.IsInput = true;
                                    ioPt.pt = vdInsert.GetGripPoints()[0];
                                    ioPt.sName = sAnnoPntr;
                                    ioPt.SysName = sSysnamePntr;
                                    IOPts.Add(ioPt.ToString(), ioPt);

                                }
                            }
                        }

                    }
                }

            }
            return IOPts;

        }

        /// <summary>
        /// Builds the key as the bool text, system name, IO name and pin joined together. For
        /// example, true, "DB9", "TX" and "2" give "TrueDB9TX2". A lookup hits only when
        /// IOPt.ToString yields the same text for the stored point. It returns null on a miss, and
        /// callers then skip that line.
        /// </summary>
        public VectorDraw.Geometry.gPoint IOPtFromList(string SysName, string IOName, string conn, bool IsInput)
        {
            string sKey = IsInput.ToString() + SysName + IOName + conn;
            if (IOPts.ContainsKey(sKey))
                return IOPts[sKey].pt;
            else
                return null;
        }

        /// <summary>
        /// Copies the user's saved background, pick, cross and grip sizes and the grip and snap
        /// colours onto the preview document. The integer settings are parsed from strings. Because
        /// everything is inside one try, any missing or unparsable value stops the remaining
        /// settings from being applied, without an error.
        /// </summary>
        private void GetGlobalUserDrawingSettings()
        {
            try
            {
                VectorDraw.Professional.vdObjects.vdColor c = new VectorDraw.Professional.vdObjects.vdColor();
                c.Palette = new VectorDraw.Professional.vdObjects.vdPalette();
                c.FromString(AldaVio.SettingsUtilities.DrawingSettings.GetUserDrawingSetting("BackGround"));
                vdprev.ActiveDocument.Palette.Background = c.SystemColor;
                vdprev.ActiveDocument.GlobalRenderProperties.PickSize = System.Int32.Parse(AldaVio.SettingsUtilities.DrawingSettings.GetUserDrawingSetting("PickSize"));
                vdprev.ActiveDocument.GlobalRenderProperties.AxisSize = System.Int32.Parse(AldaVio.SettingsUtilities.DrawingSettings.GetUserDrawingSetting("CrossSize"));
                vdprev.ActiveDocument.GlobalRenderProperties.GripSize = System.Int32.Parse(AldaVio.SettingsUtilities.DrawingSettings.GetUserDrawingSetting("GripSize"));
                c.FromString(AldaVio.SettingsUtilities.DrawingSettings.GetUserDrawingSetting("GripColor"));
                vdprev.ActiveDocument.GlobalRenderProperties.GripColor = c.SystemColor;
                c.FromString(AldaVio.SettingsUtilities.DrawingSettings.GetUserDrawingSetting("OSnapColor"));
                vdprev.ActiveDocument.GlobalRenderProperties.OsnapColor = c.SystemColor;
                vdprev.ActiveDocument.CommandAction.RegenAll();
            }
            catch { }
        }


        /// <summary>
        /// Re-applies the drawing settings to the preview when the global settings change.
        /// </summary>
        public void SettingsChanged()
        {
            GetGlobalUserDrawingSettings();
        }

        /// <summary>
        /// Only the Plus button opens the profile dialog, seeded with the chosen lefthand
        /// connector. The dialog is modal, so this handler waits until it closes.
        /// </summary>
        private void cboProfile1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                return;
            XtraForm1 x = new XtraForm1(workSpace);
            x.FindProfiles(this.cboConn1.Text);
            x.ShowDialog();
        }

        /// <summary>
        /// Same as cboProfile1_ButtonClick, but seeded with the chosen righthand connector.
        /// </summary>
        private void cboProfile2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                return;
            XtraForm1 x = new XtraForm1(workSpace);
            x.FindProfiles(this.cboConn2.Text);
            x.ShowDialog();
        }

    }
}
