/*
 * Drives the project wizard form. At startup it checks a server license, then validates the
 * project name and password fields, and copies a stored project's paths into the wizard fields.
 * When the wizard is cancelled or closed, it restores or clears the last-project record. The
 * browse buttons and field handlers write the shared fields projectPath, reportPath, ControlFiles
 * and projectFilePath, which OpenLastlyUsedProject and ValidateFileLocation read later. The
 * last-project record is loaded from and saved back to the file named by
 * ProjectSettings.GetLastProject, and several branches rewrite it before closing the form and
 * ending the UI thread. A separate rule class checks whether a text editor's text matches a given
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils.Drawing;
using System.IO;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using System.Security.Cryptography;
using System.Drawing;
using System.Web.Services.Protocols;
using GlobalDAL;

namespace AldaVio
{
    public partial class frmNewProject : XtraForm
    {
        #region Class Constructors
        /// <summary>
        /// Runs the license check, disables the LSC option and trims the expandable panel list, in
        /// that order.
        /// </summary>
        public frmNewProject()
        {
            InitializeComponent();
            bool lscInfo;

            userName.Text = Environment.UserName.ToString();

            // Besides returning a flag, a successful check writes the server, locationName and
            // keyWord fields and sets AppValues.DataLocation to "Server" as side effects.
            lscInfo = CheckLSCLicense();

            radLSC.Enabled = false;

            List<ExpandableControlInfo> newInfo = expandableControl1.ExpandableControls.ToList();
            // Each RemoveAt(1) takes out the element that has just shifted into index 1, so these
            // three calls drop the original elements 1, 2 and 3. The list must hold at least four
            // items or RemoveAt throws ArgumentOutOfRangeException. With six controls A to F, the
            // result is A, E, F.
            newInfo.RemoveAt(1);
            newInfo.RemoveAt(1);
            newInfo.RemoveAt(1);

            expandableControl1.ExpandableControls = newInfo.ToArray();
            // After the trim, index 1 is the original fifth control and index 2 the original
            // sixth, so at least three must remain for these two lines.
            expandableControl1.ExpandableControls[1].Visible = false;
            expandableControl1.ExpandableControls[2].Enabled = false;
        }

        /// <summary>
        /// Returns true only when the site URL setting is reachable and one license key containing
        /// "BK" is found with status "Closed". That key is then switched to "OPEN", and the project
        /// file named in projectNameMigration is fetched. Any exception from the service calls
        /// inside the try yields false.
        /// </summary>
        private bool CheckLSCLicense()
        {
            GlobalSettings global = new GlobalSettings();
            bool connected = global.CanConnectToWebService("VectorDrawSiteUrl");

            if (connected)
            {
                server = GlobalSettings.ReadFromRegistry("VectorDrawSiteUrl");

                string[] serverPortSplit = server.Split(':');
                if (serverPortSplit.Length == 3)
                    serverPortSplit[1] = serverPortSplit[1].Trim("//".ToCharArray());

                AldaVioSoap port = new AldaVioSoap(new Uri("http://" + serverPortSplit[1] + ":" + serverPortSplit[2] + "/Service.asmx"), true);
                // Limits how long each call on this service object waits before failing; a timeout
                // is an exception and so ends in the catch below.
                port.Timeout = 5000;

                try
                {
                    //get list of licenses
                    string[] keys;
                    // Keys are checked in the order the service returns them, and the loop stops
                    // at the first key that qualifies.
                    keys = port.GetLicenseIDs();

                    //check for key and status

                    for (int i = 0; i < keys.Length; i++)
                    {
                        // Contains is a case-sensitive ordinal match, so "bk" does not qualify.
                        // Keys with "BK" whose status is anything other than exactly "Closed" are
                        // skipped.
                        if (keys[i].Contains("BK"))
                        {
                            string status = port.GetLicenseStatus(keys[i]);

                            if (status == "Closed")
                            {
                                // The status is written as "OPEN" in upper case while the read
                                // value compared above is "Closed".
                                port.SetLicenseStatus("OPEN", keys[i]);

                                string location = EntitySpaces.DynamicQuery.esQueryItem.GetProductionWorkspace();
                                locationName = EntitySpaces.DynamicQuery.esQueryItem.GetProductionWorkspace();

                                AppValues.DataLocation = "Server";
                                // Sets the data location to "Server" before requesting the project
                                // file, which is requested by the name currently typed in
                                // projectNameMigration.
                                port.GetProjectFile(projectNameMigration.Text, EntitySpaces.DynamicQuery.esQueryItem.GetProduction());

                                string filePath = Path.Combine(location, projectNameMigration.Text + ".dbxw");

                                // Stores the chosen key with a trailing comma, e.g. "BK01" becomes
                                // "BK01,".
                                keyWord = keys[i] + ",";

                                return true;
                            }
                        }
                    }

                    return false;

                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region Methods
        /// <summary>
        /// A non-empty name that already exists marks projectNameMigration as in error and disables
        /// Next. Otherwise the error flag is cleared and Next is enabled only if no control on
        /// FormErrors still has an error. An empty name clears the flag on projectName instead.
        /// </summary>
        private void ValidateProjectName()
        {
            //check if the project name exists
            if (projectNameMigration.Text.Length > 0)
            {
                bool found = ProjectSettings.DoesProjectExist(projectNameMigration.Text);

                if (found)
                {
                    FormErrors[projectNameMigration].Visible = true;
                    FormErrors[projectNameMigration].HasErrors = true;
                    btnNext.Enabled = false;
                    return;
                }
                else
                {
                    FormErrors[projectNameMigration].Visible = true;
                    FormErrors[projectNameMigration].HasErrors = false;
                }

                // HasErrors on FormErrors covers every registered control, so an error left on the
                // password or product code field still blocks Next here.
                if (FormErrors.HasErrors == false)
                {
                    btnNext.Enabled = true;
                    return;
                }
                else
                {
                    btnNext.Enabled = false;
                    return;
                }
            }
            else
            {
                FormErrors[projectName].Visible = true;
                FormErrors[projectName].HasErrors = false;

                if (FormErrors.HasErrors == false)
                {
                    btnNext.Enabled = true;
                    return;
                }
                else
                {
                    btnNext.Enabled = false;
                    return;
                }
            }
        }
        #endregion

        #region Custom Code
        #region Properties
        /// <summary>
        /// These properties pass straight through to the fields that the handlers below set; the
        /// getters return whatever was last assigned, with no validation.
        /// </summary>
        public string ProjectPath
        {
            get { return projectPath; }
            set { projectPath = value; }
        }

        public string ProjectFilePath
        {
            get { return projectFilePath; }
            set { projectFilePath = value; }
        }

        public string OpenedFromArchivedMsgTxt
        {
            get { return openedFromArchivedMsgTxt; }
            set { openedFromArchivedMsgTxt = value; }
        }

        public bool CloseApp
        {
            get { return closeApp; }
            set { closeApp = value; }
        }

        public bool ContinueLastProject
        {
            get { return continueLastProject; }
            set { continueLastProject = value; }
        }

        public string ReportPath
        {
            get { return reportPath; }
            set { reportPath = value; }
        }
        #endregion

        /// <summary>
        /// Outside local mode the password must be exactly four characters. For example, "abc" with
        /// LSC selected sets the error and disables Next, while in local mode any length passes.
        /// </summary>
        private void CheckPassword()
        {
            if (passwordEdit1.Text.ToString().Length != 4 && radLocal.Checked == false)
            {
                FormErrors[passwordEdit1].Visible = true;
                FormErrors[passwordEdit1].HasErrors = true;
                btnNext.Enabled = false;
            }
            else
            {
                FormErrors[passwordEdit1].Visible = true;
                FormErrors[passwordEdit1].HasErrors = false;
            }

            if (FormErrors.HasErrors == false)
            {
                // With the set-to-default box ticked, Next also needs a non-empty product code,
                // and the product code field's error flag is set to match.
                if (checkSetToDefault.Checked == false)
                    btnNext.Enabled = true;
                else
                {
                    if (nrcbProductCode.Text.ToString().Length > 0)
                    {
                        btnNext.Enabled = true;
                        FormErrors[nrcbProductCode].Visible = true;
                        FormErrors[nrcbProductCode].HasErrors = false;
                    }
                    else
                    {
                        btnNext.Enabled = false;
                        FormErrors[nrcbProductCode].Visible = true;
                        FormErrors[nrcbProductCode].HasErrors = true;
                    }
                }
            }
            else
                btnNext.Enabled = false;
        }      

        private void wizardControl1_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            if ((e.Page == welcomeWizardPage1 && radLocal.Checked) || (radLSC.Checked && e.Page == welcomeWizardPage1))
            {
                return;
            }
        }
        
        private void frmNewProject_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancelling the wizard takes the "Exit" path of OpenLastlyUsedProject, which ends
        /// processes by window title and may reopen or clear the last project.
        /// </summary>
        private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            //close lastly opened.
            OpenLastlyUsedProject("Exit");
        }

        private void frmNewProject_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a DialogResult of None or Cancel reaches OpenLastlyUsedProject here. Because
            // the caller text is not "Exit", these go to its final branch, which clears the stored
            // paths and ends the thread.
            switch (this.DialogResult)
            {
                case DialogResult.None:
                    OpenLastlyUsedProject("Form Closed");
                    break;
                case DialogResult.Cancel:
                    OpenLastlyUsedProject("Form Closed");
                    break;
            }
        }

        //Action is used to make sure the correct Message given to User.
        //Caller = decribes the string used for what LastProjectIni status was set to. (Exit/FormClosed)
        private void OpenLastlyUsedProject(string caller)
        {
            // szProjectFilePath starts as the typed project name, while szProjectPath and
            // szReportPath start from the current path fields and may be null.
            bool bOpenLastlyUsedProject = false;
            string szLastProjectIni = ProjectSettings.GetLastProject();
            string szProjectFilePath = projectNameMigration.Text;
            string szProjectPath = projectPath;
            string szReportPath = reportPath;
            string szMessage = String.Empty;
            bool bConnectionSuccessful = false;
            bool bValidateFilenames = true;
            
            // Without a last-project file there is nothing to restore, so closing is allowed and
            // the UI thread ends.
            if (!File.Exists(szLastProjectIni))
            {
                //if there is no last project ini file then close app
                frmMain.AllowFormClose = true;
                AppValues.DataLocation = AppValues.DataLocation;
                this.Close();
                Application.ExitThread();
                return;
            }

            AldaVioSerialize<LastProject> ser = new AldaVioSerialize<LastProject>();

            LastProject last = (LastProject)ser.DeSerializeObject(szLastProjectIni);

            // An empty WorkingFile in the stored record leads to the same shutdown as a missing
            // file.
            if (last.WorkingFile == string.Empty)
            {
                //if open and close is click without opening a project
                frmMain.AllowFormClose = true;
                AppValues.DataLocation = AppValues.DataLocation;
                this.Close();
                Application.ExitThread();
                return;
            }

            // The record is kept in memory with WorkingFile set to "." from here on; every later
            // SerializeObject call in this method writes that value unless a branch replaces it.
            last.WorkingFile = ".";

            if (caller == "Exit")
            {
                try
                {
                    // Kills every process whose main window title equals the fixed title string
                    // exactly. Exceptions such as access being denied are swallowed, so the method
                    // carries on either way.
                    foreach (Process proc in Process.GetProcesses())
                    {
                        if (proc.MainWindowTitle == "VectorDraw AldaVio™, Version 5.5.0.0.0")
                        {
                            proc.Kill();
                        }
                    }
                }
                catch
                {
                }
            }

            if (caller == "Exit")
            {
                // When both current folders exist, they are saved at once, and
                // bOpenLastlyUsedProject marks that the last project can be reopened.
                if ((Directory.Exists(szReportPath)) && (Directory.Exists(szProjectPath)))
                {
                    last.LastProjectPath = szProjectPath;
                    last.LastReportPath = szReportPath;
                    bOpenLastlyUsedProject = true;
                    ser.SerializeObject(szLastProjectIni, last);
                }

                try
                {
                    LSC lsc = new LSC();
                    string szprojectNamObj = null;
                    szprojectNamObj = last.LastProjectPath;
                    // Worked example: LastProjectPath "C:\P\Proj\" gives "C:\P\Proj", because
                    // GetDirectoryName drops the trailing separator. That matches neither
                    // comparison, so szProjectFilePath becomes the full stored path. A null
                    // LastProjectPath gives null and leaves szProjectFilePath as the typed name.
                    string szGetLastProjPath = Path.GetDirectoryName(szprojectNamObj);

                    if (szGetLastProjPath == last.LastProjectPath)
                    {
                        szProjectFilePath = Path.GetFileNameWithoutExtension(szGetLastProjPath);
                        bValidateFilenames = true;
                    }
                    else if (szGetLastProjPath == szProjectFilePath)
                    {
                        szProjectFilePath = Path.GetFileNameWithoutExtension(szGetLastProjPath);
                        bValidateFilenames = true;
                    }
                    else if ((szGetLastProjPath != null))
                    {
                        szProjectFilePath = szprojectNamObj;
                    }

                    DialogResult dResult;

                    //LSC connection                    
                    if (radLSC.Checked)
                    {
                        // This prompt appears only in LSC mode. Answering No clears the stored
                        // paths and tries an LSC connection, while Yes with both folders present
                        // saves them and returns.
                        szMessage = "You have selected to work offline.... Would you like to continue to, " + szProjectFilePath + " Project";
                        dResult = MessageBox.Show(szMessage, "Local or LSC", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dResult == DialogResult.No)
                        {
                            //overright last project to local
                            last.LastProjectPath = null;
                            last.LastReportPath = null;
                            ser.SerializeObject(szLastProjectIni, last);
                            AppValues.DataLocation = "LSC";
                            // bConnectionSuccessful changes only here. Outside LSC mode it stays
                            // false, so the success branch further down cannot be reached.
                            bConnectionSuccessful = lsc.OpenConnection();
                            if ((bConnectionSuccessful == true && bValidateFilenames == true))
                            {
                                AppValues.DataLocation = "LSC";
                                bOpenLastlyUsedProject = true;
                            }
                        }
                        else if ((Directory.Exists(szReportPath)) && (Directory.Exists(szProjectPath)))
                        {
                            last.LastProjectPath = szProjectPath;
                            last.LastReportPath = szReportPath;
                            bOpenLastlyUsedProject = true;
                            ser.SerializeObject(szLastProjectIni, last);
                            return;
                        }
                    }
                    
                    // If either the LSC connection or the reopen failed, an empty LastProject is
                    // written. The next start then finds no WorkingFile and closes straight away.
                    if ((bConnectionSuccessful == false && radLSC.Checked) || (bOpenLastlyUsedProject == false))
                    {
                        this.Close();
                        frmMain.AllowFormClose = true;

                        bOpenLastlyUsedProject = true;

                        LastProject lastproj = new LastProject();

                        ser.SerializeObject(szLastProjectIni, lastproj);
                    }
                    else if ((bConnectionSuccessful == true) && (bOpenLastlyUsedProject == true))
                    {
                        // Fills missing paths from the record. If project and report path then end
                        // up equal, both are split from the stored project path: the folder
                        // becomes the project and report path, and the file name without extension
                        // becomes WorkingFile.
                        if ((szProjectPath == null) || (szReportPath == null))
                        {
                            if ((szProjectPath == null))
                            {
                                szProjectPath = last.LastProjectPath;
                            }

                            if ((szReportPath == null))
                            {
                                szReportPath = last.LastReportPath;
                            }

                            if ((szProjectPath == szReportPath))
                            {
                                szProjectPath = Path.GetDirectoryName(szprojectNamObj);
                                szProjectFilePath = Path.GetFileNameWithoutExtension(szprojectNamObj);
                                last.WorkingFile = szProjectFilePath;
                                last.LastProjectPath = szProjectPath;
                                ser.SerializeObject(ProjectSettings.GetLastProject(), last);
                                szReportPath = szProjectPath;
                            }
                        }

                        if ((bValidateFilenames == true))
                        {
                            // ValidateFileLocation reads the projectPath and reportPath fields and
                            // may create the report folder. It also rewrites the record, and its
                            // return value is not used here.
                            ValidateFileLocation();
                        }

                        if ((Directory.Exists(szReportPath)) && (Directory.Exists(szProjectPath)))
                        {
                            last.LastProjectPath = szProjectPath;
                            last.LastReportPath = szReportPath;
                            bOpenLastlyUsedProject = true;
                            ser.SerializeObject(szLastProjectIni, last);
                            return;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Reached when the reopen flag is set and no LSC connection was made, e.g.
                        // local mode with both folders present. The paths are saved and the method
                        // returns without closing.
                        if ((Directory.Exists(szReportPath)) && (Directory.Exists(szProjectPath)))
                        {
                            last.LastProjectPath = szProjectPath;
                            last.LastReportPath = szReportPath;
                            bOpenLastlyUsedProject = true;
                            ser.SerializeObject(szLastProjectIni, last);
                            return;
                        }
                    }

                    // Any path that has not returned by here closes the form and ends the UI
                    // thread.
                    this.Close();
                    Application.ExitThread();
                }
                catch
                {
                    // Every exception from the block above is rethrown as a plain Exception
                    // carrying only this fixed message.
                    throw new Exception("Error occured while trying to Open Lastly Used Project!");
                }
            }
            else
            {
                //Close AldaVio
                frmMain.AllowFormClose = true;
                // Non-"Exit" callers land here. The record is saved with null paths and
                // WorkingFile ".", and the application closes.
                AppValues.DataLocation = AppValues.DataLocation;
                last.LastProjectPath = null;
                last.LastReportPath = null;
                ser.SerializeObject(szLastProjectIni, last);
                this.Close();
                Application.ExitThread();
            }
        }

        /// <summary>
        /// Looks up the project named in projectNameMigration and, when it exists with a valid
        /// folder, copies its paths into every path field and the shared fields. Archived projects
        /// follow the same copy, then also show a red notice and make the form 20 pixels taller. An
        /// unknown name only tints cboName.
        /// </summary>
        private void StartProjectEvaluation()
        {
            ArchivedMsgTxt.Text = "";
            project = ProjectSettings.GetSingleProject(projectNameMigration.Text);

            if (project != null)
            {
                // A project whose folder is missing leaves all fields untouched, disables Next and
                // appends a red message.
                if (!Directory.Exists(project.ProjPath))
                {
                    btnNext.Enabled = false;
                    ArchivedMsgTxt.ForeColor = Color.Red;
                    ArchivedMsgTxt.Text += "Project Path Information is Invalid!";
                }
                else
                {
                    if (project.IsArchived == false)
                    {
                        if (radLocal.Checked == true)
                        {
                            project = ProjectSettings.GetSingleProject(projectNameMigration.Text);
                        }
                        else
                        {
                            // In the non-local case the project is switched to LSC, both radio
                            // buttons are updated, and the choice is persisted through
                            // ApplicationSettings.
                            AppValues.DataLocation = "LSC";

                            radLocal.Checked = false;
                            radLSC.Checked = true;
                            project.DataLocation = "LSC";

                            GlobalDAL.ApplicationSettings.SetDataLocation(AppValues.DataLocation);
                        }

                        if (project != null)
                        {
                            //Setup Important Path Settings
                            aldaVioProjectPath.Text = project.ProjPath.Replace(@"\\", @"\");
                            // Collapses doubled backslashes and adds one at the end. For example,
                            // a stored "C:\\Proj" gives the field "C:\Proj" and projectPath
                            // "C:\Proj\"; the next line then puts the raw stored text back into
                            // the field.
                            projectPath = aldaVioProjectPath.Text.Replace(@"\\", @"\") + "\\";
                            aldaVioProjectPath.Text = project.ProjPath;
                            // Chained assignment gives every report field the same ProjReport
                            // value. The TextChanged handlers further down also copy among the
                            // three report path fields.
                            tabPDFReportConfiguration.reportOutputDir.Text = tab3DViewer.report3DPath.Text = aldaVioReportPath1.Text = aldaVioReportPath2.Text = aldaVioReportPath3.Text = project.ProjReport;
                            reportPath = project.ProjReport + "\\";
                            cableNotesPDF.Text = aldaVioCableNotePath.Text = aldaVioRevisionPath.Text = dataSavingPath.Text = project.ControlFiles;

                            //DDB
                            dataSourceDDB.Text = project.ProductionDDB;
                            // Strips the connection-string prefix, e.g. "Data Source=D:\x.vdb5"
                            // shows as "D:\x.vdb5".
                            dataSourceDDB.Text = dataSourceDDB.Text.Replace("Data Source=", "");

                            catDirectory.Text = Path.GetDirectoryName(project.Catalogue);
                            partDirectory.Text = Path.GetDirectoryName(project.ConnectorNo);
                            shapDirectory.Text = Path.GetDirectoryName(project.Drawing);

                            ArchivedMsgTxt.Visible = false;
                        }
                        else
                        {
                            if (cboName.Text.IndexOf("[") > 0)
                                projectName.Text = cboName.Text.Substring(0, cboName.Text.IndexOf("[") - 1).ToString();
                            else
                                projectName.Text = cboName.Text.ToString();

                            aldaVioProjectPath.Text = @"C:\TestProject" + "\\" + projectName.Text;
                            project = new DALProjectSettings();
                        }

                        // The production database path from application settings overrides
                        // whatever the project record held, and AppValues is refreshed from the
                        // same settings.
                        project.ProductionDDB = GlobalDAL.ApplicationSettings.GetProductionDDB();
                        AppValues.DatabasePath = GlobalDAL.ApplicationSettings.GetProductionDDB();
                        AppValues.DataLocation = GlobalDAL.ApplicationSettings.GetDataLocation();

                        // Next is disabled after evaluation whatever the outcome, and isArchived
                        // is reset to false in both branches.
                        btnNext.Enabled = false;
                        isArchived = false;

                        //Setup Project Setting objects, this will then be saved when entering the configurationWizard_FinishClick
                        projectFilePath = projectName.Text;
                        ControlFiles = aldaVioCableNotePath.Text;

                        if (ConfigurationFilesLicence.GetUserLicence())
                        {
                            this.Text = ConfigurationFilesLicence.GetLicenceHeading();
                            this.Text += " New Wizard";
                        }
                        else
                            this.Text = "New Wizard";
                    }
                    else
                    {
                        if (project != null)
                        {
                            //Setup Important Path Settings
                            aldaVioProjectPath.Text = project.ProjPath.Replace(@"\\", @"\");
                            projectPath = aldaVioProjectPath.Text.Replace(@"\\", @"\") + "\\";
                            aldaVioProjectPath.Text = project.ProjPath;
                            tabPDFReportConfiguration.reportOutputDir.Text = tab3DViewer.report3DPath.Text = aldaVioReportPath1.Text = aldaVioReportPath2.Text = aldaVioReportPath3.Text = project.ProjReport;
                            reportPath = project.ProjReport + "\\";
                            cableNotesPDF.Text = aldaVioCableNotePath.Text = aldaVioRevisionPath.Text = dataSavingPath.Text = project.ControlFiles;

                            //DDB
                            dataSourceDDB.Text = project.ProductionDDB;
                            dataSourceDDB.Text = dataSourceDDB.Text.Replace("Data Source=", "");

                            catDirectory.Text = Path.GetDirectoryName(project.Catalogue);
                            partDirectory.Text = Path.GetDirectoryName(project.ConnectorNo);
                            shapDirectory.Text = Path.GetDirectoryName(project.Drawing);

                            ArchivedMsgTxt.Visible = false;
                        }
                        else
                        {
                            if (cboName.Text.IndexOf("[") > 0)
                                projectName.Text = cboName.Text.Substring(0, cboName.Text.IndexOf("[") - 1).ToString();
                            else
                                projectName.Text = cboName.Text.ToString();

                            aldaVioProjectPath.Text = @"C:\TestProject" + "\\" + projectName.Text;
                            project = new DALProjectSettings();
                        }

                        project.ProductionDDB = GlobalDAL.ApplicationSettings.GetProductionDDB();
                        AppValues.DatabasePath = GlobalDAL.ApplicationSettings.GetProductionDDB();
                        AppValues.DataLocation = GlobalDAL.ApplicationSettings.GetDataLocation();

                        btnNext.Enabled = false;
                        isArchived = false;

                        //Setup Project Setting objects, this will then be saved when entering the configurationWizard_FinishClick
                        projectFilePath = projectName.Text;
                        ControlFiles = aldaVioCableNotePath.Text;

                        if (ConfigurationFilesLicence.GetUserLicence())
                        {
                            this.Text = ConfigurationFilesLicence.GetLicenceHeading();
                            this.Text += " New Wizard";
                        }
                        else
                            this.Text = "New Wizard";

                        // Archived projects get this notice in place of the hidden message set in
                        // the copy above, and the form grows by 20 pixels to fit it.
                        ArchivedMsgTxt.ForeColor = Color.Red;
                        ArchivedMsgTxt.Visible = true;
                        ArchivedMsgTxt.Text = "This project is from an earlier database Version, version number change is required to use this project!";
                        this.Height = this.Height + 20;
                    }
                }
            }
            else
            {
                cboName.BackColor = Color.LemonChiffon;
            }
        }
        #region File Validation Stuff
           
        /// <summary>
        /// Loads the last-project record and, when the report folder is missing, shows a notice and
        /// creates it. It then stores projectNameMigration, projectPath and reportPath in the
        /// record. The record is written, and WorkingFile returned, only when both folders exist;
        /// otherwise the result is null.
        /// </summary>
        private string ValidateFileLocation()
        {
            LSC lsc = new LSC();
            string szValidatedFilenames = null;
            string szCompareData = cboName.Text;
            string szLscData = lsc.DatabaseName();

            
            if (szValidatedFilenames != "Global DB")
            {
                LastProject lastProject = new LastProject();
                AldaVio.AldaVioSerialize<LastProject> serializerPr = new AldaVio.AldaVioSerialize<LastProject>();
                // The text that ToString gives for the deserialized record is used as the file
                // path for the write further down.
                string szProjectOutputFile = serializerPr.DeSerializeObject(ProjectSettings.GetLastProject()).ToString();
                
                cboName.Text = projectNameMigration.Text;

                    // Creating the report folder here means the existence check below depends only
                    // on projectPath being present.
                    if (Directory.Exists(reportPath) == false)
                    {
                        this.ReportPathNotFound.Text = reportPath + " Path Not Found!";
                        this.ReportPathNotFound.Visible = true;
                        Directory.CreateDirectory(reportPath);
                    }
                
                    AldaVioSerialize<LastProject> ser = new AldaVioSerialize<LastProject>();
                    LastProject last = (LastProject)ser.DeSerializeObject(ProjectSettings.GetLastProject());
                    
                    last.WorkingFile = projectNameMigration.Text;    
                    last.LastProjectPath = projectPath;
                    last.LastReportPath = reportPath;

                    if ((Directory.Exists(reportPath)) && (Directory.Exists(projectPath)))
                    {
                        szValidatedFilenames = last.WorkingFile;
                        ser.SerializeObject(szProjectOutputFile, last);
                    }

                cboName.Text = projectNameMigration.Text;
            }
            else
            {
               
                cboName.Text = szValidatedFilenames;
            }
            return szValidatedFilenames;
        }
        #endregion
        #region UI Behavior Related
        /// <summary>
        /// Resets both flags so that cancelling the configuration step does not close the
        /// application.
        /// </summary>
        private void configurationWizard_CancelClick(object sender, CancelEventArgs e)
        {
            // Continue showing the WelcomeWizardPage when the "Cancel" button has been clicked.
            frmMain.AllowFormClose = false;

            closeApp = false;
        }

        /// <summary>
        /// An empty selection disables Next and clears the info text. Otherwise the archive notice
        /// is reset, the form height is set to 313, projectName is taken from the text before " [",
        /// and StartProjectEvaluation runs.
        /// </summary>
        private void ValidateExistingProject()
        {
            if ((cboName.Text == string.Empty) || (cboName.Text == ""))
            {
                btnNext.Enabled = false;
                ProjInfo.Text = "";
                return;
            }
            btnNext.Enabled = true;
            isArchived = false;
            ArchivedMsgTxt.Visible = false;
            this.Height = 313;

            if (cboName.Text.IndexOf("[") > 0)
                projectName.Text = cboName.Text.Substring(0, cboName.Text.IndexOf("[") - 1).ToString();
            else
                projectName.Text = cboName.Text.ToString();

            projectFilePath = projectName.Text;
            ControlFiles = aldaVioCableNotePath.Text;
            StartProjectEvaluation();
        }

        private void cboName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Needs a project name first. The chosen folder plus the project name becomes the report
        /// path, e.g. "D:\Reports" and "Alpha" give "D:\Reports\Alpha", with reportPath
        /// "D:\Reports\Alpha\".
        /// </summary>
        private void btnReportPath_Click(object sender, EventArgs e)
        {
            if (projectNameMigration.Text == "")
            {
                MessageBox.Show("Please enter a project name before selecting the paths", "AldaVio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // For a UNC path, trailing backslashes are trimmed before the text is used as the
            // dialog's starting folder.
            if (aldaVioReportPath1.Text.StartsWith(@"\\"))
                fbdReportPath.SelectedPath = aldaVioReportPath1.Text.TrimEnd('\\');
            else
                fbdReportPath.SelectedPath = aldaVioReportPath1.Text;

            if (fbdReportPath.ShowDialog() == DialogResult.OK)
            {
                aldaVioReportPath1.Text = fbdReportPath.SelectedPath + "\\" + projectNameMigration.Text;
                projectPath = projectDirectory.Text;
                reportPath = aldaVioReportPath1.Text + "\\";
                tab3DViewer.report3DPath.Text = reportPath;
                tabPDFReportConfiguration.reportOutputDir.Text = reportPath;
                reportDetailDirectory.Text = aldaVioReportPath1.Text;
            }
        }

        private void aldaVioNoteUpdatePath_Click(object sender, EventArgs e)
        {
            fbdReportPath.SelectedPath = aldaVioCableNotePath.Text;

            if (fbdReportPath.ShowDialog() == DialogResult.OK)
            {
                aldaVioCableNotePath.Text = fbdReportPath.SelectedPath;
                // ControlFiles is the chosen folder with every occurrence of the project name
                // removed, including inside longer folder names, and doubled backslashes
                // collapsed. For example, "D:\Ctl\Alpha\Notes" with "Alpha" gives "D:\Ctl\Notes".
                ControlFiles = aldaVioCableNotePath.Text.Replace(projectNameMigration.Text, "");
                ControlFiles = ControlFiles.Replace("\\\\", "\\");
                cableNotesPDF.Text = aldaVioRevisionPath.Text = dataSavingPath.Text = ControlFiles;
            }
        }

        /// <summary>
        /// Needs a project name first. The chosen folder plus the name becomes the project folder,
        /// and the fixed subfolders and database file are placed under it. For example, "D:\Work"
        /// and "Alpha" give "D:\Work\Alpha\DATA\ProductionDDB.vdb5".
        /// </summary>
        private void aldaVioProjBrowseBTN_Click(object sender, EventArgs e)
        {
            if (projectNameMigration.Text == "")
            {
                MessageBox.Show("Please enter a project name before selecting the paths", "AldaVio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            fbdReportPath.SelectedPath = aldaVioProjectPath.Text;

            if (fbdReportPath.ShowDialog() == DialogResult.OK)
            {
                aldaVioProjectPath.Text = fbdReportPath.SelectedPath + "\\" + projectNameMigration.Text;
                projectPath = projectDirectory.Text;
                // reportPath is read from aldaVioReportPath1 before that field is overwritten on
                // the next line, so it holds the previous report folder.
                reportPath = aldaVioReportPath1.Text + "\\";
                // The report fields receive the chosen folder without the project name, unlike the
                // project path set above.
                aldaVioReportPath1.Text = aldaVioReportPath2.Text = aldaVioReportPath3.Text = fbdReportPath.SelectedPath;
                tab3DViewer.report3DPath.Text = reportDetailDirectory.Text = aldaVioReportPath1.Text + "\\";
                tabPDFReportConfiguration.reportOutputDir.Text = reportPath;

                //set up all directories to be used
                shapDirectory.Text = aldaVioProjectPath.Text + "\\AldaVio_Shapes\\";
                catDirectory.Text = aldaVioProjectPath.Text + "\\AldaVio_Enclosure\\Catalogue\\";
                partDirectory.Text = aldaVioProjectPath.Text + "\\AldaVio_Enclosure\\Parts_List\\";                       

                dataSourceDDB.Text = aldaVioProjectPath.Text + "\\DATA\\ProductionDDB.vdb5";
                // The database path in AppValues follows the new project folder right away, before
                // the wizard finishes.
                AppValues.DatabasePath = dataSourceDDB.Text;                
            }
        }

        private void cblRevisionBrowseBTN_Click(object sender, EventArgs e)
        {
            fbdReportPath.SelectedPath = aldaVioRevisionPath.Text;

            if (fbdReportPath.ShowDialog() == DialogResult.OK)
            {
                aldaVioRevisionPath.Text = fbdReportPath.SelectedPath;
                // Derives ControlFiles the same way as the cable note button, but does not copy it
                // into the other control file fields.
                ControlFiles = aldaVioRevisionPath.Text.Replace(projectNameMigration.Text, "");
                ControlFiles = ControlFiles.Replace("\\\\", "\\");
            }
        }

        private void dataSavingBrowseBTN_Click(object sender, EventArgs e)
        {
            fbdReportPath.SelectedPath = dataSavingPath.Text;

            if (fbdReportPath.ShowDialog() == DialogResult.OK)
            {
                dataSavingPath.Text = fbdReportPath.SelectedPath;
                // Same derivation as above; only dataSavingPath and ControlFiles change.
                ControlFiles = dataSavingPath.Text.Replace(projectNameMigration.Text, "");
                ControlFiles = ControlFiles.Replace("\\\\", "\\");
            }
        }
        #endregion
        //updates to tab page.
        private void aldaVioReportPath1_TextChanged(object sender, EventArgs e)
        {
            // The first report field also drives the 3D viewer path, which gets a trailing
            // backslash, and copies its text to the other two report fields.
            tab3DViewer.report3DPath.Text = aldaVioReportPath1.Text + "\\";
            aldaVioReportPath2.Text = aldaVioReportPath3.Text = aldaVioReportPath1.Text;
        }

        private void aldaVioReportPath2_TextChanged(object sender, EventArgs e)
        {
            // The second and third fields copy their text to the other two, so a change in any one
            // reaches all three.
            aldaVioReportPath1.Text = aldaVioReportPath3.Text = aldaVioReportPath2.Text;
        }

        private void aldaVioReportPath3_TextChanged(object sender, EventArgs e)
        {
            aldaVioReportPath1.Text = aldaVioReportPath2.Text = aldaVioReportPath3.Text;
        }

        #region ValidateControl Events

        /// <summary>
        /// Both Validating handlers rerun the password and product code check, which recomputes the
        /// Next button state from FormErrors.
        /// </summary>
        private void projectName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CheckPassword();
        }

        private void passwordEdit1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CheckPassword();
        }

        private void tab3DViewer_fromPCLDB_CheckedChanged(object sender, EventArgs e)
        {
            // The two source check boxes are kept exclusive: ticking one clears the other and
            // switches the visibility of method1.
            if (tab3DViewer.fromPCLDB.Checked == true)
            {
                tab3DViewer.method1.Visible = false;
                tab3DViewer.fromResult.Checked = false;
            }
        }

        private void tab3DViewer_fromResult_CheckedChanged(object sender, EventArgs e)
        {
            if (tab3DViewer.fromResult.Checked == true)
            {
                // Chained assignment sets needPCL3d.Checked to true and method1 to visible
                // together.
                tab3DViewer.method1.Visible = needPCL3d.Checked = true;
                tab3DViewer.fromPCLDB.Checked = false;
            }
        }

        #endregion
        #region ToolTip
        /// <summary>
        /// Builds a super tooltip with a title and an indented body, shown after 500 ms above
        /// checkEdit1, and attaches it to that control through a new controller.
        /// </summary>
        private void SetupToolTip()
        {
            ToolTipController toolTipController1 = new ToolTipController();
            toolTipController1.InitialDelay = 500;
            toolTipController1.ReshowDelay = 500;
            toolTipController1.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopCenter;

            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip1 = new SuperToolTip();

            toolTipTitleItem1.Text = "Historic Project?";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "In-order to use an older project you first need to confirm the \"Historic Checkbox\". Older Projects now need a new version number entered.";

            toolTipItem1.Padding = new System.Windows.Forms.Padding(6);
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            toolTipController1.SetSuperTip(this.checkEdit1, superToolTip1);
        }

        #endregion
       
        #endregion      
    }

    /// <summary>
    /// Inverts the base condition. If the base rule fails, the value counts as valid. If it passes,
    /// a TextEdit is valid only when its current text equals the value's string; null compares as
    /// the empty string. For example, value 42 with text "42" passes, "41" fails, and controls that
    /// are not a TextEdit always pass.
    /// </summary>
    public class LSValidationRule : ConditionValidationRule
    {
        protected override bool Validate(Control control, object value)
        {
            if (!(base.Validate(control, value)))
                return true;

            string newValue = string.Empty;

            if (value != null)
                newValue = value.ToString();

            TextEdit edt = control as TextEdit;

            if (edt != null)
                return edt.Text == newValue;

            return true;
        }
    }  
}
