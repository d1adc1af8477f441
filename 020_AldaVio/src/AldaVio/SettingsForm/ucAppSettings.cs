/*
 * Shows the application-wide options (remote presence threshold, remote read-only, unauthorized
 * viewing, remote connecting, remote database setting, skip autodetect, open last project) and
 * moves them to and from the settings store under SettingsPaths.Application. GetSettings reads
 * each stored string through SettingsUtilities, parses it, and sets the matching editor.
 * SaveSettings writes each editor's state back as a string under the same keys. RestoreDefaults
 * writes a default for every key and then calls GetSettings so the editors show what was just
 * stored. None of the three methods reads the Workspace argument; RestoreDefaults only passes it
 * on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace AldaVio.SettingsForm
{
    #region Field Declarations

    public class ucAppSettings : XtraUserControl, ISettingsControlPanel
    {
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControlAppSettings;
        private CheckEdit checkEditRemoteClientRead;
        private LayoutControlGroup layoutControlGroupRoot;
        /// <summary>
        /// Hosts checkEditRemoteClientRead, not an autodetect editor.
        /// </summary>
        private LayoutControlItem layoutControlItemAutoDetect;
        private SimpleLabelItem layoutControlItemRemotePresence;
        private SimpleLabelItem labelControlNetworkData;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem3;
        private CheckEdit checkEditAllowUnauthorizedUsersView;
        private ComboBoxEdit comboBoxEditRemotePresenceDetectionThreshold;
        /// <summary>
        /// Hosts the threshold combo box, not the skip-autodetect checkbox.
        /// </summary>
        private LayoutControlItem layoutControlItemSkipAutoDetectRemoteDB;
        /// <summary>
        /// Hosts checkEditAllowUnauthorizedUsersView.
        /// </summary>
        private LayoutControlItem layoutControlItemApplicationMode;
        private CheckEdit checkEditAllowRemoteConnecting;
        /// <summary>
        /// Hosts checkEditAllowRemoteConnecting inside layoutGroupRemoteDBSettings, above
        /// simpleLabelItemWarning.
        /// </summary>
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItemApplicationMode;
        private SimpleLabelItem simpleLabelItemWarning;
        private DevExpress.XtraEditors.ButtonEdit textBoxRemoteDatabaseSetting;
        private LayoutControlItem layoutControlItemRemoteDBSetting;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlGroup layoutGroupRemoteDBSettings;
        private CheckEdit checkEditSkipAutoDetectRemoteDB;
        /// <summary>
        /// Hosts checkEditSkipAutoDetectRemoteDB.
        /// </summary>
        private LayoutControlItem layoutControlItemAllowRemoteConnecting;
        private CheckEdit checkEditOpenLastProjectAutomatically;
        private LayoutControlItem layoutControlItemOpenLastProject;

        #endregion
        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout between BeginInit/SuspendLayout and EndInit/ResumeLayout, so the
        /// layout control applies all item positions at once. Rows in the root group are placed by
        /// absolute Location, stacking at y = 0, 23, 40, 53, 76, 99, 123, 133, 206, 216, 240, 263
        /// and 286. The last row ends at 286 + 29 = 315 inside the 335-high control. Moving an item
        /// means updating the positions of the rows around it.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlAppSettings = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditOpenLastProjectAutomatically = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSkipAutoDetectRemoteDB = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemOpenLastProject = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditRemotePresenceDetectionThreshold = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditRemoteClientRead = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxRemoteDatabaseSetting = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditAllowRemoteConnecting = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllowUnauthorizedUsersView = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAutoDetect = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRemotePresence = new DevExpress.XtraLayout.SimpleLabelItem();
            this.labelControlNetworkData = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemSkipAutoDetectRemoteDB = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemApplicationMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemApplicationMode = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItemWarning = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItemRemoteDBSetting = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutGroupRemoteDBSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAllowRemoteConnecting = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAppSettings)).BeginInit();
            this.layoutControlAppSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOpenLastProjectAutomatically.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOpenLastProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRemotePresenceDetectionThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRemoteClientRead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoteDatabaseSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowRemoteConnecting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowUnauthorizedUsersView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoDetect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemotePresence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControlNetworkData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSkipAutoDetectRemoteDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplicationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemApplicationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemoteDBSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupRemoteDBSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSkipAutoDetectRemoteDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllowRemoteConnecting)).BeginInit();
            this.SuspendLayout();
            this.layoutControlAppSettings.Controls.Add(this.checkEditOpenLastProjectAutomatically);
            this.layoutControlAppSettings.Controls.Add(this.checkEditSkipAutoDetectRemoteDB);
            this.layoutControlAppSettings.Controls.Add(this.comboBoxEditRemotePresenceDetectionThreshold);
            this.layoutControlAppSettings.Controls.Add(this.checkEditRemoteClientRead);
            this.layoutControlAppSettings.Controls.Add(this.textBoxRemoteDatabaseSetting);
            this.layoutControlAppSettings.Controls.Add(this.checkEditAllowRemoteConnecting);
            this.layoutControlAppSettings.Controls.Add(this.checkEditAllowUnauthorizedUsersView);
            this.layoutControlAppSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlAppSettings.Location = new System.Drawing.Point(0, 0);
            this.layoutControlAppSettings.Name = "AppSettingsLayoutControl";
            this.layoutControlAppSettings.Root = this.layoutControlGroupRoot;
            this.layoutControlAppSettings.Size = new System.Drawing.Size(555, 335);
            this.layoutControlAppSettings.TabIndex = 0;
            this.layoutControlAppSettings.Text = "AppSettingsLayoutControl";
            this.checkEditOpenLastProjectAutomatically.Location = new System.Drawing.Point(12, 275);
            this.checkEditOpenLastProjectAutomatically.Name = "checkEditOpenLastProjectAutomatically";
            this.checkEditOpenLastProjectAutomatically.Properties.Caption = "Open last project automatically";
            this.checkEditOpenLastProjectAutomatically.Size = new System.Drawing.Size(531, 19);
            this.checkEditOpenLastProjectAutomatically.StyleController = this.layoutControlAppSettings;
            this.checkEditOpenLastProjectAutomatically.TabIndex = 10;
            this.checkEditSkipAutoDetectRemoteDB.Location = new System.Drawing.Point(12, 252);
            this.checkEditSkipAutoDetectRemoteDB.Name = "checkEditSkipAutoDetectRemoteDB";
            this.checkEditSkipAutoDetectRemoteDB.Properties.Caption = "Skip autodetect new projectremote database";
            this.checkEditSkipAutoDetectRemoteDB.Size = new System.Drawing.Size(531, 19);
            this.checkEditSkipAutoDetectRemoteDB.StyleController = this.layoutControlAppSettings;
            this.checkEditSkipAutoDetectRemoteDB.TabIndex = 9;
            this.layoutControlItemOpenLastProject.Control = this.checkEditOpenLastProjectAutomatically;
            this.layoutControlItemOpenLastProject.CustomizationFormText = "Remote Presence Detection Threshold: ";
            this.layoutControlItemOpenLastProject.Location = new System.Drawing.Point(0, 263);
            this.layoutControlItemOpenLastProject.Name = "layoutControlItemApplicationMode";
            this.layoutControlItemOpenLastProject.Size = new System.Drawing.Size(535, 23);
            this.layoutControlItemOpenLastProject.Text = "Remote Presence Detection Threshold: ";
            this.layoutControlItemOpenLastProject.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOpenLastProject.TextToControlDistance = 0;
            this.layoutControlItemOpenLastProject.TextVisible = false;
            this.comboBoxEditRemotePresenceDetectionThreshold.Location = new System.Drawing.Point(223, 111);
            this.comboBoxEditRemotePresenceDetectionThreshold.Name = "comboBoxEditRemotePresenceDetectionThreshold";
            this.comboBoxEditRemotePresenceDetectionThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRemotePresenceDetectionThreshold.Properties.Items.AddRange(new object[] {
            "High Level",
            "Medium Level",
            "Low Level"});
            this.comboBoxEditRemotePresenceDetectionThreshold.Size = new System.Drawing.Size(320, 20);
            this.comboBoxEditRemotePresenceDetectionThreshold.StyleController = this.layoutControlAppSettings;
            this.comboBoxEditRemotePresenceDetectionThreshold.TabIndex = 5;
            this.checkEditRemoteClientRead.Location = new System.Drawing.Point(12, 65);
            this.checkEditRemoteClientRead.Name = "checkEditRemoteClientRead";
            this.checkEditRemoteClientRead.Properties.Caption = "Remote Client Read-only";
            this.checkEditRemoteClientRead.Size = new System.Drawing.Size(531, 19);
            this.checkEditRemoteClientRead.StyleController = this.layoutControlAppSettings;
            this.checkEditRemoteClientRead.TabIndex = 4;
            this.textBoxRemoteDatabaseSetting.Location = new System.Drawing.Point(223, 228);
            this.textBoxRemoteDatabaseSetting.Name = "textBoxRemoteDatabaseSetting";
            this.textBoxRemoteDatabaseSetting.Size = new System.Drawing.Size(320, 20);
            this.textBoxRemoteDatabaseSetting.StyleController = this.layoutControlAppSettings;
            this.textBoxRemoteDatabaseSetting.TabIndex = 8;
            this.checkEditAllowRemoteConnecting.Location = new System.Drawing.Point(24, 157);
            this.checkEditAllowRemoteConnecting.Name = "checkEditAllowRemoteConnecting";
            this.checkEditAllowRemoteConnecting.Properties.Caption = "Allow Remote Connecting";
            this.checkEditAllowRemoteConnecting.Size = new System.Drawing.Size(507, 19);
            this.checkEditAllowRemoteConnecting.StyleController = this.layoutControlAppSettings;
            this.checkEditAllowRemoteConnecting.TabIndex = 7;
            this.checkEditAllowUnauthorizedUsersView.Location = new System.Drawing.Point(12, 88);
            this.checkEditAllowUnauthorizedUsersView.Name = "checkEditAllowUnauthorizedUsersView";
            this.checkEditAllowUnauthorizedUsersView.Properties.Caption = "Allow Unauthorized Users To View Drawings";
            this.checkEditAllowUnauthorizedUsersView.Size = new System.Drawing.Size(531, 19);
            this.checkEditAllowUnauthorizedUsersView.StyleController = this.layoutControlAppSettings;
            this.checkEditAllowUnauthorizedUsersView.TabIndex = 6;
            this.layoutControlGroupRoot.CustomizationFormText = "APPSETTINGS";
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAutoDetect,
            this.layoutControlItemRemotePresence,
            this.labelControlNetworkData,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.layoutControlItemSkipAutoDetectRemoteDB,
            this.layoutControlItemApplicationMode,
            this.emptySpaceItemApplicationMode,
            this.layoutControlItemRemoteDBSetting,
            this.emptySpaceItem4,
            this.layoutGroupRemoteDBSettings,
            this.layoutControlItemAllowRemoteConnecting,
            this.layoutControlItemOpenLastProject});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = "Root";
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(555, 335);
            this.layoutControlGroupRoot.Text = "APPSETTINGS";
            this.layoutControlGroupRoot.TextVisible = false;
            this.layoutControlGroupRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemAutoDetect.Control = this.checkEditRemoteClientRead;
            this.layoutControlItemAutoDetect.CustomizationFormText = "AutoDetect";
            this.layoutControlItemAutoDetect.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItemAutoDetect.Name = "layoutControlItemAutoDetect";
            this.layoutControlItemAutoDetect.Size = new System.Drawing.Size(535, 23);
            this.layoutControlItemAutoDetect.Text = "AutoDetect";
            this.layoutControlItemAutoDetect.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAutoDetect.TextToControlDistance = 0;
            this.layoutControlItemAutoDetect.TextVisible = false;
            this.layoutControlItemRemotePresence.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemRemotePresence.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemRemotePresence.CustomizationFormText = "Remote Presence";
            this.layoutControlItemRemotePresence.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemRemotePresence.Name = "layoutControlItemRemotePresence";
            this.layoutControlItemRemotePresence.Size = new System.Drawing.Size(535, 23);
            this.layoutControlItemRemotePresence.Text = "Remote Presence";
            this.layoutControlItemRemotePresence.TextSize = new System.Drawing.Size(207, 19);
            this.labelControlNetworkData.CustomizationFormText = "Network Database donot spport remote read-write operation.";
            this.labelControlNetworkData.Location = new System.Drawing.Point(31, 23);
            this.labelControlNetworkData.Name = "labelControlNetworkData";
            this.labelControlNetworkData.Size = new System.Drawing.Size(504, 17);
            this.labelControlNetworkData.Text = "Network Database donot spport remote read-write operation.";
            this.labelControlNetworkData.TextSize = new System.Drawing.Size(207, 13);
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 23);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(31, 17);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 40);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(535, 13);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 206);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(535, 10);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSkipAutoDetectRemoteDB.Control = this.comboBoxEditRemotePresenceDetectionThreshold;
            this.layoutControlItemSkipAutoDetectRemoteDB.CustomizationFormText = "layoutControlItemSkipAutoDetectRemoteDB";
            this.layoutControlItemSkipAutoDetectRemoteDB.Location = new System.Drawing.Point(0, 99);
            this.layoutControlItemSkipAutoDetectRemoteDB.Name = "layoutControlItemSkipAutoDetectRemoteDB";
            this.layoutControlItemSkipAutoDetectRemoteDB.Size = new System.Drawing.Size(535, 24);
            this.layoutControlItemSkipAutoDetectRemoteDB.Text = "layoutControlItemSkipAutoDetectRemoteDB";
            this.layoutControlItemSkipAutoDetectRemoteDB.TextSize = new System.Drawing.Size(207, 13);
            this.layoutControlItemApplicationMode.Control = this.checkEditAllowUnauthorizedUsersView;
            this.layoutControlItemApplicationMode.CustomizationFormText = "Application Mode: ";
            this.layoutControlItemApplicationMode.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItemApplicationMode.Name = "layoutControlItemApplicationMode";
            this.layoutControlItemApplicationMode.Size = new System.Drawing.Size(535, 23);
            this.layoutControlItemApplicationMode.Text = "Application Mode: ";
            this.layoutControlItemApplicationMode.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemApplicationMode.TextToControlDistance = 0;
            this.layoutControlItemApplicationMode.TextVisible = false;
            this.emptySpaceItemApplicationMode.CustomizationFormText = "emptySpaceItemApplicationMode";
            this.emptySpaceItemApplicationMode.Location = new System.Drawing.Point(0, 123);
            this.emptySpaceItemApplicationMode.Name = "emptySpaceItemApplicationMode";
            this.emptySpaceItemApplicationMode.Size = new System.Drawing.Size(535, 10);
            this.emptySpaceItemApplicationMode.Text = "emptySpaceItemApplicationMode";
            this.emptySpaceItemApplicationMode.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRemoteDBSetting.Control = this.textBoxRemoteDatabaseSetting;
            this.layoutControlItemRemoteDBSetting.CustomizationFormText = "Remote Database Setting: ";
            this.layoutControlItemRemoteDBSetting.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItemRemoteDBSetting.Name = "layoutControlItemRemoteDBSetting";
            this.layoutControlItemRemoteDBSetting.Size = new System.Drawing.Size(535, 24);
            this.layoutControlItemRemoteDBSetting.Text = "Remote Database Setting: ";
            this.layoutControlItemRemoteDBSetting.TextSize = new System.Drawing.Size(207, 13);
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 286);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(535, 29);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutGroupRemoteDBSettings.CustomizationFormText = "Remote Database Settings";
            this.layoutGroupRemoteDBSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.simpleLabelItemWarning});
            this.layoutGroupRemoteDBSettings.Location = new System.Drawing.Point(0, 133);
            this.layoutGroupRemoteDBSettings.Name = "layoutGroupRemoteDBSettings";
            this.layoutGroupRemoteDBSettings.Size = new System.Drawing.Size(535, 73);
            this.layoutGroupRemoteDBSettings.Text = "Remote Database Settings";
            this.layoutGroupRemoteDBSettings.TextVisible = false;
            this.layoutControlItem2.Control = this.checkEditAllowRemoteConnecting;
            this.layoutControlItem2.CustomizationFormText = "Allow Remote Connecting";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(511, 23);
            this.layoutControlItem2.Text = "Allow Remote Connecting";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            this.simpleLabelItemWarning.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItemWarning.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.simpleLabelItemWarning.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleLabelItemWarning.CustomizationFormText = "Warning";
            this.simpleLabelItemWarning.Location = new System.Drawing.Point(0, 23);
            this.simpleLabelItemWarning.MinSize = new System.Drawing.Size(54, 24);
            this.simpleLabelItemWarning.Name = "layoutControlItem1";
            this.simpleLabelItemWarning.Size = new System.Drawing.Size(511, 26);
            this.simpleLabelItemWarning.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItemWarning.Text = "Warning";
            this.simpleLabelItemWarning.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItemWarning.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItemAllowRemoteConnecting.Control = this.checkEditSkipAutoDetectRemoteDB;
            this.layoutControlItemAllowRemoteConnecting.CustomizationFormText = "layoutControlItemAllowRemoteConnecting";
            this.layoutControlItemAllowRemoteConnecting.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItemAllowRemoteConnecting.Name = "layoutControlItemAllowRemoteConnecting";
            this.layoutControlItemAllowRemoteConnecting.Size = new System.Drawing.Size(535, 23);
            this.layoutControlItemAllowRemoteConnecting.Text = "layoutControlItemAllowRemoteConnecting";
            this.layoutControlItemAllowRemoteConnecting.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAllowRemoteConnecting.TextToControlDistance = 0;
            this.layoutControlItemAllowRemoteConnecting.TextVisible = false;
// 
// AppSettingsForm
// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlAppSettings);
            this.Name = "AppSettingsForm";
            this.Size = new System.Drawing.Size(555, 335);
            this.Load += new System.EventHandler(this.AppSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAppSettings)).EndInit();
            this.layoutControlAppSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOpenLastProjectAutomatically.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOpenLastProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRemotePresenceDetectionThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRemoteClientRead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemoteDatabaseSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowRemoteConnecting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowUnauthorizedUsersView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoDetect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemotePresence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelControlNetworkData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSkipAutoDetectRemoteDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplicationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemApplicationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRemoteDBSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupRemoteDBSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSkipAutoDetectRemoteDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllowRemoteConnecting)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        public ucAppSettings()
        {
            // Must run before GetSettings, which writes into the editors created here.
            InitializeComponent();
        }
        #endregion        

        #region Event Handlers
        private void AppSettingsForm_Load(object sender, EventArgs e)
        {

        }
		#endregion

        #region ISettingsControlPanel Members

        public void SaveSettings(Workspace ws)
        {
            // The combo index is stored under the ApplicationModeIndex key. The items are 0 =
            // High, 1 = Medium and 2 = Low. With nothing selected, SelectedIndex is -1 and "-1" is
            // stored.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.ApplicationModeIndex, System.Convert.ToInt32(comboBoxEditRemotePresenceDetectionThreshold.SelectedIndex).ToString());
            
            // The checkbox state is written unchanged under the AutoDetectNewRemoteDB key.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, AldaVioSettings.AutoDetectNewRemoteDB, checkEditSkipAutoDetectRemoteDB.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.RemoteClientReadOnly, checkEditRemoteClientRead.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, AldaVioSettings.OpenLastProjectAutomatically, checkEditOpenLastProjectAutomatically.Checked.ToString());

            // The text is stored verbatim, including an empty string.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.RemoteDatabaseSetting, textBoxRemoteDatabaseSetting.Text);
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.AllowRemoteConnecting, checkEditAllowRemoteConnecting.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.AllowUnauthorizedUsersToViewDrawings, checkEditAllowUnauthorizedUsersView.Checked.ToString());
        }

        public void GetSettings(Workspace ws)
        {
            string res;
            int idx;
            bool flag;

            res = System.Convert.ToString(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, GlobalVariables.ApplicationModeIndex, System.Convert.ToInt32(0).ToString()));

            idx = 0;

            // int.TryParse sets idx to 0 when parsing fails, so unparsable text selects the first
            // item. The earlier assignment of 0 is overwritten either way.
            int.TryParse(res, out idx);

            // When the key is absent, the default argument supplies the value.
            textBoxRemoteDatabaseSetting.Text = System.Convert.ToString(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, GlobalVariables.RemoteDatabaseSetting, GlobalVariables.DefaultRemoteDatabaseSetting));

            // A stored "-1" from SaveSettings comes back here and clears the selection.
            comboBoxEditRemotePresenceDetectionThreshold.SelectedIndex = idx;

            res = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, AldaVioSettings.AutoDetectNewRemoteDB, false.ToString());
            
            flag = false;
            // bool.TryParse assigns false on failure, so unreadable stored text leaves the box
            // unchecked. The same holds for every flag below, even where flag is first set to
            // true. There, only the default argument to GetProjectSetting can yield true.
            bool.TryParse(res, out flag);
            checkEditSkipAutoDetectRemoteDB.Checked = flag;

            res = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, AldaVioSettings.OpenLastProjectAutomatically, true.ToString());
            flag = true;
            bool.TryParse(res, out flag);
            checkEditOpenLastProjectAutomatically.Checked = flag;    // Open last project automatically

            res = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, GlobalVariables.AllowUnauthorizedUsersToViewDrawings, true.ToString());
            flag = true;
            bool.TryParse(res, out flag);
            checkEditAllowUnauthorizedUsersView.Checked = flag;    // AllowUnauthorizedUsersToViewDrawings

            res = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, GlobalVariables.AllowRemoteConnecting, false.ToString());
            flag = false;
            bool.TryParse(res, out flag);
            checkEditAllowRemoteConnecting.Checked = flag;    // AllowRemoteConnecting

            res = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, GlobalVariables.RemoteClientReadOnly, true.ToString());
            flag = true;
            bool.TryParse(res, out flag);
            checkEditRemoteClientRead.Checked = flag;
        }

        public void RestoreDefaults(Workspace ws)
        {
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.ApplicationModeIndex, System.Convert.ToInt32(0).ToString());

            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, AldaVioSettings.AutoDetectNewRemoteDB, false.ToString());
            
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.RemoteDatabaseSetting, GlobalVariables.DefaultRemoteDatabaseSetting);

            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, AldaVioSettings.OpenLastProjectAutomatically, true.ToString());

            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.AllowUnauthorizedUsersToViewDrawings, true.ToString());

            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.AllowRemoteConnecting, false.ToString());

            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, GlobalVariables.RemoteClientReadOnly, true.ToString());

            // Runs after all writes, so the editors reload the defaults just stored instead of
            // keeping the user's unsaved edits.
            GetSettings(ws);
        }

        #endregion


    }
}
