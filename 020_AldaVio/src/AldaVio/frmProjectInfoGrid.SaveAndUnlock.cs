/*
 * Saves edited project info rows and closes the form, releases cable and system locks held by the
 * current Windows user, and sets the unlock button and a read-only notice from lock ownership.
 * Lock handling runs only when the project location is RDB; otherwise unlocking shows a message
 * and the lock check leaves the button disabled. Unlocking passes each own lock row to
 * SetForDelete, calls QueryReset on both lock collections, then calls UserSelectData on the
 * project connection. CheckLockStatus reads the same two lock collections plus
 * projectInfoCollection.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmProjectInfoGrid : FormEditBase
    {
        private void OnSaveAndClose(object sender, EventArgs e)
        {
            ProjectInfoCollection projectInfo = gridControl.DataSource as ProjectInfoCollection;
            // Saved before the parent query runs, so the refreshed parent grid sees the new
            // values.
            projectInfo.Save();
            //Refresh the grid to get the latest data.
            ((xfrmProjectInfo)ParentXFrm).PerformProjectQuery();
            // Hide keeps the form instance alive instead of disposing it.
            this.Hide();
        }
        private void UnlockCablesAndSystems(object sender, EventArgs e)
        {
            if (ProjectLocationFile.ProjectLocation == ProjectPathEnum.RDB)
            {
                for (int i = 0; i < lockCablesCollection.Count; i++)
                {
                    LockCables lockedCable = (LockCables)lockCablesCollection[i];
                    // Ownership is a plain match on the process's Windows user name, so rows
                    // locked by anyone else are skipped.
                    if (lockedCable.LockedBy == System.Environment.UserName)
                    {
                        Workspace.Current.CurrentProjectConnection.SetForDelete<LockCablesCollection, LockCables>(lockedCable);
                    }
                }

                for (int i = 0; i < lockSysCollection.Count; i++)
                {
                    LockSys lockedSys = (LockSys)lockSysCollection[i];
                    if (lockedSys.LockedBy == System.Environment.UserName)
                    {
                        Workspace.Current.CurrentProjectConnection.SetForDelete<LockSysCollection, LockSys>(lockedSys);
                    }
                }

                // Both collections are reset after all deletions are queued, before the connection
                // call.
                lockSysCollection.QueryReset();
                lockCablesCollection.QueryReset();
                Workspace.Current.CurrentProjectConnection.UserSelectData();
            }
            else
                XtraMessageBox.Show(xlate.TR("You are currently not connected to a Project Server."));
        }
        private void CheckLockStatus()
        {
            String projectInfoCheckedOutBy;
            // Disabled first so it ends enabled only if at least one cable or system lock belongs
            // to this user.
            btnUnlock.Enabled = false;
            if (ProjectLocationFile.ProjectLocation == ProjectPathEnum.RDB)
            {
                for (int i = 0; i < lockCablesCollection.Count; i++)
                {
                    LockCables lockedCable = (LockCables)lockCablesCollection[i];
                    if (lockedCable.LockedBy == System.Environment.UserName)
                    {
                        btnUnlock.Enabled = true;
                    }
                }
                for (int i = 0; i < lockSysCollection.Count; i++)
                {
                    LockSys lockedSys = (LockSys)lockSysCollection[i];
                    if (lockedSys.LockedBy == System.Environment.UserName)
                    {
                        btnUnlock.Enabled = true;
                    }
                }
                for (int i = 0; i < projectInfoCollection.Count; i++)
                {
                    ProjectInfo projectInfo = (ProjectInfo)projectInfoCollection[i];
                    // Null is turned into an empty string, so unset and empty both count as not
                    // checked out.
                    projectInfoCheckedOutBy = projectInfo.CheckedOutBy ?? String.Empty;

                    // A row checked out by another user triggers the notice; a row checked out by
                    // this user or by nobody does not.
                    if (projectInfoCheckedOutBy != System.Environment.UserName &&
                            !String.IsNullOrEmpty(projectInfoCheckedOutBy))
                    {
                        // The placeholders sit outside the translated fragments, so {0} and {1}
                        // keep their positions whatever the translation.
                        string msg = xlate.TR("Note: Project") + " \"{0}\" " + xlate.TR("has been locked by") + " \"{1}\" " +
                        "" + xlate.TR("and will be displayed in Read-Only Mode until it is released.");
                        string msg2 = String.Format(msg, ProjectName, projectInfoCheckedOutBy);
                        // Shown once for each row checked out by another user, each time naming
                        // ProjectName.
                        XtraMessageBox.Show(msg2, xlate.TR("Project Locked"), MessageBoxButtons.OK);
                    }
                }
            }
        }
    }
}
