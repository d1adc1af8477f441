using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// The About window (Commands.About): program name, version and copyright of the running
    /// assembly.
    /// </summary>
    public class frmAbout : XtraForm
    {
        private Label lblProduct, lblVersion, lblCopyright;
        private Button btnOK;

        public frmAbout(Workspace ws)
        {
            // Must run first, because it creates the labels; setting their Text before that throws
            // NullReferenceException.
            InitializeComponent();
            this.Icon = ws.ProgramIcon;
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = xlate.TR("Version") + " " + Application.ProductVersion;
            // Inherit is false and only the first attribute is used; with none present, the label
            // keeps its default text.
            object[] copyright = typeof(frmAbout).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            if (copyright.Length > 0)
                lblCopyright.Text = ((System.Reflection.AssemblyCopyrightAttribute)copyright[0]).Copyright;
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblProduct.Dock = DockStyle.Top;
            this.lblVersion.Dock = DockStyle.Top;
            this.lblCopyright.Dock = DockStyle.Top;
            this.btnOK.Dock = DockStyle.Bottom;
            this.btnOK.Text = xlate.TR("OK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Click += (s, e) => this.Close();
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = xlate.TR("About");
            this.ResumeLayout(false);
        }
    }
}
