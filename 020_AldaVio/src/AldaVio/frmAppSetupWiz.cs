/*
 * Builds a setup wizard form that reads stored application settings when it is constructed and
 * shows them in its controls. These cover a formatting checkbox, the start-up flag taken from the
 * workspace, a number format choice, a connection mode with its server details or a runtime path
 * choice, and a logging checkbox. It also binds a grid to the user's drawing settings table, where
 * it hides, locks and sorts some columns and hooks row validation, custom drawing and per-cell
 * editor selection. The editor hook picks an editor for the format option column from each row's
 * unit name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using AldaVio.Interfaces;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using AldaVio.Translation;
using System.IO;
using DevExpress.XtraGrid.Menu;
using AldaVio.Common;


namespace AldaVio
{
    public partial class frmAppSetupWiz : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// The workspace must be stored before loading, because the load reads its FirstRun flag;
        /// InitializeComponent must also run first, because the load sets designer-created
        /// controls.
        /// </summary>
        public frmAppSetupWiz(Workspace ws)
        {
            workspace = ws;
            InitializeComponent();
            frmAppSetupWiz_Load();
        }

        /// <summary>
        /// Every read passes a default, so a missing entry yields that default (often an empty
        /// string) instead of failing. Convert.ToBoolean on a stored value other than "True" or
        /// "False" (any case) throws FormatException.
        /// </summary>
        private void frmAppSetupWiz_Load()
        {
            // The connection mode and the server, as the wizard's Finish saves them.
            string sPromptToView = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(492864), string.Empty);
            string sSymbolLibrary = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "DatabaseClientConnStr", string.Empty);
            // Both paths are plain concatenations; if the environment variable is unset,
            // GetEnvironmentVariable returns null and the second path becomes just "\x64".
            string sPath = ApplicationPaths.GetCommonAldaVioFolderPath(AldaVioVersionNumber.NorviLix) + "\\dot_net";
            string sWindowsEnvironmentPath = Environment.GetEnvironmentVariable(EnvironmentPath.Path()) + @"\x64";

            chkUseFormattingStandard.Checked = Convert.ToBoolean(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, AppSetting.UseFormattingStandard, true.ToString()));
            // "Show this wizard at start-up" as stored (closing writes AppSetupCompleted from it).
            chkShowAtStartup.Checked = workspace.FirstRun;

            //number format
            string numberFormatSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, AppSetting.NumberFormatDisplay, NumberFormatDisplay.DashZero.ToString());
            // Any other stored text leaves all three number format radio buttons as the designer
            // set them.
            switch (numberFormatSetting)
            {

                case "Dashes":
                    rdoNumberFormatDashes.Checked = true;
                    break;
                case "UserDefined":
                    rdoNumberFormatUserDefined.Checked = true;
                    break;
                case "DashZero":
                    rdoNumberFormatDashZero.Checked = true;
                    break;

            }

            // The three outcomes exclude each other. Only the client connection mode fills the
            // server, catalog and login boxes. The runtime path radio buttons are set only without it.
            if (sPromptToView == StringProtection.StringTable.Get(492826))
            {
                rdoClientConnection.Checked = true;

                // show the client connection
                txtServer.Text = sSymbolLibrary;
                txtCatalog.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(492952), string.Empty);
                txtCredentials.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(493004), string.Empty);
            }
            else if (sPath == sWindowsEnvironmentPath)
            {
                // The path comparison is exact and case-sensitive, so paths that differ only in
                // letter case or by a trailing backslash fall through to the local branch.
                rdoEnvironmentRuntimePath.Checked = true;
            }
            else
            {
                rdoLocalRuntimePath.Checked = true;
                // The folder box shows the path built from the environment variable, not the
                // common folder path.
                fontFolderEdit.Text = sWindowsEnvironmentPath;
            }

            // The cast assumes GetUserDrawingSettings returns a DataTable. Any other type throws
            // InvalidCastException.
            drawingSettingsTable = (DataTable)GetUserDrawingSettings();

            gridSettings.DataSource = drawingSettingsTable;
            gridViewSettings.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(gridViewSettings_ValidateRow);

            // The hidden columns of the drawing variables table (their names here were lost; the
            // shipped DrawingVariables.xml names them).
            gridViewSettings.Columns["defaultValue"].Visible = false;
            gridViewSettings.Columns["description"].Visible = false;
            gridViewSettings.Columns["unitName"].OptionsColumn.AllowEdit = false;
            gridViewSettings.Columns["variableName"].Visible = false;
            // The editor button appears only in the focused cell, and that editor is the
            // row-specific one chosen in columnView_CustomRowCellEdit.
            gridViewSettings.Columns["quantityFormatOption"].ShowButtonMode = ShowButtonModeEnum.ShowForFocusedCell;

            gridViewSettings.OptionsView.ShowAutoFilterRow = true;
            gridViewSettings.Columns["unitName"].Width = 300;

            // Sorting by unit name keeps settings of the same unit next to each other, for example
            // all "Files" rows.
            gridViewSettings.Columns["unitName"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            // The list holds the texts that bool.ToString produces ("True", "False"), so a chosen
            // value parses back with bool.Parse.
            repositoryItemTrueFalse.Items.Add(true.ToString());
            repositoryItemTrueFalse.Items.Add(false.ToString());
            repositoryItemTranslatedChoices.Items.Add(xlate.TR(""));
            repositoryItemTranslatedChoices.Items.Add(xlate.TR(""));

            gridViewSettings.CustomDrawCell += new RowCellCustomDrawEventHandler(gridViewSettings_CustomDrawCell);
            gridViewSettings.CustomRowCellEdit += new CustomRowCellEditEventHandler(columnView_CustomRowCellEdit);

            string sCheckSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "IsDetailedLogging", false.ToString());
            string sComboSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "", "");
            bool bCheckSetting = false;
            // TryParse leaves false for a missing or malformed value, such as "yes", so the
            // checkbox then shows unchecked.
            bool.TryParse(sCheckSetting, out bCheckSetting);
            chkUsePermissions.Checked = true;
            chkUsePermissions.Checked = bCheckSetting;

            if (sComboSetting.ToLower() == "")
            {
                cboDatabaseType.SelectedIndex = 0;
            }
            else if (sComboSetting.ToLower() == "")
            {
                cboDatabaseType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The grid calls this each time it needs an editor for a cell. Only the
        /// "quantityFormatOption" column is handled, and every other column keeps its default
        /// editor.
        /// </summary>
        void columnView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            string sUnit; 
            switch (e.Column.FieldName)
            {
                case "quantityFormatOption":

                    // The auto filter row and a new row have no "unitName" value; sUnit is then
                    // null, matches no case and the cell keeps the column's default editor.
                    sUnit = gridViewSettings.GetRowCellValue(e.RowHandle, "unitName")?.ToString();

                    // The two accuracy and units rows get the true/false list, while the files
                    // rows and rows with an empty unit get the color button. Any other unit name
                    // keeps the column's default editor.
                    switch (sUnit)
                    {
                        case "Displayed Accuracy":
                        case "System of Units":
                            e.RepositoryItem = repositoryItemTrueFalse;
                            break;
                        case "Files":
                        case "":
                            e.RepositoryItem = repositoryItemColorButton;
                            break;
                    }

                    break;
            }
        }
    }

  

}
