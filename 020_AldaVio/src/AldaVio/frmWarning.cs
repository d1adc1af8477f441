using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// One warning window for the whole program (frmWarning.Instance.ShowWarning): shows the
    /// text it is given, e.g. an exception caught while a window opens.
    /// </summary>
    public class frmWarning : XtraForm
    {
        static frmWarning instance;
        private MemoEdit memoWarning;

        public static frmWarning Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                    instance = new frmWarning();
                return instance;
            }
        }

        private frmWarning()
        {
            this.memoWarning = new MemoEdit();
            this.memoWarning.Dock = DockStyle.Fill;
            this.memoWarning.Properties.ReadOnly = true;
            this.Controls.Add(this.memoWarning);
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = xlate.TR("Warning");
        }

        public void ShowWarning(string text)
        {
            memoWarning.Text = text;
            if (!Visible)
                Show();
            Activate();
        }
    }
}
