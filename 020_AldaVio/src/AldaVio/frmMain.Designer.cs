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
			this.barButtonItem20.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Back");
			this.barButtonItem21.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Grab");
			this.barButtonItem22.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Pan");
			this.barButtonItem23.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Rotate");
			this.barButtonItem24.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Draw_Line2");
			this.barButtonItem25.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_3dFromTop");
			this.barButtonItem26.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_3dFromBottom");
			this.barButtonItem27.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_2dLeft");
			this.barButtonItem28.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_2dRight");
			this.barButtonItem29.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ZoomIn");
			this.barButtonItem30.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ZoomOut");
			this.barButtonItem31.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem32.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Left");
			this.barButtonItem33.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Right");
			this.barButtonItem34.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.barButtonItem35.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.barButtonItem36.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.barButtonItem37.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem38.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Dim");
			this.barButtonItem39.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewLast");
			this.barButtonItem40.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.barButtonItem41.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.barButtonItem42.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_3D");
			this.barButtonItem43.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewLast");
			this.barButtonItem44.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.barButtonItem45.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.barButtonItem46.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Save_InDevice");
			this.barButtonItem47.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.barButtonItem48.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.barButtonItem49.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.barButtonItem50.Tag = commands.GetCommandInfoByNameOrShortCut("Workspace_SettingsCenter");
			this.barButtonItem51.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_Drawing");
			this.barButtonItem52.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem53.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem54.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem55.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_SelectedShape");
			this.barButtonItem56.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem57.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_3D");
			this.barButtonItem58.Tag = commands.GetCommandInfoByNameOrShortCut("Workspace_ChangeColorScheme");
			this.barButtonItem59.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem60.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem61.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Bottom");
			this.barButtonItem62.Tag = commands.GetCommandInfoByNameOrShortCut("Setting_BasicCenter_File_ExportFileToolBarInfo");
			this.barButtonItem63.Tag = commands.GetCommandInfoByNameOrShortCut("Setting_File_SendFileToolbar");
			this.barButtonItem64.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll");
			this.barButtonItem65.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Top");
			this.barButtonItem66.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Bottom");
			commandInfo = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Right");
			commandInfo.Args = new object[]
			{
				this._workspace,
				""
			};
			this.barButtonItem67.Tag = commandInfo;
			commandInfo = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.barButtonItem68.Tag = commandInfo;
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
