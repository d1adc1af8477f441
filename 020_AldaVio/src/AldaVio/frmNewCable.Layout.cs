namespace AldaVio
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// The cable editors stand one under the other in a flowing panel; the number box with its
    /// "next" button and OK stand at the bottom.
    /// </summary>
    public partial class frmNewCable : XtraForm
    {
        private ProjectFile.DAL.Cables _editCable;
        private List<CableNoInfo> _cableNoInfos;
        private List<CableNoInfo> _sugestedNoList;
        private ComboBoxEdit cboOutputs, cboInputs, cboCableTypeManufacturer, LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC, cboCableType, LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM;
        private ComboBoxEdit POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ, cboSignalClass, cboBrakedownElement, cboSignalCode, cboIntegrator, EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM, cboUser1;
        private TextEdit txtSignalName, textOutputType, textInputType, cboEquip, cboInputEquipment, txtSrcAlias, txtFragment1, txtLength, txtSheet, txtFragment2, txtUser2, txtUser3, txtApplication, txtDescription;
        private ButtonEdit txtNumber;

        /// <summary>
        /// The editors flow top-down in array order inside a scrolling panel, so all 28 stay
        /// reachable in 600 pixels. The panel is added before the bottom strip so the strip docks
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboOutputs = new ComboBoxEdit { Name = "cboOutputs" };
            this.cboInputs = new ComboBoxEdit { Name = "cboInputs" };
            this.cboCableTypeManufacturer = new ComboBoxEdit { Name = "cboCableTypeManufacturer" };
            this.LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC = new ComboBoxEdit { Name = "LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC" };
            this.cboCableType = new ComboBoxEdit { Name = "cboCableType" };
            this.LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM = new ComboBoxEdit { Name = "LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM" };
            this.POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB = new ComboBoxEdit { Name = "POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB" };
            this.EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ = new ComboBoxEdit { Name = "EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ" };
            this.cboSignalClass = new ComboBoxEdit { Name = "cboSignalClass" };
            this.cboBrakedownElement = new ComboBoxEdit { Name = "cboBrakedownElement" };
            this.cboSignalCode = new ComboBoxEdit { Name = "cboSignalCode" };
            this.cboIntegrator = new ComboBoxEdit { Name = "cboIntegrator" };
            this.EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM = new ComboBoxEdit { Name = "EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM" };
            this.cboUser1 = new ComboBoxEdit { Name = "cboUser1" };
            this.txtSignalName = new TextEdit { Name = "txtSignalName" };
            this.textOutputType = new TextEdit { Name = "textOutputType" };
            this.textInputType = new TextEdit { Name = "textInputType" };
            this.cboEquip = new TextEdit { Name = "cboEquip" };
            this.cboInputEquipment = new TextEdit { Name = "cboInputEquipment" };
            this.txtSrcAlias = new TextEdit { Name = "txtSrcAlias" };
            this.txtFragment1 = new TextEdit { Name = "txtFragment1" };
            this.txtLength = new TextEdit { Name = "txtLength" };
            this.txtSheet = new TextEdit { Name = "txtSheet" };
            this.txtFragment2 = new TextEdit { Name = "txtFragment2" };
            this.txtUser2 = new TextEdit { Name = "txtUser2" };
            this.txtUser3 = new TextEdit { Name = "txtUser3" };
            this.txtApplication = new TextEdit { Name = "txtApplication" };
            this.txtDescription = new TextEdit { Name = "txtDescription" };
            this.txtNumber = new ButtonEdit { Name = "txtNumber" };
            this.btnOK = new SimpleButton { Text = "OK" };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.AddRange(new Control[] { this.cboOutputs, this.cboInputs, this.cboCableTypeManufacturer, this.LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC, this.cboCableType, this.LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM, this.POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, this.EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ, this.cboSignalClass, this.cboBrakedownElement, this.cboSignalCode, this.cboIntegrator, this.EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM, this.cboUser1, this.txtSignalName, this.textOutputType, this.textInputType, this.cboEquip, this.cboInputEquipment, this.txtSrcAlias, this.txtFragment1, this.txtLength, this.txtSheet, this.txtFragment2, this.txtUser2, this.txtUser3, this.txtApplication, this.txtDescription });
            bottom.Controls.AddRange(new Control[] { this.btnOK, this.txtNumber });
            this.cboOutputs.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboOutputs_QueryPopUp);
            this.cboOutputs.EditValueChanged += new System.EventHandler(this.OutputCombo_EditValueChanged);
            this.cboInputs.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboInputs_QueryPopUp);
            this.cboInputs.EditValueChanged += new System.EventHandler(this.cboInputs_SelectedValueChanged);
            this.cboCableTypeManufacturer.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnCmbCableTypeManufacturer_QueryPopUp);
            this.cboCableType.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnCmbCableTypeName_QueryPopUp);
            this.LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnCmbWireType_QueryPopUp);
            this.txtNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnNext_Click);
            this.txtNumber.Validating += new System.ComponentModel.CancelEventHandler(this.CableNumber_Validating);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.Controls.Add(panel);
            this.Controls.Add(bottom);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(420, 600);
            this.Name = "frmNewCable";
            this.Text = "New Cable";
            this.Load += new System.EventHandler(this.frmNewWire_Load);
        }
    }
}
