namespace SimpleCAD
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.vdFramedControl = new vdControls.vdFramedControl();
            this.SuspendLayout();
            // 
            // vdFramedControl
            // 
            this.vdFramedControl.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.vdFramedControl.AllowDrop = true;
            this.vdFramedControl.DisplayPolarCoord = false;
            this.vdFramedControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vdFramedControl.HistoryLines = ((uint)(3u));
            this.vdFramedControl.Location = new System.Drawing.Point(0, 0);
            this.vdFramedControl.Name = "vdFramedControl";
            this.vdFramedControl.PropertyGridWidth = ((uint)(300u));
            this.vdFramedControl.Size = new System.Drawing.Size(856, 394);
            this.vdFramedControl.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 394);
            this.Controls.Add(this.vdFramedControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "SimpleCAD";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private vdControls.vdFramedControl vdFramedControl;
    }
}
