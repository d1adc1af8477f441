using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace AldaVio.Permissions
{
	using System.ComponentModel.Design;
	using System.ComponentModel;
	using DevExpress.XtraEditors.Mask;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraLayout;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraBars;


    public partial class frmUGPerms : DevExpress.XtraEditors.XtraForm
    {

        private System.ComponentModel.Container components;
        private Workspace workspace;
        private AldaVio.Permissions.DAL.PermissionsCollection AllowedPermissions;
        private AldaVio.Permissions.DAL.GroupsCollection GroupsCollection;
        private AldaVio.Permissions.DAL.UsersCollection UsersCollection;
        private AldaVio.Permissions.DAL.PermissionsFunctions PermsFunctions;
        private LayoutControl FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP;
        private DevExpress.XtraEditors.SimpleButton NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnBrowseUsers;
        private DevExpress.XtraEditors.TextEdit txtGroupDescription;
        private DevExpress.XtraEditors.ButtonEdit txtGroupName;
        private DevExpress.XtraEditors.ComboBoxEdit cboGroup;
        private DevExpress.XtraEditors.ButtonEdit txtUserName;
        private DevExpress.XtraGrid.GridControl JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE;
        private BindingSource groupsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGroups;
        private GridColumn JIEIOKNNNBPLDMPIBLDMBBLOCONOIIFANCLC;
        private GridColumn OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL;
        private GridColumn IJILCJKIGGFHAJEEIJPEJFMMLCMPEHACIMJM;
        private DevExpress.XtraGrid.GridControl HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH;
        private BindingSource usersBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUsers;
        private GridColumn OGHKJDHMGCMGLBHNOCGIBHAPCELFLHIBILLJ;
        private GridColumn GPOEIEBPKCLKJPIPJMFDLMGJAOGLHDDIIAOH;
        private GridColumn LDAJMDEDLCIAMLBABHKKDLJGLEGFHJPOMCPN;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemGroupLookUp;
        private DevExpress.XtraGrid.GridControl MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC;
        private BindingSource permissionsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC;
        private GridColumn LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI;
        private GridColumn DLIKPJFNHAAIDLNOEDGGAJMHJJDKFMKOGLMN;
        private GridColumn CDMJABOFHLNOADKPEBHNNLJFDMOCFFDPEJOG;
        private GridColumn JNBMJCFLAPPLLAMKAOKBOJLOEEHJJNFMNPGH;
        private GridColumn ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG;
        private GridColumn KKMKHOPOCGDHACAKHABJMDGMOLGBNBIKJGEH;
        private GridColumn NCOGHJKGKEPCOBELBBLGGFLDFFBAHMJGLEFP;
        private LayoutControlGroup MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE;
        private TabbedControlGroup GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA;
        private LayoutControlGroup OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC;
        private LayoutControlItem IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL;
        private LayoutControlItem KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI;
        private LayoutControlGroup LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL;
        private LayoutControlItem GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC;
        private LayoutControlItem JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB;
        private LayoutControlGroup MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI;
        private LayoutControlItem KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE;
        private LayoutControlItem GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH;
        private LayoutControlItem INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE;
        private EmptySpaceItem JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL;
        private LayoutControlGroup GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB;
        private LayoutControlItem PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO;
        private LayoutControlItem EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH;
        private LayoutControlItem MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK;
        private EmptySpaceItem MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI;
        private BarManager BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ;
        private Bar HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF;
        private BarSubItem PEPGMEBKOHJNBPOCHCPNANPCKLNMPPOHDAIF;
        private BarButtonItem NBPNEIKEOMOPLLLIDFOAOJJACFNGGCLIFBLK;
        private BarButtonItem OLFHEPNAAEIBNENMLFNBLEPGKBCMKDBJEDKK;
        private BarDockControl KEAPKEENBGONOJMHFJOIJINLEDIBAHPHKNHI;
        private BarDockControl CDOFBACEPKDACPMDCJEABDHJONFDIBDBLEMD;
        private BarDockControl FCFDPIJOBLDEMBHLEBPKDPOGNDOCKDGIHILI;
        private BarDockControl JCNFJAIJHCOENKPCFPPLBCBDHKCPFIEGEGAB;

		/// <summary>
		/// Builds the dialog inside BeginInit/SuspendLayout so DevExpress controls apply their
		/// settings once at EndInit; the lookup column and member grid share one BindingSource.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			SuperToolTip superToolTip = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem = new ToolTipTitleItem();
			ToolTipItem toolTipItem = new ToolTipItem();
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP = new LayoutControl();
			this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnBrowseUsers = new DevExpress.XtraEditors.SimpleButton();
			this.txtGroupDescription = new DevExpress.XtraEditors.TextEdit();
			this.txtGroupName = new DevExpress.XtraEditors.ButtonEdit();
			this.cboGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtUserName = new DevExpress.XtraEditors.ButtonEdit();
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE = new DevExpress.XtraGrid.GridControl();
			this.groupsBindingSource = new BindingSource(this.components);
			this.gridViewGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.JIEIOKNNNBPLDMPIBLDMBBLOCONOIIFANCLC = new GridColumn();
			this.OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL = new GridColumn();
			this.IJILCJKIGGFHAJEEIJPEJFMMLCMPEHACIMJM = new GridColumn();
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH = new DevExpress.XtraGrid.GridControl();
			this.usersBindingSource = new BindingSource(this.components);
			this.gridViewUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.OGHKJDHMGCMGLBHNOCGIBHAPCELFLHIBILLJ = new GridColumn();
			this.GPOEIEBPKCLKJPIPJMFDLMGJAOGLHDDIIAOH = new GridColumn();
			this.LDAJMDEDLCIAMLBABHKKDLJGLEGFHJPOMCPN = new GridColumn();
			this.repositoryItemGroupLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC = new DevExpress.XtraGrid.GridControl();
			this.permissionsBindingSource = new BindingSource(this.components);
			this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI = new GridColumn();
			this.DLIKPJFNHAAIDLNOEDGGAJMHJJDKFMKOGLMN = new GridColumn();
			this.CDMJABOFHLNOADKPEBHNNLJFDMOCFFDPEJOG = new GridColumn();
			this.JNBMJCFLAPPLLAMKAOKBOJLOEEHJJNFMNPGH = new GridColumn();
			this.ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG = new GridColumn();
			this.KKMKHOPOCGDHACAKHABJMDGMOLGBNBIKJGEH = new GridColumn();
			this.NCOGHJKGKEPCOBELBBLGGFLDFFBAHMJGLEFP = new GridColumn();
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE = new LayoutControlGroup();
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA = new TabbedControlGroup();
			this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC = new LayoutControlGroup();
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL = new LayoutControlItem();
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI = new LayoutControlItem();
			this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL = new LayoutControlGroup();
			this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC = new LayoutControlItem();
			this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB = new LayoutControlItem();
			this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI = new LayoutControlGroup();
			this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE = new LayoutControlItem();
			this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH = new LayoutControlItem();
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE = new LayoutControlItem();
			this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL = new EmptySpaceItem();
			this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB = new LayoutControlGroup();
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO = new LayoutControlItem();
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH = new LayoutControlItem();
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK = new LayoutControlItem();
			this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI = new EmptySpaceItem();
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ = new BarManager(this.components);
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF = new Bar();
			this.PEPGMEBKOHJNBPOCHCPNANPCKLNMPPOHDAIF = new BarSubItem();
			this.NBPNEIKEOMOPLLLIDFOAOJJACFNGGCLIFBLK = new BarButtonItem();
			this.OLFHEPNAAEIBNENMLFNBLEPGKBCMKDBJEDKK = new BarButtonItem();
			this.KEAPKEENBGONOJMHFJOIJINLEDIBAHPHKNHI = new BarDockControl();
			this.CDOFBACEPKDACPMDCJEABDHJONFDIBDBLEMD = new BarDockControl();
			this.FCFDPIJOBLDEMBHLEBPKDPOGNDOCKDGIHILI = new BarDockControl();
			this.JCNFJAIJHCOENKPCFPPLBCBDHKCPFIEGEGAB = new BarDockControl();
			((ISupportInitialize)this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP).BeginInit();
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.SuspendLayout();
			((ISupportInitialize)this.txtGroupDescription.Properties).BeginInit();
			((ISupportInitialize)this.txtGroupName.Properties).BeginInit();
			((ISupportInitialize)this.cboGroup.Properties).BeginInit();
			((ISupportInitialize)this.txtUserName.Properties).BeginInit();
			((ISupportInitialize)this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE).BeginInit();
			((ISupportInitialize)this.groupsBindingSource).BeginInit();
			((ISupportInitialize)this.gridViewGroups).BeginInit();
			((ISupportInitialize)this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH).BeginInit();
			((ISupportInitialize)this.usersBindingSource).BeginInit();
			((ISupportInitialize)this.gridViewUsers).BeginInit();
			((ISupportInitialize)this.repositoryItemGroupLookUp).BeginInit();
			((ISupportInitialize)this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC).BeginInit();
			((ISupportInitialize)this.permissionsBindingSource).BeginInit();
			((ISupportInitialize)this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC).BeginInit();
			((ISupportInitialize)this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE).BeginInit();
			((ISupportInitialize)this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA).BeginInit();
			((ISupportInitialize)this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC).BeginInit();
			((ISupportInitialize)this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL).BeginInit();
			((ISupportInitialize)this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI).BeginInit();
			((ISupportInitialize)this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL).BeginInit();
			((ISupportInitialize)this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC).BeginInit();
			((ISupportInitialize)this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB).BeginInit();
			((ISupportInitialize)this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI).BeginInit();
			((ISupportInitialize)this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE).BeginInit();
			((ISupportInitialize)this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH).BeginInit();
			((ISupportInitialize)this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE).BeginInit();
			((ISupportInitialize)this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL).BeginInit();
			((ISupportInitialize)this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB).BeginInit();
			((ISupportInitialize)this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO).BeginInit();
			((ISupportInitialize)this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH).BeginInit();
			((ISupportInitialize)this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK).BeginInit();
			((ISupportInitialize)this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI).BeginInit();
			((ISupportInitialize)this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ).BeginInit();
			base.SuspendLayout();
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.btnOK);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.btnBrowseUsers);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.txtGroupDescription);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.txtGroupName);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.cboGroup);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.txtUserName);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Controls.Add(this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Dock = DockStyle.Fill;
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Location = new Point(0, 24);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Name = StringProtection.StringTable.Get(782604);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Root = this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE;
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Size = new Size(780, 412);
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.TabIndex = 0;
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.Text = StringProtection.StringTable.Get(782636);
			this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC.DialogResult = DialogResult.Cancel;
			this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC.Location = new Point(690, 378);
			this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC.Name = StringProtection.StringTable.Get(782668);
			this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC.Size = new Size(78, 22);
			this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC.StyleController = this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP;
			this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC.TabIndex = 13;
			this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC.Text = StringProtection.StringTable.Get(782690);
			this.btnOK.Location = new Point(608, 378);
			this.btnOK.Name = StringProtection.StringTable.Get(782706);
			this.btnOK.Size = new Size(78, 22);
			this.btnOK.StyleController = this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP;
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = StringProtection.StringTable.Get(782720);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnBrowseUsers.Location = new Point(343, 45);
			this.btnBrowseUsers.Name = StringProtection.StringTable.Get(782728);
			this.btnBrowseUsers.Size = new Size(98, 22);
			this.btnBrowseUsers.StyleController = this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP;
			toolTipTitleItem.Text = StringProtection.StringTable.Get(782754);
			toolTipItem.LeftIndent = 6;
			toolTipItem.Text = StringProtection.StringTable.Get(782804);
			superToolTip.Items.Add(toolTipTitleItem);
			superToolTip.Items.Add(toolTipItem);
			this.btnBrowseUsers.SuperTip = superToolTip;
			this.btnBrowseUsers.TabIndex = 11;
			this.btnBrowseUsers.Text = StringProtection.StringTable.Get(782874);
			this.btnBrowseUsers.Click += new EventHandler(this.btnBrowseUsers_Click);
			this.txtGroupDescription.Location = new Point(520, 101);
			this.txtGroupDescription.Name = StringProtection.StringTable.Get(782900);
			this.txtGroupDescription.Size = new Size(224, 20);
			this.txtGroupDescription.StyleController = this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP;
			this.txtGroupDescription.TabIndex = 10;
			this.txtGroupName.Location = new Point(520, 77);
			this.txtGroupName.Name = StringProtection.StringTable.Get(782932);
			this.txtGroupName.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Ellipsis)
			});
			this.txtGroupName.Size = new Size(224, 20);
			this.txtGroupName.StyleController = this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP;
			this.txtGroupName.TabIndex = 9;
			this.txtGroupName.ButtonClick += new ButtonPressedEventHandler(this.txtGroupName_ButtonClick);
			this.cboGroup.Location = new Point(99, 101);
			this.cboGroup.Name = StringProtection.StringTable.Get(782956);
			this.cboGroup.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.cboGroup.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.cboGroup.Size = new Size(228, 20);
			this.cboGroup.StyleController = this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP;
			this.cboGroup.TabIndex = 8;
			this.txtUserName.Location = new Point(99, 77);
			this.txtUserName.Name = StringProtection.StringTable.Get(782978);
			this.txtUserName.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Ellipsis)
			});
			this.txtUserName.Size = new Size(228, 20);
			this.txtUserName.StyleController = this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP;
			this.txtUserName.TabIndex = 7;
			this.txtUserName.ButtonClick += new ButtonPressedEventHandler(this.txtUserName_ButtonClick);
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.DataSource = this.groupsBindingSource;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.gridNavigator_ButtonClick);
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.Location = new Point(445, 137);
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.MainView = this.gridViewGroups;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.Name = StringProtection.StringTable.Get(783000);
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.ShowOnlyPredefinedDetails = true;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.Size = new Size(311, 225);
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.TabIndex = 6;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.UseEmbeddedNavigator = true;
			this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE.ViewCollection.AddRange(new BaseView[]
			{
				this.gridViewGroups
			});
			this.gridViewGroups.Columns.AddRange(new GridColumn[]
			{
				this.JIEIOKNNNBPLDMPIBLDMBBLOCONOIIFANCLC,
				this.OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL,
				this.IJILCJKIGGFHAJEEIJPEJFMMLCMPEHACIMJM
			});
			this.gridViewGroups.GridControl = this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE;
			this.gridViewGroups.Name = StringProtection.StringTable.Get(783028);
			this.gridViewGroups.OptionsCustomization.AllowGroup = false;
			this.gridViewGroups.OptionsView.ShowAutoFilterRow = true;
			this.gridViewGroups.OptionsView.ShowGroupPanel = false;
			this.JIEIOKNNNBPLDMPIBLDMBBLOCONOIIFANCLC.FieldName = StringProtection.StringTable.Get(783050);
			this.JIEIOKNNNBPLDMPIBLDMBBLOCONOIIFANCLC.Name = StringProtection.StringTable.Get(783058);
			this.OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL.FieldName = StringProtection.StringTable.Get(783074);
			this.OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL.Name = StringProtection.StringTable.Get(783096);
			this.OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL.OptionsColumn.AllowEdit = false;
			this.OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL.OptionsColumn.ReadOnly = true;
			this.OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL.Visible = true;
			this.OKEPOAOLINDAJFKDKNLLDGNFEMHPEHCNONOL.VisibleIndex = 0;
			this.IJILCJKIGGFHAJEEIJPEJFMMLCMPEHACIMJM.FieldName = StringProtection.StringTable.Get(783124);
			this.IJILCJKIGGFHAJEEIJPEJFMMLCMPEHACIMJM.Name = StringProtection.StringTable.Get(783150);
			this.IJILCJKIGGFHAJEEIJPEJFMMLCMPEHACIMJM.Visible = true;
			this.IJILCJKIGGFHAJEEIJPEJFMMLCMPEHACIMJM.VisibleIndex = 1;
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.DataSource = this.usersBindingSource;
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.Location = new Point(24, 137);
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.MainView = this.gridViewUsers;
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.Name = StringProtection.StringTable.Get(783182);
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemGroupLookUp
			});
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.Size = new Size(315, 225);
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.TabIndex = 5;
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.UseEmbeddedNavigator = true;
			this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH.ViewCollection.AddRange(new BaseView[]
			{
				this.gridViewUsers
			});
			this.gridViewUsers.Columns.AddRange(new GridColumn[]
			{
				this.OGHKJDHMGCMGLBHNOCGIBHAPCELFLHIBILLJ,
				this.GPOEIEBPKCLKJPIPJMFDLMGJAOGLHDDIIAOH,
				this.LDAJMDEDLCIAMLBABHKKDLJGLEGFHJPOMCPN
			});
			this.gridViewUsers.GridControl = this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH;
			this.gridViewUsers.Name = StringProtection.StringTable.Get(783210);
			this.gridViewUsers.OptionsCustomization.AllowGroup = false;
			this.gridViewUsers.OptionsView.ShowAutoFilterRow = true;
			this.gridViewUsers.OptionsView.ShowGroupPanel = false;
			this.gridViewUsers.ViewCaption = StringProtection.StringTable.Get(783232);
			this.gridViewUsers.ViewCaptionHeight = 20;
			this.OGHKJDHMGCMGLBHNOCGIBHAPCELFLHIBILLJ.FieldName = StringProtection.StringTable.Get(783246);
			this.OGHKJDHMGCMGLBHNOCGIBHAPCELFLHIBILLJ.Name = StringProtection.StringTable.Get(783254);
			this.GPOEIEBPKCLKJPIPJMFDLMGJAOGLHDDIIAOH.FieldName = StringProtection.StringTable.Get(783268);
			this.GPOEIEBPKCLKJPIPJMFDLMGJAOGLHDDIIAOH.Name = StringProtection.StringTable.Get(783288);
			this.GPOEIEBPKCLKJPIPJMFDLMGJAOGLHDDIIAOH.Visible = true;
			this.GPOEIEBPKCLKJPIPJMFDLMGJAOGLHDDIIAOH.VisibleIndex = 0;
			this.LDAJMDEDLCIAMLBABHKKDLJGLEGFHJPOMCPN.ColumnEdit = this.repositoryItemGroupLookUp;
			this.LDAJMDEDLCIAMLBABHKKDLJGLEGFHJPOMCPN.FieldName = StringProtection.StringTable.Get(783314);
			this.LDAJMDEDLCIAMLBABHKKDLJGLEGFHJPOMCPN.Name = StringProtection.StringTable.Get(783328);
			this.LDAJMDEDLCIAMLBABHKKDLJGLEGFHJPOMCPN.Visible = true;
			this.LDAJMDEDLCIAMLBABHKKDLJGLEGFHJPOMCPN.VisibleIndex = 1;
			this.repositoryItemGroupLookUp.AutoHeight = false;
			this.repositoryItemGroupLookUp.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.repositoryItemGroupLookUp.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo(StringProtection.StringTable.Get(783348), StringProtection.StringTable.Get(783370), 69, FormatType.None, null, true, HorzAlignment.Near),
				new LookUpColumnInfo(StringProtection.StringTable.Get(783394), StringProtection.StringTable.Get(783420), 63, FormatType.None, null, true, HorzAlignment.Near)
			});
			this.repositoryItemGroupLookUp.DataSource = this.groupsBindingSource;
			this.repositoryItemGroupLookUp.DisplayMember = StringProtection.StringTable.Get(783446);
			this.repositoryItemGroupLookUp.ImmediatePopup = true;
			this.repositoryItemGroupLookUp.Name = StringProtection.StringTable.Get(783468);
			this.repositoryItemGroupLookUp.ValueMember = StringProtection.StringTable.Get(783496);
			this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.DataSource = this.permissionsBindingSource;
			this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.Location = new Point(24, 45);
			this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.MainView = this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC;
			this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.Name = StringProtection.StringTable.Get(783518);
			this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.Size = new Size(732, 317);
			this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.TabIndex = 4;
			this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.ViewCollection.AddRange(new BaseView[]
			{
				this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC
			});
			this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns.AddRange(new GridColumn[]
			{
				this.LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI,
				this.DLIKPJFNHAAIDLNOEDGGAJMHJJDKFMKOGLMN,
				this.CDMJABOFHLNOADKPEBHNNLJFDMOCFFDPEJOG,
				this.JNBMJCFLAPPLLAMKAOKBOJLOEEHJJNFMNPGH,
				this.ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG,
				this.KKMKHOPOCGDHACAKHABJMDGMOLGBNBIKJGEH,
				this.NCOGHJKGKEPCOBELBBLGGFLDFFBAHMJGLEFP
			});
			this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.GridControl = this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC;
			this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Name = StringProtection.StringTable.Get(783546);
			this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
			this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
			this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.OptionsView.ShowAutoFilterRow = true;
			this.LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI.FieldName = StringProtection.StringTable.Get(783568);
			this.LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI.Name = StringProtection.StringTable.Get(783580);
			this.LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI.OptionsColumn.AllowEdit = false;
			this.LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI.OptionsColumn.ReadOnly = true;
			this.LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI.Visible = true;
			this.LFENCNMOAFJMDEPFKELDADEMLGIDJLBLCBHI.VisibleIndex = 0;
			this.DLIKPJFNHAAIDLNOEDGGAJMHJJDKFMKOGLMN.FieldName = StringProtection.StringTable.Get(783598);
			this.DLIKPJFNHAAIDLNOEDGGAJMHJJDKFMKOGLMN.Name = StringProtection.StringTable.Get(783620);
			this.DLIKPJFNHAAIDLNOEDGGAJMHJJDKFMKOGLMN.Visible = true;
			this.DLIKPJFNHAAIDLNOEDGGAJMHJJDKFMKOGLMN.VisibleIndex = 1;
			this.CDMJABOFHLNOADKPEBHNNLJFDMOCFFDPEJOG.FieldName = StringProtection.StringTable.Get(783648);
			this.CDMJABOFHLNOADKPEBHNNLJFDMOCFFDPEJOG.Name = StringProtection.StringTable.Get(783674);
			this.CDMJABOFHLNOADKPEBHNNLJFDMOCFFDPEJOG.Visible = true;
			this.CDMJABOFHLNOADKPEBHNNLJFDMOCFFDPEJOG.VisibleIndex = 2;
			this.JNBMJCFLAPPLLAMKAOKBOJLOEEHJJNFMNPGH.FieldName = StringProtection.StringTable.Get(783706);
			this.JNBMJCFLAPPLLAMKAOKBOJLOEEHJJNFMNPGH.Name = StringProtection.StringTable.Get(783732);
			this.JNBMJCFLAPPLLAMKAOKBOJLOEEHJJNFMNPGH.Visible = true;
			this.JNBMJCFLAPPLLAMKAOKBOJLOEEHJJNFMNPGH.VisibleIndex = 3;
			this.ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG.FieldName = StringProtection.StringTable.Get(783764);
			this.ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG.Name = StringProtection.StringTable.Get(783786);
			this.ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG.OptionsColumn.AllowEdit = false;
			this.ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG.OptionsColumn.ReadOnly = true;
			this.ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG.Visible = true;
			this.ACFAKLPCIKEBPJHGKJGMNOLPDGPFCCDNGPNG.VisibleIndex = 4;
			this.KKMKHOPOCGDHACAKHABJMDGMOLGBNBIKJGEH.FieldName = StringProtection.StringTable.Get(783816);
			this.KKMKHOPOCGDHACAKHABJMDGMOLGBNBIKJGEH.Name = StringProtection.StringTable.Get(783836);
			this.KKMKHOPOCGDHACAKHABJMDGMOLGBNBIKJGEH.OptionsColumn.AllowEdit = false;
			this.KKMKHOPOCGDHACAKHABJMDGMOLGBNBIKJGEH.OptionsColumn.ReadOnly = true;
			this.NCOGHJKGKEPCOBELBBLGGFLDFFBAHMJGLEFP.FieldName = StringProtection.StringTable.Get(783862);
			this.NCOGHJKGKEPCOBELBBLGGFLDFFBAHMJGLEFP.Name = StringProtection.StringTable.Get(783882);
			this.NCOGHJKGKEPCOBELBBLGGFLDFFBAHMJGLEFP.OptionsColumn.AllowEdit = false;
			this.NCOGHJKGKEPCOBELBBLGGFLDFFBAHMJGLEFP.OptionsColumn.ReadOnly = true;
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.CustomizationFormText = StringProtection.StringTable.Get(783908);
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.GroupBordersVisible = false;
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.Items.AddRange(new BaseLayoutItem[]
			{
				this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA,
				this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH,
				this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK,
				this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI
			});
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.Location = new Point(0, 0);
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.Name = StringProtection.StringTable.Get(783920);
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.Size = new Size(780, 412);
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.Text = StringProtection.StringTable.Get(783932);
			this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE.TextVisible = false;
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA.CustomizationFormText = StringProtection.StringTable.Get(783944);
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA.Location = new Point(0, 0);
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA.Name = StringProtection.StringTable.Get(783986);
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA.SelectedTabPage = this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC;
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA.SelectedTabPageIndex = 0;
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA.Size = new Size(760, 366);
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA.TabPages.AddRange(new BaseLayoutItem[]
			{
				this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC,
				this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB
			});
			this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA.Text = StringProtection.StringTable.Get(784028);
			this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC.CustomizationFormText = StringProtection.StringTable.Get(784070);
			this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC.Items.AddRange(new BaseLayoutItem[]
			{
				this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL,
				this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI,
				this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL,
				this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI,
				this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE,
				this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL
			});
			this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC.Location = new Point(0, 0);
			this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC.Name = StringProtection.StringTable.Get(784106);
			this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC.Size = new Size(736, 321);
			this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC.Text = StringProtection.StringTable.Get(784148);
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.Control = this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH;
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.CustomizationFormText = StringProtection.StringTable.Get(784184);
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.Location = new Point(0, 92);
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.Name = StringProtection.StringTable.Get(784224);
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.Size = new Size(319, 229);
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.Text = StringProtection.StringTable.Get(784264);
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.TextSize = new Size(0, 0);
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.TextToControlDistance = 0;
			this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL.TextVisible = false;
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.Control = this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE;
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.CustomizationFormText = StringProtection.StringTable.Get(784304);
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.Location = new Point(421, 92);
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.Name = StringProtection.StringTable.Get(784344);
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.Size = new Size(315, 229);
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.Text = StringProtection.StringTable.Get(784384);
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.TextSize = new Size(0, 0);
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.TextToControlDistance = 0;
			this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI.TextVisible = false;
			this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL.CustomizationFormText = StringProtection.StringTable.Get(784424);
			this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL.Items.AddRange(new BaseLayoutItem[]
			{
				this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC,
				this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB
			});
			this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL.Location = new Point(0, 0);
			this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL.Name = StringProtection.StringTable.Get(784444);
			this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL.Size = new Size(319, 92);
			this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL.Text = StringProtection.StringTable.Get(784486);
			this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC.Control = this.cboGroup;
			this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC.CustomizationFormText = StringProtection.StringTable.Get(784506);
			this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC.Location = new Point(0, 24);
			this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC.Name = StringProtection.StringTable.Get(784520);
			this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC.Size = new Size(295, 24);
			this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC.Text = StringProtection.StringTable.Get(784560);
			this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC.TextSize = new Size(59, 13);
			this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB.Control = this.txtUserName;
			this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB.CustomizationFormText = StringProtection.StringTable.Get(784574);
			this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB.Location = new Point(0, 0);
			this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB.Name = StringProtection.StringTable.Get(784596);
			this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB.Size = new Size(295, 24);
			this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB.Text = StringProtection.StringTable.Get(784636);
			this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB.TextSize = new Size(59, 13);
			this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI.CustomizationFormText = StringProtection.StringTable.Get(784658);
			this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI.Items.AddRange(new BaseLayoutItem[]
			{
				this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE,
				this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH
			});
			this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI.Location = new Point(421, 0);
			this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI.Name = StringProtection.StringTable.Get(784680);
			this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI.Size = new Size(315, 92);
			this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI.Text = StringProtection.StringTable.Get(784722);
			this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE.Control = this.txtGroupDescription;
			this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE.CustomizationFormText = StringProtection.StringTable.Get(784744);
			this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE.Location = new Point(0, 24);
			this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE.Name = StringProtection.StringTable.Get(784770);
			this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE.Size = new Size(291, 24);
			this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE.Text = StringProtection.StringTable.Get(784810);
			this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE.TextSize = new Size(59, 13);
			this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH.Control = this.txtGroupName;
			this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH.CustomizationFormText = StringProtection.StringTable.Get(784836);
			this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH.Location = new Point(0, 0);
			this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH.Name = StringProtection.StringTable.Get(784860);
			this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH.Size = new Size(291, 24);
			this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH.Text = StringProtection.StringTable.Get(784900);
			this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH.TextSize = new Size(59, 13);
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.Control = this.btnBrowseUsers;
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.CustomizationFormText = StringProtection.StringTable.Get(784924);
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.Location = new Point(319, 0);
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.Name = StringProtection.StringTable.Get(784964);
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.Size = new Size(102, 26);
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.Text = StringProtection.StringTable.Get(785004);
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.TextSize = new Size(0, 0);
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.TextToControlDistance = 0;
			this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE.TextVisible = false;
			this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL.CustomizationFormText = StringProtection.StringTable.Get(785044);
			this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL.Location = new Point(319, 26);
			this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL.Name = StringProtection.StringTable.Get(785078);
			this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL.Size = new Size(102, 295);
			this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL.Text = StringProtection.StringTable.Get(785112);
			this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL.TextSize = new Size(0, 0);
			this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB.CustomizationFormText = StringProtection.StringTable.Get(785146);
			this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB.Items.AddRange(new BaseLayoutItem[]
			{
				this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO
			});
			this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB.Location = new Point(0, 0);
			this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB.Name = StringProtection.StringTable.Get(785172);
			this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB.Size = new Size(736, 321);
			this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB.Text = StringProtection.StringTable.Get(785214);
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.Control = this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC;
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.CustomizationFormText = StringProtection.StringTable.Get(785240);
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.Location = new Point(0, 0);
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.Name = StringProtection.StringTable.Get(785280);
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.Size = new Size(736, 321);
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.Text = StringProtection.StringTable.Get(785320);
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.TextSize = new Size(0, 0);
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.TextToControlDistance = 0;
			this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO.TextVisible = false;
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.Control = this.btnOK;
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.CustomizationFormText = StringProtection.StringTable.Get(785360);
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.Location = new Point(596, 366);
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.Name = StringProtection.StringTable.Get(785400);
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.Size = new Size(82, 26);
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.Text = StringProtection.StringTable.Get(785440);
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.TextSize = new Size(0, 0);
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.TextToControlDistance = 0;
			this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH.TextVisible = false;
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.Control = this.NLGNCNMDCAPMAOCGEJPOIOHCLJNHFICGEGCC;
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.CustomizationFormText = StringProtection.StringTable.Get(785480);
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.Location = new Point(678, 366);
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.Name = StringProtection.StringTable.Get(785522);
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.Size = new Size(82, 26);
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.Text = StringProtection.StringTable.Get(785564);
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.TextSize = new Size(0, 0);
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.TextToControlDistance = 0;
			this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK.TextVisible = false;
			this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI.CustomizationFormText = StringProtection.StringTable.Get(785606);
			this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI.Location = new Point(0, 366);
			this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI.Name = StringProtection.StringTable.Get(785640);
			this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI.Size = new Size(596, 26);
			this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI.Text = StringProtection.StringTable.Get(785674);
			this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI.TextSize = new Size(0, 0);
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.Bars.AddRange(new Bar[]
			{
				this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF
			});
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.DockControls.Add(this.KEAPKEENBGONOJMHFJOIJINLEDIBAHPHKNHI);
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.DockControls.Add(this.CDOFBACEPKDACPMDCJEABDHJONFDIBDBLEMD);
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.DockControls.Add(this.FCFDPIJOBLDEMBHLEBPKDPOGNDOCKDGIHILI);
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.DockControls.Add(this.JCNFJAIJHCOENKPCFPPLBCBDHKCPFIEGEGAB);
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.Form = this;
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.Items.AddRange(new BarItem[]
			{
				this.PEPGMEBKOHJNBPOCHCPNANPCKLNMPPOHDAIF,
				this.NBPNEIKEOMOPLLLIDFOAOJJACFNGGCLIFBLK,
				this.OLFHEPNAAEIBNENMLFNBLEPGKBCMKDBJEDKK
			});
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.MainMenu = this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF;
			this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ.MaxItemId = 9;
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF.BarName = StringProtection.StringTable.Get(785708);
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF.DockCol = 0;
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF.DockRow = 0;
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF.DockStyle = BarDockStyle.Top;
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.PEPGMEBKOHJNBPOCHCPNANPCKLNMPPOHDAIF)
			});
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF.OptionsBar.MultiLine = true;
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF.OptionsBar.UseWholeRow = true;
			this.HKMHFGDDMCHDJHGPAGJKBGBFJCNDEIANHCOF.Text = StringProtection.StringTable.Get(785730);
			this.PEPGMEBKOHJNBPOCHCPNANPCKLNMPPOHDAIF.Caption = StringProtection.StringTable.Get(785752);
			this.PEPGMEBKOHJNBPOCHCPNANPCKLNMPPOHDAIF.Id = 6;
			this.PEPGMEBKOHJNBPOCHCPNANPCKLNMPPOHDAIF.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.NBPNEIKEOMOPLLLIDFOAOJJACFNGGCLIFBLK),
				new LinkPersistInfo(this.OLFHEPNAAEIBNENMLFNBLEPGKBCMKDBJEDKK, true)
			});
			this.PEPGMEBKOHJNBPOCHCPNANPCKLNMPPOHDAIF.Name = StringProtection.StringTable.Get(785766);
			this.NBPNEIKEOMOPLLLIDFOAOJJACFNGGCLIFBLK.Caption = StringProtection.StringTable.Get(785784);
			this.NBPNEIKEOMOPLLLIDFOAOJJACFNGGCLIFBLK.Id = 7;
			this.NBPNEIKEOMOPLLLIDFOAOJJACFNGGCLIFBLK.Name = StringProtection.StringTable.Get(785798);
			this.NBPNEIKEOMOPLLLIDFOAOJJACFNGGCLIFBLK.ItemClick += new ItemClickEventHandler(this.barSave_ItemClick);
			this.OLFHEPNAAEIBNENMLFNBLEPGKBCMKDBJEDKK.Caption = StringProtection.StringTable.Get(785816);
			this.OLFHEPNAAEIBNENMLFNBLEPGKBCMKDBJEDKK.Id = 8;
			this.OLFHEPNAAEIBNENMLFNBLEPGKBCMKDBJEDKK.Name = StringProtection.StringTable.Get(785830);
			this.OLFHEPNAAEIBNENMLFNBLEPGKBCMKDBJEDKK.ItemClick += new ItemClickEventHandler(this.barBtnClose_ItemClick);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(780, 436);
			this.Controls.Add(this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP);
			this.Controls.Add(this.FCFDPIJOBLDEMBHLEBPKDPOGNDOCKDGIHILI);
			this.Controls.Add(this.JCNFJAIJHCOENKPCFPPLBCBDHKCPFIEGEGAB);
			this.Controls.Add(this.CDOFBACEPKDACPMDCJEABDHJONFDIBDBLEMD);
			this.Controls.Add(this.KEAPKEENBGONOJMHFJOIJINLEDIBAHPHKNHI);
			this.Name = StringProtection.StringTable.Get(785848);
			this.Text = StringProtection.StringTable.Get(785872);
			this.Load += new EventHandler(this.frmUGPerms_Load);
			((ISupportInitialize)this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP).EndInit();
			this.FMKBLFNLICIACNDFJEMKNGCPMOPMHHHEJAMP.ResumeLayout(false);
			((ISupportInitialize)this.txtGroupDescription.Properties).EndInit();
			((ISupportInitialize)this.txtGroupName.Properties).EndInit();
			((ISupportInitialize)this.cboGroup.Properties).EndInit();
			((ISupportInitialize)this.txtUserName.Properties).EndInit();
			((ISupportInitialize)this.JGLABGDIIPDNIJCLMCLGHDMJCPMCPALIECEE).EndInit();
			((ISupportInitialize)this.groupsBindingSource).EndInit();
			((ISupportInitialize)this.gridViewGroups).EndInit();
			((ISupportInitialize)this.HGNEBONGDLPDDPGFEFPBPIPBMFDLPKIKHDHH).EndInit();
			((ISupportInitialize)this.usersBindingSource).EndInit();
			((ISupportInitialize)this.gridViewUsers).EndInit();
			((ISupportInitialize)this.repositoryItemGroupLookUp).EndInit();
			((ISupportInitialize)this.MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC).EndInit();
			((ISupportInitialize)this.permissionsBindingSource).EndInit();
			((ISupportInitialize)this.JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC).EndInit();
			((ISupportInitialize)this.MMJBBAMLBHBINIOELDHJNBIOFGNMNNGOGAIE).EndInit();
			((ISupportInitialize)this.GEFDOJBHAPJCOMJFKCOBKGPGCHLEIMONEFAA).EndInit();
			((ISupportInitialize)this.OEHKIJLKGMKDFEOCNNNPJALFIBHEPPDLACOC).EndInit();
			((ISupportInitialize)this.IIPPFMODGPANDBEJGBJLODEDMFHPLLBGAAHL).EndInit();
			((ISupportInitialize)this.KDNINAOKNKABDDBPDNHGLAMAGFFECCIJDBEI).EndInit();
			((ISupportInitialize)this.LMGJFFHHIHFKINANBHKCIAHBECJFMBODJFHL).EndInit();
			((ISupportInitialize)this.GJMPHBHKEPKMIFCNKMDNDJENLCONHMBKJHOC).EndInit();
			((ISupportInitialize)this.JELAOGHDAKCNCDGPIDPLEAEOMGHABAJLKGNB).EndInit();
			((ISupportInitialize)this.MADPEOHBDFDPLHEAMJOEFBDFIOIHNDDCKEEI).EndInit();
			((ISupportInitialize)this.KCMFNAGPNGIKOBAKKFGDLFELJJFDLDEBPFIE).EndInit();
			((ISupportInitialize)this.GKNLJKGDHCLCHGKMIFAFMKKBGOFEEGMNMELH).EndInit();
			((ISupportInitialize)this.INDMLAODDLACENCNMIGGBIPNNOKOPHINMLJE).EndInit();
			((ISupportInitialize)this.JIODPHMONHGMDFKNGJCFACCAMCMJHEGFNEPL).EndInit();
			((ISupportInitialize)this.GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB).EndInit();
			((ISupportInitialize)this.PIFPHGHJMEOOIADKIPFKNAGLOBHMAFAPFDCO).EndInit();
			((ISupportInitialize)this.EOKMJGJAJODJGLDEMPJGFHCMDGFFMAFIPKKH).EndInit();
			((ISupportInitialize)this.MOEOFJKMCDDEGHJIBPBJAOAOAKNFFFDDOKEK).EndInit();
			((ISupportInitialize)this.MGELBJHOBAPGPJIPJOGMKJPGAKGKBAOHOFMI).EndInit();
			((ISupportInitialize)this.BLNEJLFNOCFCJLJFLGHMNPNDPLGAAJNFBJJJ).EndInit();
			base.ResumeLayout(false);
		}
	}
}
