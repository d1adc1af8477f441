using System;
using System.Windows.Forms;
using System.Threading;

using System.IO;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

using FolderZipper;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Generics;
using VectorDraw.Professional.Components;
using VectorDraw.Serialize;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Actions;
using DevExpress.XtraTreeList;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

#if BETA
#endif
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    public partial class frmPackUp : DevExpress.XtraEditors.XtraForm
    {
        private void SetUp()
        {
            lstLog.Items.Clear();
            lstLog.Refresh();
            AddToProgressBars("Preparing the project for packing...");
            AddToProgressBars("Looking for the reserved file names...");

            string reservedFile = null;
            if (File.Exists(Path.Combine(workspace.CurrentProjectLocation.ProjectPath, "vecReservedFileNames.xml")))
            {
                reservedFile = Path.Combine(workspace.CurrentProjectLocation.ProjectPath, "vecReservedFileNames.xml");
            }
            else
            {
                string sourceFile = Path.Combine(workspace.GetApplicationDataDirectory(), "vecReservedFileNames.xml");

                if (!File.Exists(Path.Combine(workspace.GetApplicationDataDirectory(), "vecReservedFileNames.xml")))
                {
                    AddToProgressBars("Reserved file names were not found.");
                    AddToProgressBars("Packing aborted.");
                    MessageBox.Show(this, "Reserved file names were not found. Packing aborted.");
                    return;
                }

                try
                {
                    reservedFile = Path.Combine(workspace.CurrentProjectLocation.ProjectPath, "vecReservedFileNames.xml");
                    File.Copy(sourceFile, reservedFile);
                    AddToProgressBars("Reserved file names copied to the project.");
                }
                catch (Exception ex)
                {
                    AddToProgressBars("Unable to copy the reserved file names.");
                    AddToProgressBars("Packing aborted.");
                    MessageBox.Show(this, "Unable to copy the reserved file names: " + ex.Message);
                    return;
                }
            }

            AddToProgressBars("Reserved file names found.");
            AddToProgressBars("Synchronizing the project...");
            string syncFile = "file:///" + reservedFile;
            DoSync(syncFile);

            SaveImagesToProjectFolder();
            CreateFolders();

            if (chkEnableFolder.Checked)
            {
                AddToProgressBars("Please wait while zipping the project.");
                FolderZipper.ZipUtilities.ZipProgressGross += new ProgressHandler(syncProgressBar);
                FolderZipper.ZipUtilities.ZipProjectFolder(workspace.CurrentProjectLocation.ProjectPath,
                    txtFolder.Text, null, chkOption.Checked);
                AddToProgressBars("Compress successful!");
                HiClient.DeleteRootFiles(workspace.CurrentProjectLocation);
            }

            if (chkEnableDate.Checked)
            {
                // when it checked out also change lock status in DB
                workspace.DataAccess.ProjectInfoCollection[0].CheckedOut = true;
                workspace.DataAccess.ProjectInfoCollection[0].CheckedOutBy = "Locked by " + Environment.MachineName + Environment.UserName;

                workspace.DataAccess.ProjectInfoCollection[0].ExpectedReturnDate = Convert.ToDateTime(dateEdit.DateTime);

                workspace.DataAccess.ProjectInfoCollection.Save();
                AddToProgressBars("Extraction Completed! Check out successful!");
            }

            if (DialogResult.Yes == MessageBox.Show
                (xlate.TR("Would you like to open the project folder?"),
                 "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
            {
                System.Diagnostics.Process.Start(Path.GetDirectoryName(workspace.CurrentProjectLocation.FullName));
            }

            packageComplete = true;
        }

        #region AddToProgressBars(String sMessage)
        private void AddToProgressBars(String sMessage)
        {
            lstLog.Items.Add(sMessage);
            lstLog.Refresh();
            lstLog.Update();
            lstLog.TopIndex = lstLog.Items.Count - 1;
        }
        #endregion

        #region mainProgressBar(object sender, DALProgressEventArgs e)
        private void mainProgressBar(object sender, AldaVio.GlobalDataAccess.DALProgressEventArgs e)
        {
            if (e.val <= e.max)
            {
                prgTotal.Properties.Maximum = e.max;
                prgTotal.EditValue = e.val;
                prgTotal.Refresh();
                Application.DoEvents();
            }
        }
        #endregion

        #region messageProgressBar(object sender, DALProgressEventArgs e)
        private void messageProgressBar(object sender, AldaVio.GlobalDataAccess.DALProgressEventArgs e)
        {
            if (e.val <= e.max)
            {
                prgFile.Properties.Maximum = e.max;
                prgFile.EditValue = e.val;
                prgFile.Refresh();

                AddToProgressBars(e.message);
                Application.DoEvents();
            }
        }
        #endregion

        #region syncProgressBar(Object sender, ProgressEventArgs e)
        private void syncProgressBar(Object sender, ProgressEventArgs e)
        {
            if (e.val <= e.max)
            {
                prgFile.Properties.Maximum = e.max;
                prgFile.EditValue = e.val;
                prgFile.Refresh();
                AddToProgressBars(e.message);
                Application.DoEvents();
            }
        }
        #endregion

        #region CreateFolders()
        // Makes sure the package holds the project's folder structure (as frmNewProject creates it).
        private void CreateFolders()
        {
            foreach (string folder in new string[] { xlate.TR("Drawings"), xlate.TR("Database") })
                Directory.CreateDirectory(Path.Combine(workspace.CurrentProjectLocation.ProjectPath, folder));
            AddToProgressBars("Project folders created.");
        }
        #endregion

        #region SaveImagesToProjectFolder()
        private void SaveImagesToProjectFolder()
        {
            DrawingsCollection dwgCollExport = new DrawingsCollection();

            #region The open project's drawings (its connection)
            dwgCollExport.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            #endregion

            if (dwgCollExport.LoadAll())
            {
                AddToProgressBars("Drawings loaded.");
                AddToProgressBars("Collecting raster images...");

                VectorDraw.Professional.Components.vdDocumentComponent drw = new VectorDraw.Professional.Components.vdDocumentComponent();

                foreach (Drawings dwg in dwgCollExport)
                {
                    drw = null;
                    drw = new VectorDraw.Professional.Components.vdDocumentComponent();
                    drw.Document.EnsureDefaults();
                    if (drw.Document.Open(dwg.DrawingPath))
                    {
                        AddToProgressBars(AldaVio.Translation.xlate.TR("Saving drawing : ") + dwg.DrawingPath);

                        foreach (vdImageDef imgDef in drw.Document.ImageDefManager)
                        {
                            if (File.Exists(imgDef.FileName))
                            {
                                string strPath = Path.Combine(Path.GetDirectoryName(dwg.DrawingPath as string), Path.GetFileName(imgDef.FileName));
                                if (!string.Equals(Path.GetFullPath(imgDef.FileName), Path.GetFullPath(strPath), StringComparison.OrdinalIgnoreCase))
                                    File.Copy(imgDef.FileName, strPath, true);
                                AddToProgressBars("Saved Raster using DrawingPath: " + Path.GetFileName(imgDef.FileName));
                            }
                            else
                            {
                                AddToProgressBars(AldaVio.Translation.xlate.TR("Unable to find ") + Path.GetFileName(imgDef.FileName));
                            }
                        }
                    }
                    else
                    {
                        AddToProgressBars(AldaVio.Translation.xlate.TR("Error while loading drawing file: ") + Path.GetFileName(dwg.DrawingPath));
                    }
                }
            }
        } 
        #endregion 
    }
}
