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
