using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Unpacks a project packet made by frmPackUp (Commands.UnPack) into a folder and opens the
    /// project it holds, or, as check-in (Commands.CheckInProject), unpacks it over the open
    /// project's folder and releases the project's check-out.
    /// </summary>
    public class frmUnPack : XtraForm
    {
        private readonly Workspace workspace;
        private ButtonEdit txtArchive, txtFolder;
        private ListBox lstLog;
        private Button btnOK, btnCancel;

        /// <summary>
        /// True to check a packet in to the open project; false to unpack it as a project.
        /// </summary>
        public bool IsCheckIn { get; set; }

        public frmUnPack(Workspace ws)
        {
            workspace = ws;
            InitializeComponent();
            this.Icon = ws.ProgramIcon;
        }

        private void txtArchive_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Zip Archives (*.zip) |*.zip";
            if (ofd.ShowDialog(this) == DialogResult.OK)
                txtArchive.Text = ofd.FileName;
        }

        private void txtFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog(this) == DialogResult.OK)
                txtFolder.Text = fbd.SelectedPath;
        }

        private void frmUnPack_Load(object sender, EventArgs e)
        {
            // IsCheckIn is read at Load rather than in the constructor, so the caller must set it
            // before showing the form.
            this.Text = IsCheckIn ? xlate.TR("Check In Project") : xlate.TR("Unpack Project");
            if (IsCheckIn)
            {
                // The packet's entries start with the project's folder name, so it goes into the
                // folder that holds the project, over the project's own files.
                txtFolder.Text = Path.GetDirectoryName(workspace.CurrentProjectLocation.ProjectPath);
                // Locked so a check-in always unpacks into the folder that holds the open project.
                txtFolder.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // File.Exists is also false for an empty path. The folder only has to be non-empty,
            // because it is created below if it is missing.
            if (!File.Exists(txtArchive.Text) || string.IsNullOrEmpty(txtFolder.Text))
            {
                XtraMessageBox.Show(this, xlate.TR("Please choose a package and a folder."));
                return;
            }
            lstLog.Items.Add(xlate.TR("Unpacking ") + txtArchive.Text);
            Directory.CreateDirectory(txtFolder.Text);
            FolderZipper.ZipUtilities.UnZipFiles(txtArchive.Text, txtFolder.Text, null, false, workspace);
            if (IsCheckIn)
            {
                // Only the first ProjectInfoCollection entry is released, so the collection must
                // hold at least one entry. Save persists the cleared check-out.
                workspace.DataAccess.ProjectInfoCollection[0].CheckedOut = false;
                workspace.DataAccess.ProjectInfoCollection[0].CheckedOutBy = string.Empty;
                workspace.DataAccess.ProjectInfoCollection.Save();
                lstLog.Items.Add(xlate.TR("Project checked in."));
            }
            else
            {
                // Any .wcp file under the folder counts, including files that were there before
                // unpacking. The first one listed is opened, and with none the dialog still ends
                // with OK.
                string[] locators = Directory.GetFiles(txtFolder.Text, "*.wcp", SearchOption.AllDirectories);
                if (locators.Length > 0)
                {
                    lstLog.Items.Add(xlate.TR("Opening ") + locators[0]);
                    Commands.OpenProject(workspace, locators[0]);
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtArchive = new ButtonEdit();
            this.txtFolder = new ButtonEdit();
            this.lstLog = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.txtArchive.Dock = DockStyle.Top;
            this.txtArchive.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtArchive_ButtonClick);
            this.txtFolder.Dock = DockStyle.Top;
            this.txtFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtFolder_ButtonClick);
            this.lstLog.Dock = DockStyle.Fill;
            this.btnOK.Text = xlate.TR("OK");
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = xlate.TR("Cancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            buttons.Controls.AddRange(new Control[] { this.btnCancel, this.btnOK });
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.txtArchive);
            this.Controls.Add(buttons);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmUnPack_Load);
            this.ResumeLayout(false);
        }
    }
}
