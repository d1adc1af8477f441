/*
 * Lets the user pick a system from the current project and assign input and output rows to one or
 * more block inserts in a VectorDraw document. InitForm must run first: it stores the document,
 * the clicked insert and two of its attributes, loads the systems and picks a starting system.
 * btnInsert_Click reads that state, assigns rows either to every insert in the selection or to the
 * single stored insert, then saves the checkbox choices as settings and closes with OK.
 * GetTerminals separately checks that a selection holds inserts of only one block.
 */
using System;
using System.Text;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Generics;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraGrid.Columns;
using System.Data;
using AldaVio.GlobalDataAccess;
using EntitySpaces.Loader;
using EntitySpaces.Core;

namespace AldaVio
{
    /// <summary>
    /// Form is used for Assigning Projects to Terminals and Terminals to Connection
    /// </summary>
    public partial class frmAssignTerminal : DevExpress.XtraEditors.XtraForm
    {
        #region GetTerminals
        /// <summary>
        /// Returns true when every vdInsert in SS uses the same block as SS[0], and non-insert
        /// figures are skipped. SS must hold at least one figure, because SS[0] is read first. If
        /// SS[0] is not an insert, BlockName stays null, so for [line, insertA] the insert's name
        /// differs from null and the result is false.
        /// </summary>
        private static bool GetTerminals(vdSelection SS)
        {
            string BlockName = null;
            vdInsert selInsert;
            if (SS[0] is vdInsert)
            {
                selInsert = (vdInsert)SS[0];
                BlockName = selInsert.Block.Name;
            }
            foreach (vdFigure figure in SS)
            {
                if (figure is vdInsert)
                {
                    selInsert = (vdInsert)figure;
                    if (selInsert.Block.Name != BlockName)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        #region GetTerminalEquipmentCollection
        public void InitForm(vdInsert Insert, vdDocument doc)
        {
            SystemsCollection all;
            SystemsCollection SysColl;
            SystemsCollection matchingSystems;
            string strSettings;
            Guid systemGuid;

            this.document = doc;
            this.blockInsert = Insert;
            // A missing attribute disables its layout group. btnInsert_Click later uses these same
            // fields to decide whether to take input or output rows.
            this.destinationAttrib = (vdAttrib)Insert.Attributes.FindName(StringProtection.StringTable.Get(561308));
            this.sourceAttrib = (vdAttrib)Insert.Attributes.FindName(StringProtection.StringTable.Get(561322));
            if (destinationAttrib == null)
            {
                this.layoutControlGroup2.Enabled = false;
            }
            if (sourceAttrib == null)
            {
                this.layoutControlGroup3.Enabled = false;
            }

            // Two separate loads are made: all is only filtered and searched, so changing its
            // Filter never touches the bound SysColl list.
            all = new SystemsCollection();
            all.es.Connection.Name = this.workspace.CurrentProjectConnection.Name;
            all.LoadAll();
            all.Sort = StringProtection.StringTable.Get(561356);

            SysColl = new SystemsCollection();
            SysColl.es.Connection.Name = this.workspace.CurrentProjectConnection.Name;
            SysColl.LoadAll();
            SysColl.Sort = StringProtection.StringTable.Get(561382);
            this.systemsBindingSource.DataSource = null;
            this.systemsBindingSource.DataSource = SysColl;

            strSettings = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(561408), null, this.workspace);
            systemGuid = Guid.Empty;
            // A stored setting that is not a Guid string makes the Guid constructor throw a
            // FormatException.
            if (!string.IsNullOrEmpty(strSettings))
                systemGuid = new Guid(strSettings);
            if (systemGuid != Guid.Empty)
            {
                // This narrows all to the stored Guid. Exactly one match selects that system and
                // ticks checkEdit1; zero matches (a stale Guid) leaves the lookup at its bound
                // default. The filter is cleared in both branches so all is whole again.
                all.Filter = StringProtection.StringTable.Get(561450) + systemGuid.ToString() + StringProtection.StringTable.Get(561484);
                if (all.Count == 1)
                {
                    all.Filter = null;
                    this.lookUpEdit1.EditValue = systemGuid;
                    this.checkEdit1.Checked = true;
                }
                else
                {
                    all.Filter = null;
                }
            }
            else
            {
                // With no stored system, the system comes from the insert itself. If none is
                // found, the lookup takes the current row of the bound list.
                this.systemToWorkWith = (Systems)this.utilities.GetSystemFromInsert(Insert, this.document);
                if (this.systemToWorkWith == null)
                {
                    this.lookUpEdit1.EditValue = this.systemsBindingSource.Current;
                }
                else
                {
                    matchingSystems = (SystemsCollection)all.FindBySysNameGUID(this.systemToWorkWith.SysNameGUID);
                    if (matchingSystems != null && matchingSystems.Count > 0)
                    {
                        this.lookUpEdit1.EditValue = ((esSystems)matchingSystems[0]).SysNameGUID;
                        this.lookUpEdit1.Text = ((esSystems)matchingSystems[0]).Sysname;
                    }
                }
            }
            // The default true.ToString() gives "True". Any stored text other than True or False
            // makes bool.Parse throw.
            this.checkEdit3.Checked = bool.Parse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(561490), true.ToString()));
            LoadEquipment();
        }
        #endregion

