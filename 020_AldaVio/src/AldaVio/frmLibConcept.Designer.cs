namespace AldaVio
{
    partial class frmLibConcept
    {
        private Workspace workspace;
        private System.ComponentModel.IContainer components = null;
        private global::DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;

        private global::DevExpress.XtraEditors.PictureEdit pictureEditImage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImage;
        private DevExpress.XtraEditors.CheckEdit checkEditPromptAtStartup;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOKButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPromptAtStartup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemPlaceholder;

        private void frmLibConcept_Load(object sender, System.EventArgs e)
        {
        }

        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, AldaVio.Properties.Resources.Setting_PromptLibraryConcepts, this.checkEditPromptAtStartup.Checked.ToString());
            this.Dispose();
        }

        private void checkEditPromptAtStartup_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditPromptAtStartup = new global::DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new global::DevExpress.XtraEditors.SimpleButton();
            this.pictureEditImage = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOKButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPromptAtStartup = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemPlaceholder = new DevExpress.XtraLayout.EmptySpaceItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPromptAtStartup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOKButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPromptAtStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemPlaceholder)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControlMain
            //
            this.layoutControlMain.Controls.Add(this.checkEditPromptAtStartup);
            this.layoutControlMain.Controls.Add(this.simpleButtonOK);
            this.layoutControlMain.Controls.Add(this.pictureEditImage);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = AldaVio.Properties.Resources.Name_LayoutControlMain;
            this.layoutControlMain.Root = this.layoutControlGroupRoot;
            this.layoutControlMain.Size = new System.Drawing.Size(713, 535);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = AldaVio.Properties.Resources.Text_LayoutControlMain;
            // 
            // checkEditPromptAtStartup
            // 
            this.checkEditPromptAtStartup.Location = new System.Drawing.Point(493, 501);
            this.checkEditPromptAtStartup.Name = AldaVio.Properties.Resources.Name_CheckEditPromptAtStartup;
            this.checkEditPromptAtStartup.Properties.Caption = AldaVio.Properties.Resources.Caption_CheckEditPromptAtStartup;
            this.checkEditPromptAtStartup.Size = new System.Drawing.Size(115, 18);
            this.checkEditPromptAtStartup.StyleController = this.layoutControlMain;
            this.checkEditPromptAtStartup.TabIndex = 6;
            this.checkEditPromptAtStartup.CheckedChanged += new System.EventHandler(this.checkEditPromptAtStartup_CheckedChanged);
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new System.Drawing.Point(612, 501);
            this.simpleButtonOK.Name = AldaVio.Properties.Resources.Name_SimpleButtonOK;
            this.simpleButtonOK.Size = new System.Drawing.Size(89, 22);
            this.simpleButtonOK.StyleController = this.layoutControlMain;
            this.simpleButtonOK.TabIndex = 5;
            this.simpleButtonOK.Text = AldaVio.Properties.Resources.Text_SimpleButtonOK;
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            //
            // pictureEditImage
            //
            this.pictureEditImage.EditValue = global::AldaVio.Properties.Resources.EquipLibConcept1;
            this.pictureEditImage.Location = new System.Drawing.Point(12, 12);
            this.pictureEditImage.Name = AldaVio.Properties.Resources.Name_PictureEditImage;
            this.pictureEditImage.Size = new System.Drawing.Size(689, 485);
            this.pictureEditImage.StyleController = this.layoutControlMain;
            this.pictureEditImage.TabIndex = 4;
            //
            // layoutControlGroupRoot
            //
            this.layoutControlGroupRoot.CustomizationFormText = AldaVio.Properties.Resources.Text_LayoutControlMain;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItemImage, this.layoutControlItemOKButton, this.layoutControlItemPromptAtStartup, this.emptySpaceItemPlaceholder });
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = AldaVio.Properties.Resources.Name_LayoutControlMain;
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(713, 535);
            this.layoutControlGroupRoot.Text = AldaVio.Properties.Resources.Text_LayoutControlGroupRoot;
            this.layoutControlGroupRoot.TextVisible = false;
            //
            // layoutControlItemImage
            //
            this.layoutControlItemImage.Control = this.pictureEditImage;
            this.layoutControlItemImage.CustomizationFormText = AldaVio.Properties.Resources.Text_PictureEditImage;
            this.layoutControlItemImage.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemImage.Name = AldaVio.Properties.Resources.Name_PictureEditImage;
            this.layoutControlItemImage.Size = new System.Drawing.Size(693, 489);
            this.layoutControlItemImage.Text = AldaVio.Properties.Resources.Text_LayoutControlItemImage;
            this.layoutControlItemImage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemImage.TextToControlDistance = 0;
            this.layoutControlItemImage.TextVisible = false;
            //layoutControlItemOKButton
            this.layoutControlItemOKButton.Control = this.simpleButtonOK;
            this.layoutControlItemOKButton.CustomizationFormText = AldaVio.Properties.Resources.Name_SimpleButtonOK;
            this.layoutControlItemOKButton.Location = new System.Drawing.Point(600, 489);
            this.layoutControlItemOKButton.Name = AldaVio.Properties.Resources.Name_LayoutControlItemOKButton;
            this.layoutControlItemOKButton.Size = new System.Drawing.Size(93, 26);
            this.layoutControlItemOKButton.Text = AldaVio.Properties.Resources.Text_SimpleButtonOK;
            this.layoutControlItemOKButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOKButton.TextToControlDistance = 0;
            this.layoutControlItemOKButton.TextVisible = false;

            //layoutControlItemPromptAtStartup
            this.layoutControlItemPromptAtStartup.Control = this.checkEditPromptAtStartup;
            this.layoutControlItemPromptAtStartup.CustomizationFormText = AldaVio.Properties.Resources.Caption_CheckEditPromptAtStartup;
            this.layoutControlItemPromptAtStartup.Location = new System.Drawing.Point(481, 489);
            this.layoutControlItemPromptAtStartup.Name = AldaVio.Properties.Resources.Name_LayoutControlItemCheckEditPromptAtStartup;
            this.layoutControlItemPromptAtStartup.Size = new System.Drawing.Size(119, 26);
            this.layoutControlItemPromptAtStartup.Text = AldaVio.Properties.Resources.Text_LayoutControlItemPromptAtStartup;
            this.layoutControlItemPromptAtStartup.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPromptAtStartup.TextToControlDistance = 0;
            this.layoutControlItemPromptAtStartup.TextVisible = false;
            //EMPTYSPACEITEM
            this.emptySpaceItemPlaceholder.CustomizationFormText = AldaVio.Properties.Resources.CustomizationFormText_EmptySpaceItem;
            this.emptySpaceItemPlaceholder.Location = new System.Drawing.Point(0, 489);
            this.emptySpaceItemPlaceholder.Name = AldaVio.Properties.Resources.Name_LayoutControlItemPlacehold;
            this.emptySpaceItemPlaceholder.Size = new System.Drawing.Size(481, 26);
            this.emptySpaceItemPlaceholder.Text = AldaVio.Properties.Resources.Text_EmptySpaceItem;
            this.emptySpaceItemPlaceholder.TextSize = new System.Drawing.Size(0, 0);
            //
            // frmLibConcept
            //
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 535);
            this.Controls.Add(this.layoutControlMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = AldaVio.Properties.Resources.Name_XtraFormLibraryConceptFrom;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = AldaVio.Properties.Resources.Text_XtraFormLibraryConcept;
            this.Load += new System.EventHandler(this.frmLibConcept_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPromptAtStartup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOKButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPromptAtStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemPlaceholder)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
