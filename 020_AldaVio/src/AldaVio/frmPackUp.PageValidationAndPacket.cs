/*
 * Runs the pack-up wizard, which turns a project into one archive file. When the user moves
 * forward, the page-changing handler picks a check by page name and by which source option is
 * chosen, and a failed check cancels the move. Some checks call CreateProjectPacket, which reads
 * fields set by the browse handlers and the text boxes. It marks the project as checked out, saves
 * it, copies the first drawing's existing images into the archive's folder, and zips that folder
 * to the archive path. In the locator flow, the locator browse handler must run first, because it
 * sets the database path that packing reads.
 */
namespace AldaVio
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using AldaVio.GlobalDataAccess;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.ProjectFileFunctions;
    using AldaVio.Translation;
    using vdxFcnv;
    using FolderZipper;
    using DevExpress.XtraEditors;

    using EntitySpaces.Interfaces;

    #endregion Using Directives

    public partial class frmPackUp : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only forward moves are checked, so going back never cancels. Pages are matched by
        /// literal designer names, so a renamed page is skipped without a check. If neither source
        /// option is checked, no page is checked at all. In the locator flow, pages 2, 1Alt2 and 5
        /// each start packing when the archive path is not blank.
        /// </summary>
        private void frmPackUp_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            DevExpress.XtraWizard.Direction direction = e.Direction;
            string name = e.Page.Name;
            if (direction == DevExpress.XtraWizard.Direction.Forward)
            {
                if (this.projFileBrowseBtn.Checked)
                {
                    if (name == "xtraWizardPage1")
                    {
                        e.Cancel = !this.ValidateWizardPage1();
                    }
                    else if (name == "xtraWizardPage3")
                    { e.Cancel = !this.ValidateWizardPage3(); }
                    else if (name == "xtraWizardPage5")
                    { e.Cancel = !this.ValidateWizardPage5(); }
                    else if (name == "xtraWizardPage6")
                    { e.Cancel = !this.ValidateWizardPage6(); }
                }
                else if (this.projLocatorFileBrowseBtn.Checked)
                {
                    if (name == "xtraWizardPage1")
                    {
                        e.Cancel = !this.ValidateWizardPage1();
                    }
                    else if (name == "xtraWizardPage2")
                    { e.Cancel = !this.ValidateWizardPage2Alt(); }
                    else if (name == "xtraWizardPage1Alt2")
                    { e.Cancel = !this.ValidateWizardPage1Alt2(); }
                    else if (name == "xtraWizardPage4")
                    {
                        e.Cancel = !this.ValidateWizardPage4Alt();
                    }
                    else if (name == "xtraWizardPage5")
                    { e.Cancel = !this.ValidateWizardPage5(); }
                    else if (name == "xtraWizardPage6")
                    {
                        e.Cancel = !this.ValidateWizardPages6and7();
                    }
                }

            }
        }

        /// <summary>
        /// Clearing first makes HasErrors reflect only this page's checks. The blank check comes
        /// before File.Exists, so File.Exists never gets a null or empty path. The casts expect
        /// EditValue to hold a string or null.
        /// </summary>
        private bool ValidateWizardPage1()
        {
            this.dxErrorProvider1.ClearErrors();
            if (string.IsNullOrEmpty((string)this.projFileLocationTextBox.EditValue))
            {
                this.dxErrorProvider1.SetError(this.projFileLocationTextBox, "Project file location cannot be blank.");
            }
            else if (!File.Exists((string)this.projFileLocationTextBox.EditValue))
            {
                this.dxErrorProvider1.SetError(this.projFileLocationTextBox, "Project file location not found on server.");
            }

            return !this.dxErrorProvider1.HasErrors;
        }

        /// <summary>
        /// The archive file does not need to exist yet, because packing writes it, so only a blank
        /// path is rejected.
        /// </summary>
        private bool ValidateWizardPage2()
        {
            this.dxErrorProvider1.ClearErrors();
            if (string.IsNullOrEmpty(this.archiveFileLocationTextBox.Text))
            {
                this.dxErrorProvider1.SetError(this.archiveFileLocationTextBox, "Archive file location cannot be blank.");
            }

            return !this.dxErrorProvider1.HasErrors;
        }

        /// <summary>
        /// Always passes, so this page never blocks the wizard.
        /// </summary>
        private bool ValidateWizardPage3()
        {
            return true;
        }

        private bool ValidateWizardPage4()
        {
            return true;
        }

        /// <summary>
        /// This page runs the whole packing job and closes the form on success or failure, so it is
        /// a point of no return; the returned value only matters when the archive file location is blank.
        /// </summary>
        private bool ValidateWizardPage5()
        {
            this.dxErrorProvider1.ClearErrors();
            // Packing here requires that an archive file location has been entered.
            if (string.IsNullOrEmpty(this.archiveFileLocationTextBox.Text))
            {
                this.dxErrorProvider1.SetError(this.archiveFileLocationTextBox, "Archive file location cannot be blank.");
            }
            else
            {
                try
                {
                    // Both callers put the returned message in this text box, which replaces the
                    // text CreateProjectPacket may have set there itself.
                    this.packArchiveMessageTextBox.Text = this.CreateProjectPacket();
                    DevExpress.XtraEditors.XtraMessageBox.Show(this.packArchiveMessageTextBox.Text);
                    this.Close();
                }
                catch (Exception exception)
                {
                    // A failure is shown and the form still closes. No error is set on the
                    // provider, so the method returns true.
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, exception.Message);
                    base.Close();
                }
            }
            // This value reaches e.Cancel even after Close has run. It is false only when the
            // archive path was blank.
            return !this.dxErrorProvider1.HasErrors;
        }

        private bool ValidateWizardPage6()
        {
            return true;
        }

        #region Point-of-no-return Validation Functions

        #region Alt Validation

        /// <summary>
        /// In the locator-file flow the packet is built as soon as a non-blank archive path is
        /// accepted; exceptions from packing are shown against the archive path and keep the wizard
        /// on the current page.
        /// </summary>
        private bool ValidateWizardPage2Alt()
        {
            this.dxErrorProvider1.ClearErrors();
            if (string.IsNullOrEmpty(this.archiveFileLocationTextBox.Text))
            {
                this.dxErrorProvider1.SetError(this.archiveFileLocationTextBox, "Archive file location cannot be blank.");
            }
            else if (this.dxErrorProvider1.HasErrors == false)
            {
                try
                {
                    this.packArchiveMessageTextBox.Text = this.CreateProjectPacket();
                }
                catch (Exception exception)
                {
                    // A packing exception becomes an error on the archive box, so HasErrors is
                    // true and the wizard stays on this page for the user to fix the path.
                    this.dxErrorProvider1.SetError(this.archiveFileLocationTextBox, exception.Message);
                }
            }
            return !this.dxErrorProvider1.HasErrors;
        }

        private bool ValidateWizardPage1Alt2()
        {
            // Page 1Alt2 uses the same blank check and packing step as page 2 in the locator flow.
            return ValidateWizardPage2Alt();
        }

        private bool ValidateWizardPage4Alt()
        {
            return true;
        }

        /// <summary>
        /// Always passes, so page 6 in the locator flow never blocks.
        /// </summary>
        private bool ValidateWizardPages6and7()
        {
            return true;
        }

        #endregion Alt Validation

        #endregion Point-of-no-return Validation Functions

        private void projFileLocationBrowseButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                try
                {
                    // openFileDialog1 is shared by all three browse handlers, so these property
                    // values stay set for the later dialogs. CheckFileExists false lets the user
                    // name a file that does not exist. Any exception, including a null owner from
                    // Parent.Parent, is swallowed, and the text box keeps its value.
                    this.openFileDialog1.Multiselect = false;
                    this.openFileDialog1.CheckFileExists = false;
                    this.openFileDialog1.InitialDirectory = this.workspace.CurrentProjectLocation;
                    if (this.openFileDialog1.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        this.projFileLocationTextBox.Text = this.openFileDialog1.FileName;
                    }
                }
                catch
                {
                }
            }
        }

        private void projLocFileLocationButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                try
                {
                    // CheckFileExists is not set here, so this dialog uses whatever value an
                    // earlier browse left.
                    this.openFileDialog1.Multiselect = false;
                    this.openFileDialog1.InitialDirectory = this.workspace.CurrentProjectLocation;
                    if (this.openFileDialog1.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        this.txtProjLocFileLocation.Text = this.openFileDialog1.FileName;

                        // The locator file gives the project database path that
                        // CreateProjectPacket reads. The archive path starts as the locator file's
                        // folder.
                        this.projLocFileInfo = new ProjectLocatorFile(txtProjLocFileLocation.Text);
                        this.currentProjectDatabasePath = this.projLocFileInfo.ProjectPath;
                        this.currentArchivePath = Path.GetDirectoryName(this.txtProjLocFileLocation.Text);

                    }
                }
                catch
                {
                }
            }
        }

        private void archiveFileLocationBrowseButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                try
                {
                    this.openFileDialog1.Multiselect = false;
                    this.openFileDialog1.CheckFileExists = false;
                    this.openFileDialog1.InitialDirectory = this.workspace.CurrentProjectLocation;
                    if (this.openFileDialog1.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        this.archiveFileLocationTextBox.Text = this.openFileDialog1.FileName;
                    }
                    // This runs even when the dialog is cancelled, so currentArchivePath takes
                    // whatever the archive box already holds.
                    this.currentArchivePath = this.archiveFileLocationTextBox.Text;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the packet and returns the message for the user. Any exception goes to the
        /// caller, which chooses to close the form or show the error on the archive box.
        /// </summary>
        private string CreateProjectPacket()
        {
            string msg = "";
            // Initialize information about project beginning with name, Paths, etc
            currentProjectName = Path.GetFileName(currentProjectDatabasePath).Replace(".wcff", "");
            currentProjectArchive = this.archiveFileLocationTextBox.Text;
            // Images are copied into this folder, and this whole folder is what gets zipped.
            workingPathPacketed = Path.GetDirectoryName(currentProjectArchive);
            currentLocalFilesPath = Path.Combine(this.workspace.GetApplicationDataDirectory(), currentProjectName);
            currentDALConnectionString = AldaVio.ProjectFileFunctions.ProjectFileOperations.GetConnectionString(currentProjectDatabasePath);

            // The optional sync runs before the project data is loaded below, so the load sees the
            // synced database.
            if (isAlternateInterface)
            {
                if (this.chkProjectDatabase.Checked)
                    this.SyncProject();
            }

            // Refresh the Project Files Table for all the information stored in the Database            
            workspace.DataAccess.ProjectInfoCollection.es.Connection.Name = this.currentProjectName;
            // All connection settings must be in place before LoadAll. The stored string is the
            // database connection string with "connectionString=" in front.
            workspace.DataAccess.ProjectInfoCollection.es.Connection.ConnectionString = "connectionString=" + currentDALConnectionString;
            workspace.DataAccess.ProjectInfoCollection.es.Connection.ProviderClass = "VistaDBEntityProvider";
            workspace.DataAccess.ProjectInfoCollection.es.Connection.SqlAccessType = esSqlAccessType.DynamicSQL;
            workspace.DataAccess.ProjectInfoCollection.es.Connection.ProviderMetadataKey = esConfigSettings.ConnectionInfo.Connections["AldaVio"].ProviderMetadataKey;            
            workspace.DataAccess.ProjectInfoCollection.LoadAll();

            // Change the checked out by section of the database information
            if (isAlternateInterface == false)
            {
                // Only the first ProjectInfo row is changed. If LoadAll returns no rows, index 0
                // throws, and the caller reports the exception.
                this.workspace.DataAccess.ProjectInfoCollection[0].CheckedOutBy = System.Environment.UserName;                
            }
            else
            {
                this.workspace.DataAccess.ProjectInfoCollection[0].CheckedOutBy = this.txtNTUsername.Text;
                this.packArchiveMessageTextBox.Text = String.Format("Packet archive file saved as {0} on {1}", currentProjectArchive, System.DateTime.Now);
            }

            // Save the Project Database
            if (isAlternateInterface == false)
            {
                // The save target depends on the flow: the workspace's current project location,
                // or the locator file path.
                ProjectFileOperations.Save(this.workspace.CurrentProjectLocation);                
            }
            else
            {
                ProjectFileOperations.Save(this.txtProjLocFileLocation.Text);
            }
            // A second data access object is opened on the same connection string through the
            // synchronizer. It reloads the project rows, copies the CheckedOutBy value onto its
            // first row, and saves.
            AldaVio.ProjectFile.DAL.wcSynchronizer _s = new AldaVio.ProjectFile.DAL.wcSynchronizer(this.currentDALConnectionString);
            DataAccess localDA = new DataAccess(_s);

            localDA.ProjectInfoCollection.es.Connection.Name = this.currentProjectName;
            localDA.ProjectInfoCollection.es.Connection.ConnectionString = "connectionString=" + currentDALConnectionString;
            localDA.ProjectInfoCollection.es.Connection.ProviderClass = "VistaDBEntityProvider";
            localDA.ProjectInfoCollection.es.Connection.SqlAccessType = esSqlAccessType.DynamicSQL;
            localDA.ProjectInfoCollection.LoadAll();
            localDA.ProjectInfoCollection[0].CheckedOutBy = this.workspace.DataAccess.ProjectInfoCollection[0].CheckedOutBy;
            localDA.ProjectInfoCollection.Save();

            // Only the first drawing's document is opened. If OpenDwg fails, no images are copied,
            // but the zip step below still runs.
            vdDocument doc = this.workspace.DataAccess.DrawingsCollection[0].ParentDocumentComp.Document;
            if (vdxFcnv.ConversionUtilities.OpenDwg(doc, this.workspace.DataAccess.DrawingsCollection[0].DrawingPath))
            {
                int curImage = 1;
                string currentImagePath;

                foreach (vdImageDef image in doc.Images)
                {
                    // Missing image files are skipped, and curImage counts only copied images. For
                    // example, 5 images with 2 missing show progress values 1 to 3 against a
                    // maximum of 5.
                    if (File.Exists(image.FileName))
                    {
                        currentImagePath = Path.GetFileName(image.FileName);

                        progressBar1.Maximum = doc.Images.Count;
                        progressBar1.val = curImage;
                        progressBar1.message = "Now packing image " + currentImagePath;
                        progressBar1.Refresh();
                        // DoEvents lets the progress bar repaint during the copy loop. Other UI
                        // events can also run while packing is in progress.
                        Application.DoEvents();

                        // Copies overwrite existing files. If two images share a file name in
                        // different folders, the later one replaces the earlier.
                        File.Copy(image.FileName, Path.Combine(workingPathPacketed, currentImagePath), true);
                        curImage++;
                    }
                }
            }

            // Zip the Entire Folder
            this.progressBar1.Maximum = 2000;
            // The archive is written to the path typed in the archive box. The include-archives
            // checkbox is passed straight to the zipper.
            ZipUtilities.ZipProjectFolder(workingPathPacketed, "*.*", this.archiveFileLocationTextBox.Text, cbIncludeArchives.Checked);
            if (isAlternateInterface == false)
            {
                // The message depends on the flow, and only the non-alternate message names the
                // signed-in user.
                msg = String.Format("Project sucessfully packet to {0} on {1} by {2}.",
                    this.archiveFileLocationTextBox.Text, System.DateTime.Now, System.Environment.UserName);
            }
            else
            {
                msg = String.Format("Packet archive file saved as {0} on {1}.",
                    this.archiveFileLocationTextBox.Text, System.DateTime.Now);
            }
            return msg;
        }
    }
}
