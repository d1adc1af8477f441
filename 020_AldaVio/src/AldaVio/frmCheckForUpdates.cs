/*
 * Checks an XML update list for a newer version of the application, downloads the installer
 * archive it names, verifies it against the list's MD5 value and offers to unzip and run it.
 * "Check Now" starts a worker thread that runs runSilentMode, which calls
 * RunSilentModeUsingOptions to fill the shared fields (download address, version text, hash,
 * error) and then posts the result text back to the UI thread with BeginInvoke. The "Download"
 * button then starts an asynchronous WebClient download into the common application folder. On
 * completion, FileDownloadCompleted checks the hash and offers installation through an alert, a
 * message box or a tray icon; AletControl1_AlertClick then extracts the archive, starts its
 * installer and exits. Closing the form calls StopThread, which uses two ManualResetEvents to ask
 * the worker to stop and to wait for it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml;
using System.Threading;
using System.Net;
using DevExpress.XtraEditors;

using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Dialog that shows update status and drives checking, downloading and installing; it is
    /// hidden rather than closed by its "Close" button, so its fields survive between uses.
    /// </summary>
    public class frmCheckForUpdates : DevExpress.XtraEditors.XtraForm
    {
        #region Variables and constants

        #region Designer variables
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton CancelBtn;
        private DevExpress.XtraEditors.SimpleButton DownloadBtn;
        private System.Windows.Forms.PictureBox pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.SimpleButton CloseBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// One-shot timer: the first tick disables it again and moves focus to the "Check Now"
        /// button.
        /// </summary>
        private System.Windows.Forms.Timer timerChecker;
        private DevExpress.XtraLayout.SimpleLabelItem ProgressLbl;
        private DevExpress.XtraLayout.SimpleLabelItem SimpleLabelItem1;
        private DevExpress.XtraBars.Alerter.AlertControl AletControl1;
        /// <summary>
        /// Tray icon for a downloaded update; ShowTrayIcon replaces this designer instance with a
        /// new one, and install or close set it to null.
        /// </summary>
        internal System.Windows.Forms.NotifyIcon notifyIconTray;
        #endregion

        #region Private variables and  p r o p e r t i e s
        /// <summary>
        /// Keeps the MD5 hash value of the new installer
        /// </summary>
        string md5 = "";

        /// <summary>
        /// Used to check whether the file has been downloaded
        /// </summary>
        private bool fileDownloadedSuccessfully = false;

        /// <summary>
        /// Used to get or set whether the tray icon is visible
        /// </summary>
        public bool TrayIconVisible
        {
            get { return notifyIconTray.Visible; }
            set { notifyIconTray.Visible = value; }
        }

        /// <summary>
        /// Used to get or set MD5 hash
        /// </summary>
        public string Md5Hash
        {
            get { return md5; }
            set { md5 = value; }
        }


        /// <summary>
        /// Used to get or set whether the update file has been downloaded
        /// </summary>
        public bool FileDownloaded
        {
            get { return fileDownloadedSuccessfully; }
            set { fileDownloadedSuccessfully = value; }
        }
        #endregion


        #region DevExpress variables
        /// <summary>
        /// Workspace whose Commands receive status bar text and progress during download and
        /// install.
        /// </summary>
        Workspace MyWorkspace = null;
        #endregion

        /// <summary>
        /// Worker thread started by each "Check Now" click; StopThread waits on it.
        /// </summary>
        Thread downloadThread = null;

        /// <summary>
        /// Value of the "filename" element from the update list; used both as the download address
        /// and, through its last path segment, as the local installer file name.
        /// </summary>
        string downloadLocationUrlValue = "";
        /// <summary>
        /// Text of the "newversion" element, shown in the status label when a newer version is
        /// found.
        /// </summary>
        string versionStringValue = "";
        /// <summary>
        /// Result of the last version comparison; if true when the form loads, a check starts
        /// automatically.
        /// </summary>
        bool newVersionAvailable = false;
        /// <summary>
        /// Message of the last exception thrown while reading the update list; runSilentMode shows
        /// it when no update is reported.
        /// </summary>
        string errorMessage = null;
        /// <summary>
        /// Full local path of the installer archive, set by both the version check and the download
        /// and read by the hash check and extraction.
        /// </summary>
        string installerPathAndFileName = null;

        Thread checkThread = null;
        Stream stream = null;
        Stream updateStream = null;

        HttpWebRequest request = null;
        HttpWebResponse response = null;

        /// <summary>
        /// Last computed download percentage, shared by all instances because it is static.
        /// </summary>
        static int ProgressPercent = 0;

        /// <summary>
        /// Signalled by StopThread to ask the worker thread to stop; isThreadReady polls it.
        /// </summary>
        System.Threading.ManualResetEvent bWaitForThreadEvt = null;

        /// <summary>
        /// Signalled by isThreadReady once the worker has seen the stop request, which lets
        /// StopThread return early.
        /// </summary>
        System.Threading.ManualResetEvent bWaitForThreadFinishEvt = null;

        #endregion

        /// <summary>
        /// Both events start unsignalled, so no stop request is pending until StopThread sets one.
        /// </summary>
        public frmCheckForUpdates(Workspace ws)
        {
            InitializeComponent();
            MyWorkspace = ws;
            bWaitForThreadEvt = new System.Threading.ManualResetEvent(false);
            bWaitForThreadFinishEvt = new System.Threading.ManualResetEvent(false);
        }

        /// <summary>
        /// Reads the update list without offering a download; true when it names a newer version.
        /// </summary>
        public bool hasinternet(bool TryDownloadUpdate)
        {
            // Passes the flag straight through; with false an already downloaded and verified
            // installer is recorded but not offered.
            return RunSilentModeUsingOptions(TryDownloadUpdate);
        }

        /// <summary>
        /// Reads the update list again and shows the version it names.
        /// </summary>
        public void RefreshVersion()
        {
            // Runs the check on the calling thread; the label update is still posted to the UI
            // thread with BeginInvoke.
            runSilentMode();
        }

        #region Overrided functions
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released here, and only when called from
            // Dispose rather than from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Other functions

        /// <summary>
        /// Designer layout: the button labelled "Download" is CloseBtn and runs DownloadUpdateFile,
        /// while the one labelled "Check Now" is DownloadBtn and is also the accept button; the
        /// layout item hosting CloseBtn starts with its content hidden until the update list names
        /// a file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.CloseBtn = new DevExpress.XtraEditors.SimpleButton();
            this.CancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.DownloadBtn = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEdit1 = new System.Windows.Forms.PictureBox();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ProgressLbl = new DevExpress.XtraLayout.SimpleLabelItem();
            this.SimpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.timerChecker = new System.Windows.Forms.Timer(this.components);
            this.AletControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.notifyIconTray = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ProgressLbl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SimpleLabelItem1).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.CloseBtn);
            this.layoutControl1.Controls.Add(this.CancelBtn);
            this.layoutControl1.Controls.Add(this.DownloadBtn);
            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(495, 301);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(50, 267);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(110, 22);
            this.CloseBtn.StyleController = this.layoutControl1;
            this.CloseBtn.TabIndex = 9;
            this.CloseBtn.Text = "Download";
            this.CloseBtn.Click += new System.EventHandler(this.DownloadUpdateFile);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(365, 267);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(118, 22);
            this.CancelBtn.StyleController = this.layoutControl1;
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.Text = "Close";
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // DownloadBtn
            // 
            this.DownloadBtn.Location = new System.Drawing.Point(240, 267);
            this.DownloadBtn.Name = "DownloadBtn";
            this.DownloadBtn.Size = new System.Drawing.Size(121, 22);
            this.DownloadBtn.StyleController = this.layoutControl1;
            this.DownloadBtn.TabIndex = 6;
            this.DownloadBtn.Text = "Check Now";
            this.DownloadBtn.Click += new System.EventHandler(this.DownloadBtn_Click);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Image = AldaVio.Properties.Resources.download_icon_big;
            this.pictureEdit1.Location = new System.Drawing.Point(12, 12);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Size = new System.Drawing.Size(224, 251);
            this.pictureEdit1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureEdit1.TabIndex = 4;
            this.pictureEdit1.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem5,
            this.layoutControlItem8,
            this.emptySpaceItem4,
            this.ProgressLbl,
            this.SimpleLabelItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(495, 301);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.pictureEdit1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(228, 255);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.DownloadBtn;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(228, 255);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(125, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.CancelBtn;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(353, 255);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(152, 255);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(76, 26);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.ContentVisible = false;
            this.layoutControlItem8.Control = this.CloseBtn;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(38, 255);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(114, 26);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 255);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(38, 26);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ProgressLbl
            // 
            this.ProgressLbl.AppearanceItemCaption.BackColor = Color.White;
            this.ProgressLbl.AppearanceItemCaption.Options.UseBackColor = true;
            this.ProgressLbl.AppearanceItemCaption.Options.UseTextOptions = true;
            this.ProgressLbl.AppearanceItemCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.ProgressLbl.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.ProgressLbl.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ProgressLbl.CustomizationFormText = "layoutControlItem3";
            this.ProgressLbl.Location = new System.Drawing.Point(228, 17);
            this.ProgressLbl.MaxSize = new System.Drawing.Size(247, 0);
            this.ProgressLbl.MinSize = new System.Drawing.Size(247, 23);
            this.ProgressLbl.Name = "ProgressLbl";
            this.ProgressLbl.Size = new System.Drawing.Size(247, 238);
            this.ProgressLbl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ProgressLbl.Text = "Press Check Now to look for a newer version.";
            this.ProgressLbl.TextSize = new System.Drawing.Size(69, 13);
            this.ProgressLbl.TrimClientAreaToControl = false;
            // 
            // SimpleLabelItem1
            // 
            this.SimpleLabelItem1.CustomizationFormText = "layoutControlItem3";
            this.SimpleLabelItem1.Location = new System.Drawing.Point(228, 0);
            this.SimpleLabelItem1.Name = "SimpleLabelItem1";
            this.SimpleLabelItem1.Size = new System.Drawing.Size(247, 17);
            this.SimpleLabelItem1.Text = "Update status:";
            this.SimpleLabelItem1.TextSize = new System.Drawing.Size(69, 13);
            // 
            // timerChecker
            // 
            this.timerChecker.Tick += new System.EventHandler(this.timerChecker_Tick);
            // 
            // frmCheckForUpdates
            // 
            this.AcceptButton = this.DownloadBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 301);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckForUpdates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check for Updates";
            this.Load += new System.EventHandler(this.frmCheckForUpdates_Load);
            this.FormClosing +=new FormClosingEventHandler(frmCheckForUpdates_FormClosing);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SimpleLabelItem1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Checks MD5 hash of the file
        /// </summary>
        /// <param name="filePath">Full file path to calculate hash</param>
        /// <returns></returns>
        internal bool CheckMD5(string filePath)
        {
            string hashValue;
            bool flag;

            // FileMode.Open throws if the file is missing, so callers check File.Exists first or
            // rely on a just-finished download.
            FileStream file = new FileStream(filePath, FileMode.Open);
            try
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                try
                {
                    byte[] hash = md5.ComputeHash(file);
                    file.Close();

                    // The list stores the hash as Base64 text, so the 16 digest bytes are encoded
                    // the same way before an exact, case-sensitive string comparison.
                    hashValue = Convert.ToBase64String(hash);
                    flag = hashValue.Equals(this.md5);

                    return flag;
                }
                finally
                {
                    if (md5 != null)
                        ((IDisposable)md5).Dispose();
                }
            }
            finally
            {
                if (file != null)
                    ((IDisposable)file).Dispose();
            }
        }

        private void CancelBtn_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// These delegates let the worker thread marshal label text, button visibility and
        /// completion handling onto the UI thread through Invoke or BeginInvoke.
        /// </summary>
        delegate void ControlTextSetter(string text);

        delegate void ControlVisibilitySetter(bool visible);

        internal delegate void DownloadCompletedHandler();

        void SetControlText(string text)
        {
            ProgressLbl.Text = text;
        }

        /// <summary>
        /// Shows or hides the download button
        /// </summary>
        /// <param name="visible">Whether the button is visible</param>
        void SetDownloadButtonVisible(bool visible)
        {
            // Visibility is switched on the layout item, not the button, so the layout keeps its
            // slot while the content is hidden.
            layoutControlItem8.ContentVisible = visible;
        }

        /// <summary>
        /// Runs silent mode using several settings to analyze update
        /// </summary>
        /// <returns>Whether there is an update or not</returns>
        internal bool RunSilentModeUsingOptions()
        {
            // Default form used by the "Check Now" path: a verified installer already on disk is
            // offered for installation straight away.
            return RunSilentModeUsingOptions(true);
        }

        /// <summary>
        /// Runs silent mode using several settings to analyze update
        /// </summary>
        /// <param name="TryDownloadUpdate">Whether to offer an installer that has already been downloaded and verified</param>
        /// <returns>Whether there is an update or not</returns>
        internal bool RunSilentModeUsingOptions(bool TryDownloadUpdate)
        {
            string tempVersionString = "";
            Version newVersion = null;
            Version currentVersion;

            Uri url = null;

            try
            {
                // The list location comes from the application settings and falls back to
                // Update.xml beside the executable.
                string XmlFileLocation = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "UpdateXmlLocation", Path.Combine(Application.StartupPath, "Update.xml"));
                XmlTextReader rssReader = new XmlTextReader(XmlFileLocation);
                // DTD processing is refused, so a list containing a DOCTYPE fails to load and ends
                // in the catch below.
                rssReader.ProhibitDtd = true;
                try
                {
                    rssReader.MoveToContent();

                    // The list is read only if its root element is named "md5"; any other root
                    // leaves every value unset, and the version comparison below then reports no
                    // update.
                    if ((rssReader.NodeType == XmlNodeType.Element) && (rssReader.Name == "md5"))
                    {
                        while (rssReader.Read())
                        {
                            if (rssReader.NodeType == XmlNodeType.Element)
                            {
                                tempVersionString = rssReader.Name;
                                continue;
                            }

                            if (rssReader.NodeType != XmlNodeType.Text || !rssReader.HasValue)
                                continue;

                            switch (tempVersionString)
                            {
                                case "version":
                                    newVersion = new Version(rssReader.Value);
                                    break;

                                case "filename":
                                    downloadLocationUrlValue = rssReader.Value;
                                    // This method can run on the worker thread, so showing the
                                    // download button is marshalled to the UI thread when needed.
                                    if (this.InvokeRequired)
                                        this.Invoke(new ControlVisibilitySetter(SetDownloadButtonVisible), new object[] { true });
                                    else
                                        SetDownloadButtonVisible(true);
                                    break;

                                case "newversion":
                                    versionStringValue = rssReader.Value;
                                    break;

                                case "md5":
                                    Md5Hash = rssReader.Value;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }

                    rssReader.Close();
                }
                finally
                {
                    ((IDisposable)rssReader).Dispose();
                }
            }

            catch (Exception ex)
            {
                // A read failure is only recorded, and execution goes on to the version comparison
                // with whatever values were read before the failure.
                errorMessage = ex.Message;
            }

            currentVersion = new Version(Application.ProductVersion);

            // Version.CompareTo returns a positive value for a null argument, so a list without a
            // "version" element counts as no update; equal versions also count as none.
            if (currentVersion.CompareTo(newVersion) >= 0)
            {
                newVersionAvailable = false;
                return false;
            }

            newVersionAvailable = true;

            url = new Uri(downloadLocationUrlValue);
            // Only the last segment of the address path is kept; for example, an address ending in
            // "/Setup.zip" gives the local name "Setup.zip".
            string fileName = Path.GetFileName(url.AbsolutePath);

            string szDownloadFolder = ApplicationPaths.GetCommonAldaVioFolderPath(AldaVioVersionNumber.NorviLix);
            installerPathAndFileName = Path.Combine(szDownloadFolder, fileName);

            // An installer left from an earlier download is reused only if its hash still matches
            // the current list.
            if (File.Exists(installerPathAndFileName))
            {
                if (CheckMD5(installerPathAndFileName) == true)
                {
                    fileDownloadedSuccessfully = true;

                    if (TryDownloadUpdate == true)
                    {
                        if (this.InvokeRequired)
                            this.Invoke(new DownloadCompletedHandler(FileDownloadCompleted));
                        else
                            FileDownloadCompleted();
                    }
                }
            }

            return true;
        }

        private void runSilentMode()
        {
            // The label gets the new version text if an update exists, otherwise the recorded
            // error, otherwise a message with the current version.
            if (RunSilentModeUsingOptions() == true)
            {
                // BeginInvoke posts the label change to the UI thread without blocking this worker
                // thread.
                this.BeginInvoke(new ControlTextSetter(SetControlText), new object[] { versionStringValue });
            }
            else if (!string.IsNullOrEmpty(errorMessage))
            {
                this.BeginInvoke(new ControlTextSetter(SetControlText), new object[] { errorMessage });
            }
            else
            {
                this.BeginInvoke(new ControlTextSetter(SetControlText), new object[] { String.Format("There is no available update. Current AldaVio version is {0}", Application.ProductVersion) });
            }
        }

        /// <summary>
        /// Downloads new update from web server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadUpdateFile(object sender, EventArgs e)
        {
            // Needs a prior check that read a "filename" value from the update list.
            if (string.IsNullOrEmpty(downloadLocationUrlValue))
            {
                XtraMessageBox.Show(this, "Opps... Cannot find download location. Please contact support - support@vendor.example");
                return;
            }

            Uri address = new Uri(downloadLocationUrlValue);
            string fileName = Path.GetFileName(address.AbsolutePath);

            WebClient webClient = new WebClient();
            webClient.Credentials = CredentialCache.DefaultCredentials;

            try
            {
                webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
                webClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);

                string szDownloadFolder = ApplicationPaths.GetCommonAldaVioFolderPath(AldaVioVersionNumber.NorviLix);
                installerPathAndFileName = Path.Combine(szDownloadFolder, fileName);

                // An older copy is deleted first so the download writes a fresh file; if it is
                // locked, the download is abandoned with a message.
                if (File.Exists(installerPathAndFileName))
                {
                    try
                    {
                        File.Delete(installerPathAndFileName);
                    }
                    catch (Exception dllException)
                    {
                        XtraMessageBox.Show(this, String.Format(xlate.TR("Opps... File currently downloaded is locked. Cannot re-download. Error message is:\r\n{0}"), dllException.Message));
                        return;
                    }
                }

                MyWorkspace.Commands.SetStatusBarText(xlate.TR("Downloading update..."));

                try
                {
                    // DownloadFileAsync returns at once; progress and completion arrive through
                    // the two handlers attached above, and the form hides meanwhile.
                    webClient.DownloadFileAsync(address, installerPathAndFileName);
                    this.Hide();
                }
                catch (Exception ex)
                {
                    this.BeginInvoke(new ControlTextSetter(SetControlText), new object[] { ex.Message });
                }
            }
            finally
            {
                ((IDisposable)webClient).Dispose();
            }
        }

        private delegate void ProgressSetter(long value, long totalValue);

        /// <summary>
        /// Calculates the download progress in percent
        /// </summary>
        /// <param name="value">Bytes received</param>
        /// <param name="totalValue">Total bytes to receive</param>
        private void SetProgress(long value, long totalValue)
        {
            try
            {
                // For example, 512 of 2048 bytes gives 51200 / 2048 = 25; a total of zero throws,
                // and that exception is swallowed, leaving the previous percentage.
                ProgressPercent = Convert.ToInt32((value * 100) / totalValue);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Shows the download progress on the workspace
        /// </summary>
        /// <param name="value">Bytes received</param>
        /// <param name="totalValue">Total bytes to receive</param>
        /// <param name="percent">Progress in percent</param>
        private void SetProgress(long value, long totalValue, int percent)
        {
            try
            {
                MyWorkspace.Commands.SetProgress(percent);
                // Produces status text such as "Downloading update: 512 of 2048 bytes (25%)"; any
                // failure from the workspace is swallowed.
                MyWorkspace.Commands.SetStatusBarText(string.Concat(new object[] { "Downloading update: ", value, " of ", totalValue, " bytes (", percent, "%)" }));
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// When download progress is changed, this function is triggered
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Contains download file sizes</param>
        void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            SetProgress(e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
        }

        /// <summary>
        /// When download is completed, this function is triggered
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // The completion arguments are not inspected; the hash check in FileDownloadCompleted
            // is what separates a good file from a failed or partial one.
            FileDownloadCompleted();
        }

        /// <summary>
        /// File is downloaded, so offer to install it (if md5 is the same as the one on web server)
        /// </summary>
        void FileDownloadCompleted()
        {
            DevExpress.XtraBars.Alerter.AlertInfo info;

            MyWorkspace.Commands.SetStatusBarText(xlate.TR("Download is complete"));

            AletControl1.FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.BottomRight;
            info = new DevExpress.XtraBars.Alerter.AlertInfo(xlate.TR("New update downloaded"), xlate.TR("Click here to install the new version"), AldaVio.Properties.Resources.download_icon_64);

            // Installation is offered only when the file's hash matches the one read from the
            // update list; otherwise only a warning alert is shown.
            if (CheckMD5(installerPathAndFileName) == true)
            {
                AletControl1.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(AletControl1_AlertClick);
                AletControl1.Show((Form)null, info);
                FileDownloaded = true;

                // Answering No to "see update later" means install now, so extraction and
                // installation start immediately.
                if (System.Windows.Forms.DialogResult.No == XtraMessageBox.Show(xlate.TR("Download is complete. Would you like to see update later?"), xlate.TR("Question"), MessageBoxButtons.YesNo))
                {
                    AletControl1_AlertClick(null, null);
                }

                MyWorkspace.Commands.SetStatusBarText(xlate.TR("You can see new update file in"));
                ShowTrayIcon();
            }
            else
            {
                MyWorkspace.Commands.SetStatusBarText(xlate.TR("Warning: Cannot be sure of downloaded update. Please run it manually"));
                info = new DevExpress.XtraBars.Alerter.AlertInfo(xlate.TR("Downloaded update could not be verified"), null, AldaVio.Properties.Resources.download_icon_64);
                AletControl1.Show((Form)null, info);
            }
        }

        /// <summary>
        /// Shows a tray icon with a menu to install the downloaded update
        /// </summary>
        internal void ShowTrayIcon()
        {
            MenuItem installMenuItem = new MenuItem(xlate.TR("Install update"));
            MenuItem hideMenuItem = new MenuItem(xlate.TR("Hide"));
            installMenuItem.Click += new EventHandler(installMenuItem_Click);
            hideMenuItem.Click += new EventHandler(hideMenuItem_Click);

            ContextMenu trayMenu = new ContextMenu();
            trayMenu.MenuItems.Add(installMenuItem);
            trayMenu.MenuItems.Add(hideMenuItem);

            // A new NotifyIcon replaces the field's earlier instance, and the hide and install
            // menu items act on this one.
            notifyIconTray = new NotifyIcon();
            notifyIconTray.ContextMenu = trayMenu;
            notifyIconTray.Text = xlate.TR("A new update is ready to install");
            notifyIconTray.Icon = AldaVio.Properties.Resources.download_icon_xparent;
            notifyIconTray.Visible = true;
        }

        private void hideMenuItem_Click(object sender, EventArgs e)
        {
            notifyIconTray.Visible = false;
        }

        private void installMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same extract-and-install path as clicking the alert, then drops the tray
            // icon reference.
            AletControl1_AlertClick(null, null);
            notifyIconTray = null;
        }

        /// <summary>
        /// Extracts the downloaded update, starts its installer and closes the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AletControl1_AlertClick(object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
        {
            MyWorkspace.Commands.SetStatusBarText(xlate.TR("Extracting update..."));

            // Extracts next to the archive into a folder named after it; for example, a path
            // ending in Setup.zip extracts into a sibling folder named Setup.
            string extractFolder = Path.Combine(Path.GetDirectoryName(installerPathAndFileName), Path.GetFileNameWithoutExtension(installerPathAndFileName));
            FolderZipper.ZipUtilities.UnZipFiles(installerPathAndFileName, extractFolder, null, false, MyWorkspace);

            string installerFile = string.Empty;
            // Only the top level of the extracted folder is searched; if several executables are
            // found, the loop keeps the last one returned, and if none are found the path stays
            // empty.
            string[] files = Directory.GetFiles(extractFolder, "*.exe", SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                installerFile = file;
            }

            DialogResult result = XtraMessageBox.Show(this, xlate.TR("The application will be closed to install the new version. Continue?"), xlate.TR("Question"), MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
                return;

            MyWorkspace.Commands.SetStatusBarText(xlate.TR("Installing new update..."));
            Process.Start(installerFile);

            MyWorkspace.Commands.SetStatusBarText(xlate.TR("Closing application..."));
            // Exit follows the installer launch, so the running application no longer holds its
            // files while the installer works.
            Application.Exit();
        }

        /// <summary>
        /// Starts the installer and closes the application
        /// </summary>
        /// <param name="fileName">Full path of the installer</param>
        private void InstallUpdate(string fileName)
        {
            try
            {
                Process.Start(fileName);
                Application.Exit();
            }
            catch (Exception)
            {
                // If the installer cannot be started, the file is deleted so the next attempt
                // downloads it again.
                File.Delete(fileName);
                MessageBox.Show("An exception occured during installing new version. New installer file is deleted. Please try again.");
            }
        }

        #endregion


        private void frmCheckForUpdates_Load(object sender, EventArgs e)
        {
            // A silent check run before the form opened may already have found an update, in which
            // case the visible check starts on its own.
            if (newVersionAvailable)
                DownloadBtn_Click(null, null);

            timerChecker.Enabled = true;
        }

        private void frmCheckForUpdates_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The worker thread is stopped before the tray icon is hidden and released, so no
            // Invoke from the worker targets a closing form.
            StopThread();
            if (notifyIconTray != null)
                notifyIconTray.Visible = false;
            notifyIconTray = null;
        }

        private void timerChecker_Tick(object sender, EventArgs e)
        {
            timerChecker.Enabled = false;
            DownloadBtn.Focus();
        }

        #region Download stuff

        private void DownloadBtn_Click(object sender, EventArgs e)
        {
            ProgressLbl.Text = "Checking for updates...";
            // Both events are cleared before a new worker starts, so a stop request left from an
            // earlier run is not seen by this one.
            bWaitForThreadEvt.Reset();
            bWaitForThreadFinishEvt.Reset();

            // A new thread is created on every click; the field keeps only the latest one, which
            // is the one StopThread waits for.
            downloadThread = new Thread(new ThreadStart(runSilentMode));
            downloadThread.Start();
        }

        /// <summary>
        /// Asks the running thread to stop and waits until it finishes
        /// </summary>
        public void StopThread()
        {
            // Returns at once when no check has been started or the last one has already ended.
            if (downloadThread == null || !downloadThread.IsAlive)
                return;

            bWaitForThreadEvt.Set();

            // The loop waits at most 100 ms at a time for the finish signal and pumps messages in
            // between, so Invoke calls the worker makes onto this UI thread can complete instead
            // of blocking both threads.
            while (downloadThread.IsAlive)
            {
                if (WaitHandle.WaitAll(new ManualResetEvent[] { bWaitForThreadFinishEvt }, 100, true))
                    return;

                Application.DoEvents();
            }
        }

        private bool isThreadReady()
        {
            // Meant for the worker: a zero timeout polls the stop request without blocking, and
            // seeing it signals the finish event StopThread waits for.
            if (bWaitForThreadEvt.WaitOne(0, true))
            {
                bWaitForThreadFinishEvt.Set();
                return true;
            }

            return false;
        }

        #endregion
    }
}