        #region Button Click Events
        private void btnInsert_Click(object sender, EventArgs e)
        {
            bool AttrPage, AttrRemark;
            int RowsSelected;
            int Counter;

            // A system without equipment in the library has no terminals to give: said as at its
            // choice, and the dialog stays open for another.
            if (equipment == null)
            {
                ShowMessage(this, StringProtection.StringTable.Get(560774));
                return;
            }

            // Both buttons are disabled to block a second click during the assignment. The
            // equipment check above returns before this point, so they stay enabled there.
            simpleButton1.Enabled = false;
            simpleButton2.Enabled = false;

            if (selection != null)
            {
                // These flags come from the attributes found on the insert passed to InitForm, and
                // they are not re-read for each terminal.
                AttrPage = destinationAttrib != null;
                AttrRemark = sourceAttrib != null;

                // Only the first selected row is used as the starting index; with none selected (an
                // empty list) it starts at 0, and AssignTerminalToInsert asks for a row it needs.
                if (AttrPage && gridView1.SelectedRowsCount > 0)
                    RowsSelected = gridView1.GetSelectedRows()[0];
                else
                    RowsSelected = 0;

                if (AttrRemark && gridView2.SelectedRowsCount > 0)
                    Counter = gridView2.GetSelectedRows()[0];
                else
                    Counter = 0;

                // Each selection entry at index i takes the grid row at start + i. With start 2
                // and selection [insert, line, insert], the inserts get rows 2 and 4, while the
                // line uses up index 1 without taking a row.
                for (int i = 0; i <= selection.Count - 1; i++)
                {
                    Inputs CurrentInput = null;
                    Outputs CurrentOutput = null;
                    if (!(selection[i] is vdInsert))
                        continue;

                    vdInsert myTerminalInsert = (vdInsert)selection[i];
                    // This overwrites the form's attribute fields with the current terminal's own
                    // attributes, so after the loop they hold the last terminal's attributes.
                    destinationAttrib = (vdAttrib)myTerminalInsert.Attributes.FindName(StringProtection.StringTable.Get(561544));
                    sourceAttrib = (vdAttrib)myTerminalInsert.Attributes.FindName(StringProtection.StringTable.Get(561558));
                    // When checkEdit2 is checked, the terminal is assigned with both rows null and
                    // no grid row is read.
                    if (checkEdit2.Checked)
                    {
                        AssignTerminalToInsert(myTerminalInsert, CurrentInput, CurrentOutput);
                        continue;
                    }

                    if (AttrPage)
                        CurrentInput = (Inputs)gridView1.GetRow(RowsSelected + i);
                    if (AttrRemark)
                        CurrentOutput = (Outputs)gridView2.GetRow(Counter + i);
                    AssignTerminalToInsert(myTerminalInsert, CurrentInput, CurrentOutput);
                }
            }
            else
            {
                // With no selection, only the insert stored by InitForm is assigned, using the
                // current input and output rows.
                AssignTerminalToInsert(blockInsert,
                                                     (Inputs)inputsBindingSource.Current,
                                                     (Outputs)outputsBindingSource.Current);
            }

            if (checkEdit1.Checked)
            {
                // The lookup's displayed text is stored as the project setting when checkEdit1 is
                // checked. Otherwise the setting is written as null.
                SettingsUtilities.SetProjectSetting(SettingsPaths.Project,
                                                    StringProtection.StringTable.Get(561574),
                                                    lookUpEdit1.Text.ToString(), workspace);
            }
            else
            {
                SettingsUtilities.SetProjectSetting(SettingsPaths.Project,
                                                    StringProtection.StringTable.Get(561616),
                                                    null, workspace);
            }

            SettingsUtilities.SetProjectSetting(SettingsPaths.User,
                                                StringProtection.StringTable.Get(561658),
                                                checkEdit3.Checked.ToString());

            // The result is set before Close so the caller sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }

}
