#pragma warning disable CS8981

namespace AldaVio.SettingsForm
{
    using DevExpress.XtraLayout;
    using DevExpress.XtraEditors;

    partial class ucUserSettings
    {
        private System.ComponentModel.IContainer components;
        private LayoutControl root;
        private LayoutControlGroup Root;
        private ComboBoxEdit cbSkinsList;
        private LayoutControlItem item0;
        private SimpleLabelItem simpleLabelItem1;
        private SimpleLabelItem simpleLabelItem2;
        private EmptySpaceItem emptySpaceItem1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private CheckEdit cbShowConfirmationDialog;
        private CheckEdit behaviour_AllowLeftClickToCancelCommandInProgress_ckb;
        private CheckEdit execute_command_and_then_highlight_ckb;
        private CheckEdit execute_command_and_then_open_control_form_ckb;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem item1;
        private LayoutControlItem item2;
        private LayoutControlItem item3;
        private LayoutControlItem item4;
        private CheckEdit close_control_form_after_apply_command_ckb;
        private CheckEdit allow_multiple_main_forms_to_be_opened_ckb;
        private LayoutControlItem item6;
        private LayoutControlItem item7;
        private CheckEdit show_details_based_on_current_level_ckb;
        private LayoutControlItem item17;
        private SpinEdit cb_define_tooltip_size;
        private LayoutControlItem item18;
        private EmptySpaceItem emptySpaceItem6;
        private SimpleLabelItem simpleLabelItem3;
        private CheckEdit show_warning_when_zoom_is_activated_ckb;
        private LayoutControlItem item20;
        private CheckEdit use_ctrl_middle_button_to_pan_and_zoom_ckb;
        private LayoutControlItem item22;
        private CheckEdit copy_opens_material_dialog_ckb;
        private LayoutControlItem item24;
        private CheckEdit icon_thiconframe_ckb;
        private LayoutControlItem item26;

