using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace AldaVio
{
    public partial class frmSyncEquip
    {
        private Workspace workspace;
        private System.ComponentModel.IContainer components;
        private CheckEdit chkSyncGlobalDB;
        private LabelControl lblSyncDB;
        private ButtonEdit btnSyncDB;
        private RadioGroup rgSyncDirection;
        private LabelControl lblCompareType;
        private TextEdit txtCompareType;
        private GroupControl grpEmail;
        private CheckEdit chkSendEmail;
        private TextEdit txtEmailServer;
        private TextEdit txtEmailFrom;
        private CheckEdit chkSaveSettings;
        private ProgressBarControl pbLocal;
        private ProgressBarControl pbRemote;
        private SimpleButton btnSync;
        private SimpleButton btnTestConnection;
        private OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private BarManager barManager1;
        private Bar statusBar;
        private BarStaticItem bsiStatus;

        /// <summary>
        /// The remote global database: in server mode the field holds a SQL Server connection
        /// string, otherwise the path of a local database file.
        /// </summary>
        private string GetRemoteConnectionString()
        {
            if (chkSyncGlobalDB.Checked)
            {
                return btnSyncDB.Text;
            }
            return string.Format("Data Source = \"{0}\"; Open Mode = NonexclusiveReadWrite;", btnSyncDB.Text);
        }

        /// <summary>
        /// Stacked controls: server mode, remote database, direction, server options, progress
        /// bars and the buttons, with a status bar for the sync messages.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkSyncGlobalDB = new CheckEdit { Text = "Sync with a global database on a server", Dock = DockStyle.Top };
            this.lblSyncDB = new LabelControl { Text = "Remote global database:", Dock = DockStyle.Top };
            this.btnSyncDB = new ButtonEdit { Dock = DockStyle.Top };
            this.rgSyncDirection = new RadioGroup { Dock = DockStyle.Top, Height = 80 };
            this.lblCompareType = new LabelControl { Text = "Compare Type", Dock = DockStyle.Top, Enabled = false };
            this.txtCompareType = new TextEdit { Dock = DockStyle.Top, Enabled = false };
            this.grpEmail = new GroupControl { Text = "Email", Dock = DockStyle.Top, Height = 80, Enabled = false };
            this.chkSendEmail = new CheckEdit { Text = "Send Email Notifications", Dock = DockStyle.Top };
            this.txtEmailServer = new TextEdit { Dock = DockStyle.Top };
            this.txtEmailFrom = new TextEdit { Dock = DockStyle.Top };
            this.chkSaveSettings = new CheckEdit { Text = "Save Settings", Dock = DockStyle.Top };
            this.pbLocal = new ProgressBarControl { Dock = DockStyle.Top };
            this.pbRemote = new ProgressBarControl { Dock = DockStyle.Top };
            this.btnSync = new SimpleButton { Text = "Sync", Dock = DockStyle.Right };
            this.btnTestConnection = new SimpleButton { Text = "Test Connection", Dock = DockStyle.Right };
            this.openFileDialog1 = new OpenFileDialog();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.barManager1 = new BarManager(this.components);
            this.statusBar = new Bar { BarName = "Status", Text = "Status" };
            this.bsiStatus = new BarStaticItem { Caption = "" };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            this.SuspendLayout();
            this.chkSyncGlobalDB.CheckedChanged += new System.EventHandler(this.chkSyncGlobalDB_CheckedChanged);
            this.btnSyncDB.Properties.Buttons.Add(new EditorButton());
            this.btnSyncDB.Properties.ButtonClick += new ButtonPressedEventHandler(this.btnSyncDB_ButtonPressed);
            this.rgSyncDirection.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem(0, "Import"), new RadioGroupItem(1, "Export"), new RadioGroupItem(2, "Bidirectional") });
            this.rgSyncDirection.SelectedIndex = 2;
            this.grpEmail.Controls.AddRange(new Control[] { this.txtEmailFrom, this.txtEmailServer, this.chkSendEmail });
            this.btnSync.Click += new System.EventHandler(this.btnSave_Click);
            this.btnTestConnection.Click += new System.EventHandler(this.btnImportGlobal_Click);
            buttons.Controls.AddRange(new Control[] { this.btnTestConnection, this.btnSync });
            this.barManager1.Form = this;
            this.barManager1.Bars.Add(this.statusBar);
            this.barManager1.StatusBar = this.statusBar;
            this.barManager1.Items.Add(this.bsiStatus);
            this.statusBar.AddItem(this.bsiStatus);
            //
            // frmSyncEquip
            //
            this.ClientSize = new System.Drawing.Size(460, 440);
            this.Controls.AddRange(new Control[] { this.pbRemote, this.pbLocal, this.chkSaveSettings, this.grpEmail, this.txtCompareType, this.lblCompareType, this.rgSyncDirection, this.btnSyncDB, this.lblSyncDB, this.chkSyncGlobalDB, buttons });
            this.Name = "frmSyncEquip";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sync Equipment";
            this.Load += new System.EventHandler(this.frmSyncEquip_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmSyncEquip_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
