using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace AldaVio
{
  public partial class frmAddPorts : XtraForm
  {
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.btnEditName = new ButtonEdit();
      this.textEdit1 = new TextEdit();
      this.lookUpConnector = new LookUpEdit();
      this.lookUpSignalType = new LookUpEdit();
      this.cboDataType = new ComboBoxEdit();
      this.cboSignificanceType = new ComboBoxEdit();
      this.checkEdit2 = new CheckEdit();
      this.checkEdit3 = new CheckEdit();
      this.checkEdit4 = new CheckEdit();
      this.chkAddType = new CheckEdit();
      this.spinEdit1 = new SpinEdit();
      this.spinEdit2 = new SpinEdit();
      this.txtFilter = new TextEdit();
      this.simpleButton1 = new SimpleButton();
      this.simpleButton2 = new SimpleButton();
      this.simpleButton3 = new SimpleButton();
      this.connectorsBindingSource = new BindingSource(this.components);
      this.signalTypesBindingSource = new BindingSource(this.components);
      this.bindingSource1 = new BindingSource(this.components);
      this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
      this.lblPreview = new DevExpress.XtraLayout.SimpleLabelItem();
      this.SuspendLayout();
      this.layoutControl1.Dock = DockStyle.Fill;
      this.layoutControlGroup1 = this.layoutControl1.Root;
      this.btnEditName.Properties.Buttons.Add(new EditorButton());
      this.lookUpConnector.Properties.DataSource = this.connectorsBindingSource;
      this.lookUpConnector.Properties.DisplayMember = "Connector";
      this.lookUpConnector.Properties.ValueMember = "Connector";
      this.lookUpSignalType.Properties.DataSource = this.signalTypesBindingSource;
      this.lookUpSignalType.Properties.DisplayMember = "Type";
      this.lookUpSignalType.Properties.ValueMember = "Type";
      this.checkEdit2.Text = "Inputs";
      this.checkEdit3.Text = "Outputs";
      this.checkEdit4.Text = "Both";
      this.chkAddType.Text = "Add Type";
      this.simpleButton1.Text = "Add";
      this.simpleButton2.Text = "Close";
      this.simpleButton3.Text = "Add and close";
      this.layoutControlItem1 = this.layoutControlGroup1.AddItem("Name", this.btnEditName);
      this.layoutControlItem2 = this.layoutControlGroup1.AddItem("Suffix", this.textEdit1);
      this.layoutControlItem3 = this.layoutControlGroup1.AddItem("Connector", this.lookUpConnector);
      this.layoutControlItem4 = this.layoutControlGroup1.AddItem("Signal type", this.lookUpSignalType);
      this.layoutControlItem5 = this.layoutControlGroup1.AddItem("Data type", this.cboDataType);
      this.layoutControlItem6 = this.layoutControlGroup1.AddItem("Significance type", this.cboSignificanceType);
      this.layoutControlItem7 = this.layoutControlGroup1.AddItem("", this.checkEdit2);
      this.layoutControlItem8 = this.layoutControlGroup1.AddItem("", this.checkEdit3);
      this.layoutControlItem9 = this.layoutControlGroup1.AddItem("", this.checkEdit4);
      this.layoutControlItem10 = this.layoutControlGroup1.AddItem("", this.chkAddType);
      this.layoutControlItem11 = this.layoutControlGroup1.AddItem("Start", this.spinEdit1);
      this.layoutControlItem12 = this.layoutControlGroup1.AddItem("Count", this.spinEdit2);
      this.layoutControlItem16 = this.layoutControlGroup1.AddItem("Format", this.txtFilter);
      this.layoutControlGroup1.AddItem(this.lblPreview);
      this.layoutControlItem13 = this.layoutControlGroup1.AddItem("", this.simpleButton1);
      this.layoutControlItem15 = this.layoutControlGroup1.AddItem("", this.simpleButton3);
      this.layoutControlItem14 = this.layoutControlGroup1.AddItem("", this.simpleButton2);
      this.dxErrorProvider1.ContainerControl = this;
      this.btnEditName.EditValueChanging += new ChangingEventHandler(this.txtPrefix_EditValueChanging);
      this.btnEditName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPrefix_Validating);
      this.textEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.txtSuffix_Validating);
      this.textEdit1.EditValueChanged += new System.EventHandler(this.UpdatePreview);
      this.spinEdit1.EditValueChanged += new System.EventHandler(this.UpdatePreview);
      this.txtFilter.EditValueChanged += new System.EventHandler(this.txtResult_EditValueChanged);
      this.checkEdit2.Validating += new System.ComponentModel.CancelEventHandler(this.chk_Validating);
      this.checkEdit3.Validating += new System.ComponentModel.CancelEventHandler(this.chk_Validating);
      this.checkEdit4.Validating += new System.ComponentModel.CancelEventHandler(this.chk_Validating);
      this.chkAddType.CheckedChanged += new System.EventHandler(this.chkAddType_CheckedChanged);
      this.chkAddType.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      this.simpleButton1.Click += new System.EventHandler(this.btnAdd_Click);
      this.simpleButton3.Click += new System.EventHandler(this.btnAdd_Click);
      this.simpleButton2.Click += new System.EventHandler(this.btnClose_Click);
      this.ClientSize = new System.Drawing.Size(360, 520);
      this.Controls.Add(this.layoutControl1);
      this.Name = "frmAddPorts";
      this.Load += new System.EventHandler(this.frmAddPorts_Load);
      this.ResumeLayout(false);
    }
  }
}
