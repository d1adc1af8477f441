namespace AldaVio
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.Delegates;

    partial class frmAssignCableNos
    {
        private System.ComponentModel.IContainer components;
        private Workspace _app;

        public frmDraw parent;
        public PortDescriptionInfo sourcePointer;
        public bool IsMultiCore;
        public bool IsPointed;
        public bool IsAutoAssign;
        public FormModes FormMode;
        public ComboBoxEdit cboCablePairs;

        private Cables cable;
        private CablesCollection cablesCollection;
        private CableNumberHelper helper;
        private DrawCableInfo drawInfo;
        private VectorDraw.Professional.vdFigures.vdPolyline cableFigure;
        private string TextStyleID;
        private string PinoutName;
        private bool keepCableMask;
        private bool hasCableTypeDetails;
        private QueryNextNumberEventArgs nextNumberArgs;
        private CableNoFormatMasterCollection cableNoFormats = new CableNoFormatMasterCollection();

        private string proposedCableNo;
        private string leadingZeros;
        private string startingNumber;
        private string defaultSignalType;
        private string defaultCableType;
        private bool isLoaded;
        private bool hasGivenCableNo;
        private int duplicateIndex;
        private AldaVio.Enums.AvailableStatus cableNoStatus;
        private System.Drawing.Color newCableNoBackColor;
        private CablesCollection existingCables = new CablesCollection();
        private AldaVio.GlobalDataAccess.SignalTypesCollection matchingSignalTypes = new AldaVio.GlobalDataAccess.SignalTypesCollection();
        private AldaVio.GlobalDataAccess.CableTypesCollection cableTypes = new AldaVio.GlobalDataAccess.CableTypesCollection();
        private List<CableNoInfo> availableCableNos = new List<CableNoInfo>();
        private List<CableNoInfo> suppliedCableNos = new List<CableNoInfo>();
        private List<string> projectsWithCableNo = new List<string>();

        private LookUpEdit cboCableNo, lkpCableType, lkpManufacturer, lkpSignalType;
        private ComboBoxEdit cboManufacturer, cboPartNumber, cboDestPins;
        private TextEdit txtDescription, txtCableNoStatus, txtSrcSys, txtSrcPin,
            txtDestSys, txtDestPin, POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN,
            BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB, HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE, FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO, JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD;
        private SimpleButton btnOK, btnCancel, btnSelectAll, btnDetails, PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC, IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB, LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN,
            btnPanelAlias, btnConn, btnTagNo, btnAlias, btnPanel;
        private LabelControl lblElapsed;
        private CheckEdit chkMultiCore, chkShowAll, chkFillGaps;
        private DXErrorProvider errorProvider;
        private BindingSource CableNoBindingSource, cableTypesBindingSource, cableNoListBindingSource, circuitsBindingSource,
            manufacturersBindingSource, signalTypesBindingSource;

        public frmAssignCableNos(Workspace app)
        {
            _app = app;
            helper = new CableNumberHelper(app);
            InitializeComponent();
        }

        // The editors stand one under the other in a flowing panel, the buttons at the bottom.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CableNoBindingSource = new BindingSource(this.components);
            this.cableTypesBindingSource = new BindingSource(this.components);
            this.cableNoListBindingSource = new BindingSource(this.components);
            this.circuitsBindingSource = new BindingSource(this.components);
            this.manufacturersBindingSource = new BindingSource(this.components);
            this.signalTypesBindingSource = new BindingSource(this.components);
            this.errorProvider = new DXErrorProvider(this.components);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            this.cboCableNo = new LookUpEdit { Name = "cboCableNo" };
            this.lkpCableType = new LookUpEdit();
            this.lkpManufacturer = new LookUpEdit();
            this.lkpSignalType = new LookUpEdit();
            this.cboDestPins = new ComboBoxEdit();
            this.cboCablePairs = new ComboBoxEdit { Name = "cboCablePairs" };
            this.cboManufacturer = new ComboBoxEdit { Name = "cboManufacturer" };
            this.cboPartNumber = new ComboBoxEdit { Name = "cboPartNumber" };
            this.txtDescription = new TextEdit { Name = "txtDescription" };
            this.txtCableNoStatus = new TextEdit();
            this.txtSrcSys = new TextEdit();
            this.txtSrcPin = new TextEdit();
            this.txtDestSys = new TextEdit();
            this.txtDestPin = new TextEdit();
            this.POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB = new TextEdit();
            this.CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN = new TextEdit();
            this.BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB = new TextEdit();
            this.HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE = new TextEdit();
            this.FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO = new TextEdit();
            this.JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD = new TextEdit();
            this.lblElapsed = new LabelControl();
            this.chkMultiCore = new CheckEdit { Text = "Multi Core" };
            this.chkShowAll = new CheckEdit();
            this.chkFillGaps = new CheckEdit();
            this.btnOK = new SimpleButton { Text = "OK" };
            this.btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.btnSelectAll = new SimpleButton { Text = "Select All" };
            this.btnDetails = new SimpleButton { Text = "Details" };
            this.PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC = new SimpleButton();
            this.IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB = new SimpleButton();
            this.LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN = new SimpleButton();
            this.btnPanelAlias = new SimpleButton();
            this.btnConn = new SimpleButton();
            this.btnTagNo = new SimpleButton();
            this.btnAlias = new SimpleButton();
            this.btnPanel = new SimpleButton();
            panel.Controls.AddRange(new Control[] { this.cboCableNo, this.cboCablePairs, this.chkMultiCore, this.lkpCableType,
                this.lkpManufacturer, this.lkpSignalType, this.cboDestPins,
                this.cboManufacturer, this.cboPartNumber, this.txtDescription, this.txtCableNoStatus, this.txtSrcSys,
                this.txtSrcPin, this.txtDestSys, this.txtDestPin,
                this.POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, this.CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN, this.BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB,
                this.HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE, this.FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO, this.JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD,
                this.lblElapsed, this.chkShowAll, this.chkFillGaps });
            buttons.Controls.AddRange(new Control[] { this.btnCancel, this.btnOK, this.btnDetails, this.btnSelectAll, this.PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC,
                this.IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB, this.LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN, this.btnPanelAlias,
                this.btnConn, this.btnTagNo, this.btnAlias, this.btnPanel });
            // The number box picks from the list of numbers DetectAssignments fills.
            this.cboCableNo.Properties.DataSource = this.cableNoListBindingSource;
            this.cboCableNo.Properties.DisplayMember = "CableNo";
            this.cboCableNo.Properties.ValueMember = "CableNo";
            // The four boxes the OK check requires show the cable's two ends (source system and
            // pin, destination system and pin), bound to the cable being numbered.
            this.txtSrcSys.DataBindings.Add(new Binding("EditValue", this.CableNoBindingSource, "SRCSys", true));
            this.txtSrcPin.DataBindings.Add(new Binding("EditValue", this.CableNoBindingSource, "SRCPin", true));
            this.txtDestSys.DataBindings.Add(new Binding("EditValue", this.CableNoBindingSource, "DestSys", true));
            this.txtDestPin.DataBindings.Add(new Binding("EditValue", this.CableNoBindingSource, "DestPin", true));
            this.cboCableNo.Properties.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.lookUpEdit1_EditValueModified);
            this.cboCableNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboCableNo_ButtonClick);
            this.cboCableNo.Validating += new System.ComponentModel.CancelEventHandler(this.OnLookUpValidating);
            this.cboCableNo.Enter += new System.EventHandler(this.OnEditorEnter);
            this.cboCablePairs.Enter += new System.EventHandler(this.cmbAge_Enter);
            this.chkMultiCore.CheckedChanged += new System.EventHandler(this.chkMultiCore_CheckedChanged);
            this.CableNoBindingSource.CurrentChanged += new System.EventHandler(this.CableNoBindingSource_CurrentChanged);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAll_Click);
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            this.Controls.Add(panel);
            this.Controls.Add(buttons);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 560);
            this.Name = "frmAssignCableNos";
            this.Text = "Assign Cable Numbers";
            this.Load += new System.EventHandler(this.frmAssignCableNos_Load);
            this.Paint += new PaintEventHandler(this.frmAssignCableNos_Paint);
        }
    }
}
