/*
 * Supports a setup wizard form with two jobs: editing values in a settings grid, and a login step
 * that prepares a SQL Server permissions database. Colour cells are drawn as a swatch followed by
 * their text. Colour and font-folder edits go through dialogs, and the show-at-startup choice is
 * saved when the form closes. The login handler runs two SQL batches over one connection and then
 * stores application settings. It then points the workspace's permission collection at the
 * permission connection, creates two groups, registers the current Windows user and loads the
 * permissions of that user's group.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using AldaVio.Interfaces;
using AldaVio.Translation;
using AldaVio.Permissions.DAL;


namespace AldaVio
{
    public partial class frmAppSetupWiz : XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Paints the swatch over dropDownRect and writes the display text 5 pixels to its right,
        /// then marks the event handled so the grid skips its default painting. It returns
        /// dropDownRect unchanged. For example, with a 120-pixel cell and a 20-pixel swatch, the
        /// text width is capped at 120 - (20 + 17) = 83.
        /// </summary>
        private static Rectangle DrawColorCell(RowCellCustomDrawEventArgs e, Rectangle dropDownRect, vdColor color)
        {
            using (SolidBrush colorBrush = new SolidBrush(color.SystemColor))
            {
                e.Graphics.FillRectangle(colorBrush, dropDownRect);
            }
            e.Graphics.DrawRectangle(e.Appearance.GetForePen(e.Cache), dropDownRect);

            // The measured width becomes the width of the text rectangle, so text never runs past
            // the cap.
            SizeF stringSize = e.Cache.CalcTextSize(e.DisplayText, e.Appearance.Font, e.Appearance.GetStringFormat(), e.Bounds.Width - (dropDownRect.Width + 17));
            e.Appearance.DrawString(e.Cache, e.DisplayText, new Rectangle(dropDownRect.Left + dropDownRect.Width + 5, e.Bounds.Y, (int)stringSize.Width, e.Bounds.Height));
            e.Handled = true;
            return dropDownRect;
        }

        /// <summary>
        /// Builds three newline-separated lines; red 255, green 128, blue 0 gives "R: 255\nG:
        /// 128\nB: 0".
        /// </summary>
        private static StringBuilder GetColorInfo(vdColor color)
        {
            StringBuilder info = new StringBuilder();
            info.Append("R: " + color.Red.ToString());
            info.Append("\nG: " + color.Green.ToString());
            info.Append("\nB: " + color.Blue.ToString());
            info.Append("");
            return info;
        }

        private void ColorEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Any button other than the Close kind just writes a cell value back as a string and
            // stops.
            if (e.Button.Kind != ButtonPredefines.Close)
            {
                gridViewSettings.SetFocusedValue(gridViewSettings.GetFocusedRowCellValue("").ToString());
                return;
            }
            vdColor color = new vdColor();
            string colorText = (string)gridViewSettings.GetFocusedRowCellValue("");
            // The palette is assigned before FromString parses the cell text into color.
            color.Palette = new vdPalette();
            color.FromString(colorText);
            frmColor colorDialog = new frmColor(color, true, true);
            colorDialog.ControlBox = false;
            // The dialog's result is not inspected, so whatever color holds after it closes is
            // written to the focused row as R/G/B text.
            colorDialog.ShowDialog();
            StringBuilder info = GetColorInfo(color);
            gridViewSettings.SetFocusedRowCellValue(gridViewSettings.Columns[""], info.ToString());
        }

        private void FontFolderEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (ButtonPredefines.Close != e.Button.Kind)
                return;
            string strTip;
            strTip = string.Format(xlate.TR("Browse to set the Font's folder of {0}..."), "");
            folderBrowserDialog.Description = strTip;
            // Cancelling leaves the editor's current text untouched.
            if (DialogResult.OK == folderBrowserDialog.ShowDialog(this))
                fontFolderEdit.Text = folderBrowserDialog.SelectedPath;
        }

        private void frmAppSetupWiz_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The stored flag is the inverse of the checkbox, so checking it means the wizard is
            // shown again at startup (the start and Show App Settings read AppSetupCompleted).
            bool bolDontShow = !chkShowAtStartup.Checked;
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "AppSetupCompleted", bolDontShow.ToString());
        }

        /// <summary>
        /// Enables login only when the second database type (index 1) is selected.
        /// </summary>
        private void UpdateLoginButton(object sender, EventArgs e) { btnLogin.Enabled = cboDatabaseType.SelectedIndex == 1; }

        /// <summary>
        /// Saying No at the confirmation aborts before any connection is made. A failure while
        /// opening the connection or running the first batch also returns before any setting is
        /// written.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string query;
            string permsQuery;
            if (DialogResult.No == XtraMessageBox.Show("", "", MessageBoxButtons.YesNo))
                return;
            query = "";
            permsQuery = "";
            SqlConnection sqlConn = new SqlConnection();
            string cs;
            cs = GetConnectionString();

            sqlConn.ConnectionString = cs;
            PermissionsFunctions permsFn;
            try
            {
                // A newly built connection is closed, so this always opens it; ExecuteNonQuery
                // then closes and reopens it anyway.
                if (sqlConn.State != ConnectionState.Open)
                    sqlConn.Open();
                if (!ExecuteNonQuery(query, sqlConn))
                    return;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            permsQuery = permsQuery.Replace("", "");
            // The result is ignored, so an SqlException in this batch only shows a message and the
            // login continues.
            ExecuteNonQuery(permsQuery, sqlConn);

            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "IsDetailedLogging", chkUsePermissions.Checked.ToString());
            if (string.IsNullOrEmpty(cboDatabaseType.Text))
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "", "");
            else
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "", cboDatabaseType.Text);
            // This must precede PermissionsFunctions and the users query, which both reuse the
            // permission collection's connection.
            this.workspace.DataAccess.SetPermissionsCollectionConnection(this.workspace.DataAccess.GetPermissionConnection());

            permsFn = new PermissionsFunctions(this.workspace.DataAccess.PermsCollection);
            permsFn.CreateGroup("Entity", "Read");
            permsFn.CreateGroup("Function", "Execute");

            AldaVio.Permissions.DAL.UsersCollection userCol = new AldaVio.Permissions.DAL.UsersCollection();
            userCol.es.Connection = this.workspace.DataAccess.PermsCollection.es.Connection;
            userCol.Query.Where(userCol.Query.UserName == System.Environment.UserName);
            // A match sets IsAdministrator and takes the group from the Group column. With no
            // match, the user is saved into "Everyone" and takes that group.
            if (userCol.Query.Load())
            {
                this.workspace.IsAdministrator = true;
                this.workspace.Identity.MyGroup = (string)userCol[0].GetColumn("Group");
                this.workspace.Identity.MyUser = userCol[0].UserName;
            }
            else
            {
                AldaVio.Permissions.DAL.Users newUser;
                newUser = (AldaVio.Permissions.DAL.Users)userCol.AddNew();
                newUser.Group = "Everyone";
                newUser.UserName = System.Environment.UserName;
                userCol.Save();
                this.workspace.Identity.MyGroup = newUser.Group;
                this.workspace.Identity.MyUser = newUser.UserName;
            }

            // QueryReset clears any earlier filter, so the load returns only rows for the user's
            // current group.
            this.workspace.DataAccess.PermsCollection.QueryReset();
            this.workspace.DataAccess.PermsCollection.Query.Where(
                this.workspace.DataAccess.PermsCollection.Query.GroupName==this.workspace.Identity.MyGroup);
            this.workspace.DataAccess.PermsCollection.Query.Load();
            XtraMessageBox.Show("");
        }

        //Executes queries
        #region
        private bool ExecuteNonQuery(string queryString, SqlConnection sqlConn)
        {
            if (sqlConn.State == ConnectionState.Open)
                sqlConn.Close();
            sqlConn.Open();
            SqlCommand mySqlCommand = new SqlCommand(queryString, sqlConn);
            try
            {
                mySqlCommand.ExecuteNonQuery();
            }
            catch (SqlException eError)
            {
                XtraMessageBox.Show(this, eError.Message);
                return false;
            }
            return true;
        }
        #endregion
    }
}
