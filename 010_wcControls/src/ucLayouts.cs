/*
 * Lays out a bottom-headed tab control filling the control beside a 300-pixel horizontal scrollbar
 * docked right.
 */
namespace wcControls
{
    using System.Windows.Forms;

    /// <summary>
    /// The strip under the drawing: the layout tabs (Model first) and the horizontal scrollbar that
    /// wcScrollableControl keeps in step with the view.
    /// </summary>
    public class ucLayouts : DevExpress.XtraEditors.XtraUserControl
    {
        public DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        public DevExpress.XtraEditors.HScrollBar hScrollBar1;

        public ucLayouts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The scrollbar is added last, so docking places it first on the right and the tab control
        /// fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.hScrollBar1 = new DevExpress.XtraEditors.HScrollBar();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControl1.Name = "xtraTabControl1";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = DockStyle.Right;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Width = 300;
            // 
            // ucLayouts
            // 
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.hScrollBar1);
            this.Name = "ucLayouts";
            this.ResumeLayout(false);
        }
    }
}
