/*
 * Paints colour swatches in the settings grid, saves the wizard's choices to the application
 * settings, and tests the database connection the user entered. The cell-draw handler reads a
 * colour code from the cell text and, for rows whose type value matches, passes a vdColor and a
 * small square to DrawColorCell. SaveWizardSettings copies radio buttons, text boxes and
 * checkboxes into settings keys. It then commits the drawing settings table and, only when
 * shortcuts were edited, the command list. The connection test first opens a plain SqlConnection
 * built by GetConnectionString, then registers a temporary EntitySpaces connection and loads an
 * equipment query through it.
 */
namespace AldaVio
{
    #region Imports

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.SqlClient;

    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraWizard;

    using EntitySpaces.Interfaces;

    using VectorDraw.Professional.vdObjects;

    using AldaVio.Interfaces;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Base;

    #endregion

    /// <summary>
    /// The application setup Wizard panel class.
    /// </summary>
    public partial class frmAppSetupWiz : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        #region IGlobalDrawingSettingsChanged Members

        public void SettingsChanged()
        {
        }

        #endregion

        #region Grid Color Management

        private void gridViewSettings_ValidateRow(object c, ValidateRowEventArgs e)
        {
        }

        private void gridViewSettings_CustomDrawCell(object c, RowCellCustomDrawEventArgs e)
        {
            // In the focused row, while this view holds the grid's focus, only the focused column
            // is custom drawn. The row's other cells return early and keep the default painting.
            if (e.RowHandle == this.gridViewSettings.FocusedRowHandle)
            {
                if (e.Column != this.gridViewSettings.FocusedColumn && this.gridViewSettings == this.gridSettings.FocusedView)
                    return;
            }

            // Only cells of a single column, chosen by field name, get a swatch.
            if (e.Column.FieldName != StringProtection.StringTable.Get(492642))
                return;
            
            // The swatch is a square whose side is the cell height minus 6, inset 10 from the left
            // and 3 from the top. A cell 20 pixels high gives a 14 by 14 square at Left+10, Top+3.
            Rectangle rc = new Rectangle(e.Bounds.Left + 10, e.Bounds.Top + 3, e.Bounds.Height - 6, e.Bounds.Height - 6);

            vdColor c0 = new vdColor();
            c0.Palette = new vdPalette();

            // First case: when this row's type field, compared in lower case, matches one value,
            // the text is turned into a colour and drawn. Here non-numeric text is parsed with
            // FromString.
            if (this.gridViewSettings.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(492656)).ToString().ToLower() == StringProtection.StringTable.Get(492668))
            {
                if (NorviLix.Common.ValueHelper.IsNumeric(e.DisplayText.ToString()))
                {
                    int r = 0;
                    if (int.TryParse(e.DisplayText.ToString(), out r))
                    {
                        // Whole numbers from 0 to 255 are palette indexes, so "7" sets ColorIndex
                        // 7. Numbers outside that range, such as 256 or -1, go to FromInt32
                        // instead. Text that IsNumeric accepts but int.TryParse rejects is used as
                        // a colour name.
                        if (r > 255 || r < 0)   c0.FromInt32(Convert.ToInt32(e.DisplayText.ToString()));
                        else                    c0.ColorIndex = Convert.ToInt16(e.DisplayText.ToString());
                    }
                    else
                        c0.ColorName = e.DisplayText;
                }
                else
                    c0.FromString(e.DisplayText);

                rc = DrawColorCell(e, rc, c0);
            }

