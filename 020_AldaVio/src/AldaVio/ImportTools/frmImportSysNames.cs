/*
 * Builds an empty DevExpress form. Its setup only creates a component container, sets font-based
 * scaling and sets a caption.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace AldaVio.ImportTools
{
    public class frmImportSysNames : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, and only when
            // InitializeComponent has created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Dump Wireduct";
        }

        public frmImportSysNames()
        {
            InitializeComponent();
        }

    }

}
