/*
 * Builds an options form whose layout control stacks a heading label, an empty spacer, a group of
 * five radio-style check editors and OK/Cancel buttons. The Load handler replaces the heading
 * text, OK only hides the form, and Cancel ends the whole application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace AldaVio
{
    public class frmBetaTest : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copied into the heading label by the Load handler, overriding the caption set in
        /// InitializeComponent.
        /// </summary>
        private string mwaLabelText = "Beta test notice";
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl mwaLayoutControl1;
        private DevExpress.XtraEditors.SimpleButton mwaBtCancel;
        private DevExpress.XtraEditors.SimpleButton mwaBtOk;
        private DevExpress.XtraLayout.LayoutControlGroup mwaLayoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem mwaLayoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem mwaLayoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem mwaLayoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem mwaLayoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem mwaLayoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem mwaLayoutControlItem2;
        private DevExpress.XtraLayout.SimpleLabelItem mwaSimpleLabelItem1;
        private DevExpress.XtraLayout.EmptySpaceItem mwaEmptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup mwaLayoutControlGroup2;
        /// <summary>
        /// Internal, so code elsewhere in the assembly can read which option is checked. All five
        /// editors share RadioGroupIndex 1, so checking one clears the others, and the third starts
        /// checked.
        /// </summary>
        internal DevExpress.XtraEditors.CheckEdit mwaCheckEdit4;
        internal DevExpress.XtraEditors.CheckEdit mwaCheckEdit3;
        internal DevExpress.XtraEditors.CheckEdit mwaCheckEdit2;
        internal DevExpress.XtraEditors.CheckEdit mwaCheckEdit1;
        private DevExpress.XtraLayout.LayoutControlItem mwaLayoutControlItem7;
        internal DevExpress.XtraEditors.CheckEdit mwaCheckEdit5;

        public frmBetaTest()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBetaTest));
            this.mwaLayoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.mwaCheckEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.mwaBtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.mwaBtOk = new DevExpress.XtraEditors.SimpleButton();
            this.mwaCheckEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.mwaCheckEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.mwaCheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.mwaCheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.mwaLayoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mwaLayoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.mwaLayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.mwaSimpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.mwaEmptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.mwaLayoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mwaLayoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.mwaLayoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.mwaLayoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.mwaLayoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.mwaLayoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControl1)).BeginInit();
            this.mwaLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaSimpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaEmptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // mwaLayoutControl1
            // 
            this.mwaLayoutControl1.Controls.Add(this.mwaCheckEdit5);
            this.mwaLayoutControl1.Controls.Add(this.mwaBtCancel);
            this.mwaLayoutControl1.Controls.Add(this.mwaBtOk);
            this.mwaLayoutControl1.Controls.Add(this.mwaCheckEdit4);
            this.mwaLayoutControl1.Controls.Add(this.mwaCheckEdit3);
            this.mwaLayoutControl1.Controls.Add(this.mwaCheckEdit2);
            this.mwaLayoutControl1.Controls.Add(this.mwaCheckEdit1);
            this.mwaLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mwaLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.mwaLayoutControl1.Name = "mwaLayoutControl1";
            this.mwaLayoutControl1.Root = this.mwaLayoutControlGroup1;
            this.mwaLayoutControl1.Size = new System.Drawing.Size(657, 476);
            this.mwaLayoutControl1.TabIndex = 0;
            this.mwaLayoutControl1.Text = "mwaLayoutControl1";
            // 
            // mwaCheckEdit5
            // 
            this.mwaCheckEdit5.Location = new System.Drawing.Point(24, 407);
            this.mwaCheckEdit5.Name = "mwaCheckEdit5";
            this.mwaCheckEdit5.Properties.Caption = "گزینه 5";
            this.mwaCheckEdit5.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.mwaCheckEdit5.Properties.RadioGroupIndex = 1;
            this.mwaCheckEdit5.Size = new System.Drawing.Size(609, 19);
            this.mwaCheckEdit5.StyleController = this.mwaLayoutControl1;
            this.mwaCheckEdit5.TabIndex = 10;
            this.mwaCheckEdit5.TabStop = false;
            this.mwaCheckEdit5.CheckedChanged += new System.EventHandler(this.mwaCheckEdit5_CheckedChanged);
            // 
            // mwaBtCancel
            // 
            this.mwaBtCancel.Location = new System.Drawing.Point(330, 442);
            this.mwaBtCancel.Name = "mwaBtCancel";
            this.mwaBtCancel.Size = new System.Drawing.Size(315, 22);
            this.mwaBtCancel.StyleController = this.mwaLayoutControl1;
            this.mwaBtCancel.TabIndex = 9;
            this.mwaBtCancel.Text = "Cancel";
            this.mwaBtCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // mwaBtOk
            // 
            this.mwaBtOk.Location = new System.Drawing.Point(12, 442);
            this.mwaBtOk.Name = "mwaBtOk";
            this.mwaBtOk.Size = new System.Drawing.Size(314, 22);
            this.mwaBtOk.StyleController = this.mwaLayoutControl1;
            this.mwaBtOk.TabIndex = 8;
            this.mwaBtOk.Text = "OK";
            this.mwaBtOk.Click += new System.EventHandler(this.mwaBtOk_Click);
            // 
            // mwaCheckEdit4
            // 
            this.mwaCheckEdit4.Location = new System.Drawing.Point(24, 384);
            this.mwaCheckEdit4.Name = "mwaCheckEdit4";
            this.mwaCheckEdit4.Properties.Caption = "گزینه 4";
            this.mwaCheckEdit4.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.mwaCheckEdit4.Properties.RadioGroupIndex = 1;
            this.mwaCheckEdit4.Size = new System.Drawing.Size(609, 19);
            this.mwaCheckEdit4.StyleController = this.mwaLayoutControl1;
            this.mwaCheckEdit4.TabIndex = 7;
            this.mwaCheckEdit4.TabStop = false;
            // 
            // mwaCheckEdit3
            // 
            this.mwaCheckEdit3.EditValue = true;
            this.mwaCheckEdit3.Location = new System.Drawing.Point(24, 361);
            this.mwaCheckEdit3.Name = "mwaCheckEdit3";
            this.mwaCheckEdit3.Properties.Caption = "گزینه 3";
            this.mwaCheckEdit3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.mwaCheckEdit3.Properties.RadioGroupIndex = 1;
            this.mwaCheckEdit3.Size = new System.Drawing.Size(609, 19);
            this.mwaCheckEdit3.StyleController = this.mwaLayoutControl1;
            this.mwaCheckEdit3.TabIndex = 6;
            // 
            // mwaCheckEdit2
            // 
            this.mwaCheckEdit2.Location = new System.Drawing.Point(24, 338);
            this.mwaCheckEdit2.Name = "mwaCheckEdit2";
            this.mwaCheckEdit2.Properties.Caption = " تحليل خودكار مسیر های كابلی";
            this.mwaCheckEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.mwaCheckEdit2.Properties.RadioGroupIndex = 1;
            this.mwaCheckEdit2.Size = new System.Drawing.Size(609, 19);
            this.mwaCheckEdit2.StyleController = this.mwaLayoutControl1;
            this.mwaCheckEdit2.TabIndex = 5;
            this.mwaCheckEdit2.TabStop = false;
            // 
            // mwaCheckEdit1
            // 
            this.mwaCheckEdit1.Location = new System.Drawing.Point(24, 315);
            this.mwaCheckEdit1.Name = "mwaCheckEdit1";
            this.mwaCheckEdit1.Properties.Caption = "گزینه 1";
            this.mwaCheckEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.mwaCheckEdit1.Properties.RadioGroupIndex = 1;
            this.mwaCheckEdit1.Size = new System.Drawing.Size(609, 19);
            this.mwaCheckEdit1.StyleController = this.mwaLayoutControl1;
            this.mwaCheckEdit1.TabIndex = 4;
            this.mwaCheckEdit1.TabStop = false;
            // 
            // mwaLayoutControlGroup1
            // 
            this.mwaLayoutControlGroup1.CustomizationFormText = "mwaLayoutControlGroup1";
            this.mwaLayoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mwaLayoutControlGroup1.GroupBordersVisible = false;
            this.mwaLayoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mwaLayoutControlItem1,
            this.mwaLayoutControlItem2,
            this.mwaSimpleLabelItem1,
            this.mwaEmptySpaceItem1,
            this.mwaLayoutControlGroup2});
            this.mwaLayoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.mwaLayoutControlGroup1.Name = "mwaLayoutControlGroup1";
            this.mwaLayoutControlGroup1.Size = new System.Drawing.Size(657, 476);
            this.mwaLayoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.mwaLayoutControlGroup1.Text = "mwaLayoutControlGroup1";
            this.mwaLayoutControlGroup1.TextVisible = false;
            // 
            // mwaLayoutControlItem1
            // 
            this.mwaLayoutControlItem1.Control = this.mwaBtOk;
            this.mwaLayoutControlItem1.CustomizationFormText = "mwaLayoutControlItem1";
            this.mwaLayoutControlItem1.Location = new System.Drawing.Point(0, 430);
            this.mwaLayoutControlItem1.Name = "mwaLayoutControlItem1";
            this.mwaLayoutControlItem1.Size = new System.Drawing.Size(318, 26);
            this.mwaLayoutControlItem1.Text = "mwaLayoutControlItem1";
            this.mwaLayoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.mwaLayoutControlItem1.TextToControlDistance = 0;
            this.mwaLayoutControlItem1.TextVisible = false;
            // 
            // mwaLayoutControlItem2
            // 
            this.mwaLayoutControlItem2.Control = this.mwaBtCancel;
            this.mwaLayoutControlItem2.CustomizationFormText = "mwaLayoutControlItem2";
            this.mwaLayoutControlItem2.Location = new System.Drawing.Point(318, 430);
            this.mwaLayoutControlItem2.Name = "mwaLayoutControlItem2";
            this.mwaLayoutControlItem2.Size = new System.Drawing.Size(319, 26);
            this.mwaLayoutControlItem2.Text = "mwaLayoutControlItem2";
            this.mwaLayoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.mwaLayoutControlItem2.TextToControlDistance = 0;
            this.mwaLayoutControlItem2.TextVisible = false;
            // 
            // mwaSimpleLabelItem1
            // 
            this.mwaSimpleLabelItem1.CustomizationFormText = "تنظیمات بیشتر";
            this.mwaSimpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.mwaSimpleLabelItem1.Name = "mwaSimpleLabelItem1";
            this.mwaSimpleLabelItem1.Size = new System.Drawing.Size(637, 17);
            this.mwaSimpleLabelItem1.Text = "تنظیمات بیشتر";
            this.mwaSimpleLabelItem1.TextSize = new System.Drawing.Size(107, 13);
            // 
            // mwaEmptySpaceItem1
            // 
            this.mwaEmptySpaceItem1.CustomizationFormText = "mwaEmptySpaceItem1";
            this.mwaEmptySpaceItem1.Location = new System.Drawing.Point(0, 17);
            this.mwaEmptySpaceItem1.Name = "mwaEmptySpaceItem1";
            this.mwaEmptySpaceItem1.Size = new System.Drawing.Size(637, 254);
            this.mwaEmptySpaceItem1.Text = "mwaEmptySpaceItem1";
            this.mwaEmptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // mwaLayoutControlGroup2
            // 
            this.mwaLayoutControlGroup2.CustomizationFormText = "گزینه های پانل شماره 1";
            this.mwaLayoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mwaLayoutControlItem3,
            this.mwaLayoutControlItem4,
            this.mwaLayoutControlItem5,
            this.mwaLayoutControlItem6,
            this.mwaLayoutControlItem7});
            this.mwaLayoutControlGroup2.Location = new System.Drawing.Point(0, 271);
            this.mwaLayoutControlGroup2.Name = "mwaLayoutControlGroup2";
            this.mwaLayoutControlGroup2.Size = new System.Drawing.Size(637, 159);
            this.mwaLayoutControlGroup2.Text = "گزینه های پانل شماره 1";
            // 
            // mwaLayoutControlItem3
            // 
            this.mwaLayoutControlItem3.Control = this.mwaCheckEdit1;
            this.mwaLayoutControlItem3.CustomizationFormText = "mwaLayoutControlItem3";
            this.mwaLayoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.mwaLayoutControlItem3.Name = "mwaLayoutControlItem3";
            this.mwaLayoutControlItem3.Size = new System.Drawing.Size(613, 23);
            this.mwaLayoutControlItem3.Text = "mwaLayoutControlItem3";
            this.mwaLayoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.mwaLayoutControlItem3.TextToControlDistance = 0;
            this.mwaLayoutControlItem3.TextVisible = false;
            // 
            // mwaLayoutControlItem4
            // 
            this.mwaLayoutControlItem4.Control = this.mwaCheckEdit2;
            this.mwaLayoutControlItem4.CustomizationFormText = "Auto Cable Routing";
            this.mwaLayoutControlItem4.Location = new System.Drawing.Point(0, 23);
            this.mwaLayoutControlItem4.Name = "mwaLayoutControlItem4";
            this.mwaLayoutControlItem4.Size = new System.Drawing.Size(613, 23);
            this.mwaLayoutControlItem4.Text = "Auto Cable Routing";
            this.mwaLayoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.mwaLayoutControlItem4.TextToControlDistance = 0;
            this.mwaLayoutControlItem4.TextVisible = false;
            // 
            // mwaLayoutControlItem5
            // 
            this.mwaLayoutControlItem5.Control = this.mwaCheckEdit3;
            this.mwaLayoutControlItem5.CustomizationFormText = "mwaLayoutControlItem5";
            this.mwaLayoutControlItem5.Location = new System.Drawing.Point(0, 46);
            this.mwaLayoutControlItem5.Name = "mwaLayoutControlItem5";
            this.mwaLayoutControlItem5.Size = new System.Drawing.Size(613, 23);
            this.mwaLayoutControlItem5.Text = "mwaLayoutControlItem5";
            this.mwaLayoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.mwaLayoutControlItem5.TextToControlDistance = 0;
            this.mwaLayoutControlItem5.TextVisible = false;
            // 
            // mwaLayoutControlItem6
            // 
            this.mwaLayoutControlItem6.Control = this.mwaCheckEdit4;
            this.mwaLayoutControlItem6.CustomizationFormText = "mwaLayoutControlItem6";
            this.mwaLayoutControlItem6.Location = new System.Drawing.Point(0, 69);
            this.mwaLayoutControlItem6.Name = "mwaLayoutControlItem6";
            this.mwaLayoutControlItem6.Size = new System.Drawing.Size(613, 23);
            this.mwaLayoutControlItem6.Text = "mwaLayoutControlItem6";
            this.mwaLayoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.mwaLayoutControlItem6.TextToControlDistance = 0;
            this.mwaLayoutControlItem6.TextVisible = false;
            // 
            // mwaLayoutControlItem7
            // 
            this.mwaLayoutControlItem7.Control = this.mwaCheckEdit5;
            this.mwaLayoutControlItem7.CustomizationFormText = "mwaLayoutControlItem7";
            this.mwaLayoutControlItem7.Location = new System.Drawing.Point(0, 92);
            this.mwaLayoutControlItem7.Name = "mwaLayoutControlItem7";
            this.mwaLayoutControlItem7.Size = new System.Drawing.Size(613, 23);
            this.mwaLayoutControlItem7.Text = "mwaLayoutControlItem7";
            this.mwaLayoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.mwaLayoutControlItem7.TextToControlDistance = 0;
            this.mwaLayoutControlItem7.TextVisible = false;
            // 
            // frmBetaTest
            // 
            this.AcceptButton = this.mwaBtOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 476);
            this.Controls.Add(this.mwaLayoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBetaTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تنظیمات مبتدی (آزمایشگاهی)";
            this.Load += new System.EventHandler(this.XBeginnerOptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControl1)).EndInit();
            this.mwaLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaCheckEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaSimpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaEmptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mwaLayoutControlItem7)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Events
        private void mwaBtOk_Click(object sender, EventArgs e)
        {
                // Hides rather than closes, so the form is not disposed and its check editors keep
                // their state. No DialogResult is set, so a ShowDialog caller cannot tell OK from
                // other ways of closing.
                this.Hide();
        }

        private void XBeginnerOptionsForm_Load(object sender, EventArgs e)
        {
            mwaSimpleLabelItem1.Text = mwaLabelText;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form and ends the message loop, not just this
            // dialog.
            Application.Exit();
        }

        private void mwaCheckEdit5_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
