using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace AldaVio
{
    public partial class frmNewKit
    {
        // Manufacturers list behind cmbEquipmentType (the wizard's manufacturer choice).
        private System.Windows.Forms.BindingSource manufacturersBindingSource;

        /// <summary>
        /// Welcome page, the kit page (name, description, manufacturer) and the page that lists
        /// the equipment of the kit, then the completion page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.WizardControl = new DevExpress.XtraWizard.WizardControl();
            this.WelcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.WizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.CompletionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelControl_12 = new LabelControl();
            this.data_view = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.Root = this.data_view.Root;
            this.dataLayoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = this.dataLayoutControl1.Root;
            this.kitBindingSource = new BindingSource(this.components);
            this.kitEquipmentBindingSource = new BindingSource(this.components);
            this.KitsRelationsBindingSource = new BindingSource(this.components);
            this.projectEquipmentBindingSource = new BindingSource(this.components);
            this.projectKitsBindingSource = new BindingSource(this.components);
            this.kitsBindingSource = new BindingSource(this.components);
            this.manufacturersBindingSource = new BindingSource(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.txtKitName = new TextEdit(); this.txtKitQty = new TextEdit(); this.txtKitX = new TextEdit(); this.txtKitY = new TextEdit();
            this.txtKitA = new TextEdit(); this.txtKitPrice = new TextEdit(); this.txtKitBrand = new TextEdit(); this.txtKitModel = new TextEdit();
            this.txtKitDescription = new TextEdit(); this.txtKitTitle = new TextEdit(); this.txtKitNotes = new TextEdit();
            this.cmbEquipmentType = new LookUpEdit();
            this.cmbKitEquipment = new LookUpEdit();
            this.speKitQty = new SpinEdit();
            this.panelControl1 = new PanelControl();
            this.btnAddItem = new SimpleButton();
            this.btnAddKit = new SimpleButton();
            this.btnRemoveKit = new SimpleButton();
            this.kitEquipmentListBox = new ListBoxControl();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.WizardControl.SuspendLayout();
            this.SuspendLayout();
            //
            // WizardControl
            //
            this.WizardControl.Name = "WizardControl";
            this.WizardControl.Dock = DockStyle.Fill;
            this.WizardControl.Controls.Add(this.WelcomeWizardPage);
            this.WizardControl.Controls.Add(this.wizardPage1);
            this.WizardControl.Controls.Add(this.WizardPage3);
            this.WizardControl.Controls.Add(this.CompletionWizardPage);
            this.WizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] { this.WelcomeWizardPage, this.wizardPage1, this.WizardPage3, this.CompletionWizardPage });
            this.WelcomeWizardPage.Name = "WelcomeWizardPage";
            this.WelcomeWizardPage.Text = "New Kit";
            this.labelControl_12.Name = "labelControl_12";
            this.labelControl_12.Dock = DockStyle.Fill;
            this.WelcomeWizardPage.Controls.Add(this.labelControl_12);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Text = "Kit";
            this.WizardPage3.Name = "WizardPage3";
            this.WizardPage3.Text = "Kit Equipment";
            this.CompletionWizardPage.Name = "CompletionWizardPage";
            this.CompletionWizardPage.Text = "Finish";
            //
            // data_view: the new kit row (kitBindingSource) and its manufacturer
            //
            this.data_view.Name = "data_view";
            this.data_view.Dock = DockStyle.Fill;
            this.data_view.DataSource = this.kitBindingSource;
            this.txtKitName.Name = "txtKitName";
            this.txtKitName.DataBindings.Add(new Binding("EditValue", this.kitBindingSource, "KitName", true));
            this.txtKitName.Validating += new System.ComponentModel.CancelEventHandler(this.textBox2_Validating);
            this.txtKitDescription.Name = "txtKitDescription";
            this.txtKitDescription.DataBindings.Add(new Binding("EditValue", this.kitBindingSource, "Description", true));
            this.txtKitDescription.Validating += new System.ComponentModel.CancelEventHandler(this.textBox1_Validating);
            this.txtKitNotes.Name = "txtKitNotes";
            this.txtKitNotes.Validating += new System.ComponentModel.CancelEventHandler(this.textbox_Size_Validating);
            this.cmbEquipmentType.Name = "cmbEquipmentType";
            this.cmbEquipmentType.Properties.DataSource = this.manufacturersBindingSource;
            this.cmbEquipmentType.Properties.DisplayMember = "ManufacturerName";
            this.cmbEquipmentType.Properties.ValueMember = "ManuGUID";
            this.cmbEquipmentType.EditValueChanged += new System.EventHandler(this.editType_EditValueChanged);
            this.layoutControlItem1 = this.Root.AddItem("Kit Name", this.txtKitName);
            this.layoutControlItem3 = this.Root.AddItem("Description", this.txtKitDescription);
            this.layoutControlItem4 = this.Root.AddItem("Notes", this.txtKitNotes);
            this.layoutControlItem5 = this.Root.AddItem("Manufacturer", this.cmbEquipmentType);
            this.wizardPage1.Controls.Add(this.data_view);
            //
            // dataLayoutControl1: equipment of the manufacturer, quantity and the kit's list
            //
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Dock = DockStyle.Fill;
            this.projectEquipmentBindingSource.DataSource = typeof(AldaVio.GlobalDataAccess.Equipment);
            this.cmbKitEquipment.Name = "cmbKitEquipment";
            this.cmbKitEquipment.Properties.DataSource = this.projectEquipmentBindingSource;
            this.cmbKitEquipment.Properties.DisplayMember = "EquipmentName";
            this.cmbKitEquipment.Properties.ValueMember = "EquipmentGUID";
            this.cmbKitEquipment.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Plus));
            this.cmbKitEquipment.Properties.ButtonClick += new ButtonPressedEventHandler(this.buttonEdit_AddMaker_Click);
            this.speKitQty.Name = "speKitQty";
            this.speKitQty.EditValue = 1;
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Text = "Add Item";
            this.btnAddItem.Dock = DockStyle.Left;
            this.btnAddItem.Click += new System.EventHandler(this.buttonAdd_Click);
            this.btnRemoveKit.Name = "btnRemoveKit";
            this.btnRemoveKit.Text = "Remove";
            this.btnRemoveKit.Dock = DockStyle.Left;
            this.btnRemoveKit.Click += new System.EventHandler(this.buttonRemove_Click);
            this.btnAddKit.Name = "btnAddKit";
            this.btnAddKit.Text = "Clear";
            this.btnAddKit.Dock = DockStyle.Left;
            this.btnAddKit.Click += new System.EventHandler(this.buttonClear_Click);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Height = 30;
            this.panelControl1.Controls.AddRange(new Control[] { this.btnAddKit, this.btnRemoveKit, this.btnAddItem });
            this.kitEquipmentListBox.Name = "kitEquipmentListBox";
            this.layoutControlItem2 = this.layoutControlGroup1.AddItem("Equipment", this.cmbKitEquipment);
            this.layoutControlItem12 = this.layoutControlGroup1.AddItem("Quantity", this.speKitQty);
            this.layoutControlItem10 = this.layoutControlGroup1.AddItem("", this.panelControl1);
            this.layoutControlItem11 = this.layoutControlGroup1.AddItem("Kit Items", this.kitEquipmentListBox);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.WizardPage3.Controls.Add(this.dataLayoutControl1);
            //
            // frmNewKit
            //
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.WizardControl);
            this.Name = "frmNewKit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Kit";
            this.Load += new System.EventHandler(this.frmNewKit_OnLoad);
            this.WizardControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
