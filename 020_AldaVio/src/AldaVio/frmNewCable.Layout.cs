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
        private List<CableNoInfo> EDBACOBINHKHIDDCOCIBCAAPMLEOFKDAMGFO;
        private List<CableNoInfo> _sugestedNoList;
        private ComboBoxEdit cboOutputs, cboInputs, OECBOBHIJELAEFBAEMMJPNGIKKNJBHBLNBBH, LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC, CIGMNADEDOPEOEEFJBECCLLGPAMLAOFMIFDP, LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM;
        private ComboBoxEdit POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ, JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD, HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE, KCMPBFGMGBDKMFFEDJNNLGHCHBOBCJKCFJPH, JOJJENBGBCPIOGPHICKNMKGGGJHOLIAKFMIM, EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM, HBONOHDAFEJADAGEGLFAJNFEBGNGKDCEOBPN;
        private TextEdit txtSignalName, textOutputType, textInputType, cboEquip, cboInputEquipment, BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB, HNKLHMNPLKIHFJGBIJOKANGHAHGEGIKMLKDF, BJHFCDMIBOHAHOOEJIMFAPKMINLADBFIGHLH, HGDHDFFAHIICAFCNOAOLKEIHPFNJADKJOIIN, CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN, LAGFICODCFMOPHCLDIGECAFIMIFMOJFIJDPN, GFNDENPCMGNIFNIOBJFINDEOGPKEHGLPKCAN, OEDOHCGIAPCABPJOIDIFCHJIBKHGPBMMHHPN, FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO;
        private ButtonEdit txtNumber;

        private void InitializeComponent()
        {
            this.cboOutputs = new ComboBoxEdit { Name = "cboOutputs" };
            this.cboInputs = new ComboBoxEdit { Name = "cboInputs" };
            this.OECBOBHIJELAEFBAEMMJPNGIKKNJBHBLNBBH = new ComboBoxEdit { Name = "OECBOBHIJELAEFBAEMMJPNGIKKNJBHBLNBBH" };
            this.LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC = new ComboBoxEdit { Name = "LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC" };
            this.CIGMNADEDOPEOEEFJBECCLLGPAMLAOFMIFDP = new ComboBoxEdit { Name = "CIGMNADEDOPEOEEFJBECCLLGPAMLAOFMIFDP" };
            this.LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM = new ComboBoxEdit { Name = "LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM" };
            this.POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB = new ComboBoxEdit { Name = "POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB" };
            this.EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ = new ComboBoxEdit { Name = "EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ" };
            this.JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD = new ComboBoxEdit { Name = "JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD" };
            this.HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE = new ComboBoxEdit { Name = "HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE" };
            this.KCMPBFGMGBDKMFFEDJNNLGHCHBOBCJKCFJPH = new ComboBoxEdit { Name = "KCMPBFGMGBDKMFFEDJNNLGHCHBOBCJKCFJPH" };
            this.JOJJENBGBCPIOGPHICKNMKGGGJHOLIAKFMIM = new ComboBoxEdit { Name = "JOJJENBGBCPIOGPHICKNMKGGGJHOLIAKFMIM" };
            this.EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM = new ComboBoxEdit { Name = "EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM" };
            this.HBONOHDAFEJADAGEGLFAJNFEBGNGKDCEOBPN = new ComboBoxEdit { Name = "HBONOHDAFEJADAGEGLFAJNFEBGNGKDCEOBPN" };
            this.txtSignalName = new TextEdit { Name = "txtSignalName" };
            this.textOutputType = new TextEdit { Name = "textOutputType" };
            this.textInputType = new TextEdit { Name = "textInputType" };
            this.cboEquip = new TextEdit { Name = "cboEquip" };
            this.cboInputEquipment = new TextEdit { Name = "cboInputEquipment" };
            this.BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB = new TextEdit { Name = "BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB" };
            this.HNKLHMNPLKIHFJGBIJOKANGHAHGEGIKMLKDF = new TextEdit { Name = "HNKLHMNPLKIHFJGBIJOKANGHAHGEGIKMLKDF" };
            this.BJHFCDMIBOHAHOOEJIMFAPKMINLADBFIGHLH = new TextEdit { Name = "BJHFCDMIBOHAHOOEJIMFAPKMINLADBFIGHLH" };
            this.HGDHDFFAHIICAFCNOAOLKEIHPFNJADKJOIIN = new TextEdit { Name = "HGDHDFFAHIICAFCNOAOLKEIHPFNJADKJOIIN" };
            this.CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN = new TextEdit { Name = "CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN" };
            this.LAGFICODCFMOPHCLDIGECAFIMIFMOJFIJDPN = new TextEdit { Name = "LAGFICODCFMOPHCLDIGECAFIMIFMOJFIJDPN" };
            this.GFNDENPCMGNIFNIOBJFINDEOGPKEHGLPKCAN = new TextEdit { Name = "GFNDENPCMGNIFNIOBJFINDEOGPKEHGLPKCAN" };
            this.OEDOHCGIAPCABPJOIDIFCHJIBKHGPBMMHHPN = new TextEdit { Name = "OEDOHCGIAPCABPJOIDIFCHJIBKHGPBMMHHPN" };
            this.FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO = new TextEdit { Name = "FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO" };
            this.txtNumber = new ButtonEdit { Name = "txtNumber" };
            this.btnOK = new SimpleButton { Text = "OK" };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.AddRange(new Control[] { this.cboOutputs, this.cboInputs, this.OECBOBHIJELAEFBAEMMJPNGIKKNJBHBLNBBH, this.LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC, this.CIGMNADEDOPEOEEFJBECCLLGPAMLAOFMIFDP, this.LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM, this.POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, this.EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ, this.JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD, this.HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE, this.KCMPBFGMGBDKMFFEDJNNLGHCHBOBCJKCFJPH, this.JOJJENBGBCPIOGPHICKNMKGGGJHOLIAKFMIM, this.EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM, this.HBONOHDAFEJADAGEGLFAJNFEBGNGKDCEOBPN, this.txtSignalName, this.textOutputType, this.textInputType, this.cboEquip, this.cboInputEquipment, this.BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB, this.HNKLHMNPLKIHFJGBIJOKANGHAHGEGIKMLKDF, this.BJHFCDMIBOHAHOOEJIMFAPKMINLADBFIGHLH, this.HGDHDFFAHIICAFCNOAOLKEIHPFNJADKJOIIN, this.CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN, this.LAGFICODCFMOPHCLDIGECAFIMIFMOJFIJDPN, this.GFNDENPCMGNIFNIOBJFINDEOGPKEHGLPKCAN, this.OEDOHCGIAPCABPJOIDIFCHJIBKHGPBMMHHPN, this.FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO });
            bottom.Controls.AddRange(new Control[] { this.btnOK, this.txtNumber });
            this.cboOutputs.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboOutputs_QueryPopUp);
            this.cboOutputs.EditValueChanged += new System.EventHandler(this.OutputCombo_EditValueChanged);
            this.cboInputs.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cboInputs_QueryPopUp);
            this.cboInputs.EditValueChanged += new System.EventHandler(this.cboInputs_SelectedValueChanged);
            this.OECBOBHIJELAEFBAEMMJPNGIKKNJBHBLNBBH.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnCmbCableTypeManufacturer_QueryPopUp);
            this.CIGMNADEDOPEOEEFJBECCLLGPAMLAOFMIFDP.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnCmbCableTypeName_QueryPopUp);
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
