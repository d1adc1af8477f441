/*
 * Validates the rows of the import table dtImport and reports each problem through AddMessage,
 * without writing anything. It first loads the project's selected system-name and cable-number
 * formats and stops early if either is missing or has an empty mask. It then gathers every
 * distinct start and end system name with a manufacturer and equipment, borrowing missing values
 * from other rows that name the same system, and looks those up in the global manufacturer and
 * equipment data. A second pass over the rows checks cable numbers, start and end systems,
 * connectors and terminals while moving the progress bar. A closing summary message is added and
 * the bar is reset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Repository;
using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;
using AldaVio.Enums;
using System.Xml.Serialization;

namespace AldaVio.ImportTools
{
    public partial class frmImportTool : XtraForm
    {
        /// <summary>
        /// Needs dtImport filled and its columns mapped so that GetColumnIndex can find them by
        /// heading; workspace supplies the connections and the terminal separator.
        /// </summary>
        private void ValidateImportData()
        {
            EquipmentCollection equipColl = null;
            ManufacturersCollection manufColl = null;
            SystemsCollection sysColl = null;

            SysNameHelper sysHelper = null;
            CableNumberHelper cableNumberHelper = null;

            SysNameFormatMasterCollection sysNumberFormatColl = null;
            CableNoFormatMasterCollection cableNumberFormatMasterColl = null;

            CablesCollection cablesColl = null;

            string systemFormat = null;
            string cableFormat = null;
            string terminalSeparator = null;
            // Each index stays -1 until GetColumnIndex finds the column; -1 is the value every
            // later check treats as unmapped.
            int xStartManuf = -1, xEndManuf = -1, xStartEquip = -1, xEndEquip = -1, xStart = -1, xEnd = -1;
            // Keyed by the raw cell text with the default case-sensitive comparer, so "PUMP1" and
            // "pump1" become two separate entries.
            Dictionary<string, SysNameInfo> tempSysNames;

            equipColl = new EquipmentCollection();
            manufColl = new ManufacturersCollection();
            sysColl = new SystemsCollection();
            sysHelper = new SysNameHelper(workspace);
            cableNumberHelper = new CableNumberHelper(workspace);
            sysNumberFormatColl = new SysNameFormatMasterCollection();
            cableNumberFormatMasterColl = new CableNoFormatMasterCollection();
            cablesColl = new CablesCollection();

            // Cables and format masters are read from the current project; equipment and
            // manufacturers are pointed at the global equipment connection further down.
            cablesColl.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            sysNumberFormatColl.es.Connection.Name = workspace.CurrentProjectConnection.Name;

            // Load the default system name format.
            sysNumberFormatColl.QueryReset();
            // Only rows flagged SelectedFormat are loaded; when several are flagged, index 0 is
            // the one used from here on.
            sysNumberFormatColl.Query.Where(sysNumberFormatColl.Query.SelectedFormat == true);
            systemFormat = null;
            cableFormat = null;
            // Load returns false when the query finds no rows, which ends the whole validation
            // before any row is looked at.
            if (!sysNumberFormatColl.Query.Load())
            {
                AddMessage("No system name format is defined.");
                return;
            }
            // The details are sorted by SortOrder before EnsureRegex receives them, so it sees
            // them in that order; the FormatMaskSimple read afterwards is used below as a regular
            // expression.
            sysNumberFormatColl[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = "SortOrder ASC";
            sysHelper.EnsureRegex(sysNumberFormatColl[0], sysNumberFormatColl[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail);
            systemFormat = sysNumberFormatColl[0].FormatMaskSimple;
            if (string.IsNullOrEmpty(systemFormat))
            {
                AddMessage("The system name format has no mask.");
                return;
            }

            // Load the default cable number format.
            cableNumberFormatMasterColl.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            cableNumberFormatMasterColl.QueryReset();
            cableNumberFormatMasterColl.Query.Where(cableNumberFormatMasterColl.Query.SelectedFormat == true);
            // Same sequence as for system names: a missing format or an empty mask stops
            // validation with one message.
            if (!cableNumberFormatMasterColl.Query.Load())
            {
                AddMessage("No cable number format is defined.");
                return;
            }
            cableNumberFormatMasterColl[0].CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "SortOrder ASC";
            cableNumberHelper.EnsureRegex(cableNumberFormatMasterColl[0], cableNumberFormatMasterColl[0].CableNoFormatDetailCollectionByFKCableFormatMaster);
            cableFormat = cableNumberFormatMasterColl[0].FormatMaskSimple;
            if (string.IsNullOrEmpty(cableFormat))
            {
                AddMessage("The cable number format has no mask.");
                return;
            }

            equipColl.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            manufColl.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            sysColl.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            // A dot is passed as the default separator for projects that have no TerminalSeparator
            // setting.
            terminalSeparator = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "TerminalSeparator", ".", workspace);

            listBoxControl1.Items.Clear();
            // The bar runs from 0 to Rows.Count - 1 because the row loop sets Position to the
            // zero-based row index.
            progressBarControl1.Properties.Maximum = dtImport.Rows.Count - 1;

            #region Collect system names
            tempSysNames = new Dictionary<string, SysNameInfo>();
            xStartManuf = GetColumnIndex("START MANUFACTURER");
            xEndManuf = GetColumnIndex("END MANUFACTURER");
            xStartEquip = GetColumnIndex("START EQUIPMENT");
            xEndEquip = GetColumnIndex("END EQUIPMENT");
            xStart = GetColumnIndex("START");
            xEnd = GetColumnIndex("END");

            // All four manufacturer and equipment columns are required, since the collection loop
            // below reads them without further checks.
            if (xStartManuf == -1 || xEndManuf == -1 || xStartEquip == -1 || xEndEquip == -1)
            {
                AddMessage("The manufacturer and equipment columns must be mapped.");
                return;
            }
            if (xStart == -1 || xEnd == -1)
            {
                AddMessage("The start and end columns must be mapped.");
                return;
            }

            for (int iCount = 0; iCount < dtImport.Rows.Count; iCount++)
            {
                DataRow dr = dtImport.Rows[iCount];

                // Only the first row that names a given start system creates its entry; later rows
                // with the same exact text are skipped by ContainsKey.
                if (!string.IsNullOrEmpty(dr[xStart].ToString()) && !tempSysNames.ContainsKey(dr[xStart].ToString()))
                {
                    SysNameInfo sni = new SysNameInfo(dr[xStart].ToString(), null, null, null, null, AvailableStatus.New);
                    // When this row has a manufacturer, equipment is taken from this row only; if
                    // its equipment cell is empty, Equip stays null and no other row is searched.
                    if (!string.IsNullOrEmpty(dr[xStartManuf].ToString()))
                    {
                        sni.Manufacturer = dr[xStartManuf].ToString();
                        if (!string.IsNullOrEmpty(dr[xStartEquip].ToString()))
                        {
                            sni.Equip = dr[xStartEquip].ToString();
                        }
                    }
                    else
                    {
                        // Without a manufacturer here, every row with the same start name,
                        // compared case-insensitively, is scanned. Manufacturer and equipment are
                        // taken separately and the last non-empty value wins, so the two can come
                        // from different rows. Example: rows A (Acme, empty) and B (empty, Unit1)
                        // give Acme and Unit1.
                        for (int i = 0; i < dtImport.Rows.Count; i++)
                        {
                            DataRow other = dtImport.Rows[i];
                            if (other[xStart].ToString().ToLower() != dr[xStart].ToString().ToLower())
                            {
                                continue;
                            }
                            if (!string.IsNullOrEmpty(other[xStartManuf].ToString()))
                            {
                                sni.Manufacturer = other[xStartManuf].ToString();
                            }
                            if (!string.IsNullOrEmpty(other[xStartEquip].ToString()))
                            {
                                sni.Equip = other[xStartEquip].ToString();
                            }
                        }
                    }
                    tempSysNames.Add(dr[xStart].ToString(), sni);
                }

                // End systems go into the same dictionary, so a name already added as a start
                // system keeps the values collected on that side.
                if (!string.IsNullOrEmpty(dr[xEnd].ToString()) && !tempSysNames.ContainsKey(dr[xEnd].ToString()))
                {
                    SysNameInfo sni = new SysNameInfo(dr[xEnd].ToString(), null, null, null, null, AvailableStatus.New);
                    if (!string.IsNullOrEmpty(dr[xEndManuf].ToString()))
                    {
                        sni.Manufacturer = dr[xEndManuf].ToString();
                        if (!string.IsNullOrEmpty(dr[xEndEquip].ToString()))
                        {
                            sni.Equip = dr[xEndEquip].ToString();
                        }
                    }
                    else
                    {
                        // Same case-insensitive scan as for start systems, using the end
                        // manufacturer and end equipment columns.
                        for (int i = 0; i < dtImport.Rows.Count; i++)
                        {
                            DataRow other = dtImport.Rows[i];
                            if (other[xEnd].ToString().ToLower() != dr[xEnd].ToString().ToLower())
                            {
                                continue;
                            }
                            if (!string.IsNullOrEmpty(other[xEndManuf].ToString()))
                            {
                                sni.Manufacturer = other[xEndManuf].ToString();
                            }
                            if (!string.IsNullOrEmpty(other[xEndEquip].ToString()))
                            {
                                sni.Equip = other[xEndEquip].ToString();
                            }
                        }
                    }
                    tempSysNames.Add(dr[xEnd].ToString(), sni);
                }
            }
            #endregion

            #region Check manufacturers and equipment
            // Each collected system is checked once, however many rows mention it.
            for (int i = 0; i < tempSysNames.Count; i++)
            {
                KeyValuePair<string, SysNameInfo> item = tempSysNames.ElementAt(i);
                // A lookup happens only when both values are present; the manufacturer and the
                // equipment are searched independently, so a pair that exists only as two
                // unrelated records still passes.
                if (!string.IsNullOrEmpty(item.Value.Manufacturer) && !string.IsNullOrEmpty(item.Value.Equip))
                {
                    manufColl.QueryReset();
                    manufColl.Query.Where(manufColl.Query.ManufacturerName == item.Value.Manufacturer);
                    if (!manufColl.Query.Load())
                    {
                        AddMessage(string.Format("Manufacturer {0} was not found.", item.Value.Manufacturer));
                    }

                    equipColl.QueryReset();
                    equipColl.Query.Where(equipColl.Query.EquipmentName == item.Value.Equip);
                    if (!equipColl.Query.Load())
                    {
                        AddMessage(string.Format("Equipment {0} was not found.", item.Value.Equip));
                    }
                }
                else if (item.Value.Sysname.ToLower() != "none")
                {
                    AddMessage(string.Format("System {0} has no manufacturer or equipment.", item.Key));
                }
            }
            #endregion

            #region Check rows
            for (int iCount = 0; iCount < dtImport.Rows.Count; iCount++)
            {
                DataRow dr = dtImport.Rows[iCount];
                // Refresh repaints the bar right away, since the loop keeps running and the form
                // is not otherwise redrawn between rows.
                progressBarControl1.Position = iCount;
                progressBarControl1.Refresh();

                #region CABLE NUMBER
                // The column lookup is repeated for every row, and a missing mapping reports once
                // per row.
                int xCableNumber = GetColumnIndex("CABLE NUMBER");
                if (xCableNumber == -1)
                {
                    AddMessage(string.Format("Row {0}: the cable number column is not mapped.", iCount.ToString()));
                    continue;
                }
                if (string.IsNullOrEmpty(dr[xCableNumber].ToString()))
                {
                    AddMessage(string.Format("Row {0}: no cable number.", iCount.ToString()));
                    continue;
                }
                cablesColl.QueryReset();
                cablesColl.Query.Where(cablesColl.Query.CableNo == dr[xCableNumber].ToString());
                // A cable number already in the project skips the rest of this row, so its
                // systems, connectors and terminals are not checked.
                if (cablesColl.Query.Load())
                {
                    AddMessage(string.Format("Cable {0} already exists (row {1}).", dr[xCableNumber].ToString(), iCount.ToString()));
                    continue;
                }
                // Match returns the first match found anywhere in the text, so comparing its Value
                // with the whole cell means the entire number must match. Example: with the
                // pattern \d{3}, "1234" matches "123", which differs, so the number is reported.
                // Unlike an existing cable, a format mismatch does not skip the row.
                Match cableMatch = new Regex(cableFormat).Match(dr[xCableNumber].ToString());
                if (cableMatch.Value != dr[xCableNumber].ToString())
                {
                    AddMessage(string.Format("Cable number {0} does not match the cable number format.", dr[xCableNumber].ToString()));
                }
                #endregion

                #region EXISTING
                int xExisting = GetColumnIndex("EXISTING");
                if (xExisting != -1)
                {
                    bool existing;
                    string existingValue = dr[xExisting].ToString();
                    // TryParse accepts "true" or "false" in any case and sets existing to false
                    // when it fails; "yes" and "no" are then tried, and any other text counts as
                    // not existing.
                    if (!bool.TryParse(existingValue, out existing))
                    {
                        if (existingValue.ToLower() == "yes")
                        {
                            existing = true;
                        }
                        else if (existingValue.ToLower() == "no")
                        {
                            existing = false;
                        }
                    }
                    // With checkEdit5 ticked, rows marked as existing are skipped without a
                    // message; an unmapped EXISTING column never skips a row.
                    if (checkEdit5.Checked && existing)
                    {
                        continue;
                    }
                }
                #endregion

                #region START
                string sysNameValue = null;
                int xStartName = GetColumnIndex("START");
                if (xStartName == -1)
                {
                    AddMessage("The start column is not mapped.");
                    continue;
                }
                if (string.IsNullOrEmpty(dr[xStartName].ToString()))
                {
                    AddMessage(string.Format("Row {0}: no start system.", iCount.ToString()));
                    continue;
                }
                // sysNameValue keeps the cell text for the message; the same variable is reused
                // for the end system below.
                sysNameValue = dr[xStartName].ToString();
                sysColl.QueryReset();
                sysColl.Query.Where(sysColl.Query.Sysname == dr[xStartName].ToString());
                // The format is checked only for systems not yet in the project; a name already
                // stored there is accepted without the format test.
                if (!sysColl.Query.Load())
                {
                    AddMessage(string.Format("System {0} is not in the project.", sysNameValue));
                    // Same whole-value test as for cable numbers: the first regex match must equal
                    // the full system name.
                    Match systemMatch = new Regex(systemFormat).Match(dr[xStartName].ToString());
                    if (systemMatch.Value != dr[xStartName].ToString())
                    {
                        AddMessage(string.Format("System {0} does not match the system name format.", dr[xStartName].ToString()));
                    }
                }
                #endregion

                #region END
                int xEndName = GetColumnIndex("END");
                if (xEndName == -1)
                {
                    AddMessage("The end column is not mapped.");
                    continue;
                }
                // An empty end system stops the row here, so the connector and terminal checks are
                // skipped for that row as well.
                if (string.IsNullOrEmpty(dr[xEndName].ToString()))
                {
                    AddMessage(string.Format("Row {0}: no end system.", iCount.ToString()));
                    continue;
                }
                sysNameValue = dr[xEndName].ToString();
                sysColl.QueryReset();
                sysColl.Query.Where(sysColl.Query.Sysname == dr[xEndName].ToString());
                // Same as for the start system: a lookup in the project, then the whole-value
                // format test only when the system is not found.
                if (!sysColl.Query.Load())
                {
                    AddMessage(string.Format("System {0} is not in the project.", sysNameValue));
                    Match systemMatch = new Regex(systemFormat).Match(dr[xEndName].ToString());
                    if (systemMatch.Value != dr[xEndName].ToString())
                    {
                        AddMessage(string.Format("System {0} does not match the system name format.", dr[xEndName].ToString()));
                    }
                }
                #endregion

                #region CONNECTORS
                // Connector checks only add messages and never skip a row; an unmapped column is
                // reported again for each row that gets this far.
                int xStartConnector = GetColumnIndex("START CONNECTOR");
                if (xStartConnector == -1)
                {
                    AddMessage("The start connector column is not mapped.");
                }
                else if (string.IsNullOrEmpty(dr[xStartConnector].ToString()))
                {
                    AddMessage(string.Format("Row {0}: no start connector.", iCount.ToString()));
                }

                int xEndConnector = GetColumnIndex("END CONNECTOR");
                if (xEndConnector == -1)
                {
                    AddMessage("The end connector column is not mapped.");
                }
                else if (string.IsNullOrEmpty(dr[xEndConnector].ToString()))
                {
                    AddMessage(string.Format("Row {0}: no end connector.", iCount.ToString()));
                }
                #endregion

                #region TERMINALS
                // Terminals are checked in three steps: is the column mapped, is the cell filled,
                // and does it contain the separator.
                int xStartTerminal = GetColumnIndex("START TERMINAL");
                if (xStartTerminal == -1)
                {
                    AddMessage("The start terminal column is not mapped.");
                }
                else if (string.IsNullOrEmpty(dr[xStartTerminal].ToString()))
                {
                    AddMessage(string.Format("Row {0}: no start terminal.", iCount.ToString()));
                }
                else if (dr[xStartTerminal].ToString().LastIndexOf(terminalSeparator) == -1)
                {
                    AddMessage(string.Format("Start terminal {0} does not contain '{1}' (row {2}).", dr[xStartTerminal].ToString(), terminalSeparator, iCount.ToString()));
                }

                int xEndTerminal = GetColumnIndex("END TERMINAL");
                if (xEndTerminal == -1)
                {
                    AddMessage("The end terminal column is not mapped.");
                }
                else if (string.IsNullOrEmpty(dr[xEndTerminal].ToString()))
                {
                    AddMessage(string.Format("Row {0}: no end terminal.", iCount.ToString()));
                }
                else if (dr[xEndTerminal].ToString().IndexOf(terminalSeparator) == -1)
                {
                    AddMessage(string.Format("End terminal {0} does not contain '{1}' (row {2}).", dr[xEndTerminal].ToString(), terminalSeparator, iCount.ToString()));
                }
                #endregion
            }
            #endregion

            // listBoxControl1 was cleared before the checks started, so any entry in it now is
            // treated as a sign that errors were found.
            if (listBoxControl1.Items.Count != 0)
            {
                AddMessage("Validation completed with errors.");
            }
            else
            {
                AddMessage("Validation completed without errors.");
            }
            // The bar goes back to zero, ready for the next run.
            progressBarControl1.Position = 0;
            progressBarControl1.Refresh();
        }
    }
}
