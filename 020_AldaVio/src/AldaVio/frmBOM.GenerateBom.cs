/*
 * Builds bill-of-materials rows for the project when the Generate button is clicked, all inside
 * one EntitySpaces transaction scope. Up to three passes run in order, each gated by a checkbox:
 * grouped system equipment, grouped cable types, and then source and destination connectors taken
 * from the cables table. Each pass runs a grouped count query on the project connection, adds one
 * BOMDetail per group, looks up costs and vendors in the global equipment database, and saves. A
 * system with no manufacturer aborts the run. Afterwards the BOM grid is reloaded and rebound, and
 * a finish message shows only when the run succeeded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmBOM : FormEditBase
    {
        #region Generate bom
        /// <summary>
        /// Handles the Generate button. Every pass reuses the form's shared SystemsCollection,
        /// CablesCollection and BOMDetailCollection, so each query is reset before it is rebuilt.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // If the form's validation rules fail, the handler returns before any query,
            // transaction or grid change.
            if (!this.dxValidationProvider1.Validate()) { return; }

            // successful controls the final message, and aborted stops the later passes after a
            // missing manufacturer.
            Boolean successful=false;
            Boolean aborted = false;
            // The saves in every pass happen inside this one scope, and Complete is only reached
            // when the run was not aborted. An aborted run, or one that throws, leaves the scope
            // without Complete, so its saves are not committed.
            using (esTransactionScope scope = new esTransactionScope(esTransactionScopeOption.Required))
            {
                #region Manufacturers
                if (this.chkSystems.Checked)
                {
                    this.GenerateBom.Text = xlate.TR("Please wait, Generating ....");
                    this.GenerateBom.Update();
                    // Clearing the filter and resetting the query drops what earlier loads left on
                    // the shared collection before the project connection is set.
                    this.SystemsCollection.Filter = null;
                    this.SystemsCollection.QueryReset();
                    this.SystemsCollection.es.Connection.Name = this.m_WorkspaceDAL.CurrentProjectConnection.Name;
                    // ApplySystemsFilter runs on the freshly reset query before Select and
                    // GroupBy, so any criteria it adds narrow the grouped load.
                    this.ApplySystemsFilter();
                    // Counting Manufacturer under the alias Qty and grouping by equipment and
                    // manufacturer gives one row per pair. For example, three systems with
                    // equipment X from manufacturer M load as a single row with Qty 3.
                    this.SystemsCollection.Query.Select(this.SystemsCollection.Query.EquipmentName, this.SystemsCollection.Query.Manufacturer, this.SystemsCollection.Query.Manufacturer.Count().As("Qty"));
                    this.SystemsCollection.Query.OrderBy(this.SystemsCollection.Query.Manufacturer, esOrderByDirection.Ascending);
                    this.SystemsCollection.Query.GroupBy(this.SystemsCollection.Query.EquipmentName, this.SystemsCollection.Query.Manufacturer);
                    this.SystemsCollection.Query.Load();

                    // Cost lookups use a separate collection on the global equipment connection,
                    // which is re-queried for every grouped row.
                    GlobalDataAccess.ManufacturersCollection manufCollection = new GlobalDataAccess.ManufacturersCollection();
                    manufCollection.es.Connection.Name = this.m_WorkspaceDAL.GlobalEquipmentConnection.Name;

                    Int32 idx = 0;
                    // The bar runs from 0 to Count - 1 because idx starts at 0. With 5 grouped
                    // rows, Maximum is 4 and EditValue steps 0, 1, 2, 3, 4.
                    this.progressBarControl1.Properties.Maximum = this.SystemsCollection.Count - 1;
                    Application.DoEvents();
                    foreach (Systems sys in this.SystemsCollection)
                    {
                        this.progressBarControl1.EditValue = idx++;
                        this.progressBarControl1.Update();

                        // A row whose lowercased manufacturer equals Constants.AMPGLOBAL or "amp"
                        // is skipped and gets no BOM row in this pass. Rows with an empty
                        // manufacturer pass this check and reach the abort below.
                        if (!String.IsNullOrEmpty(sys.Manufacturer))
                        {
                            if (sys.Manufacturer.ToLower() == Constants.AMPGLOBAL || sys.Manufacturer.ToLower() == "amp")
                            {
                                continue;
                            }
                        }

                        System.Console.WriteLine(sys.EquipmentName + "....." + sys.GetColumn("Qty").ToString());
                        BOMDetail bomDetail = (BOMDetail)this.BOMDetailCollection.AddNew();
                        bomDetail.FileName = (String)this.txtProjectFile.Text;
                        bomDetail.BOMClass = (String)"IC";
                        bomDetail.Manufacturer = String.IsNullOrEmpty(sys.Manufacturer) ? string.Empty : sys.Manufacturer;
                        bomDetail.Item = String.IsNullOrEmpty(sys.EquipmentName) ? string.Empty : sys.EquipmentName;

                        // Qty is an alias, not an entity property, so it is read through GetColumn
                        // and parsed. If parsing fails, TryParse sets Q to 0, so the -1 initial
                        // value is never what gets stored.
                        String S = sys.GetColumn("Qty").ToString();
                        Int32 Q = -1;
                        Int32.TryParse(S, out Q);
                        bomDetail.Qty = (System.Int32)Q;
                        bomDetail.Description = "Equipment";

                        manufCollection.QueryReset();
                        // This check comes after AddNew, so the new row is already in the
                        // collection when the loop breaks. The break skips Save and every later
                        // pass.
                        if (String.IsNullOrEmpty(sys.Manufacturer))
                        {
                            XtraMessageBox.Show("Manufacturer missing, BOM generation aborted");
                            aborted = true;
                            break;
                        }

                        // The manufacturer is matched by its exact name in the global database.
                        manufCollection.Query.Where(manufCollection.Query.ManufacturerName == sys.Manufacturer);
                        // Costs are looked up only when the manufacturer exists and the equipment
                        // has a name. The equipment is searched only under the first matching
                        // manufacturer, and if nothing matches, cost and vendor stay unset.
                        if (manufCollection.Query.Load() && !String.IsNullOrEmpty(sys.EquipmentName))
                        {
                            GlobalDataAccess.Equipment eq = manufCollection[0].EquipmentCollectionByFKManufacturer.FindByEquipmentName(sys.EquipmentName);
                            if (eq != null)
                            {
                                bomDetail.Cost1 = (System.Single?)eq.EquipmentCost1;
                                bomDetail.Cost2 = (System.Single?)eq.EquipmentCost2;
                                bomDetail.Vendor1 = eq.EquipmentVendor1;
                                bomDetail.Vendor2 = eq.EquipmentVendor2;
                            }
                        }
                        // Save runs once per grouped row, and all of these saves stay inside the
                        // transaction scope.
                        this.BOMDetailCollection.Save();
                    }
                }
                #endregion

                // The cable and connector passes, the button-label reset and scope.Complete all
                // run only when the equipment pass did not abort.
                if (!aborted)
                {
                    Application.DoEvents();
                    this.progressBarControl1.EditValue = 0;
                    this.progressBarControl1.Update();

                    #region Cables
                    if (this.chkCables.Checked)
                    {
                        this.GenerateBom.Text = xlate.TR("Please wait, Generating ....");
                        this.GenerateBom.Update();
                        this.CablesCollection.es.Connection.Name = this.m_WorkspaceDAL.CurrentProjectConnection.Name;
                        this.CablesCollection.QueryReset();
                        this.ApplyCablesFilter();
                        // Grouping by cable manufacturer and cable type and counting CableType
                        // yields one row per distinct cable type from each manufacturer, with Qty
                        // equal to the number of cables of that type.
                        this.CablesCollection.Query.Select(this.CablesCollection.Query.CableTypeManu, this.CablesCollection.Query.CableType, this.CablesCollection.Query.CableType.Count().As("Qty"));
                        this.CablesCollection.Query.OrderBy(this.CablesCollection.Query.CableTypeManu, esOrderByDirection.Ascending);
                        this.CablesCollection.Query.GroupBy(this.CablesCollection.Query.CableTypeManu, this.CablesCollection.Query.CableType);
                        this.CablesCollection.Query.Load();

                        GlobalDataAccess.ManufacturersCollection manufCollection = new GlobalDataAccess.ManufacturersCollection();
                        manufCollection.es.Connection.Name = this.m_WorkspaceDAL.GlobalEquipmentConnection.Name;

                        int idx = 0;
                        this.progressBarControl1.Properties.Maximum = this.CablesCollection.Count - 1;
                        Application.DoEvents();
                        // The cable-type collection comes from the workspace's shared DataAccess
                        // object. Each query below replaces the rows it holds.
                        GlobalDataAccess.CableTypesCollection cbType = this.m_WorkspaceDAL.DataAccess.GlobalCableTypesCollection;
                        foreach (Cables cbTemp in this.CablesCollection)
                        {
                            this.progressBarControl1.EditValue = idx++;
                            this.progressBarControl1.Update();
                            System.Console.WriteLine(cbTemp.CableType + "....." + cbTemp.GetColumn("Qty").ToString());

                            BOMDetail bomDetail = (BOMDetail)this.BOMDetailCollection.AddNew();
                            bomDetail.FileName = (String)this.txtProjectFile.Text;
                            bomDetail.BOMClass = (String)"Cable";
                            bomDetail.Manufacturer = String.IsNullOrEmpty(cbTemp.CableTypeManu) ? string.Empty : cbTemp.CableTypeManu;
                            bomDetail.Item = String.IsNullOrEmpty(cbTemp.CableType) ? string.Empty : cbTemp.CableType;
                            String S = cbTemp.GetColumn("Qty").ToString();
                            Int32 Q = -1;
                            Int32.TryParse(S, out Q);
                            bomDetail.Qty = (System.Int32)Q;
                            bomDetail.Description = "Cable";

                            manufCollection.QueryReset();
                            // Unlike the equipment pass, an empty cable manufacturer does not
                            // abort. It just goes into the name lookup, and if nothing matches,
                            // the row is saved without costs.
                            manufCollection.Query.Where(manufCollection.Query.ManufacturerName == cbTemp.CableTypeManu);
                            if (manufCollection.Query.Load())
                            {
                                cbType.QueryReset();
                                // With the And conjunction, the cable-type row must match both the
                                // type name and the manufacturer ID found above. The same type
                                // name under another manufacturer is not used.
                                cbType.Query.es.DefaultConjunction = esConjunction.And;
                                cbType.Query.Where(cbType.Query.CableType == cbTemp.CableType,
                                    cbType.Query.ManufacturerID == manufCollection[0].ManufacturerID);
                                if (cbType.Query.Load())
                                {
                                    bomDetail.Cost1 = (System.Single?)cbType[0].CableCost1;
                                    bomDetail.Cost2 = (System.Single?)cbType[0].CableCost2;
                                    bomDetail.Vendor1 = cbType[0].CableVendor1;
                                    bomDetail.Vendor2 = cbType[0].CableVendor2;
                                }
                            }
                            this.BOMDetailCollection.Save();
                        }
                    }
                    Application.DoEvents();
                    this.progressBarControl1.EditValue = 0;
                    this.progressBarControl1.Update();
                    #endregion

                    #region AMP Connectors
                    if (this.chkAMPConnectors.Checked)
                    {
                        this.progressBarControl1.EditValue = 0;
                        this.progressBarControl1.Update();
                        this.GenerateBom.Text = xlate.TR("Generating ....");
                        this.GenerateBom.Update();
                        // The source-connector pass groups the cables by SRCConn only, so each
                        // distinct source connector becomes one row whose Qty counts the cables
                        // using it.
                        this.CablesCollection.QueryReset();
                        this.CablesCollection.es.Connection.Name = this.m_WorkspaceDAL.CurrentProjectConnection.Name;
                        this.ApplyCablesFilter();
                        this.CablesCollection.Query.Select(this.CablesCollection.Query.SRCConn, this.CablesCollection.Query.SRCConn.Count().As("Qty"));
                        this.CablesCollection.Query.OrderBy(this.CablesCollection.Query.SRCConn, esOrderByDirection.Ascending);
                        this.CablesCollection.Query.GroupBy(this.CablesCollection.Query.SRCConn);
                        this.CablesCollection.Query.Load();

                        // Connector prices come from the global connectors table and are matched
                        // by connector name alone, with no manufacturer involved.
                        GlobalDataAccess.ConnectorsCollection connectorsCollection = new GlobalDataAccess.ConnectorsCollection();
                        connectorsCollection.es.Connection.Name = this.m_WorkspaceDAL.GlobalEquipmentConnection.Name;

                        Int32 idx = 0;
                        this.progressBarControl1.Properties.Maximum = this.CablesCollection.Count - 1;
                        foreach (Cables cb in this.CablesCollection)
                        {
                            this.progressBarControl1.EditValue = idx++;
                            this.progressBarControl1.Update();
                            System.Console.WriteLine((String)cb.SRCConn + "......." + cb.GetColumn("Qty").ToString());

                            BOMDetail bomDetail = (BOMDetail)this.BOMDetailCollection.AddNew();
                            bomDetail.FileName = (String)this.txtProjectFile.Text;
                            bomDetail.BOMClass = (String)"IC";
                            // Connector rows set Item, Qty and the translated "AMP" description,
                            // but no manufacturer.
                            bomDetail.Item = String.IsNullOrEmpty(cb.SRCConn) ? string.Empty : cb.SRCConn;
                            String S = cb.GetColumn("Qty").ToString();
                            Int32 Q = -1;
                            Int32.TryParse(S, out Q);
                            bomDetail.Qty = (System.Int32)Q;
                            bomDetail.Description = xlate.TR("AMP");

                            // An empty connector name still gets a BOM row, but no price lookup is
                            // made for it.
                            if (!String.IsNullOrEmpty(cb.SRCConn))
                            {
                                connectorsCollection.QueryReset();
                                connectorsCollection.Query.Where(connectorsCollection.Query.Connector == cb.SRCConn);
                                if (connectorsCollection.Query.Load())
                                {
                                    bomDetail.Cost1 = (System.Single?)connectorsCollection[0].ConnCost1;
                                    bomDetail.Cost2 = (System.Single?)connectorsCollection[0].ConnCost2;
                                    bomDetail.Vendor1 = connectorsCollection[0].ConnVendor1;
                                    bomDetail.Vendor2 = connectorsCollection[0].ConnVendor2;
                                }
                            }
                            this.BOMDetailCollection.Save();
                        }
                        Application.DoEvents();
                        this.progressBarControl1.EditValue = 0;
                        this.progressBarControl1.Update();
                        // The label is reset to "Generate BOM" before the destination pass, which
                        // runs without a waiting text.
                        this.GenerateBom.Text = xlate.TR("Generate BOM");
                        this.GenerateBom.Update();
                        this.CablesCollection.es.Connection.Name = this.m_WorkspaceDAL.CurrentProjectConnection.Name;
                        this.CablesCollection.QueryReset();
                        this.ApplyCablesFilter();
                        // The destination pass repeats the grouping on DestConn, with the count
                        // aliased as SortOrder. A connector used at both ends of cables gets two
                        // separate rows, one from each pass.
                        this.CablesCollection.Query.Select(this.CablesCollection.Query.DestConn,
                        this.CablesCollection.Query.DestConn.Count().As("SortOrder"));
                        this.CablesCollection.Query.OrderBy(this.CablesCollection.Query.DestConn,esOrderByDirection.Ascending);
                        this.CablesCollection.Query.GroupBy(this.CablesCollection.Query.DestConn);
                        this.CablesCollection.Query.Load();
                        idx = 0;
                        this.progressBarControl1.Properties.Maximum = this.CablesCollection.Count - 1;
                        foreach (Cables cbTemp in this.CablesCollection)
                        {
                            this.progressBarControl1.EditValue = idx++;
                            this.progressBarControl1.Update();
                            System.Console.WriteLine(cbTemp.DestConn + "......." + cbTemp.GetColumn("SortOrder").ToString());

                            BOMDetail bomDetail = (BOMDetail)this.BOMDetailCollection.AddNew();
                            bomDetail.FileName = (String)this.txtProjectFile.Text;
                            bomDetail.BOMClass = (String)"IC";
                            bomDetail.Item = String.IsNullOrEmpty(cbTemp.DestConn) ? string.Empty : cbTemp.DestConn;
                            // Unlike the other passes, this uses Convert.ToInt32, which throws on
                            // a non-numeric string. The exception leaves the scope without
                            // Complete.
                            bomDetail.Qty = Convert.ToInt32(cbTemp.GetColumn("SortOrder").ToString());
                            String T = xlate.TR("AMP");
                            bomDetail.Description = T;

                            if (!String.IsNullOrEmpty(cbTemp.DestConn))
                            {
                                connectorsCollection.QueryReset();
                                connectorsCollection.Query.Where(connectorsCollection.Query.Connector == cbTemp.DestConn);
                                if (connectorsCollection.Query.Load())
                                {
                                    bomDetail.Cost1 = (System.Single?)connectorsCollection[0].ConnCost1;
                                    bomDetail.Cost2 = (System.Single?)connectorsCollection[0].ConnCost2;
                                    bomDetail.Vendor1 = connectorsCollection[0].ConnVendor1;
                                    bomDetail.Vendor2 = connectorsCollection[0].ConnVendor2;
                                }
                            }
                            this.BOMDetailCollection.Save();
                        }
                    }
                    #endregion

                    this.GenerateBom.Text = xlate.TR("Generate BOM");
                    this.GenerateBom.Update();
                    // Complete is the only point that lets the scope commit. successful is set
                    // right after it, so the message only shows once every selected pass has
                    // finished.
                    scope.Complete();
                    successful = true;
                }
            }

            if (!aborted)
            {
                Application.DoEvents();
            }
            // LoadAll runs after the scope has ended, so the grid shows whatever the database now
            // holds, whether or not the run succeeded or was aborted.
            this.BOMDetailCollection.LoadAll();
            // Setting DataSource to null first makes the grid rebind to the same collection
            // instance, so it picks up the reloaded rows.
            this.gridControlMain.DataSource = null;
            this.gridControlMain.DataSource = this.BOMDetailCollection;
            // An aborted run returns here without the finish message. The abort already showed its
            // own message box.
            if (!successful)
            {
                return;
            }
            XtraMessageBox.Show(xlate.TR("Finished..."));
        }
        #endregion
    }
}
