/*
 * A settings panel that shows a "prompt for login" check box and a user-name combo box, backed by
 * the "PromptLogin" and "UserName" entries under SettingsPaths.Application. GetSettings copies the
 * stored values into the controls, and SaveSettings writes the controls back. RestoreDefaults
 * overwrites the stored values and then reloads the controls through GetSettings.
 */
namespace AldaVio.SettingsForm
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucSecurity : XtraUserControl, ISettingsControlPanel
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleLabelItem simpleLabelItem1;
        private SimpleLabelItem simpleLabelItem2;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private ComboBoxEdit cboUserName;
        private CheckEdit chkPromptLogin;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem4;
        private SimpleLabelItem simpleLabelItem3;
        private EmptySpaceItem emptySpaceItem8;
        private LayoutControlItem layoutControlItem14;
        private SimpleLabelItem simpleLabelItem17;

        public ucSecurity()
        {
            this.InitializeComponent();
        }

        private void ucSecurity_Load(object sender, EventArgs e)
        {
        }

        public void GetSettings(Workspace ws)
        {
            bool result;
            // A missing entry falls back to "False". A value bool.TryParse rejects also leaves the
            // box unchecked. For example, "True" checks it, and "yes" fails to parse and gives
            // false.
            chkPromptLogin.Checked = bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "PromptLogin", false.ToString()), out result) && result;

            cboUserName.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "UserName", null);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.cboUserName = new ComboBoxEdit();
            this.chkPromptLogin = new CheckEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.simpleLabelItem1 = new SimpleLabelItem();
            this.simpleLabelItem2 = new SimpleLabelItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.simpleLabelItem3 = new SimpleLabelItem();
            this.emptySpaceItem8 = new EmptySpaceItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.simpleLabelItem17 = new SimpleLabelItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.cboUserName.Properties).BeginInit();
            ((ISupportInitialize)this.chkPromptLogin.Properties).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.simpleLabelItem1).BeginInit();
            ((ISupportInitialize)this.simpleLabelItem2).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem4).BeginInit();
            ((ISupportInitialize)this.simpleLabelItem3).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem8).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem14).BeginInit();
            ((ISupportInitialize)this.simpleLabelItem17).BeginInit();
            base.SuspendLayout();
            this.layoutControl1.Controls.Add(this.cboUserName);
            this.layoutControl1.Controls.Add(this.chkPromptLogin);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(459, 323);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.cboUserName.Location = new Point(132, 167);
            this.cboUserName.Name = "cboUserName";
            this.cboUserName.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboUserName.Properties.Items.AddRange(new object[] { "Value1", "Value2" });
            this.cboUserName.Size = new Size(315, 20);
            this.cboUserName.StyleController = this.layoutControl1;
            this.cboUserName.TabIndex = 5;
            this.chkPromptLogin.Location = new Point(12, 144);
            this.chkPromptLogin.Name = "chkPromptLogin";
            this.chkPromptLogin.Properties.Caption = "Prompt for login";
            this.chkPromptLogin.Size = new Size(435, 19);
            this.chkPromptLogin.StyleController = this.layoutControl1;
            this.chkPromptLogin.TabIndex = 4;
            this.chkPromptLogin.CheckedChanged += new EventHandler(this.chkPromptLogin_CheckedChanged);
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.simpleLabelItem1, this.simpleLabelItem2, this.emptySpaceItem2, this.layoutControlItem1, this.emptySpaceItem4, this.simpleLabelItem3, this.emptySpaceItem8, this.emptySpaceItem3, this.layoutControlItem14, this.simpleLabelItem17 });
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(459, 323);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            this.simpleLabelItem1.AppearanceItemCaption.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.CustomizationFormText = "Security";
            this.simpleLabelItem1.Location = new Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new Size(439, 23);
            this.simpleLabelItem1.Text = "Security";
            this.simpleLabelItem1.TextSize = new Size(399, 19);
            this.simpleLabelItem2.CustomizationFormText = "Login Credentials";
            this.simpleLabelItem2.Location = new Point(11, 23);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new Size(428, 17);
            this.simpleLabelItem2.Text = "Login Credentials";
            this.simpleLabelItem2.TextSize = new Size(399, 13);
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new Point(0, 23);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(11, 17);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            this.layoutControlItem1.Control = this.chkPromptLogin;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 132);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(439, 23);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new Point(0, 86);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new Size(439, 29);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new Size(0, 0);
            this.simpleLabelItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem3.AppearanceItemCaption.TextOptions.VAlignment = VertAlignment.Top;
            this.simpleLabelItem3.AppearanceItemCaption.TextOptions.WordWrap = WordWrap.Wrap;
            this.simpleLabelItem3.CustomizationFormText = "simpleLabelItem3";
            this.simpleLabelItem3.Location = new Point(35, 40);
            this.simpleLabelItem3.MaxSize = new Size(0, 46);
            this.simpleLabelItem3.MinSize = new Size(54, 46);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new Size(404, 46);
            this.simpleLabelItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.simpleLabelItem3.Text = "simpleLabelItem3";
            this.simpleLabelItem3.TextAlignMode = TextAlignModeItem.CustomSize;
            this.simpleLabelItem3.TextSize = new Size(50, 20);
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new Point(0, 179);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new Size(439, 124);
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new Size(0, 0);
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new Point(0, 40);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(35, 46);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            this.layoutControlItem14.Control = this.cboUserName;
            this.layoutControlItem14.CustomizationFormText = "Password:";
            this.layoutControlItem14.Location = new Point(0, 155);
            this.layoutControlItem14.Name = "layoutControlItem2";
            this.layoutControlItem14.Size = new Size(439, 24);
            this.layoutControlItem14.Text = "Password:";
            this.layoutControlItem14.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new Size(115, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            this.simpleLabelItem17.AppearanceItemCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.simpleLabelItem17.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem17.CustomizationFormText = "Should the AldaVio prompt for user credentials at login?";
            this.simpleLabelItem17.Location = new Point(0, 115);
            this.simpleLabelItem17.Name = "simpleLabelItem17";
            this.simpleLabelItem17.Size = new Size(439, 17);
            this.simpleLabelItem17.Text = "Should the AldaVio prompt for user credentials at login?";
            this.simpleLabelItem17.TextSize = new Size(399, 13);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.layoutControl1);
            base.Name = "ucSecurity";
            base.Size = new Size(459, 323);
            base.Load += new EventHandler(this.ucSecurity_Load);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.cboUserName.Properties).EndInit();
            ((ISupportInitialize)this.chkPromptLogin.Properties).EndInit();
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.simpleLabelItem1).EndInit();
            ((ISupportInitialize)this.simpleLabelItem2).EndInit();
            ((ISupportInitialize)this.emptySpaceItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.emptySpaceItem4).EndInit();
            ((ISupportInitialize)this.simpleLabelItem3).EndInit();
            ((ISupportInitialize)this.emptySpaceItem8).EndInit();
            ((ISupportInitialize)this.emptySpaceItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem14).EndInit();
            ((ISupportInitialize)this.simpleLabelItem17).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// This also fires when GetSettings changes Checked, so loading stored values updates the
        /// combo box's enabled state too.
        /// </summary>
        private void chkPromptLogin_CheckedChanged(object sender, EventArgs e)
        {
            this.cboUserName.Enabled = chkPromptLogin.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ISettingsControlPanel Members

        public void SaveSettings(Workspace ws)
        {
            // bool.ToString gives "True" or "False", which GetSettings reads back with
            // bool.TryParse.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "PromptLogin", chkPromptLogin.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "UserName", this.cboUserName.Text);
        }

        public void RestoreDefaults(Workspace ws)
        {
            // The store is reset first, so the GetSettings call below reloads the controls from
            // the new defaults rather than leaving them showing the old values.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "PromptLogin", false.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "UserName", null);
            this.GetSettings(ws);
        }

        #endregion
    }
}
