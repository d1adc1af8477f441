using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AldaVio.Interfaces;
using AldaVio.Properties;

namespace AldaVio
{
	public partial class frmMain : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterStockCommandInfosWithMenuItems()
		{
			Commands commands = this._workspace.Commands;
			CommandInfo commandInfo;
			this.BMPDAMJIIANJNLAMGIJPPFHFBMEONMAIKJMG.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Back");
			this.AHEFCAKIPIDEOCLNLBGJJAEDNDLNHAAFCFOD.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Grab");
			this.FPAPKKHGMMHKLKGGNODFPJHEJHIEPNBGKECD.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Pan");
			this.ECGNHAGCLONJFMDNJMNHLGKHNLEGBEFGGBHI.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Rotate");
			this.GEPLMLEOFJGAGJKJAJMJCBPNHIANOFCHOJNE.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Draw_Line2");
			this.MDHOJPPAJCJHKABEPHHJKMFPIPJBMMCNPPHG.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_3dFromTop");
			this.IKNBBIDOCDKJAOGBEHDDFJKGJMAACNELLNPC.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_3dFromBottom");
			this.DHMHDFAGFIPMMCONOBFKDOOHDPCMJMPKIAAH.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_2dLeft");
			this.FFAHGMFABGEJAOPJJAFHCFJFBHIIEFMDGPLC.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_2dRight");
			this.OAOKNALGIHFBAKADMALIIDEJPMEIENOLMEEO.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ZoomIn");
			this.OLEFDPHNHPPNEJHCAKOKHKLOPKMFIPMLIHIC.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ZoomOut");
			this.IHMNAPPJBAEJEGMBLFNDPOEEJFGHOCFFMOCB.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.BIMIMKMDFEEAEJKEGMFPMGJJKFMAENMGMLLG.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Left");
			this.GFCMBKCOJGADFJFBONHLIIOFFBGFEGBEFBLM.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Right");
			this.JBAHNHOBDJFKONPBMOKBAGNDOOCKCMDAMBGL.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.PMJEGJDNCNFLFPIPPCOHBNNGMPELDIIHOCNK.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.ENBLJCIAMCECAHBAECIBFKPGDELIIMKODMKN.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.MBGOFJJCBFNGGPEDJJDKFNBEMOOMDDNNAAON.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.KLOAAMJANAIPLLCKIJJKMELKMFMHEMLPJLII.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Dim");
			this.DMLNCIGMAEHBMOPBKCHOAPBONNBDBEHHPFME.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewLast");
			this.POMFKPPJIAPDIOCFJFMMHCLIBEEABFPKPKCO.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.EEBDFEJONJNKCNODCJJGKIKBHJOKJFMFKFPE.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.ICHAOJAHHDNMCAAIMGMCHJPMAFGJBCENAOAP.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_3D");
			this.OKJOBEFPGKGACMILGLCHKBJCNPNBHMJOENAI.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewLast");
			this.BBBLIBDPLOPOJDHPAFDJKFJBLEPPHJBMIJMJ.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.NPGLAHEBBLMFPMDAJFDCONADLDMJFBIKNEKB.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.DGGMBBBEHAPKAIDHLDLOOIGPPEIOGEFIHIEC.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Save_InDevice");
			this.HKPFDJAKIHNPHMOLHAEIHEKKJEOPGKFGPEBE.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.OOBKHFJHJPCHPPPJADNINEIECDNPECIALLLK.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.BNGHCHOHNLJBECKGKNGKHHHKBCMEPPGJENMG.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.KKHONBHLFIEBIAECLODDLIBPNGAFEIJHGCDF.Tag = commands.GetCommandInfoByNameOrShortCut("Workspace_SettingsCenter");
			this.PLMPFCDGOAGEBGGMLANKIGEJCPNEIECELKKD.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_Drawing");
			this.MHGKDGJPNLOGNGDNPEKCNLPDBCDBGHGLGNGN.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.KFNAIHCBAFPMEAEAIBGFJHPHNOCCGEIJHPBC.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.MJMGIKKFJMGJDJBKHOBDIFIDINLMHEHMFFNK.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.KLKKGGPACMEBEHCAKMNPNNGPAMCCNBEKMALP.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_SelectedShape");
			this.JICIDNPPIILLGIBGDMAEKLCGLNIMOFIMIIBO.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.CNJJDPMMCELOPIKALFJFNHCMMBGHGMHAMAEE.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_3D");
			this.PPBPMPMMCJIKPCDPMEKIEAKGKDKMKFPFPAAP.Tag = commands.GetCommandInfoByNameOrShortCut("Workspace_ChangeColorScheme");
			this.JAAJODIAGOCADAFOBBGOACGGKNKJJMNGDMPP.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.AAEJILOIOCJAECPEGCFCDFNDIHBJDNFMGPHN.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.JKANDOFIOIJNHMDBDENEMIDHMAOFJPDDMIDP.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Bottom");
			this.HGOPMGBCCNDOHEPPCHGIGNNKBKPLOHCFHLHC.Tag = commands.GetCommandInfoByNameOrShortCut("Setting_BasicCenter_File_ExportFileToolBarInfo");
			this.FFEFHPKFLAPEKPKHOEKPKJDANDKGBAABOGDM.Tag = commands.GetCommandInfoByNameOrShortCut("Setting_File_SendFileToolbar");
			this.HIDKMIGGNCEPJKLGMDFANDEILJDLCKDBPEOE.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll");
			this.CLDBOIHDPHMBJPEAPGKBPJOMDAOOLEEEAIFG.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Top");
			this.NLGDMJFIJHLKHHKFDMGDNNFEONKDDGMNDAEA.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Bottom");
			commandInfo = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Right");
			commandInfo.Args = new object[]
			{
				this._workspace,
				""
			};
			this.GBINFOCGIBIDCHOMBMBHJKKPEJODBFNFALDH.Tag = commandInfo;
			commandInfo = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.HKNLBOOPHKBELGBDHILOADGFDJDDNHCBMIDC.Tag = commandInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC != null)
			{
				this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
