/*
 * Shows and edits the open project's info record, and the cable and system lock flags, for the
 * current workspace. Nothing is bound until the form is first shown; the Shown handler then loads
 * the project info, binds the grid and binding sources, and reads both lock tables through
 * DoUpdates. The check-in button's text doubles as the checked-out state, and SetToolbarState
 * re-derives it whenever the project info list changes. Each lock table is treated as holding one
 * row with LockID 1, which is created unlocked whenever a load finds no rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using DevExpress.XtraEditors;

namespace AldaVio
{
    public partial class frmProjectInfoGrid : FormEditBase
    {
        private Workspace workspace;

        public frmProjectInfoGrid(Workspace ws)
        {
            // The workspace is stored here but only read in the Shown handler and the click
            // handlers, so the constructor does no data access.
            workspace = ws;
            InitializeComponent();
            this.Shown += new EventHandler(frmProjectInfoGrid_Shown);
        }

        #region Button click Events

        void bnGridView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        void bindingNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Only the navigator's Append button is intercepted; every other navigator action runs
            // normally.
            if (e.Button.ButtonType != DevExpress.XtraEditors.NavigatorButtonType.Append)
                return;

            XtraMessageBox.Show(this, Strings.wCAD_AddNewProjectInfoNotAllowed);
            // Marking the event handled stops the navigator from adding the new project info row
            // after the message is shown.
            e.Handled = true;
        }

        void frmProjectInfoGrid_Shown(object sender, EventArgs e)
        {
            // With no project location open, the form stays unbound and the ListChanged handler is
            // never attached.
            if (workspace.CurrentProjectLocation == null) return;

            workspace.DataAccess.ProjectInfoCollection.LoadAll();
            Collection = workspace.DataAccess.ProjectInfoCollection;

            projectInfoBindingSource.DataSource = workspace.DataAccess.ProjectInfoCollection;
            projectInfoBindingSource.MoveFirst();
            gridControl.DataSource = workspace.DataAccess.ProjectInfoCollection;
            JFHMLLCPIIJJALKMAOEOMEHLPJEEOLIOFNPF.DataSource = workspace.DataAccess.ProjectRevisionsCollections;
            relatedProjects.Workspace = workspace;
            projectLocationBindingSource.DataSource = workspace.CurrentProjectLocation;

            // This is attached after binding, so later edits to the list re-run SetToolbarState
            // and keep the button caption in step with CheckedOut.
            Collection.ListChanged += new ListChangedEventHandler(Collection_ListChanged);

            SetToolbarState();
            DoUpdates();
        }

        /// <summary>
        /// Reloads both lock tables from the project connection and copies their first rows into
        /// the lock text boxes and check boxes. The cable and system button handlers call it after
        /// saving so the form shows the stored values.
        /// </summary>
        void DoUpdates()
        {
            AldaVio.ProjectFile.DAL.LockCablesCollection locks = new LockCablesCollection();
            locks.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            locks.QueryReset();

            // A false result from LoadAll means the table has no rows. Creating and saving the
            // default row here makes the locks[0] reads below refer to an existing row.
            if (!locks.LoadAll())
            {
                AldaVio.ProjectFile.DAL.LockCables @lock = (LockCables)locks.AddNew();
                @lock.LockCables = false;// on connection to project - cleans the lock
                @lock.LockedBy = null;
                @lock.LockID = 1;
                locks.Save();
            }

            txtCablesLockedBy.Text = locks[0].LockedBy;
            chkCablesLocked.Checked = locks[0].LockCables.Value;

            AldaVio.ProjectFile.DAL.LockSysCollection sysLocks = new LockSysCollection();
            sysLocks.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            sysLocks.QueryReset();

            if (!sysLocks.LoadAll())
            {
                AldaVio.ProjectFile.DAL.LockSys sysLock = sysLocks.AddNew();
                sysLock.LockSystems = false;
                sysLock.LockedBy = null;
                sysLock.LockID = 1;
                sysLocks.Save();
            }

            txtSystemsLockedBy.Text = sysLocks[0].LockedBy;
            chkSystemsLocked.Checked = sysLocks[0].LockSystems.Value;
        }

        void Collection_ListChanged(object sender, ListChangedEventArgs e)
        {
            SetToolbarState();
        }

        private void SetToolbarState()
        {
            // Only the first project info row is read. For example, CheckedOut true gives the
            // CheckIn caption, and false gives CheckOut.
            bool? checkedOut = ((AldaVio.ProjectFile.DAL.esProjectInfo)workspace.DataAccess.ProjectInfoCollection[0]).CheckedOut;

            if (checkedOut.Value)
                btnReleaseLocks.Text = Strings.aldaVio_CheckIn;
            else
                btnReleaseLocks.Text = Strings.aldaVio_CheckOut;
        }

        private void btnReleaseLocks_Click(object sender, EventArgs e)
        {
            // The caption stands in for the state here: any caption other than CheckIn means the
            // project is not checked out, so nothing is changed.
            if (btnReleaseLocks.Text != Strings.aldaVio_CheckIn)
            {
                XtraMessageBox.Show(Strings.wCAD_ProjectNotCheckedOut);
                return;
            }

            AldaVio.ProjectFile.DAL.esProjectInfo info = (AldaVio.ProjectFile.DAL.esProjectInfo)workspace.DataAccess.ProjectInfoCollection[0];
            info.CheckedOut = false;
            info.CheckedOutBy = string.Empty;
            info.ExpectedReturnDate = null;

            // After the save, SetToolbarState sees CheckedOut false and switches the caption from
            // CheckIn to CheckOut.
            workspace.DataAccess.ProjectInfoCollection.Save();
            SetToolbarState();
        }

        /// <summary>
        /// Saves it all
        /// </summary>
        public override void DoSave()
        {
            // A failed save is reported and not rethrown, so the button state below is still
            // updated.
            try
            {
                this.Collection.Save();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, Strings.aldaVio_Error_onSave + ex.Message);
            }

            // If the save failed, the collection is normally still dirty, so both save buttons
            // stay enabled for another try.
            btnSave.Enabled = Collection.IsDirty;
            btnSaveAndClose.Enabled = Collection.IsDirty;
        }

        /// <summary>
        /// lock\unlock saves and updates
        /// </summary>
        void bnUserLockRelease_Click(object sender, EventArgs e)
        {
            AldaVio.ProjectFile.DAL.LockCablesCollection coll = new AldaVio.ProjectFile.DAL.LockCablesCollection();
            coll.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            coll.QueryReset();

            // When the table is empty, the unlocked default row is written at once without asking.
            // A confirmation is asked only when a row already exists.
            if (!coll.LoadAll())
            {
                AldaVio.ProjectFile.DAL.LockCables lockcb = coll.AddNew();
                lockcb.LockCables = false;
                lockcb.LockedBy = null;
                lockcb.LockID = 1;
                coll.Save();
            }
            else
            {
                // Answering No leaves the stored lock untouched and skips the refresh.
                if (System.Windows.Forms.DialogResult.No ==
                    XtraMessageBox.Show(Strings.wCAD_userReReleaseLock,
                    Strings.wCAD_userLockReleaseHead, System.Windows.Forms.MessageBoxButtons.YesNo))
                    return;

                coll[0].LockCables = false;
                coll[0].LockedBy = null;
                coll.Save();
            }

            // The refresh reloads through a new collection, so the check box and text box show
            // what was saved.
            DoUpdates();
        }

        /// <summary>
        /// lock\unlock saves and updates
        /// </summary>
        void bnLockRelease_Click(object sender, EventArgs e)
        {
            AldaVio.ProjectFile.DAL.LockSysCollection coll = new AldaVio.ProjectFile.DAL.LockSysCollection();
            coll.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            coll.QueryReset();

            // This mirrors the cable lock handler but works on the system lock table and its
            // LockSystems flag.
            if (!coll.LoadAll())
            {
                AldaVio.ProjectFile.DAL.LockSys lockcb = coll.AddNew();
                lockcb.LockSystems = false;
                lockcb.LockedBy = null;
                lockcb.LockID = 1;
                coll.Save();
            }
            else
            {
                if (System.Windows.Forms.DialogResult.No == XtraMessageBox.Show(Strings.wCAD_userReReleaseLockSys,
                    Strings.wCAD_userLockReleaseSysHead, System.Windows.Forms.MessageBoxButtons.YesNo))
                    return;

                ((AldaVio.ProjectFile.DAL.esLockSys)coll[0]).LockSystems = false;
                coll[0].LockedBy = null;
                coll.Save();
            }

            DoUpdates();
        }

        /// <summary>
        /// browse for location files
        /// </summary>
        void VectorDraw_toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            InputBoxes.InputBoxes Ibx = new InputBoxes.InputBoxes();
            string FileName = Ibx.GetUserStringInput(Strings.wCAD_SelectLocationFromFilesTitle,
                Strings.wCAD_SelectLocationFromFilesPrompt, Strings.wCAD_SelectLocationFromFilesDefault);

            // An empty or null input is taken as a cancel and nothing is written.
            if (string.IsNullOrEmpty(FileName))
                return;

            // The current row comes from projectLocationBindingSource, whose data source is set in
            // the Shown handler.
            AldaVio.ProjectFileFunctions.ProjectLocatorFile locator = projectLocationBindingSource.Current as AldaVio.ProjectFileFunctions.ProjectLocatorFile;

            // Returning here stops the typed file name from being saved when no locator row is
            // selected in the binding source.
            if (locator == null)
            {
                XtraMessageBox.Show(this, Strings.wCAD_LocatorFileNotSelected);
                return;
            }

            locator.ProjectPath = FileName;
            // The typed name is stored as the locator's ProjectPath, and the locator is then saved
            // through ProjectFileOperations.
            AldaVio.ProjectFileFunctions.ProjectFileOperations.Save(locator);
        }
        #endregion

    }
}
