namespace AldaVio.Translation
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Installs the spell checker's dictionary and grammar files: the chosen files are copied next
    /// to the program under the names frmXlate loads (american.xlg and english.aff).
    /// </summary>
    public class frmAddDic : XtraForm
    {
        private ButtonEdit beDictionary;
        private ButtonEdit beGrammar;
        /// <summary>
        /// Public so callers can read the result; setting it closes the modal dialog.
        /// </summary>
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmAddDic()
        {
            this.InitializeComponent();
            this.Text = xlate.TR("Add Dictionary");
        }

        private void InitializeComponent()
        {
            this.beDictionary = new ButtonEdit { Dock = DockStyle.Top };
            this.beGrammar = new ButtonEdit { Dock = DockStyle.Top };
            this.beDictionary.ButtonClick += new ButtonPressedEventHandler(be_ButtonClick);
            this.beGrammar.ButtonClick += new ButtonPressedEventHandler(be_ButtonClick);
            this.btnOK = new SimpleButton { Text = xlate.TR("OK") };
            this.btnCancel = new SimpleButton { Text = xlate.TR("Cancel"), DialogResult = DialogResult.Cancel };
            this.btnOK.Click += new EventHandler(btnOK_Click);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(this.btnCancel);
            buttons.Controls.Add(this.btnOK);
            this.Controls.Add(this.beGrammar);
            this.Controls.Add(new LabelControl { Dock = DockStyle.Top, Text = xlate.TR("Grammar file (*.aff)") });
            this.Controls.Add(this.beDictionary);
            this.Controls.Add(new LabelControl { Dock = DockStyle.Top, Text = xlate.TR("Dictionary file (*.xlg)") });
            this.Controls.Add(buttons);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 130);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void be_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit be = (ButtonEdit)sender;
            OpenFileDialog ofd = new OpenFileDialog();
            // Both edits share this handler, so the filter follows whichever edit was clicked.
            ofd.Filter = be == this.beDictionary ? "Dictionary (*.xlg)|*.xlg|All files (*.*)|*.*" : "Grammar (*.aff)|*.aff|All files (*.*)|*.*";
            if (ofd.ShowDialog(this) == DialogResult.OK)
                be.Text = ofd.FileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string exeFolderPath = Path.GetDirectoryName(Application.ExecutablePath);
            // An edit that is empty or names no existing file is skipped, and the file already
            // installed stays. An existing target is overwritten.
            if (File.Exists(this.beDictionary.Text))
                File.Copy(this.beDictionary.Text, Path.Combine(exeFolderPath, "american.xlg"), true);
            if (File.Exists(this.beGrammar.Text))
                File.Copy(this.beGrammar.Text, Path.Combine(exeFolderPath, "english.aff"), true);
            // Closes with OK even when neither file was copied.
            this.DialogResult = DialogResult.OK;
        }
    }
}
