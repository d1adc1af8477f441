/*
 * Event handlers and helpers for the new-project form. They keep the project folder, full path and
 * document location boxes in step. They also check the table prefix, test or use a SQL Server
 * connection, and collect file names from a folder tree into existingNames. State is shared
 * through the form's controls and the command, projectLocator and existingNames fields.
 * CreateProject runs only from the timer tick, which switches timer1 off first.
 */
using DevExpress.XtraEditors;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using AldaVio.Translation;
using AldaVio.ProjectFileFunctions;
namespace AldaVio
{
    public partial class frmNewProject : XtraForm
    {
        /// <summary>
        /// Closes an open connection and reopens it so the query runs on a freshly opened
        /// connection. Only SqlException from the query is caught; its message is shown and false
        /// returned. A failure in Open propagates to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AttachToServerOnNetwork(string query, ProjectLocatorFile data, SqlConnection con)
        {
            if (con.State == ConnectionState.Open)
            {
                con.Close();
            }
            con.Open();
            command = new SqlCommand(query, con);
            try
            {
                command.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                XtraMessageBox.Show(this, ex.Message.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// The target is ProjectPath joined to ProjectName with no separator, so ProjectPath must
        /// already end in one. For example, "C:\P\" and "A" give "C:\P\A". An existing file is
        /// overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyWWTXTFile(string path)
        {
            string source = Environment.ExpandEnvironmentVariables("Variable") + "Variable";
            System.IO.File.Copy(source, projectLocator.ProjectPath + projectLocator.ProjectName, true);
        }

        /// <summary>
        /// Builds a new connection from BuildConnectionString and opens it. A success message
        /// appears only if Open did not throw; any exception shows its message instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateProject_Http(object sender, EventArgs e)
        {
            SqlConnection m_con = new SqlConnection();
            m_con.ConnectionString = BuildConnectionString();
            try
            {
                if (m_con.State != ConnectionState.Open)
                {
                    m_con.Open();
                }
                XtraMessageBox.Show(this, "Variable");
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// The text starts with the Project Id line. ReadOnly is "No" when Windows authentication
        /// is checked and "Yes" otherwise, followed by the Username and Password lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string strMYData()
        {
            string myData = string.Format("Project Id:{0}", txtDBDataSource.Text);

            myData += string.Format(cbUseWindowsAuthentication.Checked
                ? "\r\nProject ReadOnly:No\r\nProject Username:{0}\r\nProject Password:{1}"
                : "\r\nProject ReadOnly:Yes\r\nProject Username:{0}\r\nProject Password:{1}",
                txtDBPass.Text, txtDBUser.Text);

            return myData;
        }

        /// <summary>
        /// Applies CleanFileName to the folder box only when a custom document location is chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckName_TextChanged(object sender, CancelEventArgs e)
        {
            if (chkCustomProDocLoc.Checked)
            {
                txtProjectFolder.Text = CleanFileName(txtProjectFolder.Text);
            }
        }

        /// <summary>
        /// A null warning means there is nothing to show. The full path is rebuilt whether or not
        /// the box is checked. On Windows, folder "C:\Work" and name "Alpha" give "C:\Work\Alpha",
        /// and the translated subfolder name is appended to that for the document location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckPath_TextChanged(object sender, EventArgs e)
        {
            if (chkCustomProDocLoc.Checked)
            {
                Pathing.GetUNCPath(txtProjectFolder.Text);
                string path = GetNetworkPathWarning();
                if (path != null)
                {
                    XtraMessageBox.Show(this, path, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            txtFullProjectPath.Text = txtProjectFolder.Text + Path.DirectorySeparatorChar + txtProjectName.Text;
            txtProDocLoc.Text = txtFullProjectPath.Text + Path.DirectorySeparatorChar + xlate.TR("Variable");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void A_load()
        {
        }

        /// <summary>
        /// Visibility follows the demo and custom-location check boxes, not the radio button
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rdStandAlone_CheckedChanged(object sender, EventArgs e)
        {
            lblDemo.Visible = chkIsDemo.Checked;
            lblProDocLoc.Visible = chkCustomProDocLoc.Checked;
            txtProDocLoc.Visible = chkCustomProDocLoc.Checked;
        }

        /// <summary>
        /// Null sender and arguments are passed because CheckPath_TextChanged reads neither. The
        /// prefix is then seeded from the project name and put through two replacements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ThisForm_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtProjectFolder.Text))
            {
                CheckPath_TextChanged(null, null);
            }
            txtPrefix.Text = txtProjectName.Text;
            txtPrefix.Text = txtPrefix.Text.Replace("Variable", "Variable");
            txtPrefix.Text = txtPrefix.Text.Replace("Variable", "Variable");
        }

        /// <summary>
        /// Only the outer call, with append false, clears existingNames. Recursive calls pass true
        /// so the lists add up. Names from subfolders are added before those of the folder itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SearchFolder(string path, bool append)
        {
            if (!append)
            {
                existingNames.Clear();
            }
            DirectoryInfo di1 = new DirectoryInfo(path);
            DirectoryInfo[] directories = null;
            try
            {
                directories = di1.GetDirectories();
            }
            catch (Exception)
            {
                // A folder whose subfolders cannot be listed adds none of its own files either.
                return;
            }
            if (directories != null)
            {
                foreach (DirectoryInfo dir in directories)
                {
                    SearchFolder(dir.FullName, true);
                }
            }
            // Unlike GetDirectories above, an exception here is not caught.
            FileInfo[] files = di1.GetFiles("Variable");
            foreach (FileInfo fi1 in files)
            {
                existingNames.Add(fi1.Name.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tmrStart_Tick(object sender, EventArgs e)
        {
            // Switching the timer off first means CreateProject runs once per enable.
            timer1.Enabled = false;
            CreateProject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProjectName_Validating(object sender, CancelEventArgs e)
        {
            if (!StartsWithDigit(txtPrefix.Text, 0, 1))
            {
                txtPrefix.ErrorText = null;
                return;
            }
            // Cancelling keeps focus on the control. For example, "3abc" is rejected, while "abc3"
            // and an empty prefix pass.
            e.Cancel = true;
            txtPrefix.ErrorText = "Variable";
        }

        /// <summary>
        /// True when the part of the text at start, of the given length, begins with a digit: the
        /// prefix rule the page change applies too (a prefix may not start with a digit).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithDigit(object text, int start, int length)
        {
            // The empty check runs before Substring, so null or "" returns false. A non-string
            // argument throws on the cast.
            return !string.IsNullOrEmpty((string)text) && char.IsDigit(((string)text).Substring(start, length), 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base class
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
