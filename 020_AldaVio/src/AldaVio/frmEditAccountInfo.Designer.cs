namespace AldaVio
{
    partial class frmEditAccountInfo
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
          if (disposing && (components != null))
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.tbProjectManager = new DevExpress.XtraEditors.TextEdit();
            this.accountInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.comboBoxNumber = new DevExpress.XtraEditors.TextEdit();
            this.tbNassEmail = new DevExpress.XtraEditors.TextEdit();
            this.tbContactInfo = new DevExpress.XtraEditors.TextEdit();
            this.tbNassURL = new DevExpress.XtraEditors.TextEdit();
            this.tbCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxName = new DevExpress.XtraEditors.TextEdit();
            this.comboProjState = new DevExpress.XtraEditors.TextEdit();
            this.tbWebUser = new DevExpress.XtraEditors.TextEdit();
            this.tbNassUser = new DevExpress.XtraEditors.TextEdit();
            this.tbLength = new DevExpress.XtraEditors.TextEdit();
            this.tbWidth = new DevExpress.XtraEditors.TextEdit();
            this.tbNassPwd = new DevExpress.XtraEditors.TextEdit();
            this.tbAddressInfo = new DevExpress.XtraEditors.TextEdit();
            this.tbWebPwd = new DevExpress.XtraEditors.TextEdit();
            this.tbURL = new DevExpress.XtraEditors.TextEdit();
            this.tbDesc = new DevExpress.XtraEditors.TextEdit();
            this.tbAddressInfoLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbDescLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tbProjectManagerLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbNassEmailLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbNassURLLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ccbNameLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboProjStateLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbWebUserLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbLengthLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbNassPwdLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ccbNumberLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbContactInfoLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbCompanyNameLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbNassUserLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbWebPwdLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbWidthLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbURLLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectManager.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContactInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProjState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddressInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddressInfoLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectManagerLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassEmailLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassURLLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbNameLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProjStateLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebUserLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLengthLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassPwdLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbNumberLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContactInfoLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyNameLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassUserLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebPwdLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWidthLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbURLLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.tbProjectManager);
            this.dataLayoutControl1.Controls.Add(this.comboBoxNumber);
            this.dataLayoutControl1.Controls.Add(this.tbNassEmail);
            this.dataLayoutControl1.Controls.Add(this.tbContactInfo);
            this.dataLayoutControl1.Controls.Add(this.tbNassURL);
            this.dataLayoutControl1.Controls.Add(this.tbCompanyName);
            this.dataLayoutControl1.Controls.Add(this.comboBoxName);
            this.dataLayoutControl1.Controls.Add(this.comboProjState);
            this.dataLayoutControl1.Controls.Add(this.tbWebUser);
            this.dataLayoutControl1.Controls.Add(this.tbNassUser);
            this.dataLayoutControl1.Controls.Add(this.tbLength);
            this.dataLayoutControl1.Controls.Add(this.tbWidth);
            this.dataLayoutControl1.Controls.Add(this.tbNassPwd);
            this.dataLayoutControl1.Controls.Add(this.tbAddressInfo);
            this.dataLayoutControl1.Controls.Add(this.tbWebPwd);
            this.dataLayoutControl1.Controls.Add(this.tbURL);
            this.dataLayoutControl1.Controls.Add(this.tbDesc);
            this.dataLayoutControl1.DataSource = this.accountInfoBindingSource;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tbAddressInfoLayoutItem,
            this.tbDescLayoutItem});
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 51);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layout;
            this.dataLayoutControl1.Size = new System.Drawing.Size(631, 251);
            this.dataLayoutControl1.TabIndex = 4;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // tbProjectManager
            // 
            this.tbProjectManager.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "ContactName", true));
            this.tbProjectManager.Location = new System.Drawing.Point(109, 12);
            this.tbProjectManager.Name = "tbProjectManager";
            this.tbProjectManager.Size = new System.Drawing.Size(205, 20);
            this.tbProjectManager.StyleController = this.dataLayoutControl1;
            this.tbProjectManager.TabIndex = 4;
            // 
            // accountInfoBindingSource
            // 
            this.accountInfoBindingSource.DataSource = typeof(AldaVio.ProjectFile.DAL.AccountInfo);
            // 
            // comboBoxNumber
            // 
            this.comboBoxNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "ContactPhone", true));
            this.comboBoxNumber.Location = new System.Drawing.Point(415, 12);
            this.comboBoxNumber.Name = "comboBoxNumber";
            this.comboBoxNumber.Size = new System.Drawing.Size(204, 20);
            this.comboBoxNumber.StyleController = this.dataLayoutControl1;
            this.comboBoxNumber.TabIndex = 5;
            // 
            // tbNassEmail
            // 
            this.tbNassEmail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "ContactEmail", true));
            this.tbNassEmail.Location = new System.Drawing.Point(109, 36);
            this.tbNassEmail.Name = "tbNassEmail";
            this.tbNassEmail.Size = new System.Drawing.Size(205, 20);
            this.tbNassEmail.StyleController = this.dataLayoutControl1;
            this.tbNassEmail.TabIndex = 6;
            // 
            // tbContactInfo
            // 
            this.tbContactInfo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "ContactFax", true));
            this.tbContactInfo.Location = new System.Drawing.Point(415, 36);
            this.tbContactInfo.Name = "tbContactInfo";
            this.tbContactInfo.Size = new System.Drawing.Size(204, 20);
            this.tbContactInfo.StyleController = this.dataLayoutControl1;
            this.tbContactInfo.TabIndex = 7;
            // 
            // tbNassURL
            // 
            this.tbNassURL.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "AccountWebsite", true));
            this.tbNassURL.Location = new System.Drawing.Point(109, 60);
            this.tbNassURL.Name = "tbNassURL";
            this.tbNassURL.Size = new System.Drawing.Size(205, 20);
            this.tbNassURL.StyleController = this.dataLayoutControl1;
            this.tbNassURL.TabIndex = 8;
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "AccountName", true));
            this.tbCompanyName.Location = new System.Drawing.Point(415, 60);
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(204, 20);
            this.tbCompanyName.StyleController = this.dataLayoutControl1;
            this.tbCompanyName.TabIndex = 9;
            // 
            // comboBoxName
            // 
            this.comboBoxName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "AccountName", true));
            this.comboBoxName.Location = new System.Drawing.Point(109, 84);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(510, 20);
            this.comboBoxName.StyleController = this.dataLayoutControl1;
            this.comboBoxName.TabIndex = 10;
            // 
            // comboProjState
            // 
            this.comboProjState.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "AccountState", true));
            this.comboProjState.Location = new System.Drawing.Point(109, 108);
            this.comboProjState.Name = "comboProjState";
            this.comboProjState.Size = new System.Drawing.Size(510, 20);
            this.comboProjState.StyleController = this.dataLayoutControl1;
            this.comboProjState.TabIndex = 11;
            // 
            // tbWebUser
            // 
            this.tbWebUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "User1", true));
            this.tbWebUser.Location = new System.Drawing.Point(109, 132);
            this.tbWebUser.Name = "tbWebUser";
            this.tbWebUser.Size = new System.Drawing.Size(130, 20);
            this.tbWebUser.StyleController = this.dataLayoutControl1;
            this.tbWebUser.TabIndex = 12;
            // 
            // tbNassUser
            // 
            this.tbNassUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "User2", true));
            this.tbNassUser.Location = new System.Drawing.Point(340, 132);
            this.tbNassUser.Name = "tbNassUser";
            this.tbNassUser.Size = new System.Drawing.Size(84, 20);
            this.tbNassUser.StyleController = this.dataLayoutControl1;
            this.tbNassUser.TabIndex = 13;
            // 
            // tbLength
            // 
            this.tbLength.Location = new System.Drawing.Point(109, 156);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(204, 20);
            this.tbLength.StyleController = this.dataLayoutControl1;
            this.tbLength.TabIndex = 15;
            // 
            // tbWidth
            // 
            this.tbWidth.Location = new System.Drawing.Point(414, 156);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(205, 20);
            this.tbWidth.StyleController = this.dataLayoutControl1;
            this.tbWidth.TabIndex = 16;
            // 
            // tbNassPwd
            // 
            this.tbNassPwd.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "User4", true));
            this.tbNassPwd.Location = new System.Drawing.Point(109, 180);
            this.tbNassPwd.Name = "tbNassPwd";
            this.tbNassPwd.Size = new System.Drawing.Size(204, 20);
            this.tbNassPwd.StyleController = this.dataLayoutControl1;
            this.tbNassPwd.TabIndex = 17;
            // 
            // tbAddressInfo
            // 
            this.tbAddressInfo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "AccountAddress1", true));
            this.tbAddressInfo.Location = new System.Drawing.Point(0, 0);
            this.tbAddressInfo.Name = "tbAddressInfo";
            this.tbAddressInfo.Size = new System.Drawing.Size(0, 20);
            this.tbAddressInfo.StyleController = this.dataLayoutControl1;
            this.tbAddressInfo.TabIndex = 18;
            // 
            // tbWebPwd
            // 
            this.tbWebPwd.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "User3", true));
            this.tbWebPwd.Location = new System.Drawing.Point(525, 132);
            this.tbWebPwd.Name = "tbWebPwd";
            this.tbWebPwd.Size = new System.Drawing.Size(94, 20);
            this.tbWebPwd.StyleController = this.dataLayoutControl1;
            this.tbWebPwd.TabIndex = 14;
            // 
            // tbURL
            // 
            this.tbURL.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.accountInfoBindingSource, "AccountWebsite", true));
            this.tbURL.Location = new System.Drawing.Point(414, 180);
            this.tbURL.Name = "tbURL";
            this.tbURL.Size = new System.Drawing.Size(205, 20);
            this.tbURL.StyleController = this.dataLayoutControl1;
            this.tbURL.TabIndex = 19;
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(0, 0);
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(0, 20);
            this.tbDesc.StyleController = this.dataLayoutControl1;
            this.tbDesc.TabIndex = 20;
            // 
            // tbAddressInfoLayoutItem
            // 
            this.tbAddressInfoLayoutItem.Control = this.tbAddressInfo;
            this.tbAddressInfoLayoutItem.CustomizationFormText = "Address Information";
            this.tbAddressInfoLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.tbAddressInfoLayoutItem.Name = "tbAddressInfoLayoutItem";
            this.tbAddressInfoLayoutItem.Size = new System.Drawing.Size(0, 0);
            this.tbAddressInfoLayoutItem.Text = "Address Information";
            this.tbAddressInfoLayoutItem.TextSize = new System.Drawing.Size(50, 20);
            this.tbAddressInfoLayoutItem.TextToControlDistance = 5;
            // 
            // tbDescLayoutItem
            // 
            this.tbDescLayoutItem.Control = this.tbDesc;
            this.tbDescLayoutItem.CustomizationFormText = "Description";
            this.tbDescLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.tbDescLayoutItem.Name = "tbDescLayoutItem";
            this.tbDescLayoutItem.Size = new System.Drawing.Size(0, 0);
            this.tbDescLayoutItem.Text = "Description";
            this.tbDescLayoutItem.TextSize = new System.Drawing.Size(50, 20);
            this.tbDescLayoutItem.TextToControlDistance = 5;
            // 
            // layout
            // 
            this.layout.CustomizationFormText = "Root";
            this.layout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tbProjectManagerLayoutItem,
            this.tbNassEmailLayoutItem,
            this.tbNassURLLayoutItem,
            this.ccbNameLayoutItem,
            this.comboProjStateLayoutItem,
            this.tbWebUserLayoutItem,
            this.tbLengthLayoutItem,
            this.tbNassPwdLayoutItem,
            this.ccbNumberLayoutItem,
            this.tbContactInfoLayoutItem,
            this.tbCompanyNameLayoutItem,
            this.tbNassUserLayoutItem,
            this.tbWebPwdLayoutItem,
            this.tbWidthLayoutItem,
            this.tbURLLayoutItem,
            this.emptySpaceItem1});
            this.layout.Location = new System.Drawing.Point(0, 0);
            this.layout.Name = "layout";
            this.layout.Size = new System.Drawing.Size(631, 251);
            this.layout.Text = "Root";
            this.layout.TextVisible = false;
            // 
            // tbProjectManagerLayoutItem
            // 
            this.tbProjectManagerLayoutItem.Control = this.tbProjectManager;
            this.tbProjectManagerLayoutItem.CustomizationFormText = "Project Manager";
            this.tbProjectManagerLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.tbProjectManagerLayoutItem.Name = "tbProjectManagerLayoutItem";
            this.tbProjectManagerLayoutItem.Size = new System.Drawing.Size(306, 24);
            this.tbProjectManagerLayoutItem.Text = "Project Manager";
            this.tbProjectManagerLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbNassEmailLayoutItem
            // 
            this.tbNassEmailLayoutItem.Control = this.tbNassEmail;
            this.tbNassEmailLayoutItem.CustomizationFormText = "Nass Email";
            this.tbNassEmailLayoutItem.Location = new System.Drawing.Point(0, 24);
            this.tbNassEmailLayoutItem.Name = "tbNassEmailLayoutItem";
            this.tbNassEmailLayoutItem.Size = new System.Drawing.Size(306, 24);
            this.tbNassEmailLayoutItem.Text = "Nass Email";
            this.tbNassEmailLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbNassURLLayoutItem
            // 
            this.tbNassURLLayoutItem.Control = this.tbNassURL;
            this.tbNassURLLayoutItem.CustomizationFormText = "Nass URL";
            this.tbNassURLLayoutItem.Location = new System.Drawing.Point(0, 48);
            this.tbNassURLLayoutItem.Name = "tbNassURLLayoutItem";
            this.tbNassURLLayoutItem.Size = new System.Drawing.Size(306, 24);
            this.tbNassURLLayoutItem.Text = "Nass URL";
            this.tbNassURLLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // ccbNameLayoutItem
            // 
            this.ccbNameLayoutItem.Control = this.comboBoxName;
            this.ccbNameLayoutItem.CustomizationFormText = "Name";
            this.ccbNameLayoutItem.Location = new System.Drawing.Point(0, 72);
            this.ccbNameLayoutItem.Name = "ccbNameLayoutItem";
            this.ccbNameLayoutItem.Size = new System.Drawing.Size(611, 24);
            this.ccbNameLayoutItem.Text = "Name";
            this.ccbNameLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // comboProjStateLayoutItem
            // 
            this.comboProjStateLayoutItem.Control = this.comboProjState;
            this.comboProjStateLayoutItem.CustomizationFormText = "Project State";
            this.comboProjStateLayoutItem.Location = new System.Drawing.Point(0, 96);
            this.comboProjStateLayoutItem.Name = "comboProjStateLayoutItem";
            this.comboProjStateLayoutItem.Size = new System.Drawing.Size(611, 24);
            this.comboProjStateLayoutItem.Text = "Project State";
            this.comboProjStateLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbWebUserLayoutItem
            // 
            this.tbWebUserLayoutItem.Control = this.tbWebUser;
            this.tbWebUserLayoutItem.CustomizationFormText = "Web User";
            this.tbWebUserLayoutItem.Location = new System.Drawing.Point(0, 120);
            this.tbWebUserLayoutItem.Name = "tbWebUserLayoutItem";
            this.tbWebUserLayoutItem.Size = new System.Drawing.Size(231, 24);
            this.tbWebUserLayoutItem.Text = "Web User";
            this.tbWebUserLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbLengthLayoutItem
            // 
            this.tbLengthLayoutItem.Control = this.tbLength;
            this.tbLengthLayoutItem.CustomizationFormText = "Length";
            this.tbLengthLayoutItem.Location = new System.Drawing.Point(0, 144);
            this.tbLengthLayoutItem.Name = "tbLengthLayoutItem";
            this.tbLengthLayoutItem.Size = new System.Drawing.Size(305, 24);
            this.tbLengthLayoutItem.Text = "Length";
            this.tbLengthLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbNassPwdLayoutItem
            // 
            this.tbNassPwdLayoutItem.Control = this.tbNassPwd;
            this.tbNassPwdLayoutItem.CustomizationFormText = "Nass Password";
            this.tbNassPwdLayoutItem.Location = new System.Drawing.Point(0, 168);
            this.tbNassPwdLayoutItem.Name = "tbNassPwdLayoutItem";
            this.tbNassPwdLayoutItem.Size = new System.Drawing.Size(305, 24);
            this.tbNassPwdLayoutItem.Text = "Nass Password";
            this.tbNassPwdLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // ccbNumberLayoutItem
            // 
            this.ccbNumberLayoutItem.Control = this.comboBoxNumber;
            this.ccbNumberLayoutItem.CustomizationFormText = "Number";
            this.ccbNumberLayoutItem.Location = new System.Drawing.Point(306, 0);
            this.ccbNumberLayoutItem.Name = "ccbNumberLayoutItem";
            this.ccbNumberLayoutItem.Size = new System.Drawing.Size(305, 24);
            this.ccbNumberLayoutItem.Text = "Number";
            this.ccbNumberLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbContactInfoLayoutItem
            // 
            this.tbContactInfoLayoutItem.Control = this.tbContactInfo;
            this.tbContactInfoLayoutItem.CustomizationFormText = "Contact Info";
            this.tbContactInfoLayoutItem.Location = new System.Drawing.Point(306, 24);
            this.tbContactInfoLayoutItem.Name = "tbContactInfoLayoutItem";
            this.tbContactInfoLayoutItem.Size = new System.Drawing.Size(305, 24);
            this.tbContactInfoLayoutItem.Text = "Contact Info";
            this.tbContactInfoLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbCompanyNameLayoutItem
            // 
            this.tbCompanyNameLayoutItem.Control = this.tbCompanyName;
            this.tbCompanyNameLayoutItem.CustomizationFormText = "Company Name";
            this.tbCompanyNameLayoutItem.Location = new System.Drawing.Point(306, 48);
            this.tbCompanyNameLayoutItem.Name = "tbCompanyNameLayoutItem";
            this.tbCompanyNameLayoutItem.Size = new System.Drawing.Size(305, 24);
            this.tbCompanyNameLayoutItem.Text = "Company Name";
            this.tbCompanyNameLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbNassUserLayoutItem
            // 
            this.tbNassUserLayoutItem.Control = this.tbNassUser;
            this.tbNassUserLayoutItem.CustomizationFormText = "Nass User";
            this.tbNassUserLayoutItem.Location = new System.Drawing.Point(231, 120);
            this.tbNassUserLayoutItem.Name = "tbNassUserLayoutItem";
            this.tbNassUserLayoutItem.Size = new System.Drawing.Size(185, 24);
            this.tbNassUserLayoutItem.Text = "Nass User";
            this.tbNassUserLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbWebPwdLayoutItem
            // 
            this.tbWebPwdLayoutItem.Control = this.tbWebPwd;
            this.tbWebPwdLayoutItem.CustomizationFormText = "Web Password";
            this.tbWebPwdLayoutItem.Location = new System.Drawing.Point(416, 120);
            this.tbWebPwdLayoutItem.Name = "tbWebPwdLayoutItem";
            this.tbWebPwdLayoutItem.Size = new System.Drawing.Size(195, 24);
            this.tbWebPwdLayoutItem.Text = "Web Password";
            this.tbWebPwdLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbWidthLayoutItem
            // 
            this.tbWidthLayoutItem.Control = this.tbWidth;
            this.tbWidthLayoutItem.CustomizationFormText = "Width";
            this.tbWidthLayoutItem.Location = new System.Drawing.Point(305, 144);
            this.tbWidthLayoutItem.Name = "tbWidthLayoutItem";
            this.tbWidthLayoutItem.Size = new System.Drawing.Size(306, 24);
            this.tbWidthLayoutItem.Text = "Width";
            this.tbWidthLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // tbURLLayoutItem
            // 
            this.tbURLLayoutItem.Control = this.tbURL;
            this.tbURLLayoutItem.CustomizationFormText = "URL";
            this.tbURLLayoutItem.Location = new System.Drawing.Point(305, 168);
            this.tbURLLayoutItem.Name = "tbURLLayoutItem";
            this.tbURLLayoutItem.Size = new System.Drawing.Size(306, 24);
            this.tbURLLayoutItem.Text = "URL";
            this.tbURLLayoutItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 192);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(611, 39);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmEditAccountInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 330);
            this.Controls.Add(this.dataLayoutControl1);
            this.Name = "frmEditAccountInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Account Information";
            this.Load += new System.EventHandler(this.frmEditAccountInfo_Load);
            this.Controls.SetChildIndex(this.dataLayoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectManager.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContactInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProjState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddressInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddressInfoLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectManagerLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassEmailLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassURLLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbNameLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProjStateLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebUserLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLengthLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassPwdLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbNumberLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbContactInfoLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyNameLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNassUserLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWebPwdLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbWidthLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbURLLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.TextEdit tbProjectManager;
        private DevExpress.XtraEditors.TextEdit comboBoxName;
        private DevExpress.XtraEditors.TextEdit comboBoxNumber;
        private DevExpress.XtraEditors.TextEdit tbURL;
        private DevExpress.XtraEditors.TextEdit comboProjState;
        private DevExpress.XtraEditors.TextEdit tbWebUser;
        private DevExpress.XtraEditors.TextEdit tbContactInfo;
        private DevExpress.XtraEditors.TextEdit tbWidth;
        private DevExpress.XtraEditors.TextEdit tbLength;
        private DevExpress.XtraEditors.TextEdit tbCompanyName;
        private DevExpress.XtraEditors.TextEdit tbNassPwd;
        private DevExpress.XtraEditors.TextEdit tbNassEmail;
        private System.Windows.Forms.BindingSource accountInfoBindingSource;
        private DevExpress.XtraEditors.TextEdit tbNassUser;
        private DevExpress.XtraEditors.TextEdit tbNassURL;
        private DevExpress.XtraEditors.TextEdit tbWebPwd;
        private DevExpress.XtraEditors.TextEdit tbAddressInfo;
        private DevExpress.XtraEditors.TextEdit tbDesc;
        private DevExpress.XtraLayout.LayoutControlItem tbDescLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup layout;
        private DevExpress.XtraLayout.LayoutControlItem ccbNumberLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem ccbNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem comboProjStateLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbAddressInfoLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbCompanyNameLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbProjectManagerLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbContactInfoLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbWebUserLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbNassUserLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbNassEmailLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbNassURLLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbWebPwdLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbLengthLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbWidthLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbNassPwdLayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem tbURLLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private Workspace workspace1;
    }
}
