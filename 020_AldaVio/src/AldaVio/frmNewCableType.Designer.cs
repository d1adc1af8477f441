using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
	public partial class frmNewCableType : FormBase
	{
		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private BindingSource bindingSource1;

		private TextEdit textEdit1;

		private TextEdit textEdit2;

		private LookUpEdit lookUpEdit1;

		private TextEdit textEdit3;

		private TextEdit textEdit4;

		private CheckEdit checkEdit1;

		private SpinEdit spinEdit1;

		private ComboBoxEdit comboBoxEdit1;

		private ComboBoxEdit comboBoxEdit2;

		private SpinEdit spinEdit2;

		private SpinEdit spinEdit3;

		private SpinEdit spinEdit4;

		private SpinEdit spinEdit5;

		private TextEdit textEdit5;

		private TextEdit textEdit6;

		private ComboBoxEdit comboBoxEdit3;

		private TextEdit textEdit7;

		private TextEdit textEdit8;

		private TextEdit textEdit9;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlItem layoutControlItem2;

		private LayoutControlItem layoutControlItem3;

		private LayoutControlItem layoutControlItem4;

		private LayoutControlItem layoutControlItem5;

		private LayoutControlGroup layoutControlGroup2;

		private LayoutControlItem layoutControlItem6;

		private LayoutControlItem layoutControlItem7;

		private LayoutControlItem layoutControlItem8;

		private LayoutControlItem layoutControlItem9;

		private LayoutControlItem layoutControlItem10;

		private LayoutControlItem layoutControlItem11;

		private LayoutControlItem layoutControlItem12;

		private LayoutControlItem layoutControlItem13;

		private LayoutControlItem layoutControlItem14;

		private LayoutControlItem layoutControlItem15;

		private LayoutControlItem layoutControlItem16;

		private LayoutControlItem layoutControlItem17;

		private LayoutControlGroup layoutControlGroup3;

		private LayoutControlItem layoutControlItem18;

		private LayoutControlGroup layoutControlGroup4;

		private BindingSource bindingSource2;

		private SpinEdit spinEdit6;

		private LayoutControlItem layoutControlItem19;

		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

		private CheckEdit checkEdit2;

		private CheckEdit checkEdit3;

		private CheckEdit checkEdit4;

		private LayoutControlItem layoutControlItem20;

		private LayoutControlGroup layoutControlGroup5;

		private LayoutControlItem layoutControlItem21;

		private LayoutControlItem layoutControlItem22;

		private LayoutControlItem layoutControlItem23;

		private Workspace workspace;

		private CableTypes cableTypes;

		public frmNewCableType(Workspace ws)
		{
			InitializeComponent();
			workspace = ws;
		}

		/// <summary>
		/// The new cable type (bindingSource1) with name, manufacturer and details, the pair and
		/// conductor counts and the colour code options; OK and Cancel on the base tool bar.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.layoutControl1 = new LayoutControl { Dock = DockStyle.Fill };
			this.layoutControlGroup1 = this.layoutControl1.Root;
			this.bindingSource1 = new BindingSource(this.components);
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.textEdit1 = new TextEdit(); this.textEdit2 = new TextEdit(); this.textEdit3 = new TextEdit(); this.textEdit4 = new TextEdit();
			this.lookUpEdit1 = new LookUpEdit();
			this.checkEdit1 = new CheckEdit { Text = "Pairs" };
			this.checkEdit2 = new CheckEdit { Text = "Colour Code per Pair" };
			this.checkEdit3 = new CheckEdit { Text = "Colour Code per Conductor" };
			this.checkEdit4 = new CheckEdit { Text = "No Colour Code" };
			this.spinEdit1 = new SpinEdit { EditValue = 1 };
			this.spinEdit2 = new SpinEdit { EditValue = 1 };
			this.spinEdit3 = new SpinEdit { EditValue = 1 };
			this.comboBoxEdit1 = new ComboBoxEdit();
			this.SuspendLayout();
			this.textEdit1.DataBindings.Add(new Binding("EditValue", this.bindingSource1, "CableType", true));
			this.textEdit2.DataBindings.Add(new Binding("EditValue", this.bindingSource1, "CableDescription", true));
			this.textEdit3.DataBindings.Add(new Binding("EditValue", this.bindingSource1, "CableGuage", true));
			this.textEdit4.DataBindings.Add(new Binding("EditValue", this.bindingSource1, "CableOD", true));
			this.lookUpEdit1.DataBindings.Add(new Binding("EditValue", this.bindingSource1, "ManufacturerID", true));
			this.textEdit1.Validating += new CancelEventHandler(this.Editor_Validating);
			this.spinEdit3.Validating += new CancelEventHandler(this.SpinEdit_Validating);
			this.checkEdit1.CheckedChanged += new System.EventHandler(this.PairsCheck_CheckedChanged);
			this.spinEdit2.EditValueChanged += new System.EventHandler(this.PairCount_EditValueChanged);
			this.spinEdit1.EditValueChanged += new System.EventHandler(this.ConductorsPerPair_EditValueChanged);
			this.checkEdit4.CheckedChanged += new System.EventHandler(this.NoColorCode_CheckedChanged);
			this.comboBoxEdit1.EditValueChanged += new System.EventHandler(this.ColorCode_EditValueChanged);
			this.bindingSource1.AddingNew += new AddingNewEventHandler(this.bindingSource_AddingNew);
			this.bindingSource1.BindingComplete += new BindingCompleteEventHandler(this.bindingSource_BindingComplete);
			this.bindingSource1.CurrentChanged += new System.EventHandler(this.bindingSource_CurrentChanged);
			this.bindingSource1.CurrentItemChanged += new System.EventHandler(this.bindingSource_CurrentItemChanged);
			this.bindingSource1.DataError += new BindingManagerDataErrorEventHandler(this.bindingSource_DataError);
			this.bindingSource1.DataMemberChanged += new System.EventHandler(this.bindingSource_DataMemberChanged);
			this.bindingSource1.DataSourceChanged += new System.EventHandler(this.bindingSource_DataSourceChanged);
			this.bindingSource1.ListChanged += new ListChangedEventHandler(this.bindingSource_ListChanged);
			this.bindingSource1.PositionChanged += new System.EventHandler(this.bindingSource_PositionChanged);
			this.layoutControlItem1 = this.layoutControlGroup1.AddItem("Cable Type", this.textEdit1);
			this.layoutControlItem2 = this.layoutControlGroup1.AddItem("Manufacturer", this.lookUpEdit1);
			this.layoutControlItem3 = this.layoutControlGroup1.AddItem("Description", this.textEdit2);
			this.layoutControlItem4 = this.layoutControlGroup1.AddItem("Gauge", this.textEdit3);
			this.layoutControlItem5 = this.layoutControlGroup1.AddItem("Outer Diameter", this.textEdit4);
			this.layoutControlItem6 = this.layoutControlGroup1.AddItem("", this.checkEdit1);
			this.layoutControlItem7 = this.layoutControlGroup1.AddItem("Pairs", this.spinEdit2);
			this.layoutControlItem8 = this.layoutControlGroup1.AddItem("Conductors per Pair", this.spinEdit1);
			this.layoutControlItem9 = this.layoutControlGroup1.AddItem("Conductors", this.spinEdit3);
			this.layoutControlItem10 = this.layoutControlGroup1.AddItem("Colour Code", this.comboBoxEdit1);
			this.layoutControlItem11 = this.layoutControlGroup1.AddItem("", this.checkEdit2);
			this.layoutControlItem12 = this.layoutControlGroup1.AddItem("", this.checkEdit3);
			this.layoutControlItem13 = this.layoutControlGroup1.AddItem("", this.checkEdit4);
			this.bbSave.Caption = "OK";
			this.bbSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOKButtonClick);
			this.bbExit.Caption = "Cancel";
			this.bbExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GetDefaultColorTable_Click);
			this.ClientSize = new System.Drawing.Size(420, 460);
			this.Controls.Add(this.layoutControl1);
			this.Name = "frmNewCableType";
			this.Text = "New Cable Type";
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosed += new FormClosedEventHandler(this.OnClosed);
			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