        // <summary>
        // Clean up any resources being used.
        // </summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.root = new DevExpress.XtraLayout.LayoutControl();
            this.icon_thiconframe_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.copy_opens_material_dialog_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.use_ctrl_middle_button_to_pan_and_zoom_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.show_warning_when_zoom_is_activated_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.cb_define_tooltip_size = new DevExpress.XtraEditors.SpinEdit();
            this.show_details_based_on_current_level_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.close_control_form_after_apply_command_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.allow_multiple_main_forms_to_be_opened_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowConfirmationDialog = new DevExpress.XtraEditors.CheckEdit();
            this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.execute_command_and_then_highlight_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.execute_command_and_then_open_control_form_ckb = new DevExpress.XtraEditors.CheckEdit();
            this.cbSkinsList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.item0 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.item1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.item20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.root)).BeginInit();
            this.root.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icon_thiconframe_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copy_opens_material_dialog_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.use_ctrl_middle_button_to_pan_and_zoom_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.show_warning_when_zoom_is_activated_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_define_tooltip_size.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.show_details_based_on_current_level_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.close_control_form_after_apply_command_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allow_multiple_main_forms_to_be_opened_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowConfirmationDialog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.execute_command_and_then_highlight_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.execute_command_and_then_open_control_form_ckb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkinsList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item26)).BeginInit();
            this.SuspendLayout();
            // 
            // root
            // 
            this.root.Controls.Add(this.icon_thiconframe_ckb);
            this.root.Controls.Add(this.copy_opens_material_dialog_ckb);
            this.root.Controls.Add(this.use_ctrl_middle_button_to_pan_and_zoom_ckb);
            this.root.Controls.Add(this.show_warning_when_zoom_is_activated_ckb);
            this.root.Controls.Add(this.cb_define_tooltip_size);
            this.root.Controls.Add(this.show_details_based_on_current_level_ckb);
            this.root.Controls.Add(this.close_control_form_after_apply_command_ckb);
            this.root.Controls.Add(this.allow_multiple_main_forms_to_be_opened_ckb);
            this.root.Controls.Add(this.cbShowConfirmationDialog);
            this.root.Controls.Add(this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb);
            this.root.Controls.Add(this.execute_command_and_then_highlight_ckb);
            this.root.Controls.Add(this.execute_command_and_then_open_control_form_ckb);
            this.root.Controls.Add(this.cbSkinsList);
            this.root.Dock = System.Windows.Forms.DockStyle.Fill;
            this.root.Location = new System.Drawing.Point(0, 0);
            this.root.Name = "root";
            this.root.Root = this.Root;
            this.root.Size = new System.Drawing.Size(540, 377);
            this.root.TabIndex = 0;
            this.root.Text = "layoutControl1";
            // 
            // icon_thiconframe_ckb
            // 
            this.icon_thiconframe_ckb.Location = new System.Drawing.Point(12, 315);
            this.icon_thiconframe_ckb.Name = "icon_thiconframe_ckb";
            this.icon_thiconframe_ckb.Properties.Caption = "Icon Th3DFaceThiconFrame";
            this.icon_thiconframe_ckb.Size = new System.Drawing.Size(516, 18);
            this.icon_thiconframe_ckb.StyleController = this.root;
            this.icon_thiconframe_ckb.TabIndex = 16;
            // 
            // copy_opens_material_dialog_ckb
            // 
            this.copy_opens_material_dialog_ckb.Location = new System.Drawing.Point(272, 252);
            this.copy_opens_material_dialog_ckb.Name = "copy_opens_material_dialog_ckb";
            this.copy_opens_material_dialog_ckb.Properties.Caption = "Copy Opens Material Dialog";
            this.copy_opens_material_dialog_ckb.Size = new System.Drawing.Size(256, 18);
            this.copy_opens_material_dialog_ckb.StyleController = this.root;
            this.copy_opens_material_dialog_ckb.TabIndex = 15;
            // 
            // use_ctrl_middle_button_to_pan_and_zoom_ckb
            // 
            this.use_ctrl_middle_button_to_pan_and_zoom_ckb.Location = new System.Drawing.Point(12, 252);
            this.use_ctrl_middle_button_to_pan_and_zoom_ckb.Name = "use_ctrl_middle_button_to_pan_and_zoom_ckb";
            this.use_ctrl_middle_button_to_pan_and_zoom_ckb.Properties.Caption = "<r f=\"caption\" id=\"usectrlmiddlebutton\">Use Ctrl+Middle Button to Pan and Zoom when draw" +
    "ing in VDrawControl<//r>\r\n";
            this.use_ctrl_middle_button_to_pan_and_zoom_ckb.Size = new System.Drawing.Size(256, 18);
            this.use_ctrl_middle_button_to_pan_and_zoom_ckb.StyleController = this.root;
            this.use_ctrl_middle_button_to_pan_and_zoom_ckb.TabIndex = 14;
            // 
            // show_warning_when_zoom_is_activated_ckb
            // 
            this.show_warning_when_zoom_is_activated_ckb.Location = new System.Drawing.Point(12, 230);
            this.show_warning_when_zoom_is_activated_ckb.Name = "show_warning_when_zoom_is_activated_ckb";
            this.show_warning_when_zoom_is_activated_ckb.Properties.Caption = "<r f=\"caption\" id=\"showwarningzoomactivated\">Show auto zoom warning when a list of entiti" +
    "es are too large<//r>\r\n";
            this.show_warning_when_zoom_is_activated_ckb.Size = new System.Drawing.Size(516, 18);
            this.show_warning_when_zoom_is_activated_ckb.StyleController = this.root;
            this.show_warning_when_zoom_is_activated_ckb.TabIndex = 13;
            // 
            // cb_define_tooltip_size
            // 
            this.cb_define_tooltip_size.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cb_define_tooltip_size.Location = new System.Drawing.Point(230, 274);
            this.cb_define_tooltip_size.Name = "cb_define_tooltip_size";
            this.cb_define_tooltip_size.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cb_define_tooltip_size.Size = new System.Drawing.Size(206, 20);
            this.cb_define_tooltip_size.StyleController = this.root;
            this.cb_define_tooltip_size.TabIndex = 12;
            // 
            // show_details_based_on_current_level_ckb
            // 
            this.show_details_based_on_current_level_ckb.Location = new System.Drawing.Point(12, 208);
            this.show_details_based_on_current_level_ckb.Name = "show_details_based_on_current_level_ckb";
            this.show_details_based_on_current_level_ckb.Properties.Caption = "<r f=\"caption\" id=\"showdetailsbasesdoncurrentlevel\">Show components and connections based" +
    " on current level<//r>\r\n";
            this.show_details_based_on_current_level_ckb.Size = new System.Drawing.Size(516, 18);
            this.show_details_based_on_current_level_ckb.StyleController = this.root;
            this.show_details_based_on_current_level_ckb.TabIndex = 11;
            // 
            // close_control_form_after_apply_command_ckb
            // 
            this.close_control_form_after_apply_command_ckb.Location = new System.Drawing.Point(12, 186);
            this.close_control_form_after_apply_command_ckb.Name = "close_control_form_after_apply_command_ckb";
            this.close_control_form_after_apply_command_ckb.Properties.Caption = "<r f=\"caption\" id=\"closecontrol_formafterapplycommand\">Close Control Form After Apply Command<" +
    "/r>";
            this.close_control_form_after_apply_command_ckb.Size = new System.Drawing.Size(516, 18);
            this.close_control_form_after_apply_command_ckb.StyleController = this.root;
            this.close_control_form_after_apply_command_ckb.TabIndex = 10;
            // 
            // allow_multiple_main_forms_to_be_opened_ckb
            // 
            this.allow_multiple_main_forms_to_be_opened_ckb.Location = new System.Drawing.Point(12, 164);
            this.allow_multiple_main_forms_to_be_opened_ckb.Name = "allow_multiple_main_forms_to_be_opened_ckb";
            this.allow_multiple_main_forms_to_be_opened_ckb.Properties.Caption = "<r f=\"caption\" id=\"allowmultiplemainformstobeopend\">Allow Multiple Main Forms to be Opened" +
    "<//r>\r\n";
            this.allow_multiple_main_forms_to_be_opened_ckb.Size = new System.Drawing.Size(516, 18);
            this.allow_multiple_main_forms_to_be_opened_ckb.StyleController = this.root;
            this.allow_multiple_main_forms_to_be_opened_ckb.TabIndex = 9;
            // 
            // cbShowConfirmationDialog
            // 
            this.cbShowConfirmationDialog.Location = new System.Drawing.Point(12, 142);
            this.cbShowConfirmationDialog.Name = "cbShowConfirmationDialog";
            this.cbShowConfirmationDialog.Properties.Caption = "<r f=\"caption\" id=\"displayquestion\">Display Question if Slice to material, Delete all mu" +
    "tually connected connectors, Sync On Project, Disconnect connection</r>";
            this.cbShowConfirmationDialog.Size = new System.Drawing.Size(516, 18);
            this.cbShowConfirmationDialog.StyleController = this.root;
            this.cbShowConfirmationDialog.TabIndex = 8;
            // 
            // behaviour_AllowLeftClickToCancelCommandInProgress_ckb
            // 
            this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.Location = new System.Drawing.Point(12, 120);
            this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.Name = "behaviour_AllowLeftClickToCancelCommandInProgress_ckb";
            this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.Properties.Caption = "<r f=\"caption\" id=\"allowleekcikcancelactive\">Allow Left Click to cancel command stack<//" +
    "r>\r\n";
            this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.Size = new System.Drawing.Size(516, 18);
            this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.StyleController = this.root;
            this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.TabIndex = 7;
            // 
            // execute_command_and_then_highlight_ckb
            // 
            this.execute_command_and_then_highlight_ckb.Location = new System.Drawing.Point(12, 98);
            this.execute_command_and_then_highlight_ckb.Name = "execute_command_and_then_highlight_ckb";
            this.execute_command_and_then_highlight_ckb.Properties.Caption = "<r f=\"caption\" id=\"executecommandHighlightOverlappingEntities\">Execute command and then" +
    " highlight overlapping entities which are covered by attached material (or compone" +
    "nt)<//r>";
            this.execute_command_and_then_highlight_ckb.Size = new System.Drawing.Size(516, 18);
            this.execute_command_and_then_highlight_ckb.StyleController = this.root;
            this.execute_command_and_then_highlight_ckb.TabIndex = 6;
            // 
            // execute_command_and_then_open_control_form_ckb
            // 
            this.execute_command_and_then_open_control_form_ckb.Location = new System.Drawing.Point(12, 76);
            this.execute_command_and_then_open_control_form_ckb.Name = "execute_command_and_then_open_control_form_ckb";
            this.execute_command_and_then_open_control_form_ckb.Properties.Caption = "<r f=\"caption\" id=\"executecommandopencontrolform\">Execute Command and then open control" +
    " form<//r>";
            this.execute_command_and_then_open_control_form_ckb.Size = new System.Drawing.Size(516, 18);
            this.execute_command_and_then_open_control_form_ckb.StyleController = this.root;
            this.execute_command_and_then_open_control_form_ckb.TabIndex = 5;
            // 
            // cbSkinsList
            // 
            this.cbSkinsList.Location = new System.Drawing.Point(66, 52);
            this.cbSkinsList.Name = "cbSkinsList";
            this.cbSkinsList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSkinsList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSkinsList.Size = new System.Drawing.Size(462, 20);
            this.cbSkinsList.StyleController = this.root;
            this.cbSkinsList.TabIndex = 4;
            this.cbSkinsList.SelectedIndexChanged += new System.EventHandler(this.cbSkinsList_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.item0,
            this.simpleLabelItem1,
            this.simpleLabelItem2,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.item1,
            this.item2,
            this.item3,
            this.item4,
            this.item6,
            this.item7,
            this.item17,
            this.item18,
            this.emptySpaceItem6,
            this.simpleLabelItem3,
            this.item20,
            this.item22,
            this.item24,
            this.item26});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(540, 377);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // item0
            // 
            this.item0.Control = this.cbSkinsList;
            this.item0.CustomizationFormText = "item0";
            this.item0.Location = new System.Drawing.Point(0, 40);
            this.item0.Name = "item0";
            this.item0.Size = new System.Drawing.Size(520, 24);
            this.item0.Text = "item0";
            this.item0.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.item0.TextSize = new System.Drawing.Size(49, 13);
            this.item0.TextToControlDistance = 5;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.CustomizationFormText = "<r f=\"caption\" id=\"skins\">Skins</r>";
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(520, 23);
            this.simpleLabelItem1.Text = "<r f=\"caption\" id=\"skins\">Skins</r>";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(214, 19);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.CustomizationFormText = StringProtection.StringTable.Get(257534);
            this.simpleLabelItem2.Location = new System.Drawing.Point(26, 23);
            this.simpleLabelItem2.Name = StringProtection.StringTable.Get(257578);
            this.simpleLabelItem2.Size = new System.Drawing.Size(494, 17);
            this.simpleLabelItem2.Text = StringProtection.StringTable.Get(257614);
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(214, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringProtection.StringTable.Get(257658);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 23);
            this.emptySpaceItem1.Name = StringProtection.StringTable.Get(257692);
            this.emptySpaceItem1.Size = new System.Drawing.Size(26, 17);
            this.emptySpaceItem1.Text = StringProtection.StringTable.Get(257726);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 286);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(19, 17);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // item1
            // 
            this.item1.Control = this.execute_command_and_then_open_control_form_ckb;
            this.item1.CustomizationFormText = "<r f=\"caption\" id=\"executecommandopencontrolform2\">Execute Command and then open control" +
    " form<//r>";
            this.item1.Location = new System.Drawing.Point(0, 64);
            this.item1.Name = "layoutControlItem7";
            this.item1.Size = new System.Drawing.Size(520, 22);
            this.item1.Text = "<r f=\"caption\" id=\"executecommandopencontrolform2\">Execute Command and then open control" +
    " form<//r>";
            this.item1.TextSize = new System.Drawing.Size(0, 0);
            this.item1.TextToControlDistance = 0;
            this.item1.TextVisible = false;
            // 
            // item2
            // 
            this.item2.Control = this.execute_command_and_then_highlight_ckb;
            this.item2.CustomizationFormText = "<r f=\"caption\" id=\"executecommandHighlightOverlappingEntities2\">Execute command and th" +
    "en highlight overlapping entities which are covered by attached material (or comp" +
    "onent)<//r>";
            this.item2.Location = new System.Drawing.Point(0, 86);
            this.item2.Name = "layoutControlItem3";
            this.item2.Size = new System.Drawing.Size(520, 22);
            this.item2.Text = "<r f=\"caption\" id=\"executecommandHighlightOverlappingEntities2\">Execute command and th" +
    "en highlight overlapping entities which are covered by attached material (or comp" +
    "onent)<//r>";
            this.item2.TextSize = new System.Drawing.Size(0, 0);
            this.item2.TextToControlDistance = 0;
            this.item2.TextVisible = false;
            // 
            // item3
            // 
            this.item3.Control = this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb;
            this.item3.CustomizationFormText = StringProtection.StringTable.Get(258102);
            this.item3.Location = new System.Drawing.Point(0, 108);
            this.item3.Name = StringProtection.StringTable.Get(258142);
            this.item3.Size = new System.Drawing.Size(520, 22);
            this.item3.Text = StringProtection.StringTable.Get(258182);
            this.item3.TextSize = new System.Drawing.Size(0, 0);
            this.item3.TextToControlDistance = 0;
            this.item3.TextVisible = false;
            // 
            // item4
            // 
            this.item4.Control = this.cbShowConfirmationDialog;
            this.item4.CustomizationFormText = "<r f=\"caption\" id=\"displayquestion2\">Display Question if Slice to material, Delete all m" +
    "utually connected connectors, Sync On Project, Disconnect connection</r>";
            this.item4.Location = new System.Drawing.Point(0, 130);
            this.item4.Name = "layoutControlItem6";
            this.item4.Size = new System.Drawing.Size(520, 22);
            this.item4.Text = "<r f=\"caption\" id=\"displayquestion2\">Display Question if Slice to material, Delete all m" +
    "utually connected connectors, Sync On Project, Disconnect connection</r>";
            this.item4.TextSize = new System.Drawing.Size(0, 0);
            this.item4.TextToControlDistance = 0;
            this.item4.TextVisible = false;
            // 
            // item6
            // 
            this.item6.Control = this.allow_multiple_main_forms_to_be_opened_ckb;
            this.item6.CustomizationFormText = "<r f=\"caption\" id=\"allowmultiplemainformstobeopend2\">Allow Multiple Main Forms to be Op" +
    "ened<//r>\r\n";
            this.item6.Location = new System.Drawing.Point(0, 152);
            this.item6.Name = "layoutControlItem1";
            this.item6.Size = new System.Drawing.Size(520, 22);
            this.item6.Text = "<r f=\"caption\" id=\"allowmultiplemainformstobeopend2\">Allow Multiple Main Forms to be Op" +
    "ened<//r>\r\n";
            this.item6.TextSize = new System.Drawing.Size(0, 0);
            this.item6.TextToControlDistance = 0;
            this.item6.TextVisible = false;
            // 
            // item7
            // 
            this.item7.Control = this.close_control_form_after_apply_command_ckb;
            this.item7.CustomizationFormText = "<r f=\"caption\" id=\"closecontrol_formafterapplycommand2\">Close Control Form After Apply " +
    "Command<//r>\r\n";
            this.item7.Location = new System.Drawing.Point(0, 174);
            this.item7.Name = "layoutControlItem2";
            this.item7.Size = new System.Drawing.Size(520, 22);
            this.item7.Text = "<r f=\"caption\" id=\"closecontrol_formafterapplycommand2\">Close Control Form After Apply " +
    "Command<//r>\r\n";
            this.item7.TextSize = new System.Drawing.Size(0, 0);
            this.item7.TextToControlDistance = 0;
            this.item7.TextVisible = false;
            // 
            // item17
            // 
            this.item17.Control = this.show_details_based_on_current_level_ckb;
            this.item17.CustomizationFormText = "<r f=\"caption\" id=\"showdetailsbasesdoncurrentlevel2\">Show components and connections bas" +
    "ed on current level<//r><//r>\r\n";
            this.item17.Location = new System.Drawing.Point(0, 196);
            this.item17.Name = "layoutControlItem5";
            this.item17.Size = new System.Drawing.Size(520, 22);
            this.item17.Text = "<r f=\"caption\" id=\"showdetailsbasesdoncurrentlevel2\">Show components and connections bas" +
    "ed on current level<//r><//r>\r\n";
            this.item17.TextSize = new System.Drawing.Size(0, 0);
            this.item17.TextToControlDistance = 0;
            this.item17.TextVisible = false;
            // 
            // item18
            // 
            this.item18.Control = this.cb_define_tooltip_size;
            this.item18.CustomizationFormText = "<r f=\"caption\" id=\"definetooltipsize\">Control Form Balloon Tooltip Window Size (height i" +
    "n pixels)<//r>\r\n";
            this.item18.Location = new System.Drawing.Point(0, 262);
            this.item18.Name = "layoutControlItem17";
            this.item18.Size = new System.Drawing.Size(428, 24);
            this.item18.Text = "<r f=\"caption\" id=\"definetooltipsize\">Control Form Balloon Tooltip Window Size (height i" +
    "n pixels)<//r>\r\n";
            this.item18.TextSize = new System.Drawing.Size(214, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(428, 262);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(92, 24);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem3.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.simpleLabelItem3.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleLabelItem3.CustomizationFormText = "<r f=\"caption\" id=\"animation\">Animation<//r>";
            this.simpleLabelItem3.Location = new System.Drawing.Point(19, 286);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(501, 17);
            this.simpleLabelItem3.Text = "<r f=\"caption\" id=\"animation\">Animation<//r>";
            this.simpleLabelItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(371, 13);
            // 
            // item20
            // 
            this.item20.Control = this.show_warning_when_zoom_is_activated_ckb;
            this.item20.CustomizationFormText = "<r f=\"caption\" id=\"showwarningzoomactivated2\">Show auto zoom warning when a list of ent" +
    "ities are too large<//r>\r\n";
            this.item20.Location = new System.Drawing.Point(0, 218);
            this.item20.Name = "layoutControlItem20";
            this.item20.Size = new System.Drawing.Size(520, 22);
            this.item20.Text = "<r f=\"caption\" id=\"showwarningzoomactivated2\">Show auto zoom warning when a list of ent" +
    "ities are too large<//r>\r\n";
            this.item20.TextSize = new System.Drawing.Size(0, 0);
            this.item20.TextToControlDistance = 0;
            this.item20.TextVisible = false;
            // 
            // item22
            // 
            this.item22.Control = this.use_ctrl_middle_button_to_pan_and_zoom_ckb;
            this.item22.CustomizationFormText = "<r f=\"caption\" id=\"usectrlmiddlebutton2\">Use Ctrl+Middle Button to Pan and Zoom when dra" +
    "wing in VDrawControl<//r>\r\n";
            this.item22.Location = new System.Drawing.Point(0, 240);
            this.item22.Name = "layoutControlItem4";
            this.item22.Size = new System.Drawing.Size(260, 22);
            this.item22.Text = "<r f=\"caption\" id=\"usectrlmiddlebutton2\">Use Ctrl+Middle Button to Pan and Zoom when dra" +
    "wing in VDrawControl<//r>\r\n";
            this.item22.TextSize = new System.Drawing.Size(0, 0);
            this.item22.TextToControlDistance = 0;
            this.item22.TextVisible = false;
            // 
            // item24
            // 
            this.item24.Control = this.copy_opens_material_dialog_ckb;
            this.item24.CustomizationFormText = "Copy Opens Material Dialog";
            this.item24.Location = new System.Drawing.Point(260, 240);
            this.item24.Name = "layoutControlItem26";
            this.item24.Size = new System.Drawing.Size(260, 22);
            this.item24.Text = "Copy Opens Material Dialog";
            this.item24.TextSize = new System.Drawing.Size(0, 0);
            this.item24.TextToControlDistance = 0;
            this.item24.TextVisible = false;
            // 
            // item26
            // 
            this.item26.Control = this.icon_thiconframe_ckb;
            this.item26.CustomizationFormText = "Icon Th3DFaceThiconFrame";
            this.item26.Location = new System.Drawing.Point(0, 303);
            this.item26.Name = "layoutControlItem24";
            this.item26.Size = new System.Drawing.Size(520, 54);
            this.item26.Text = "Icon Th3DFaceThiconFrame";
            this.item26.TextSize = new System.Drawing.Size(0, 0);
            this.item26.TextToControlDistance = 0;
            this.item26.TextVisible = false;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "DevExpress Dark Style";
            // 
            // ucUserSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.root);
            this.Name = "ucUserSettings";
            this.Size = new System.Drawing.Size(540, 377);
            ((System.ComponentModel.ISupportInitialize)(this.root)).EndInit();
            this.root.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icon_thiconframe_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copy_opens_material_dialog_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.use_ctrl_middle_button_to_pan_and_zoom_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.show_warning_when_zoom_is_activated_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_define_tooltip_size.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.show_details_based_on_current_level_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.close_control_form_after_apply_command_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allow_multiple_main_forms_to_be_opened_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowConfirmationDialog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.execute_command_and_then_highlight_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.execute_command_and_then_open_control_form_ckb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkinsList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item26)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore CS8981
