/*
 * Manages application users, groups and permission rows, all read through the connection named by
 * the workspace's permissions collection. The constructor creates the three collections and a
 * PermissionsFunctions helper over the permissions collection. The Load handler gives the group
 * and user collections that same connection, loads all three and binds them to the grids and the
 * group pickers. New users (typed in or picked from the directory) and new groups are created
 * through the helper, after which the affected collections are reloaded and rebound. Save, also
 * run by OK, commits pending grid edits, saves each collection and reloads the group lists and
 * permissions.
 */
using System;

using System.Windows.Forms;
using DevExpress.XtraEditors;

using System.DirectoryServices;
using DevExpress.XtraEditors.Controls;

using AldaVio.Permissions.DAL;

using EntitySpaces.Interfaces;

using CubicOrange.Windows.Forms.ActiveDirectory;
using EntitySpaces.Core;

namespace AldaVio.Permissions
{
    /// <summary>
    /// Summary description for frmUGPerms.
    /// </summary>
    public partial class frmUGPerms : DevExpress.XtraEditors.XtraForm
    {

        public frmUGPerms(Workspace ws)
        {
            EntitySpaces.Interfaces.esConnection cn;

            AllowedPermissions = new PermissionsCollection();
            GroupsCollection = new GroupsCollection();
            UsersCollection = new UsersCollection();

            InitializeComponent();

            workspace = ws;
            this.Icon = workspace.ProgramIcon;

            // Only the connection's Name is used from here: it is copied to AllowedPermissions and
            // shown in the title.
            cn = ws.DataAccess.PermsCollection.es.Connection;
            repositoryItemGroupLookUp.EditValueChanging += new ChangingEventHandler(repositoryItemGroupLookUp_EditValueChanging);

            // The groups and users collections take over this connection object in the Load
            // handler, so all three read the same database.
            AllowedPermissions.es.Connection.Name = cn.Name;

            this.Text = this.Text + " - " + cn.Name;

            PermsFunctions = new AldaVio.Permissions.DAL.PermissionsFunctions(AllowedPermissions);
        }

        /// <summary>
        /// Asks for confirmation only when the group is changed on the row of the logged-in user;
        /// other rows change freely.
        /// </summary>
        private void repositoryItemGroupLookUp_EditValueChanging(object sender, ChangingEventArgs e)
        {
            string currentUser = workspace.Identity.MyUser;

            // User names are compared case-insensitively, so "Admin" and "admin" count as the same
            // user.
            if (gridViewUsers.GetFocusedRowCellValue("UserName").ToString().ToLower() != currentUser.ToLower()) return;

            // Any answer other than No lets the change go through; only No reaches the cancel
            // below.
            if (XtraMessageBox.Show("You are about to change your own group. Do you want to continue?", "Permissions", MessageBoxButtons.YesNo) != DialogResult.No) return;

            e.Cancel = true;
        }

