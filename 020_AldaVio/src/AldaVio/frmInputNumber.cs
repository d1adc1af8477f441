/*
 * A modal dialog that asks for one whole number. The constructor sets the title, the prompt and
 * the starting value, and the user edits the number in a spin editor. OK copies the editor's value
 * into SelectedValue and closes with DialogResult.OK. Cancel closes through its DialogResult and
 * leaves the starting value, so callers should check the result first.
 */
namespace AldaVio
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using DevExpress.XtraLayout;

  public class frmInputNumber : DevExpress.XtraEditors.XtraForm
  {
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SpinEdit spinValue;
    private DevExpress.XtraEditors.LabelControl lblPrompt;
    private DevExpress.XtraEditors.SimpleButton btnOK;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem lciValue;
    private DevExpress.XtraLayout.LayoutControlItem lciOK;
    private DevExpress.XtraLayout.LayoutControlItem lciCancel;
    private DevExpress.XtraLayout.LayoutControlItem lciPrompt;
    /// <summary>
    /// Holds the constructor's value until OK is clicked or the setter is used.
    /// </summary>
    private int selectedValue;

    private IContainer components;

    /// <summary>
    /// caption is the window title, whatToEnter the prompt above the editor, value the number
    /// shown first.
    /// </summary>
    public frmInputNumber(string caption, string whatToEnter, int value)
    {
      this.InitializeComponent();
      this.Text = caption;
      this.lblPrompt.Text = whatToEnter;
      // This must come after InitializeComponent, which resets the editor to zero.
      this.spinValue.EditValue = value;
      this.selectedValue = value;
    }

    protected override void Dispose(bool disposing)
    {
      if (null != this.components && disposing)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.spinValue = new DevExpress.XtraEditors.SpinEdit();
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.lblPrompt = new DevExpress.XtraEditors.LabelControl();
      this.btnOK = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lciOK = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciPrompt = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciValue = new DevExpress.XtraLayout.LayoutControlItem();
      this.spinValue.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControl).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.lciOK).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.lciCancel).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.lciPrompt).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.lciValue).BeginInit();
      this.SuspendLayout();

      this.spinValue.EditValue = new decimal(new int[]
      {
        0,
        0,
        0,
        0
      });
      this.spinValue.Location = new System.Drawing.Point(12, 29);
      this.spinValue.Name = "ñGÇÔûÅÚðþÃ3à@,$ßñüK>ÍÈ|I";
      this.spinValue.Properties.Buttons.AddRange(
        new DevExpress.XtraEditors.Controls.EditorButton[]
        {
          new DevExpress.XtraEditors.Controls.EditorButton()
        }
      );
      this.spinValue.Size = new System.Drawing.Size(85, 20);
      this.spinValue.StyleController = this.layoutControl;
      this.spinValue.TabIndex = 0;

      this.layoutControl.Controls.Add(this.lblPrompt);
      this.layoutControl.Controls.Add(this.btnOK);
      this.layoutControl.Controls.Add(this.btnCancel);
      this.layoutControl.Controls.Add(this.spinValue);
      this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl.Location = new System.Drawing.Point(0, 0);
      this.layoutControl.Name = "ÉÜ×Õá0¬çÏÎÉçYaÙï";
      this.layoutControl.OptionsView.AllowHotTrack = true;
      this.layoutControl.OptionsView.DrawItemBorders = true;
      this.layoutControl.Root = this.layoutControlGroup;
      this.layoutControl.Size = new System.Drawing.Size(326, 64);
      this.layoutControl.TabIndex = 4;
      this.layoutControl.Text = "7¨åøâºQÙì%Ø|RË]Aèö×eþàEÒ2\u0089@tí¾ÛéàÆîYÕ\u008aîÊôÙùÍ¬Bý©LE\u0081ïöÀ\u009e\u0095ÍH÷XþN`\"\u0090V";

      this.lblPrompt.Location = new System.Drawing.Point(12, 12);
      this.lblPrompt.Name = "\u00ED§Y_döü¶ýÀèüû£©ñ¿/Ùz©±£çöß»qÅ¢0%Ö¶7ÎfÕæ±ÊýòÛÈ";
      this.lblPrompt.Size = new System.Drawing.Size(63, 13);
      this.lblPrompt.StyleController = this.layoutControl;
      this.lblPrompt.TabIndex = 3;
      this.lblPrompt.Text = "labelControl1";

      this.btnOK.Location = new System.Drawing.Point(101, 29);
      this.btnOK.Name = "&aÍõã>þÙlçüÛP×ôÍþÈvéÏ";
      this.btnOK.Size = new System.Drawing.Size(100, 22);
      this.btnOK.StyleController = this.layoutControl;
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "&OK";
      this.btnOK.Click += new EventHandler(this.btnOK_Click);

      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(205, 29);
      this.btnCancel.Name = ",KDX-LáÂà^JªßzyÉ]Ì/aK&{«c¶R^h~gÔ_z/(ÍÆý©jíôÅ";
      this.btnCancel.Size = new System.Drawing.Size(109, 22);
      this.btnCancel.StyleController = this.layoutControl;
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";

      this.layoutControlGroup.CustomizationFormText = "xÓò1uÎ¥Nn¾Y0öÃÆ[aüûÚ£Z.qÆD";
      this.layoutControlGroup.Items.AddRange(
        new DevExpress.XtraLayout.BaseLayoutItem[]
        {
          this.lciOK,
          this.lciCancel,
          this.lciPrompt,
          this.lciValue
        }
      );
      this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup.Name = "kÎªiÞG»jNÕiêâÖ>ýÙçSCê/];}";
      this.layoutControlGroup.Size = new System.Drawing.Size(326, 64);
      this.layoutControlGroup.Text = "9£ì.F]l=¥úÀò\u008d°ëh¹¶";
      this.layoutControlGroup.TextVisible = false;

      this.lciOK.Control = this.btnOK;
      this.lciOK.CustomizationFormText = "iÖ90gãi76ñÊî¯|Ì¶XþN";
      this.lciOK.Location = new System.Drawing.Point(89, 17);
      this.lciOK.Name = "±TaH¹Ãgà^ÅÃÂqbÜQíá2fÐ>Ü";
      this.lciOK.Size = new System.Drawing.Size(104, 27);
      this.lciOK.Text = "Enter a value between 1 and 16 :";
      this.lciOK.TextSize = new System.Drawing.Size(0, 0);
      this.lciOK.TextToControlDistance = 0;
      this.lciOK.TextVisible = false;

      this.lciCancel.Control = this.btnCancel;
      this.lciCancel.CustomizationFormText = "fë:BO®X³=Âû3â+Ê3©µù¨óÁû+";
      this.lciCancel.Location = new System.Drawing.Point(193, 17);
      this.lciCancel.Name = "eÁMÑ^ðÎéÐ+¡÷ã£êUÈµEüÙÞ";
      this.lciCancel.Size = new System.Drawing.Size(113, 27);
      this.lciCancel.Text = "¯¨D\u00adyÎÖõÓe¡)Õ@ÈìÑnË@";
      this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
      this.lciCancel.TextToControlDistance = 0;
      this.lciCancel.TextVisible = false;

      this.lciPrompt.Control = this.lblPrompt;
      this.lciPrompt.CustomizationFormText = "Í¡K>k³»ë§qefÒ1)°äÊèÝ³¯<÷àF\u00ad$õóäÞ";
      this.lciPrompt.Location = new System.Drawing.Point(0, 0);
      this.lciPrompt.Name = "Íágw*ÏBíIÔý;6Ï¿AýH,mÞuT5";
      this.lciPrompt.Size = new System.Drawing.Size(306, 17);
      this.lciPrompt.Text = "Select Value :";
      this.lciPrompt.TextSize = new System.Drawing.Size(0, 0);
      this.lciPrompt.TextToControlDistance = 0;
      this.lciPrompt.TextVisible = false;

      this.lciValue.Control = this.spinValue;
      this.lciValue.CustomizationFormText = "aÌHq+ñ?£!JâÙúßÊò§| ÀjF¯¼XÀÈs8";
      this.lciValue.Location = new System.Drawing.Point(0, 17);
      this.lciValue.Name = "ïcñÙÉ4.\u008fÏ²2Øñ<Íáç4<ËønR¾ì::V";
      this.lciValue.Size = new System.Drawing.Size(89, 27);
      this.lciValue.Text = "\u00ab\u00b2n3Ö¿RÛ0ýUË3Û¾Ù SnãÓ";
      this.lciValue.TextSize = new System.Drawing.Size(0, 0);
      this.lciValue.TextToControlDistance = 0;
      this.lciValue.TextVisible = false;

      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(
        6F,
        13F
      );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(326, 64);
      this.Controls.Add(this.layoutControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "\u00a9ö\u00a4!\u0092á/ïsYö ÅöÄÂ$ÉÄìº";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Æ\u008f\u0095@\u0082«ÈœÜèzyyÅÆ\u0085ÓÀU¤Ù";
      this.Load += new EventHandler(this.frmInputNumber_Load);
      this.spinValue.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize)this.layoutControl).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.lciOK).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.lciCancel).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.lciPrompt).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.lciValue).EndInit();
      this.ResumeLayout(false);
    }

    public int SelectedValue
    {
      get => this.selectedValue;
      set => this.selectedValue = value;
    }

    private void frmInputNumber_Load(object sender, EventArgs e)
    {
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Convert.ToInt32 rounds a fraction to the nearest integer and sends ties to the even one,
      // so 2.5 gives 2.
      this.selectedValue = System.Convert.ToInt32(this.spinValue.EditValue);
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

  }
}
