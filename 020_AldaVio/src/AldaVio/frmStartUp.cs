/*
 * Runs the start page: a navigation bar with six recent-project slots, open and new project
 * commands and three info links, beside an embedded browser. On load it navigates the browser to
 * the StartPageLocation setting, with default.htm in the app data StartPage folder passed as the
 * default. It then fills the recent slots from the main form's MRU items and sets the link
 * targets. Clicks read the path kept in each item's Tag. The open and new project handlers refresh
 * the recent slots afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace AldaVio
{
	/// <summary>
	/// frmStartUp is the start up form that appears when you first launch
	/// the application. The form is comprised of a navigation bar with the
	/// recent projects, the project commands and the information links,
	/// and a browser pane that shows the selected page.
	/// </summary> 
	public partial class frmStartUp : DevExpress.XtraEditors.XtraForm
	{ 
		/// <summary>
		/// The workspace is set in the constructor and used by every handler, so it must not be
		/// null by the time Load fires.
		/// </summary>
		private  Workspace workspcTmp;

		/// <summary>
		/// The start page works on the given workspace, which must be set before the form loads.
		/// </summary>
		public frmStartUp(Workspace ws)
		{
			InitializeComponent();
			workspcTmp = ws;
		}

		private void WCstartUpBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
		}

		private void StartGlobePageLd(object sender, EventArgs e)
		{
			string infoDir = Path.Combine(CommonPaths.Paths.GetAppDataDir(), "StartPage");
			WCstartUpBrowser.Navigate(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "StartPageLocation", Path.Combine(infoDir, "default.htm")));
			DynamicRecentFiles(workspcTmp.MainForm.GetMRUItems());
			SetInfoLinks(infoDir);
		}

		private void SetInfoLinks(string infoDir)
		{
			// Each link's Tag holds a page path that RoutePageToWebBrowser sends to the browser
			// when the link is clicked.
			string page = Path.Combine(infoDir, "whatsnew.htm");
			Whatsnew.Tag = page;
			Whatsnew.Caption = @"What's New";
			page = Path.Combine(infoDir, "homepage.htm");
			Homepage.Tag = page;
			Homepage.Caption = "AldaVio Homepage";
			page = Path.Combine(infoDir, "online.htm");
			WCOnline.Tag = page;
			WCOnline.Caption = @"WC6 Online";
			WCOnline.Visible = true;
		}

		/// <summary>
		/// Slot i shows RecentFilesList[i], so the array needs at least six entries in the same
		/// order as the slots.
		/// </summary>
		internal void DynamicRecentFiles( MRUItem [] RecentFilesList )
		{
			NavBarItem[] RecentFilesArry 
				= new DevExpress.XtraNavBar.NavBarItem[]
				{ this.ProjectFile1 ,this.ProjectFile2 ,this.ProjectFile3 ,this.ProjectFile4 ,this.ProjectFile5 ,this.ProjectFile6 };

			for( int Backward = RecentFilesArry.Length - 1; Backward >= 0 ; Backward -- ) 
			{
				// Each slot is reset first. An entry with an empty Path therefore stays as "..."
				// with a null Tag, and RecentFileHandler ignores clicks on it.
				RecentFilesArry[Backward].Caption = "...";
				RecentFilesArry[Backward].Tag = null;
				RecentFilesArry[Backward].SmallImage = null;
				if( RecentFilesList[Backward].Path == "" )
					continue;

				RecentFilesArry[Backward].Visible= true; 
				RecentFilesArry[Backward].Caption=RecentFilesList[Backward].Name;
				RecentFilesArry[Backward].Tag = RecentFilesList[Backward].Path;
				// image 1 marks a project file that no longer exists
				RecentFilesArry[Backward].SmallImageIndex = File.Exists(RecentFilesList[Backward].Path) ? 0 : 1;
				RecentFilesArry[Backward].Hint = RecentFilesList[Backward].Path;
			}
		}

		private void RecentFileHandler(object sender, NavBarLinkEventArgs e)
		{
			NavElement element = (NavElement)sender;
			if (element.Tag == null)
				return;
			// Opens the clicked path through the workspace command router, passing the workspace
			// and the path as the command arguments.
			CommandInfo command = new CommandInfo();
			command.MethodName = "OpenProject";
			command.CommandLongName = Translation.xlate.TR("Open Project");
			command.Args = new object[] { workspcTmp, element.Tag.ToString() };
			workspcTmp.Commands.CommandRouter(command);
		}

		void OpenProjHandler(object sender, NavBarLinkEventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "All files (*.*)|*.*";
			dialog.Multiselect = false;
			if (dialog.ShowDialog() == DialogResult.Cancel)
				return;
			Commands.OpenProject(workspcTmp, dialog.FileName);
			// The explorer is only updated when the open left a current project location set.
			if( workspcTmp.CurrentProjectLocation != null )
				workspcTmp.MainForm.TheProjectExplorer.OpenProject( Path.Combine(workspcTmp.CurrentProjectLocation.ProjectPath,workspcTmp.CurrentProjectLocation.FileName) );
			workspcTmp.MainForm.TheProjectExplorer.FillRecentProjects(workspcTmp.MainForm.GetMRUItems());
			if( workspcTmp.CurrentProjectLocation != null )
				workspcTmp.MainForm.TheProjectExplorer.imcboCurrProj.EditValue = workspcTmp.CurrentProjectLocation.FullName;
			// Rebuilds the slots because opening a project can change the MRU list.
			DynamicRecentFiles(workspcTmp.MainForm.GetMRUItems());
		}

		void NewProjectHandler(object sender, NavBarLinkEventArgs e)
		{
			Commands.NewProjectWizard(workspcTmp);
			DynamicRecentFiles(workspcTmp.MainForm.GetMRUItems());
		}

		private void RoutePageToWebBrowser(object sender, NavBarLinkEventArgs e)
		{ 
			NavElement element = (NavElement)sender;
			if (element.Tag == null)
				return;
			string page = element.Tag.ToString();
			WCstartUpBrowser.Navigate(page);
		}
	}
}
