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

        private string BKOOJBDDIEAFLIAHOIMLCDAOCJOHMCDACEAM;
        private string FNBDCMHJFDHPDNABPEKBFOCADGGOFHJHGOOI;
        private string FLINHAAKDAIFADADCKLAOCHHNFMGHODOJFFE;
        private string ONLHKDNOELJLOIAPICPPCMIAKABAEODNACPM;
        private string EKNEGNOGHFEPEACPOOCEIFJMHEFMOMEFPHDF;
        private bool HHGCBAPJGBEKOPKPMAPDBALIFLJIJOFLIIMP;
        private bool JJPGGKHIFJLEOFEOLAJHLDANBHOMKOKMDLLN;
        private int JBNBJNHOEBHGMCOEEDADILMNPBBGKCIPPDBG;
        private AldaVio.Enums.AvailableStatus GDOFBDMBJEBMNANHHAHLMDONJOCLCDLPPIDA;
        private System.Drawing.Color LFGHGMDNOJPBFIOFDOGCHFFADPJGCMOIDNJJ;
        private CablesCollection EDNACGFANIFCLJHJJLGPDOPJINGKBFKNDKFK = new CablesCollection();
        private AldaVio.GlobalDataAccess.SignalTypesCollection OBOFLOHPABDIJKLAPKHHLOGKBKCBHAJNJNFH = new AldaVio.GlobalDataAccess.SignalTypesCollection();
        private AldaVio.GlobalDataAccess.CableTypesCollection MDNHKANIDMEGNLPELJHOIIFELCBBFCFDALMD = new AldaVio.GlobalDataAccess.CableTypesCollection();
        private List<CableNoInfo> FGGMEJFOCHAJBBPOIOHHEMJDCGJIAJENCJAO = new List<CableNoInfo>();
        private List<CableNoInfo> EDBACOBINHKHIDDCOCIBCAAPMLEOFKDAMGFO = new List<CableNoInfo>();
        private List<string> KKBDFPGJPAHCBFHJKNBEIEICPGILNFAKJEMM = new List<string>();

        private LookUpEdit cboCableNo, OLOPOGKNHEDKHAGBKKDNHJKMACGNBJDKAJIF, MBICFALPCPCJGPOIEJJMLFGKOENDIFICCHAP, EGENJEJADEPFOMNHNNFNNBNAKKLGCIBBBHAE;
        private ComboBoxEdit cboManufacturer, cboPartNumber, AEDIAJOGENEINAGBKGFNMDHMKMKAOPHLMHNL;
        private TextEdit txtDescription, LCICKBFGHDCLPNIGJDHAKADHJAKEOJLBGPKE, OAKPEJAAGCOEHPDBDKBLOJKAKAHBIKPOLMCH, HNCIBAFNIDDABGINGIPKPDGOMBPGNHNPIBPJ,
            AELPNPGCDJLPFFPDLMBADFFBNHDEFFHAMPKF, LAFBFCKDOIBDIIMAOPBECDMHGNFEGCNDPCHL, POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN,
            BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB, HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE, FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO, JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD;
        private SimpleButton btnOK, btnCancel, btnSelectAll, btnDetails, PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC, IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB, LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN,
            GFNDENPCMGNIFNIOBJFINDEOGPKEHGLPKCAN, OEDOHCGIAPCABPJOIDIFCHJIBKHGPBMMHHPN, HGDHDFFAHIICAFCNOAOLKEIHPFNJADKJOIIN, HBONOHDAFEJADAGEGLFAJNFEBGNGKDCEOBPN, LAGFICODCFMOPHCLDIGECAFIMIFMOJFIJDPN;
        private LabelControl COMHENMKGMJBBMCNFGEIGPDEFJILPANPOMLE;
        private CheckEdit chkMultiCore, CDHPFLMOGIHIKLLEDFLIBFAKABMAFPMBIOOI, PDHMFGFEEEHOBHKJKDCEEABPOMLHNONMGDJK;
        private DXErrorProvider ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC;
        private BindingSource CableNoBindingSource, EMDOBDJIEGHGJPOLELDDIGEEJELPJKJINNMN, LKNIDFGNPMIEKKBIMEIMKBGOPIOOPAPIBJKP, INFHIJJLHDGIHMGCCNCJAFEHOGMOHNFHKKOJ,
            NPEPLFHDKNCFOMKDLDBANOPOOHPBAEENADKJ, LEEGBOEKJDONENEIHEFNIDMGEPFIMBKNNBCP;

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
            this.EMDOBDJIEGHGJPOLELDDIGEEJELPJKJINNMN = new BindingSource(this.components);
            this.LKNIDFGNPMIEKKBIMEIMKBGOPIOOPAPIBJKP = new BindingSource(this.components);
            this.INFHIJJLHDGIHMGCCNCJAFEHOGMOHNFHKKOJ = new BindingSource(this.components);
            this.NPEPLFHDKNCFOMKDLDBANOPOOHPBAEENADKJ = new BindingSource(this.components);
            this.LEEGBOEKJDONENEIHEFNIDMGEPFIMBKNNBCP = new BindingSource(this.components);
            this.ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC = new DXErrorProvider(this.components);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            this.cboCableNo = new LookUpEdit { Name = "cboCableNo" };
            this.OLOPOGKNHEDKHAGBKKDNHJKMACGNBJDKAJIF = new LookUpEdit();
            this.MBICFALPCPCJGPOIEJJMLFGKOENDIFICCHAP = new LookUpEdit();
            this.EGENJEJADEPFOMNHNNFNNBNAKKLGCIBBBHAE = new LookUpEdit();
            this.AEDIAJOGENEINAGBKGFNMDHMKMKAOPHLMHNL = new ComboBoxEdit();
            this.cboCablePairs = new ComboBoxEdit { Name = "cboCablePairs" };
            this.cboManufacturer = new ComboBoxEdit { Name = "cboManufacturer" };
            this.cboPartNumber = new ComboBoxEdit { Name = "cboPartNumber" };
            this.txtDescription = new TextEdit { Name = "txtDescription" };
            this.LCICKBFGHDCLPNIGJDHAKADHJAKEOJLBGPKE = new TextEdit();
            this.OAKPEJAAGCOEHPDBDKBLOJKAKAHBIKPOLMCH = new TextEdit();
            this.HNCIBAFNIDDABGINGIPKPDGOMBPGNHNPIBPJ = new TextEdit();
            this.AELPNPGCDJLPFFPDLMBADFFBNHDEFFHAMPKF = new TextEdit();
            this.LAFBFCKDOIBDIIMAOPBECDMHGNFEGCNDPCHL = new TextEdit();
            this.POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB = new TextEdit();
            this.CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN = new TextEdit();
            this.BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB = new TextEdit();
            this.HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE = new TextEdit();
            this.FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO = new TextEdit();
            this.JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD = new TextEdit();
            this.COMHENMKGMJBBMCNFGEIGPDEFJILPANPOMLE = new LabelControl();
            this.chkMultiCore = new CheckEdit { Text = "Multi Core" };
            this.CDHPFLMOGIHIKLLEDFLIBFAKABMAFPMBIOOI = new CheckEdit();
            this.PDHMFGFEEEHOBHKJKDCEEABPOMLHNONMGDJK = new CheckEdit();
            this.btnOK = new SimpleButton { Text = "OK" };
            this.btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.btnSelectAll = new SimpleButton { Text = "Select All" };
            this.btnDetails = new SimpleButton { Text = "Details" };
            this.PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC = new SimpleButton();
            this.IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB = new SimpleButton();
            this.LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN = new SimpleButton();
            this.GFNDENPCMGNIFNIOBJFINDEOGPKEHGLPKCAN = new SimpleButton();
            this.OEDOHCGIAPCABPJOIDIFCHJIBKHGPBMMHHPN = new SimpleButton();
            this.HGDHDFFAHIICAFCNOAOLKEIHPFNJADKJOIIN = new SimpleButton();
            this.HBONOHDAFEJADAGEGLFAJNFEBGNGKDCEOBPN = new SimpleButton();
            this.LAGFICODCFMOPHCLDIGECAFIMIFMOJFIJDPN = new SimpleButton();
            panel.Controls.AddRange(new Control[] { this.cboCableNo, this.cboCablePairs, this.chkMultiCore, this.OLOPOGKNHEDKHAGBKKDNHJKMACGNBJDKAJIF,
                this.MBICFALPCPCJGPOIEJJMLFGKOENDIFICCHAP, this.EGENJEJADEPFOMNHNNFNNBNAKKLGCIBBBHAE, this.AEDIAJOGENEINAGBKGFNMDHMKMKAOPHLMHNL,
                this.cboManufacturer, this.cboPartNumber, this.txtDescription, this.LCICKBFGHDCLPNIGJDHAKADHJAKEOJLBGPKE, this.OAKPEJAAGCOEHPDBDKBLOJKAKAHBIKPOLMCH,
                this.HNCIBAFNIDDABGINGIPKPDGOMBPGNHNPIBPJ, this.AELPNPGCDJLPFFPDLMBADFFBNHDEFFHAMPKF, this.LAFBFCKDOIBDIIMAOPBECDMHGNFEGCNDPCHL,
                this.POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, this.CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN, this.BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB,
                this.HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE, this.FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO, this.JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD,
                this.COMHENMKGMJBBMCNFGEIGPDEFJILPANPOMLE, this.CDHPFLMOGIHIKLLEDFLIBFAKABMAFPMBIOOI, this.PDHMFGFEEEHOBHKJKDCEEABPOMLHNONMGDJK });
            buttons.Controls.AddRange(new Control[] { this.btnCancel, this.btnOK, this.btnDetails, this.btnSelectAll, this.PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC,
                this.IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB, this.LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN, this.GFNDENPCMGNIFNIOBJFINDEOGPKEHGLPKCAN,
                this.OEDOHCGIAPCABPJOIDIFCHJIBKHGPBMMHHPN, this.HGDHDFFAHIICAFCNOAOLKEIHPFNJADKJOIIN, this.HBONOHDAFEJADAGEGLFAJNFEBGNGKDCEOBPN, this.LAGFICODCFMOPHCLDIGECAFIMIFMOJFIJDPN });
            // The number box picks from the list of numbers DetectAssignments fills.
            this.cboCableNo.Properties.DataSource = this.LKNIDFGNPMIEKKBIMEIMKBGOPIOOPAPIBJKP;
            this.cboCableNo.Properties.DisplayMember = "CableNo";
            this.cboCableNo.Properties.ValueMember = "CableNo";
            // The four boxes the OK check requires show the cable's two ends (source system and
            // pin, destination system and pin), bound to the cable being numbered.
            this.OAKPEJAAGCOEHPDBDKBLOJKAKAHBIKPOLMCH.DataBindings.Add(new Binding("EditValue", this.CableNoBindingSource, "SRCSys", true));
            this.HNCIBAFNIDDABGINGIPKPDGOMBPGNHNPIBPJ.DataBindings.Add(new Binding("EditValue", this.CableNoBindingSource, "SRCPin", true));
            this.AELPNPGCDJLPFFPDLMBADFFBNHDEFFHAMPKF.DataBindings.Add(new Binding("EditValue", this.CableNoBindingSource, "DestSys", true));
            this.LAFBFCKDOIBDIIMAOPBECDMHGNFEGCNDPCHL.DataBindings.Add(new Binding("EditValue", this.CableNoBindingSource, "DestPin", true));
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
