/*
 * Drawing and design-node options are shown in editors and saved to two stores: user drawing
 * settings, and project settings under the project path. ApplySettings writes each editor's value
 * or text as a string. ResetSettings refills the editors from those stores and from a newly loaded
 * default VectorDraw Settings object. InitializeComponent builds the editors, their ranges and
 * tooltips, and places them in a layout control inside a one-cell table panel.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using VectorDraw.Professional.vdObjects;

using VectorDraw.Generics;

using AldaVio.Enums;
using AldaVio.Interfaces;
using AldaVio.Properties;
using VectorDraw.Professional.vdCollections;

#endregion

namespace AldaVio.SettingsForm
{
    public partial class ucDrawingsSettings : DevExpress.XtraEditors.XtraUserControl,
                                       ISettingsControlPanel
    {
        #region ISettingsControlPanel Members

        public bool AreValidSettings
        { get { return true; } }

        public bool SettingsChanged
        {
            get { return false; }
        }

        public void SettingPanelAddedToSettingsForm()
        {
        }

        public void ApplySettings()
        {
            // The spin value is saved as its string, for example 120 becomes "120". Its designer
            // range of 50 to 255 keeps it within what ResetSettings can parse back into a byte.
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(EditorProperties.SelectionTransparencyEnabled.ToString(),
                seSelectionTransparency.Value.ToString());
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(EditorProperties.PickboxColor.ToString(),
                AldaVioColors.ConvertColorToString(cePickBoxColor.Color));
            // Auto-insertion and the design node block and count go to project settings under the
            // project path, while the other options go to user drawing settings.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, LONodeTypeSetting.IsDesignNodeAutoInsertionEnabled.ToString(),
                chk_DNjbx.Checked.ToString());       
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(EditorProperties.ShowDesignNodeNames.ToString(),
               chk_DNName.Checked.ToString());
            
            // The combo text is stored as shown, for example "X1.25".
            // MouseSettings.ZoomScaleFactor reads the same key back into an enum.
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(EditorProperties.MouseWheelZoomScale.ToString(),
                cbMWZoomScaleFactor.Text);
  
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, LONodeTypeSetting.DesignNodeBlock.ToString(), cbDesignNode.Text);
            // The spin box holds whole numbers up to 500 and starts at 50, so the saved text is an
            // integer string.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, LONodeTypeSetting.DesignNodeMaxAutoInsertionCount.ToString(),
                teMaxDesignNodeCount.Text);
        }

        public void ResetSettings()
        {
            // The library defaults supply only the pick box color and the zoom scale.
            // Transparency, auto-insertion and name display are read back from the stored settings
            // instead.
            VectorDraw.Professional.vdProperties.Settings s = new VectorDraw.Professional.vdProperties.Settings();
            s.LoadDefault();

            // The stored text passes through decimal to byte. Text that isn't a number, or a value
            // above 255, throws here.
            seSelectionTransparency.Value = Convert.ToByte(Convert.ToDecimal(SettingsUtilities.DrawingSettings.GetUserDrawingSetting(EditorProperties.SelectionTransparencyEnabled.ToString())));
            cePickBoxColor.Color = s.PickBoxColor.SystemColor;

            chk_DNjbx.Checked = Convert.ToBoolean(SettingsUtilities.GetProjectSetting(SettingsPaths.Project, LONodeTypeSetting.IsDesignNodeAutoInsertionEnabled.ToString(), TypeCode.Boolean.ToString()));
            // Rotation comes from SettingUtil, not from either settings store that ApplySettings
            // writes.
            cmb_DNRotation.Text = SettingUtil.Application_LONodeDesignNodeAutoInsertionRotation.ToString();
            // bool.Parse accepts only "true" or "false" in any letter case, and throws for null or
            // any other text.
            chk_DNName.Checked = bool.Parse(SettingsUtilities.DrawingSettings.GetUserDrawingSetting(EditorProperties.ShowDesignNodeNames.ToString()));
            cbMWZoomScaleFactor.Text = s.MouseWheelZoomScale.ToString();
        }

        /// <summary>
        /// The stored setting is read and converted on every get, so the value reflects the last
        /// ApplySettings without any caching.
        /// </summary>
        public class MouseSettings
        {
            public MouseWheelZoomScaleFactors ZoomScaleFactor
            {
                get
                {
                    return EnumHelpers.GetMWZoomScaleEnumFromString(
                        SettingsUtilities.DrawingSettings.GetUserDrawingSetting(EditorProperties.MouseWheelZoomScale.ToString()));
                }
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButton editorButton1 = new DevExpress.XtraEditors.Controls.EditorButton();
            DevExpress.XtraEditors.Controls.EditorButton editorButton2 = new DevExpress.XtraEditors.Controls.EditorButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LayoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.chk_DNName = new DevExpress.XtraEditors.CheckEdit();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cbMWZoomScaleFactor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbDesignNode = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chk_DNjbx = new DevExpress.XtraEditors.CheckEdit();
            this.teMaxDesignNodeCount = new DevExpress.XtraEditors.SpinEdit();
            this.cePickBoxColor = new DevExpress.XtraEditors.ColorEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmb_DNRotation = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.seSelectionTransparency = new DevExpress.XtraEditors.SpinEdit();
            this.lciChkTransparent = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPickboxColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.trbGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.owner = new System.Windows.Forms.ErrorProvider(this.components);
            this.hintBubble = new DevExpress.Utils.ToolTipController(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl1)).BeginInit();
            this.LayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_DNName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMWZoomScaleFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDesignNode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_DNjbx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMaxDesignNodeCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePickBoxColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_DNRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSelectionTransparency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChkTransparent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPickboxColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.owner)).BeginInit();
            this.SuspendLayout();
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.LayoutControl1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(673, 325);
            this.tableLayoutPanel1.TabIndex = 0;
            this.LayoutControl1.Controls.Add(this.chk_DNName);
            this.LayoutControl1.Controls.Add(this.pictureBox3);
            this.LayoutControl1.Controls.Add(this.cbMWZoomScaleFactor);
            this.LayoutControl1.Controls.Add(this.labelControl8);
            this.LayoutControl1.Controls.Add(this.cbDesignNode);
            this.LayoutControl1.Controls.Add(this.labelControl7);
            this.LayoutControl1.Controls.Add(this.chk_DNjbx);
            this.LayoutControl1.Controls.Add(this.teMaxDesignNodeCount);
            this.LayoutControl1.Controls.Add(this.cePickBoxColor);
            this.LayoutControl1.Controls.Add(this.pictureBox1);
            this.LayoutControl1.Controls.Add(this.cmb_DNRotation);
            this.LayoutControl1.Controls.Add(this.pictureBox2);
            this.LayoutControl1.Controls.Add(this.labelControl2);
            this.LayoutControl1.Controls.Add(this.labelControl3);
            this.LayoutControl1.Controls.Add(this.seSelectionTransparency);
            this.LayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControl1.Location = new System.Drawing.Point(3, 3);
            this.LayoutControl1.Name = "LayoutControl1";
            this.LayoutControl1.Root = this.Root;
            this.LayoutControl1.Size = new System.Drawing.Size(667, 319);
            this.LayoutControl1.TabIndex = 1;
            this.LayoutControl1.Text = "layoutControl1";
            this.chk_DNName.EditValue = true;
            this.chk_DNName.Location = new System.Drawing.Point(9, 270);
            this.chk_DNName.Name = "chk_DNName";
            this.chk_DNName.Properties.Caption = "Design Node Names";
            this.chk_DNName.StyleController = this.LayoutControl1;
            toolTipTitleItem1.LeftIndent = 8;
            toolTipTitleItem1.Text = "Determines whether to display names of design nodes beside them.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.chk_DNName.SuperTip = superToolTip1;
            this.chk_DNName.TabIndex = 53;
            this.pictureBox3.Image = global::AldaVio.Properties.Resources.crosshair64;
            this.pictureBox3.Location = new System.Drawing.Point(114, 110);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(30, 30);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 52;
            this.pictureBox3.TabStop = false;
            this.cbMWZoomScaleFactor.Location = new System.Drawing.Point(238, 93);
            this.cbMWZoomScaleFactor.Name = "cbMWZoomScaleFactor";
            this.cbMWZoomScaleFactor.Properties.Items.AddRange(new object[] {
            "X1",
            "X1.25",
            "X1.5",
            "X1.75",
            "X2",
            "X2.25",
            "X2.5",
            "X2.75",
            "X3",
            "X3.25",
            "X3.5",
            "X3.75",
            "X4",
            "X5",
            "X10"});
            this.cbMWZoomScaleFactor.Size = new System.Drawing.Size(414, 20);
            this.cbMWZoomScaleFactor.StyleController = this.LayoutControl1;
            toolTipTitleItem2.Text = "Sets the amount of zoom occured when mouse wheel moved";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "If the mouse wheel is rotated at a step of one notch, the amount of zoom is changed" +
    " depending on sample magnification ratio. Please adjust as you see fit";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.cbMWZoomScaleFactor.SuperTip = superToolTip2;
            this.cbMWZoomScaleFactor.TabIndex = 51;
            this.labelControl8.Location = new System.Drawing.Point(9, 95);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(43, 13);
            this.labelControl8.TabIndex = 50;
            this.labelControl8.Text = "MW Zoom:";
            this.cbDesignNode.Location = new System.Drawing.Point(238, 203);
            this.cbDesignNode.Name = "cbDesignNode";
            this.cbDesignNode.Properties.Appearance.Options.UseTextOptions = true;
            this.cbDesignNode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cbDesignNode.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.cbDesignNode.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cbDesignNode.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.cbDesignNode.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cbDesignNode.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.cbDesignNode.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cbDesignNode.Properties.AutoHeight = false;
            editorButton1.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis;
            this.cbDesignNode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton1});
            this.cbDesignNode.Enabled = false;
            this.cbDesignNode.Properties.ReadOnly = true;
            this.cbDesignNode.Size = new System.Drawing.Size(414, 27);
            this.cbDesignNode.StyleController = this.LayoutControl1;
            this.cbDesignNode.TabIndex = 49;
            this.labelControl7.Location = new System.Drawing.Point(9, 206);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.TabIndex = 48;
            this.labelControl7.Text = "Design Node:";
            this.chk_DNjbx.Location = new System.Drawing.Point(9, 248);
            this.chk_DNjbx.Name = "chk_DNjbx";
            this.chk_DNjbx.Properties.Caption = "Add Design Node Automatically";
            this.chk_DNjbx.StyleController = this.LayoutControl1;
            this.chk_DNjbx.TabIndex = 5;
            this.teMaxDesignNodeCount.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.teMaxDesignNodeCount.Location = new System.Drawing.Point(451, 294);
            this.teMaxDesignNodeCount.Name = "teMaxDesignNodeCount";
            this.teMaxDesignNodeCount.Enabled = false;
            this.teMaxDesignNodeCount.Properties.IsFloatValue = false;
            this.teMaxDesignNodeCount.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            toolTipTitleItem3.Text = "Determines maximum design Node that can be automatically added when a cable is ins" +
    "erted or editted.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.teMaxDesignNodeCount.SuperTip = superToolTip3;
            this.teMaxDesignNodeCount.TabIndex = 47;
            this.cePickBoxColor.EditValue = System.Drawing.Color.Empty;
            this.cePickBoxColor.Location = new System.Drawing.Point(114, 151);
            this.cePickBoxColor.Name = "cePickBoxColor";
            editorButton2.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis;
            editorButton2.ToolTip = "Click the button or press 'Space' to show the color dialog.";
            this.cePickBoxColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton2});
            this.cePickBoxColor.Size = new System.Drawing.Size(385, 20);
            this.cePickBoxColor.StyleController = this.LayoutControl1;
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "Determines the Color of selected object\'s border.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.cePickBoxColor.SuperTip = superToolTip4;
            this.cePickBoxColor.TabIndex = 14;
            this.pictureBox1.Image = global::AldaVio.Properties.Resources.gripcolor64;
            this.pictureBox1.Location = new System.Drawing.Point(505, 151);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.cmb_DNRotation.Location = new System.Drawing.Point(114, 131);
            this.cmb_DNRotation.Name = "cmb_DNRotation";
            this.cmb_DNRotation.Size = new System.Drawing.Size(385, 20);
            this.cmb_DNRotation.StyleController = this.LayoutControl1;
            toolTipTitleItem5.LeftIndent = 6;
            toolTipTitleItem5.Text = "Determines the direction of design node.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            this.cmb_DNRotation.SuperTip = superToolTip5;
            this.cmb_DNRotation.TabIndex = 13;
            this.pictureBox2.Image = global::AldaVio.Properties.Resources.pick64;
            this.pictureBox2.Location = new System.Drawing.Point(114, 72);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 17);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            this.labelControl2.Location = new System.Drawing.Point(9, 71);
            this.labelControl2.Name = "labelControl2";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "Determines the transition of selected object";
            superToolTip6.Items.Add(toolTipTitleItem6);
            this.labelControl2.SuperTip = superToolTip6;
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Crosshair:";
            this.labelControl3.Location = new System.Drawing.Point(9, 151);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 13);
            this.labelControl3.SuperTip = superToolTip4;
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "PickBox Color:";
            this.seSelectionTransparency.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.seSelectionTransparency.Location = new System.Drawing.Point(114, 179);
            this.seSelectionTransparency.Name = "seSelectionTransparency";
            this.seSelectionTransparency.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.seSelectionTransparency.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Sets the transparency of selected objects to the value \r\nbetween [50(opaque) - 25" +
    "5(transparent) ]\r\n";
            superToolTip7.Items.Add(toolTipItem1);
            this.seSelectionTransparency.SuperTip = superToolTip7;
            this.seSelectionTransparency.TabIndex = 4;
            this.lciChkTransparent.Control = this.chk_DNjbx;
            this.lciChkTransparent.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lciChkTransparent.CustomizationFormText = "Transparent";
            this.lciChkTransparent.FillControlToClientArea = false;
            this.lciChkTransparent.Location = new System.Drawing.Point(0, 0);
            this.lciChkTransparent.Name = "lciChkTransparent";
            this.lciChkTransparent.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciChkTransparent.Text = "Transparent";
            this.lciChkTransparent.TextSize = new System.Drawing.Size(159, 20);
            this.lciChkTransparent.TextToControlDistance = 0;
            this.lciPickboxColor.Control = this.cePickBoxColor;
            this.lciPickboxColor.CustomizationFormText = "PickboxColor";
            this.lciPickboxColor.Location = new System.Drawing.Point(0, 0);
            this.lciPickboxColor.Name = "lciPickboxColor";
            this.lciPickboxColor.Text = "PickboxColor";
            this.lciPickboxColor.TextSize = new System.Drawing.Size(159, 13);
            this.Root.CustomizationFormText = "Root";
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.trbGroup});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "layoutControlGroup1";
            this.Root.Size = new System.Drawing.Size(902, 585);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            this.trbGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this.trbGroup.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trbGroup.CustomizationFormText = "CommonSettingsGroup";
            this.trbGroup.Location = new System.Drawing.Point(0, 0);
            this.trbGroup.MaxSize = new System.Drawing.Size(0, 255);
            this.trbGroup.MinSize = new System.Drawing.Size(118, 255);
            this.trbGroup.Name = "TransparentGroup";
            this.trbGroup.Size = new System.Drawing.Size(902, 255);
            this.trbGroup.Text = "Drawing Settings";
            this.trbGroup.TextSize = new System.Drawing.Size(159, 13);
            this.owner.ContainerControl = this;
            this.hintBubble.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucDrawingsSettings";
            this.Size = new System.Drawing.Size(673, 325);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl1)).EndInit();
            this.LayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk_DNName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMWZoomScaleFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDesignNode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_DNjbx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMaxDesignNodeCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePickBoxColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_DNRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSelectionTransparency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChkTransparent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPickboxColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.owner)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Fields

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ColorEdit cePickBoxColor;
        /// <summary>
        /// Starts at 50, bounded to 50 through 255.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit seSelectionTransparency;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmb_DNRotation;
        /// <summary>
        /// Error provider attached to this control as its container.
        /// </summary>
        private System.Windows.Forms.ErrorProvider owner;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraLayout.LayoutControl LayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Layout item that hosts chk_DNjbx under the caption "Transparent".
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lciChkTransparent;
        private DevExpress.XtraLayout.LayoutControlItem lciPickboxColor;
        /// <summary>
        /// The only group under Root, with its height fixed at 255 and its caption "Drawing
        /// Settings".
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup trbGroup;
        /// <summary>
        /// Tooltip controller set to show super tips.
        /// </summary>
        private DevExpress.Utils.ToolTipController hintBubble;
        private DevExpress.XtraEditors.CheckEdit chk_DNjbx;
        private DevExpress.XtraEditors.SpinEdit teMaxDesignNodeCount;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbMWZoomScaleFactor;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Disabled and read-only, with an ellipsis button. Its text is saved as the project's
        /// design node block.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit cbDesignNode;
        private DevExpress.XtraEditors.CheckEdit chk_DNName;

        #endregion
    }
}
