namespace wcControls
{
    using System.Windows.Forms;

    /// <summary>
    /// The column right of the drawing: pan (sb1), magnifier (sb2), ruler on/off (sb3), zoom extents
    /// (sb4), zoom in and out (sbPlus, sbMinus) above the vertical scrollbar. wcScrollableControl tells
    /// the vertical bar apart by its name "vScrollBar1".
    /// </summary>
    public class vScroll : DevExpress.XtraEditors.XtraUserControl
    {
        public DevExpress.XtraEditors.VScrollBar vScrollBar1;
        public DevExpress.XtraEditors.SimpleButton sb1;
        public DevExpress.XtraEditors.SimpleButton sb2;
        public DevExpress.XtraEditors.SimpleButton sb3;
        public DevExpress.XtraEditors.SimpleButton sb4;
        public DevExpress.XtraEditors.SimpleButton sbPlus;
        public DevExpress.XtraEditors.SimpleButton sbMinus;

        public vScroll()
        {
            InitializeComponent();
        }

        private DevExpress.XtraEditors.SimpleButton Button(string name, string text, string tip)
        {
            var b = new DevExpress.XtraEditors.SimpleButton();
            b.Name = name;
            b.Text = text;
            b.ToolTip = tip;
            b.Dock = DockStyle.Top;
            b.Height = 24;
            return b;
        }

        private void InitializeComponent()
        {
            this.vScrollBar1 = new DevExpress.XtraEditors.VScrollBar();
            this.sbMinus = Button("sbMinus", "-", "Zoom out");
            this.sbPlus = Button("sbPlus", "+", "Zoom in");
            this.sb4 = Button("sb4", "E", "Zoom extents");
            this.sb3 = Button("sb3", "R", "Ruler");
            this.sb2 = Button("sb2", "M", "Magnifier");
            this.sb1 = Button("sb1", "P", "Pan");
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = DockStyle.Fill;
            this.vScrollBar1.Name = "vScrollBar1";
            // 
            // vScroll
            // 
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.sbMinus);
            this.Controls.Add(this.sbPlus);
            this.Controls.Add(this.sb4);
            this.Controls.Add(this.sb3);
            this.Controls.Add(this.sb2);
            this.Controls.Add(this.sb1);
            this.Name = "vScroll";
            this.ResumeLayout(false);
        }
    }
}
