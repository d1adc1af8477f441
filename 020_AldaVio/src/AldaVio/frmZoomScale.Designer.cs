namespace AldaVio
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public class frmZoomScale : XtraForm
    {
        private Workspace workspace;
        private double scaleFactor;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SpinEdit spinScale;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemScale;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCancel;
        private DevExpress.XtraLayout.SimpleLabelItem lblHint;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpace;

        public frmZoomScale(Workspace ws)
        {
            this.workspace = ws;
            InitializeComponent();
        }

        public double ScaleFactor
        {
            get => this.scaleFactor;
            set => this.scaleFactor = value;
        }

        private void frmZoomScale_Load(object b, EventArgs c)
        {
        }

        private void btnOK_Click(object b, EventArgs c)
        {
            this.scaleFactor =
                Double.Parse(
                    this.spinScale.EditValue.ToString(),
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.NumberFormatInfo.CurrentInfo
                );
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object b, EventArgs c)
        {
            this.scaleFactor = 0.0;
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.spinScale = new DevExpress.XtraEditors.SpinEdit();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemScale = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblHint = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize) this.layoutControl).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.spinScale.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.layoutRoot).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.layoutItemScale).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.layoutItemOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.layoutItemCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.lblHint).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.emptySpace).BeginInit();
            this.SuspendLayout();

            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Controls.Add(this.btnOK);
            this.layoutControl.Controls.Add(this.spinScale);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(276, 100);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";

            this.btnCancel.Location = new System.Drawing.Point(145, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += this.btnCancel_Click;

            this.btnOK.Location = new System.Drawing.Point(12, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(129, 22);
            this.btnOK.StyleController = this.layoutControl;
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += this.btnOK_Click;

            this.spinScale.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinScale.Location = new System.Drawing.Point(80, 29);
            this.spinScale.Name = "spinScale";
            this.spinScale.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.spinScale.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.spinScale.Size = new System.Drawing.Size(184, 20);
            this.spinScale.StyleController = this.layoutControl;
            this.spinScale.TabIndex = 4;

            this.layoutRoot.CustomizationFormText = "RootLayoutGroup";
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                this.layoutItemScale,
                this.layoutItemOK,
                this.layoutItemCancel,
                this.lblHint,
                this.emptySpace
            });
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "Root";
            this.layoutRoot.Size = new System.Drawing.Size(276, 100);
            this.layoutRoot.Text = "Root";
            this.layoutRoot.TextVisible = false;

            this.layoutItemScale.Control = this.spinScale;
            this.layoutItemScale.CustomizationFormText = "Scale Factor";
            this.layoutItemScale.Location = new System.Drawing.Point(0, 17);
            this.layoutItemScale.Name = "layoutItemScale";
            this.layoutItemScale.Size = new System.Drawing.Size(256, 24);
            this.layoutItemScale.Text = "Scale Factor";
            this.layoutItemScale.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutItemScale.TextSize = new System.Drawing.Size(63, 13);
            this.layoutItemScale.TextToControlDistance = 5;

            this.layoutItemOK.Control = this.btnOK;
            this.layoutItemOK.CustomizationFormText = "layoutItemOK";
            this.layoutItemOK.Location = new System.Drawing.Point(0, 54);
            this.layoutItemOK.Name = "layoutItemOK";
            this.layoutItemOK.Size = new System.Drawing.Size(133, 26);
            this.layoutItemOK.Text = "layoutItemOK";
            this.layoutItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOK.TextToControlDistance = 0;
            this.layoutItemOK.TextVisible = false;

            this.layoutItemCancel.Control = this.btnCancel;
            this.layoutItemCancel.CustomizationFormText = "RequiredText";
            this.layoutItemCancel.Location = new System.Drawing.Point(133, 54);
            this.layoutItemCancel.Name = "RequiredText";
            this.layoutItemCancel.Size = new System.Drawing.Size(123, 26);
            this.layoutItemCancel.Text = "  *";
            this.layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCancel.TextToControlDistance = 0;
            this.layoutItemCancel.TextVisible = false;

            this.lblHint.CustomizationFormText =
                "  Set this factor to -1 to match the current drawing size to the current viewport size";
            this.lblHint.Location = new System.Drawing.Point(0, 0);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(256, 17);
            this.lblHint.Text =
                "  Decreasing the factor will show more content within the viewport";
            this.lblHint.TextSize = new System.Drawing.Size(167, 13);

            this.emptySpace.CustomizationFormText = "EmptySpaceItem";
            this.emptySpace.Location = new System.Drawing.Point(0, 41);
            this.emptySpace.Name = "emptySpace";
            this.emptySpace.Size = new System.Drawing.Size(256, 13);
            this.emptySpace.Text = "EmptySpaceItem";
            this.emptySpace.TextSize = new System.Drawing.Size(0, 0);

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 100);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmZoomScale";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zoom Scale";
            this.Load += this.frmZoomScale_Load;

            ((System.ComponentModel.ISupportInitialize) this.layoutControl).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.spinScale.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.layoutRoot).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.layoutItemScale).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.layoutItemOK).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.layoutItemCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.lblHint).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.emptySpace).EndInit();
            this.ResumeLayout(false);
        }
    }
}
