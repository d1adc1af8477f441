using System.Drawing;
using System.Windows.Forms;

namespace AldaVio
{
    /// <summary>
    /// The small "please wait" window Commands shows while a long job runs (Commands.WaitForm_).
    /// </summary>
    public class frmWait : Form
    {
        public frmWait()
        {
            Text = Translation.xlate.TR("Please wait");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            Size = new Size(260, 80);
            Controls.Add(new Label { Text = Text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