            // Second case: the row must match at least one of three type values, or drawing ends
            // here. A row matching both cases is drawn twice, the second time with the rectangle
            // returned by the first DrawColorCell call.
            if (this.gridViewSettings.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(492704)).ToString().ToLower() != StringProtection.StringTable.Get(492716)
                && this.gridViewSettings.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(492740)).ToString().ToLower() != StringProtection.StringTable.Get(492752)
                && this.gridViewSettings.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(492778)).ToString().ToLower() != StringProtection.StringTable.Get(492790))
                return;

            if (NorviLix.Common.ValueHelper.IsNumeric(e.DisplayText.ToString())) // maybe an int
            {
                int n = 0;
                if (!int.TryParse(e.DisplayText.ToString(), out n))
                    c0.ColorName = e.DisplayText;
                else
                {
                    if (n > 255 || n < 0)   c0.FromInt32(Convert.ToInt32(e.DisplayText.ToString()));
                    else                    c0.ColorIndex = Convert.ToInt16(e.DisplayText.ToString());
                }
            }
            else
            {
                // Unlike the first case, non-numeric text is set directly as the colour name
                // rather than parsed with FromString.
                c0.ColorName = e.DisplayText;
            }

            rc = DrawColorCell(e, rc, c0);
        }

        #endregion

        #region SettingsPaths.Application Configuration

        private void SaveWizardSettings()
        {
            // The first checked radio button wins. If none of the three is checked, the mode stays
            // empty and is saved empty.
            string connectionMode = string.Empty;

            if (this.rdoClientConnection.Checked)
                connectionMode = StringProtection.StringTable.Get(492826);
            else if (this.rdoLocalRuntimePath.Checked)
                connectionMode = StringProtection.StringTable.Get(492836);
            else if (this.rdoEnvironmentRuntimePath.Checked)
                connectionMode = StringProtection.StringTable.Get(492850);

            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(492864), connectionMode);
            // client connection parameters
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "DatabaseClientConnStr", this.txtServer.Text.Trim());
            // Server, catalog and credentials are stored trimmed, whereas the connection test
            // builds its strings from the untrimmed text.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(492952), this.txtCatalog.Text.Trim());
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(493004), this.txtCredentials.Text.Trim());
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, AppSetting.UseFormattingStandard, this.chkUseFormattingStandard.Checked.ToString());
            // eneble detailed logging
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "IsDetailedLogging", this.chkUsePermissions.Checked.ToString());
            // database type
            if (string.IsNullOrEmpty(this.cboDatabaseType.Text))
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(493128), StringProtection.StringTable.Get(493182));
            else
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "DatabaseType", this.cboDatabaseType.Text);

            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(493250), this.fontFolderEdit.Text);

            // number format, by the name the wizard reads it under
            if (this.rdoNumberFormatUserDefined.Checked)
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, AppSetting.NumberFormatDisplay, NumberFormatDisplay.UserDefined.ToString());
            else if (this.rdoNumberFormatDashZero.Checked)
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, AppSetting.NumberFormatDisplay, NumberFormatDisplay.DashZero.ToString());
            else
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, AppSetting.NumberFormatDisplay, NumberFormatDisplay.Dashes.ToString());

            // Marks every row in the drawing settings table as unchanged, so later edits are
            // tracked from this save point.
            this.drawingSettingsTable.AcceptChanges();

            // With no edited shortcut nothing is committed and the command list is not written,
            // although all the values above are already saved.
            if (!this.ucKBShortCuts1.IsDirty) return;

            // The edited shortcut list is sorted before the workspace's command information is
            // written.
            this.ucKBShortCuts1.Sort();

            this.workspace.Commands.SaveCommandInfos();
        }

        #endregion

        #region Connection Test

        private void btnTestConnection_Click(object lookAndFeel1, EventArgs e)
        {
            // Declared outside the try so the catch can unregister it if the query stage fails.
            EntitySpaces.Interfaces.esConnectionElement con = null;
            // test first the connection string.
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = this.GetConnectionString();

                // A newly created connection is closed, so Open always runs here. A failure to
                // connect jumps to the catch and shows the exception message, and the second stage
                // is skipped.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                // This message confirms only that the server accepted the connection. The database
                // query follows.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, StringProtection.StringTable.Get(493424));

                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }

                // query the database to see if the database exists.
                AldaVio.GlobalDataAccess.EquipmentCollection eqC = new global::AldaVio.GlobalDataAccess.EquipmentCollection();

                con = new EntitySpaces.Interfaces.esConnectionElement();
                // The temporary entry is registered under this name, and the collection below is
                // pointed at it by the same name.
                con.Name = StringProtection.StringTable.Get(494072);

                // The checkbox picks one of two middle parts for the connection string, the same
                // choice that GetConnectionString makes.
                string connStr = StringProtection.StringTable.Get(494096) + this.txtServer.Text + 
                    (this.chkUseFormattingStandard.Checked ? StringProtection.StringTable.Get(494248) : StringProtection.StringTable.Get(494210))
						+ this.txtCatalog.Text + this.txtCredentials.Text;

				con.ConnectionString = connStr;
                // Provider, provider class, metadata key and version are fixed values. Only the
                // connection string depends on the user's input.
                con.Provider = StringProtection.StringTable.Get(494302);
                con.ProviderClass = StringProtection.StringTable.Get(494366);
                con.SqlAccessType = EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL;
                con.ProviderMetadataKey = StringProtection.StringTable.Get(494394);
                con.DatabaseVersion = StringProtection.StringTable.Get(494416);

                // add and query the connection
                esConfigSettings.ConnectionInfo.Connections.Add(con);

                eqC.es.Connection.Name = con.Name;
                // The collection was created before the entry existed, and its connection name is
                // set only after the entry is added. Load then runs the query through that entry,
                // so a missing database or table shows up as an exception.
                eqC.Query.Load();

                DevExpress.XtraEditors.XtraMessageBox.Show(this, StringProtection.StringTable.Get(494460));

                // On success the entry is removed only after the second message box closes.
                esConfigSettings.ConnectionInfo.Connections.Remove(con);
            }
            catch (Exception ex)
            {
                // A failed query leaves the temporary connection registered; it is removed here
                // too, so a later test adds it afresh.
                if (con != null)
                    esConfigSettings.ConnectionInfo.Connections.Remove(con);
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message);
            }
        }

        private string GetConnectionString()
        {
            // Joins a fixed prefix, the raw server text, one of two middle parts chosen by the
            // formatting-standard checkbox, the catalog and the credentials, with no separators
            // added between them.
            return StringProtection.StringTable.Get(494608) + this.txtServer.Text +
                (this.chkUseFormattingStandard.Checked ? StringProtection.StringTable.Get(494728) : StringProtection.StringTable.Get(494690))
                + this.txtCatalog.Text + this.txtCredentials.Text;
        }

        #endregion
    }
}
