/*
 * Imports each row of dtImport as a new Systems record in the current project. Manufacturer and
 * Equipment records are created in the global equipment store as needed. The sysname mask entries
 * are loaded first. Each row then passes a sysname check, gets a new system whose location and
 * elevation come from the strPos column, and has its remaining columns routed by index to
 * equipment, manufacturer, sysname transform or generic SetColumn handling. Manufacturers and
 * equipment are saved as they are created, while systems are saved together in one call at the
 * end.
 */
#region USING

using System;
using System.Data;
using System.Linq;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;

#endregion
namespace AldaVio.ImportTools
{
    partial class frmImportTool
    {
        void doit()
        {
            // The progress bar stays visible for the whole import, takes the current row index as
            // its value, and is hidden only after the final save.
            progressBarControl1.Visible = true;

            DataRow row;
            // j is the index of the sysname column, and -1 means no such column is set; while it
            // is -1, every row only logs a message and is skipped.
            int j = -1;

            SysNameHelper sysNameHelper = new SysNameHelper(workspace);
            
            
            string newSysName = string.Empty;
            SystemsCollection systems = new SystemsCollection();
            Systems system = null;
            ManufacturersCollection manufacturers = new ManufacturersCollection();
            Manufacturers manufacturer;
            EquipmentCollection equipments = new EquipmentCollection();
            Equipment equipment;

            // A row counts only once it has produced a system, and the first such row also seeds
            // newSysName.
            int rowCount = 0;                           // This is used for valid rows counting

            #region <SysNameVisibleElement manupilation>

            // These master entries are loaded on the project connection and filtered to
            // SelectedMask equal to System_Name; the field name derived from them is later passed
            // to IsNextSysName.
            SysNameMasterCollection sysNameMasters = new SysNameMasterCollection();       // This is used to get the visible parts of the selected sysname format
            sysNameMasters.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            
            sysNameMasters.QueryReset();
            sysNameMasters.Query.Where(sysNameMasters.Query.SelectedMask == (int)SysNameParts.System_Name).Load();
            string fieldNameToUpdate = GetMaskFieldFolAddSpecForVisible(
                sysNameMasters.PrimaryKey,
                sysNameMasters);

            #endregion
            
            for (int i = 0; i < dtImport.Rows.Count; i++)
            {
                row = dtImport.Rows[i];
                progressBarControl1.EditValue = i;

                #region <Check for null or empty rows>

                // A row with an empty sysname cell is skipped unless it is the last row, and even
                // the last row is skipped while no system has been created yet; for example, with
                // 5 rows an empty cell at index 2 is skipped, but one at index 4 goes on when
                // rowCount is above 0.
                if (j > -1)
                {
                    if (!row[j].ToString().IsNotNullOrEmpty() && i != (dtImport.Rows.Count - 1))
                        continue;
                    if (rowCount == 0 && !row[j].ToString().IsNotNullOrEmpty())
                        continue;
                }

                #endregion
                
                #region <SysName incl. elevation and location>
                if (j == -1)
                {
                    AddMessage("Select a COLUMN to SysName");
                    continue;
                }
                else
                {
                    if (rowCount == 0)
                        newSysName = row[j].ToString();

                    // The first accepted row always creates a system, and later rows create one
                    // only if IsNextSysName accepts the value against newSysName; otherwise the
                    // row is reported as an existing sysname and skipped.
                    if (rowCount == 0 || (sysNameHelper.IsNextSysName(row[j].ToString(), newSysName, fieldNameToUpdate)))
                        system = systems.AddNew();
                    else
                    {
                        AddMessage(string.Format("System with SysName '{0}' exists in Project file", row[j].ToString()));
                        continue;
                    }
                    rowCount++;
                }
                #endregion

                #region
                {
                    system.Sysname = row[j].ToString();
                    // Location is the first strLen characters of the strPos column; for example,
                    // with strLen 3, "ABC-12" gives "ABC". Substring throws if the value is
                    // shorter than strLen.
                    system.Location = row[strPos].ToString().Substring(0,strLen);
                    system.Elevation = Common.GetStringLeftPart(row[strPos].ToString(), strLen+1);
                }
                #endregion


                string colName;

                // Every created system gets the same report group.
                system.FKAldavioReportGroup = FKAldavioReportGroup;

                // Each column index k is checked against the combo selections in turn, and an
                // earlier branch that ends in continue keeps later branches from seeing that
                // column.
                for (int k = 0; k <= row.ItemArray.Length - 1; k++)
                {
                    colName = (dtImport.Columns[k].ColumnName).ToLower();

                    #region <Equipment>
                    // Equipment handling runs only when isEqDrLinked is set and k is the
                    // equipment-name column; if setting the connection names fails, this column is
                    // skipped.
                    if (k == cmbEquipmentName.SelectedIndex && isEqDrLinked)
                    {
                        #region <Connection problem>
                        try
                        {
                            equipments.Query.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;

                            // Load manufacturers
                            manufacturers.Query.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;

                            systems.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                        }
                        catch
                        {
                            AddMessage("Locked connection problem. Please delete cache or close program and relaunch.");
                            continue;
                        }
                        #endregion
                        #region <try query>
                        try
                        {
                            // A manufacturer built from the manufacturer column is added and saved
                            // at once, and any exception here is discarded so equipment handling
                            // still runs.
                            manufacturer = manufacturers.AddNew();
                            manufacturer.ManufacturerID = row[cmbManufacturer.SelectedIndex].ToString();
                            manufacturer.DisplayInEquipment = true;
                            manufacturer.Save();
                            try
                            {
                                AddMessage(
                                    string.Format("Manufacturer '{0}' was added to Manufacturers table in GlobalEquipment.vistadb4",
                                                  manufacturer.ManufacturerName));
                            }
                            catch { }
                        }
                        catch { }
                        try // Hmm, thats interesting, I found that it is possible to have Equipment without a valid FKManufacturer
                        {
                            // Equipment is matched on its trimmed name against the cmbEquipment
                            // column; a match copies the name onto the system, and otherwise new
                            // equipment is linked to manufacturers[0] and saved.
                            equipments.Query.Where(equipments.Query.EquipmentName.Trim() == row[cmbEquipment.SelectedIndex].ToString());
                            if (equipments.Query.Load())
                                system.EquipmentName = equipments[0].EquipmentName;
                            else
                            {
                                equipment = equipments.AddNew();
                                equipment.EquipmentName = row[cmbEquipment.SelectedIndex].ToString();
                                equipment.FKManufacturer = manufacturers[0].ManuGUID;
                                AddMessage(string.Format("Equipment '{0}' was added to Equipment table in GlobalEquipment.vistadb4", equipment.EquipmentName));
                                equipments.Save();
                            }
                        }
                        catch(Exception Ex)
                        {
                            AddMessage("Error: " + Ex.Message);
                        }
                        #endregion
                    }
                    #endregion

                    #region <Manufacturer>

                    // A manufacturer name with no match is added and saved, and an existing match
                    // sets the system's FKManufacturer from the first result; the continue keeps
                    // this column out of SetColumn.
                    if (cmbManufacturer.SelectedIndex == k)
                    {
                        if (!manufacturers.Query.Where(manufacturers.Query.ManufacturerName == row[cmbManufacturer.SelectedIndex].ToString()).Load())
                        {
                            manufacturer = manufacturers.AddNew();
                            manufacturer.ManufacturerID = row[cmbManufacturer.SelectedIndex].ToString();
                            manufacturer.DisplayInEquipment = true;
                            manufacturer.Save();
                            AddMessage(string.Format("Manufacturer '{0}' was added to Manufacturers table in GlobalEquipment.vistadb4", manufacturer.ManufacturerName));
                            progressBarControl1.EditValue = k;
                        }
                        else
                            system.FKManufacturer = manufacturers[0].ManuGUID;
                        continue;
                    }
                    #endregion
                    #region <SysName transform (copy field from import to target field), 2 to 4> 

                    // Columns that TransformSysNameColumn handles are finished here.
                    if (TransformSysNameColumn(k))
                        continue;

                    #endregion
                    #region <Elevation, LevelElevation, Location>

                    // The combo at position k holds the Systems column that import column k is
                    // written to.
                    var colNameOfSelectedToImport = comboBoxEdits[k].SelectedItem;

                    // The column name was lowered, so these names match in any case; such columns
                    // are skipped because location and elevation were already filled from strPos.
                    if (colName == "elevation" || colName == "leveleleleation" || colName == "location")
                    {
                        progressBarControl1.EditValue = k;
                        continue;
                    }

                    #endregion
                    #region <Update other fields>

                    try
                    {
                        // Empty cells are not written, so they leave the target column untouched,
                        // and a failed SetColumn only logs a message and moves to the next column.
                        if (!string.IsNullOrEmpty(row[k].ToString()))
                        {
                            system.SetColumn(colNameOfSelectedToImport.ToString(), row[k]);
                        }
                    }
                    catch // like DataType mismatch
                    {
                        AddMessage(string.Format("Value '{0}' is'nt compatible with targetted systems column", colNameOfSelectedToImport.ToString()));
                    }
                    #endregion
                }
            }

            // When rowsError is above zero, one message reports _invalidSysNames.
            if (rowsError > 0)
                AddMessage(string.Format("System with wrong name has been ignored (SysName: {0})", _invalidSysNames));

            // All systems are saved in one call, so an exception here loses every system row,
            // while manufacturers and equipment saved during the loop stay saved.
            systems.Save();

            progressBarControl1.Visible = false;
        }
    }
}