        private void btnBrowseUsers_Click(object sender, EventArgs e)
        {
            // New users are put into the first group in the group combo, so at least one group
            // must exist.
            if (GroupsCollection.Count < 1)
            {
                XtraMessageBox.Show(this, "Please create a group first.");
                return;
            }

            try
            {
                DirectoryObjectPickerDialog dlg = new DirectoryObjectPickerDialog();
                dlg.AllowedObjectTypes = ObjectTypes.All;
                dlg.DefaultObjectTypes = ObjectTypes.All;
                dlg.AllowedLocations = Locations.All;
                dlg.DefaultLocations = Locations.JoinedDomain;
                dlg.MultiSelect = true;
                dlg.TargetComputer = null;

                // Show the dialog
                DialogResult dr = dlg.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    DirectoryObject[] objs = dlg.SelectedObjects;
                    if (objs == null) return;

                    for (int i = 0; i <= objs.Length - 1; i++)
                    {
                        // Only entries whose schema class is "user", in any case, are added; other
                        // picked object types are skipped silently.
                        if (objs[i].SchemaClassName.ToLower() == "user")
                        {
                            try
                            {
                                // Every picked user goes into item 0 of the combo, which
                                // LoadGroupItems fills in the order GroupsCollection was loaded,
                                // not the group shown in cboGroup.
                                PermsFunctions.CreateUser(objs[i].Name, cboGroup.Properties.Items[0].ToString());
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(this, ex.Message);
                                // A failure stops the loop: users created before it stay, and the
                                // remaining picked users are not added.
                                return;
                            }

                            txtUserName.Text = null;
                            UsersCollection.LoadAll();
                            // Clearing DataSource before setting it again makes the binding source
                            // rebind to the reloaded collection; this runs once per added user.
                            usersBindingSource.DataSource = null;
                            usersBindingSource.DataSource = UsersCollection;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
        }

        private void frmUGPerms_Load(object sender, EventArgs e)
        {
            // The connection must be assigned before LoadAll, or these collections would load
            // without the permissions connection.
            GroupsCollection.es.Connection = AllowedPermissions.es.Connection;
            UsersCollection.es.Connection = AllowedPermissions.es.Connection;

            GroupsCollection.LoadAll();
            UsersCollection.LoadAll();
            LoadPermissions();

            usersBindingSource.DataSource = UsersCollection;
            groupsBindingSource.DataSource = GroupsCollection;
            permissionsBindingSource.DataSource = AllowedPermissions;

            LoadGroupItems();
        }

        /// <summary>
        /// Rebuilds both group choices, the combo and the grid lookup editor, from the current
        /// GroupsCollection; called after every load, create and save.
        /// </summary>
        private void LoadGroupItems()
        {
            cboGroup.Properties.Items.Clear();
            foreach (Groups group in GroupsCollection)
            {
                cboGroup.Properties.Items.Add(group.GroupName);
            }

            repositoryItemGroupLookUp.DataSource = GroupsCollection;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves first; if saving throws, DialogResult stays unset and the form does not close
            // with OK.
            barSave_ItemClick(null, null);
            this.DialogResult = DialogResult.OK;
        }

        private void txtUserName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Checks run in order, user name then group; each error shows on its own control and
            // is cleared once that value is present.
            if (String.IsNullOrEmpty(txtUserName.Text))
            {
                txtUserName.ErrorText = "Please enter a user name";
                return;
            }

            txtUserName.ErrorText = null;

            if (String.IsNullOrEmpty(cboGroup.Text))
            {
                cboGroup.ErrorText = "Please select a group";
                return;
            }

            cboGroup.ErrorText = null;

            try
            {
                PermsFunctions.CreateUser(txtUserName.Text, cboGroup.Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message);
                return;
            }

            txtUserName.Text = null;
            UsersCollection.LoadAll();
            usersBindingSource.DataSource = null;
            usersBindingSource.DataSource = UsersCollection;
        }

        private void txtGroupName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (String.IsNullOrEmpty(txtGroupName.Text))
            {
                txtGroupName.ErrorText = "Please use a proper group name";
                return;
            }

            txtGroupName.ErrorText = null;

            if (String.IsNullOrEmpty(txtGroupDescription.Text))
            {
                txtGroupDescription.ErrorText = "Please enter a group description";
                return;
            }

            txtGroupDescription.ErrorText = null;

            try
            {
                PermsFunctions.CreateGroup(txtGroupName.Text, txtGroupDescription.Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message);
                return;
            }

            txtGroupName.Text = null;
            txtGroupDescription.Text = null;

            GroupsCollection.LoadAll();
            groupsBindingSource.DataSource = null;
            groupsBindingSource.DataSource = GroupsCollection;

            // Permissions are reloaded and rebound together with groups, so both grids show the
            // database state after the new group is written.
            LoadPermissions();
            permissionsBindingSource.DataSource = null;
            permissionsBindingSource.DataSource = AllowedPermissions;

            LoadGroupItems();
        }

        void LoadPermissions()
        {
            // QueryReset clears the previous query so repeated calls do not stack select or order
            // clauses.
            AllowedPermissions.QueryReset();
            AllowedPermissions.Query.SelectAll();
            AllowedPermissions.Query.OrderBy(AllowedPermissions.Query.Name, esOrderByDirection.Ascending);
            AllowedPermissions.Query.Load();
        }

        private void barSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // EndEdit pushes edits still pending in the grids into the collections; without it,
            // the cell being edited would not be saved.
            permissionsBindingSource.EndEdit();
            usersBindingSource.EndEdit();
            groupsBindingSource.EndEdit();

            // The three collections are saved one after another, permissions then users then
            // groups; a failure in one leaves the earlier saves in place.
            AllowedPermissions.Save();
            UsersCollection.Save();
            GroupsCollection.Save();

            LoadGroupItems();
            LoadPermissions();
        }

    }
}
