/*
 * Imports the rows of the import table into the current project as cables, one cable per row, and
 * creates any source or destination system the project does not have yet. ImportCables first loads
 * the selected system-name format and the selected cable-number format, prepares them through
 * SysNameHelper and CableNumberHelper, and stops with a log message if either format or its simple
 * mask is missing. Each row is then filtered, checked for a cable number that is present and not
 * yet used, linked to its systems, filled from the mapped columns and saved. Progress goes to a
 * progress bar and results go to the log through AddLogMessage.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace AldaVio.ImportTools
{
    /// <summary>
    /// Form tool for the import procedure.
    /// </summary>
    public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Imports the cables of the import table and creates the systems they connect
        /// </summary>
        private void ImportCables()
        {
            // Returns before any work when this string table check fails.
            if (!StringProtection.StringTable.IsIntact(1684)) return;

            // Create instances of the objects needed
            GlobalDataAccess.EquipmentCollection eqColl = new AldaVio.GlobalDataAccess.EquipmentCollection();
            GlobalDataAccess.ManufacturersCollection mCol = new GlobalDataAccess.ManufacturersCollection();
            ProjectFile.DAL.SystemsCollection sysColl = new AldaVio.ProjectFile.DAL.SystemsCollection();
            SysNameHelper sh = new SysNameHelper(workspace);
            CableNumberHelper cnh = new CableNumberHelper(workspace);
            ProjectFile.DAL.SysNameFormatMasterCollection sysNameFormat = new AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection();
            ProjectFile.DAL.CableNoFormatMasterCollection cableFormat = new AldaVio.ProjectFile.DAL.CableNoFormatMasterCollection();
            ProjectFile.DAL.CablesCollection cableColl = new AldaVio.ProjectFile.DAL.CablesCollection();
            ProjectFile.DAL.Cables cable = null;
            ProjectFile.DAL.Systems system = null;
            int importedCount = 0;

            listBoxControl2.Items.Clear();
            listBoxControl2.Refresh();
            // The project connection must be named on each collection before its query loads, or
            // the query would not run against the current project.
            cableColl.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            sysNameFormat.es.Connection.Name = workspace.CurrentProjectConnection.Name;

            // Query for masks
            sysNameFormat.QueryReset();
            // Only the format flagged as selected is loaded, and index 0 is used below, so the
            // first loaded row wins if more than one is flagged.
            sysNameFormat.Query.Where(sysNameFormat.Query.SelectedFormat == true);

            string SysMask = null;
            string CableMask = null;

            if (!sysNameFormat.Query.Load())
            {
                AddLogMessage(StringProtection.StringTable.Get(395738));
                return;
            }
            // The format details are sorted before EnsureRegex receives them, so the helper sees
            // them in that order.
            sysNameFormat[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = StringProtection.StringTable.Get(395558);
            sh.EnsureRegex(sysNameFormat[0], sysNameFormat[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail);

            // This simple mask is stored on every system created below, and an empty mask aborts
            // the whole import.
            SysMask = sysNameFormat[0].FormatMaskSimple;
            if (string.IsNullOrEmpty(SysMask))
            {
                AddLogMessage(StringProtection.StringTable.Get(395580));
                return;
            }

            cableFormat.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            cableFormat.QueryReset();
            cableFormat.Query.Where(cableFormat.Query.SelectedFormat == true);
            if (!cableFormat.Query.Load())
            {
                AddLogMessage(StringProtection.StringTable.Get(396096));
                return;
            }
            cableFormat[0].CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = StringProtection.StringTable.Get(395896);
            cnh.EnsureRegex(cableFormat[0], cableFormat[0].CableNoFormatDetailCollectionByFKCableFormatMaster);

            // The cable mask is checked the same way and is later stored on every imported cable.
            CableMask = cableFormat[0].FormatMaskSimple;
            if (string.IsNullOrEmpty(CableMask))
            {
                AddLogMessage(StringProtection.StringTable.Get(395918));
                return;
            }

            eqColl.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            mCol.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            sysColl.es.Connection.Name = workspace.CurrentProjectConnection.Name;

            // Separator between location and sub location
            string separator = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(396274), StringProtection.StringTable.Get(396312), workspace);

            listBoxControl2.Items.Clear();
            // Maximum is the last row index, and Position is set to i, so the bar is full when the
            // last row is reached.
            progressBarControl1.Properties.Maximum = dtImport.Rows.Count - 1;

            // isMarked is declared outside the loop, but bool.TryParse sets it to false whenever
            // parsing fails, so an unrecognised mark value counts as unmarked instead of keeping
            // the previous row's value.
            bool isMarked = false;
            for (int i = 0; i <= dtImport.Rows.Count - 1; i++)
            {
                DataRow _dataRow = dtImport.Rows[i];
                this.progressBarControl1.Position = i;
                this.progressBarControl1.Refresh();

                // Rows marked to be skipped
                int markIdx = GetColumnIndex(StringProtection.StringTable.Get(396318));
                if (markIdx != -1)
                {
                    string markValue = _dataRow[markIdx].ToString();
                    if (!bool.TryParse(markValue, out isMarked))
                    {
                        if (markValue.ToLower() == StringProtection.StringTable.Get(396340))
                        {
                            isMarked = true;
                        }
                        else if (markValue.ToLower() == StringProtection.StringTable.Get(396358))
                        {
                            isMarked = false;
                        }
                    }
                    // Marked rows are skipped only while checkEdit5 is checked; otherwise they are
                    // imported like any other row.
                    if (checkEdit5.Checked && isMarked) continue;
                }

                // Cable number
                int cableNoIdx = GetColumnIndex(StringProtection.StringTable.Get(396380));
                // Without a cable-number column every row is logged and skipped, and i in the
                // message is the zero-based row index.
                if (cableNoIdx == -1)
                {
                    AddLogMessage(String.Format(StringProtection.StringTable.Get(396398), i.ToString()));
                    continue;
                }
                if (string.IsNullOrEmpty(_dataRow[cableNoIdx].ToString()))
                {
                    AddLogMessage(String.Format(StringProtection.StringTable.Get(396582), i.ToString()));
                    continue;
                }

                // An existing cable with the same number is neither changed nor duplicated; the
                // row is logged and skipped.
                cableColl.QueryReset();
                cableColl.Query.Where(cableColl.Query.CableNo == _dataRow[cableNoIdx].ToString());
                if (cableColl.Query.Load())
                {
                    AddLogMessage(String.Format(StringProtection.StringTable.Get(396754), _dataRow[cableNoIdx].ToString(), i.ToString()));
                    continue;
                }
                cable = cableColl.AddNew(); // Create new cable object
                cable.CableNo = _dataRow[cableNoIdx].ToString();

                // Source system
                int sysNameIdx = GetColumnIndex(StringProtection.StringTable.Get(396920));
                // An existing system is left unchanged and only its name is written to the cable;
                // a new system is created only when no system with that name exists.
                if (sysNameIdx != -1 && !string.IsNullOrEmpty(_dataRow[sysNameIdx].ToString()))
                {
                    cable.SRCSys = _dataRow[sysNameIdx].ToString();
                    sysColl.QueryReset();
                    sysColl.Query.Where(sysColl.Query.Sysname == _dataRow[sysNameIdx].ToString());
                    if (!sysColl.Query.Load())
                    {
                        system = sysColl.AddNew();
                        system.Sysname = _dataRow[sysNameIdx].ToString();

                        int locationIdx = GetColumnIndex(StringProtection.StringTable.Get(396936));
                        if (locationIdx != -1 && !string.IsNullOrEmpty(_dataRow[locationIdx].ToString()))
                        {
                            string location = _dataRow[locationIdx].ToString();
                            // The split uses the last occurrence, so with a one-character
                            // separator such as '/', "A/B/C" gives location "A/B" and sub-location
                            // "C", and text without the separator becomes the location alone.
                            int sepIndex = location.LastIndexOf(separator);
                            if (sepIndex == -1)
                            {
                                system.Location = location;
                            }
                            else
                            {
                                system.Location = location.Substring(0, sepIndex);
                                system.SubLocation = location.Substring(sepIndex + 1);
                            }
                        }

                        // The alias is filled only for source systems, and an empty cell still
                        // writes an empty alias.
                        int aliasIdx = GetColumnIndex(StringProtection.StringTable.Get(396952));
                        if (aliasIdx != -1)
                        {
                            system.Alias = _dataRow[aliasIdx].ToString();
                        }
                        system.SysNameMask = SysMask;
                        // Saving right away means a destination with the same name in this row,
                        // and later rows, find the system instead of creating it again.
                        sysColl.Save();
                        AddLogMessage(String.Format(StringProtection.StringTable.Get(396972), _dataRow[sysNameIdx].ToString()));
                    }
                }

                // Destination system
                int targetSysIdx = GetColumnIndex(StringProtection.StringTable.Get(397240));
                if (targetSysIdx != -1 && !string.IsNullOrEmpty(_dataRow[targetSysIdx].ToString()))
                {
                    // If the destination equals the source created just above, the lookup finds it
                    // and no second system is added.
                    cable.DestSys = _dataRow[targetSysIdx].ToString();
                    sysColl.QueryReset();
                    sysColl.Query.Where(sysColl.Query.Sysname == _dataRow[targetSysIdx].ToString());
                    if (!sysColl.Query.Load())
                    {
                        system = sysColl.AddNew();
                        system.Sysname = _dataRow[targetSysIdx].ToString();

                        int targetLocationIdx = GetColumnIndex(StringProtection.StringTable.Get(397258));
                        if (targetLocationIdx != -1 && !string.IsNullOrEmpty(_dataRow[targetLocationIdx].ToString()))
                        {
                            string location = _dataRow[targetLocationIdx].ToString();
                            int sepIndex = location.LastIndexOf(separator);
                            if (sepIndex == -1)
                            {
                                system.Location = location;
                            }
                            else
                            {
                                system.Location = location.Substring(0, sepIndex);
                                system.SubLocation = location.Substring(sepIndex + 1);
                            }
                        }

                        // Destination systems get a description instead of an alias.
                        int descriptionIdx = GetColumnIndex(StringProtection.StringTable.Get(397276));
                        if (descriptionIdx != -1)
                        {
                            system.Description = _dataRow[descriptionIdx].ToString();
                        }
                        system.SysNameMask = SysMask;
                        sysColl.Save();
                        AddLogMessage(String.Format(StringProtection.StringTable.Get(397296), _dataRow[targetSysIdx].ToString()));
                    }
                }

                // Map the remaining columns onto the cable
                for (int col = 0; col <= _dataRow.ItemArray.Length - 1; col++)
                {
                    // The property name comes from column 1 of the mapping row at the same index,
                    // so mappingTable needs at least as many rows as the import row has columns.
                    string propertyName = mappingTable.Rows[col][1].ToString();
                    // These two property names are left out of the generic mapping.
                    if (propertyName.ToLower() == StringProtection.StringTable.Get(397564) ||
                        propertyName.ToLower() == StringProtection.StringTable.Get(397584))
                    {
                        continue;
                    }

                    // For these three properties the matching text is replaced by "True" or
                    // "False" in the import row itself, so dtImport is changed, and any other text
                    // passes through as it was.
                    if (propertyName.ToLower() == StringProtection.StringTable.Get(397602) ||
                        propertyName.ToLower() == StringProtection.StringTable.Get(397624) ||
                        propertyName.ToLower() == StringProtection.StringTable.Get(397656))
                    {
                        if (_dataRow[col].ToString().ToLower() == StringProtection.StringTable.Get(397678))
                        {
                            _dataRow[col] = true.ToString();
                        }
                        else if (_dataRow[col].ToString().ToLower() == StringProtection.StringTable.Get(397696))
                        {
                            _dataRow[col] = false.ToString();
                        }
                    }

                    // A value that SetColumn rejects is logged with its property name and skipped,
                    // and the cable is still saved with its other values.
                    try
                    {
                        // Empty cells leave the cable property at its default.
                        if (!string.IsNullOrEmpty(_dataRow[col].ToString()))
                        {
                            cable.SetColumn(propertyName, _dataRow[col]);
                        }
                    }
                    catch
                    {
                        AddLogMessage(String.Format(StringProtection.StringTable.Get(397718), propertyName));
                    }
                }

                cable.CableMask = CableMask;
                // Each cable is saved as soon as its row is done, so rows before a later failure
                // stay saved; importedCount counts only rows that reached this point.
                cableColl.Save();
                importedCount++;
            }

            // The summary reports imported cables only; skipped rows appear only in their own log
            // messages.
            AddLogMessage(String.Format(StringProtection.StringTable.Get(397872), importedCount.ToString()));
            progressBarControl2.Position = 0;
            progressBarControl2.Refresh();
            // Called once after all rows rather than once per saved cable.
            workspace.DataAccess.EmitNeedsRefresh();
        }
    }
}
