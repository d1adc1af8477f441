/*
 * Runs a new-project wizard dialog that collects a project name, location and description into the
 * shared plf locator object. Load wires the handlers and translates the form. Moving to the
 * database page validates the name and location, then fills plf with host, database file name, a
 * new GUID and a connection template, saves it, and can record its .prj path in project settings.
 * CheckConnection tests the server connection, creates a SQL database named after the project,
 * runs a '~'-separated script, then adds project and revision records. GenerateNewProject shows
 * the dialog modally and returns plf unless the dialog closed without OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraWizard;
using AldaVio.CommonPaths;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using WinMsgMannager;
using AldaVio.Translation;

namespace AldaVio
{
	public partial class frmNewProject : XtraForm
	{
		public frmNewProject()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The icon is taken from the first image only when the collection has one; the handlers
		/// below are attached here in code.
		/// </summary>
		private void FormNewProject_Load(object sender, EventArgs e)
		{
			if (imageCollection1.Images.Count > 0)
				this.Icon = Icon.FromHandle(((Bitmap)imageCollection1.Images[0]).GetHicon());

			wizardControl1.SelectedPageChanging += new WizardPageChangingEventHandler(wizardControl1_SelectedPageChanging);
			
			txtProjectFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(txtProjectFile_ButtonClick);
			txtProjectFile.Validating += new System.ComponentModel.CancelEventHandler(txtProjectFile_Validating);
			txtProjectFile.Validated += new EventHandler(txtProjectFile_Validated);
			txtProjectName.Validated += new EventHandler(txtProjectName_Validated);
			checkBoxLocal.CheckedChanged += new EventHandler(checkBoxLocal_CheckedChanged);

			checkBox_MasterAppData.Checked = true;

			xlate.xLateForm(this);

			// In Master mode the location box is shown and cleared; in any other mode it is hidden
			// and set to the USERDOCUMENTS path.
			EnableDatabaseSelection(Workspace.CurrentProject.AppMode == AppModes.Master);
		}

		#region Wizard Control Actions

		/// <summary>
		/// Only the page named wizardPageDatabase is checked; any other page change passes through
		/// untouched.
		/// </summary>
		void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			switch (e.Page.Name)
			{
				case "wizardPageDatabase":
					//if Wizardpage Database then check Database Information and project name before continuing
					bool isValid = dXValidationProvider1.Validate(txtProjectName) && CheckProjectFileField(txtProjectFile);
					// The && short-circuits, so an invalid project name skips the location check,
					// and a cancelled move writes no locator file.
					e.Cancel = !isValid;

					//automatically fill out Project file name
					if (isValid)
						CreateProjectLocatorFile(e);

					break;	
			}
		}

		#endregion

		#region Project Name and Project Location text box code

		/// <summary>
		/// Validated fires only after Validating was not cancelled, so the reset happens only for
		/// an accepted value.
		/// </summary>
		private void txtProjectName_Validated(object sender, EventArgs e)
		{
			Pathing.ResetUSN();
		}

		void txtProjectFile_Validated(object sender, EventArgs e)
		{
			Pathing.ResetUSN();
		}

		void txtProjectFile_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling keeps focus in the box until the location passes CheckProjectFileField.
			e.Cancel = !CheckProjectFileField((TextEdit)sender);
		}

		void txtProjectFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// The chosen folder replaces the box text only when the dialog returns OK.
			folderBrowserDialog1.RootFolder = Environment.SpecialFolder.NetworkShortcuts;

			DialogResult dr = folderBrowserDialog1.ShowDialog();

			if (dr == DialogResult.OK)
				txtProjectFile.Text = folderBrowserDialog1.SelectedPath;
		}

		/// <summary>
		/// Starts from CheckProjectFileLocation and can only turn a pass into a failure, never the
		/// reverse.
		/// </summary>
		bool CheckProjectFileField(TextEdit txtedit)
		{
			bool retVal = CheckProjectFileLocation(txtedit.Text);

			bool UNC = Pathing.IsUNCPath(txtedit.Text);

			// A UNC value fails only when if0 yields empty, meaning both EditValue and
			// plf.DatabasePath are empty, and the text differs from DatabasePath.
			if (!UNC)
			{
				// A non-empty local value must start with a drive root: "D:\Work" passes because
				// characters 1–2 are ":\", while "Work" or "D:" fail. An empty value skips this
				// test.
				if (!string.IsNullOrEmpty(txtedit.EditValue.ToString()))
					if (txtedit.EditValue.ToString().Length < 3 || txtedit.EditValue.ToString().Substring(1, 2) != @":\") 
						retVal = false;
			}
			else
			{
				//txtProjectFile.EditValue is empty string and Projectlocatorfile.DatabasePath is the UNC path.
				if (string.IsNullOrEmpty(if0(txtedit.EditValue.ToString(),plf.DatabasePath)))
				if ((txtedit.Text != plf.DatabasePath))
					retVal = false;
			}

			// On failure the matching rule is attached: cvrProjectFile for the project box,
			// otherwise cvrSmartsketch on txtSmartsketch.
			if (retVal == false)
			{
				if (txtedit == txtProjectFile)
					dXValidationProvider1.SetValidationRule(txtProjectFile, cvrProjectFile);
				else
					dXValidationProvider1.SetValidationRule(txtSmartsketch, cvrSmartsketch);
			}
			return retVal;
		}

		#endregion

		#region Project Creation code

		/// <summary>
		/// Example: folder "D:\Work", name "Pump". The host becomes "D:\Work\". With Local checked
		/// it becomes "D:\Work\ProjectLibrary\" and DatabaseName is
		/// "D:\Work\ProjectLibrary\Pump\Pump.vdb2". Otherwise DatabaseName is
		/// "D:\Work\Pump\Pump.vdb2".
		/// </summary>
		private void CreateProjectLocatorFile(WizardPageChangingEventArgs e)
		{
			bool local = checkBoxLocal.Checked;
			// An empty EditValue falls back to the box text, and a trailing backslash is ensured, so later
			// string joins can append folder names directly.
			string hostName = if0(txtProjectFile.EditValue.ToString(), txtProjectFile.Text).TrimEnd('\\') + "\\";
			string projectName = txtProjectName.Text;

			plf.DatabaseHost = hostName;
			plf.UseFileBasedDatabase = local;
			plf.Description = txtDescription.Text;


			if (plf.UseFileBasedDatabase)
			{
				// Only the ProjectLibrary folder is created here; the project subfolder named in
				// DatabaseName is not.
				hostName += "ProjectLibrary\\";
				plf.DatabaseHost = hostName;

				//creates a project directory if one does not exist...
				if (!Directory.Exists(hostName))
				{
					var createdDir = Directory.CreateDirectory(hostName);
				}

			}

			plf.DatabaseName = string.Format("{0}\\{1}.vdb2", local ? hostName + projectName : hostName + projectName, projectName); ;
			plf.GUID = Guid.NewGuid();
			plf.ProjectName = projectName;
			// connstring still holds its {0}–{3} placeholders when it is stored.
			plf.ConnectionString = connstring;
			plf.Save(plf);
			
			// The .prj path is written only after plf has been saved, so createnewFilePath reads
			// the final DatabaseName.
			if (checkBox_MasterAppData.Checked)
			{
				SetProjectFileFilePath();
			}
			
			plf.ProviderMetaDataKey = string.Empty;
		}
		
		private void SetProjectFileFilePath()
		{
			// Through CreateProjectLocatorFile this always resolves to GlobalData, because that
			// caller runs only when the box is checked.
			SettingsPaths sp = SettingsPaths.None;

			if (checkBox_MasterAppData.Checked)
			{
				sp = SettingsPaths.GlobalData;
			}
			else
			{
				sp = SettingsPaths.LocalData;
			}

			string key = Resource1.KEY_PROJECTLOCATIONS;
			// The previous value is read into settingValue. The key is then overwritten with the
			// single new path, not appended to.
			string settingValue = (string)SettingsUtilities.GetProjectSetting(sp, key, "");
			string va = createnewFilePath(plf, txtProjectName.Text);
			SettingsUtilities.SetProjectSetting(sp, key, va);

			//Call this to update the recent project tab
			Workspace.CurrentProject.OnSettingPathsChanged();
		}

		#endregion

		#region Database Services (Creating database and project entries)

		/// <summary>
		/// Placeholders in order: server, port, user id, password.
		/// </summary>
		string connstring = "data source={0},{1};uid={2};pwd={3};Trusted_Connection=no;Max Pool Size=3000";

		private void createProjectEntries()
		{
			DataAccess dataAccess = Workspace.CurrentProject.DataAccess;

			// Returns silently, with nothing added, when data access is missing or the project
			// table fails to load.
			if (dataAccess == null || dataAccess.ProjectInfoCollection == null || !dataAccess.ProjectInfoCollection.LoadAll()) return;
			
			ProjectInfo newProject = ((AldaVio.ProjectFile.DAL.ProjectInfoCollection)dataAccess.ProjectInfoCollection).AddNew();
			newProject.Description = txtDescription.Text;
			newProject.Name = txtProjectName.Text;
			newProject.Save();

			// A missing or failed revision load leaves the ProjectInfo row already saved but skips
			// the revision, the helpers and the created event.
			if (dataAccess.ProjectRevisionsCollections == null || !dataAccess.ProjectRevisionsCollections.LoadAll())
					 return;

			ProjectRevisions newProjectr = dataAccess.ProjectRevisionsCollections.AddNew();

			newProjectr.RevisionDescription = txtDescription.Text;
			newProjectr.Save();

			new SysNameHelper().SetNames(Workspace.CurrentProject);
			new CableNumberHelper().SetCableNumbers(Workspace.CurrentProject);

			Workspace.CurrentProject.CurrentProjectConnection = connstring;
			Workspace.CurrentProject.OnNewProjectCreated(new Delegates.WCCurrentProjectChangedEventArgs(1));

			// A failed directory build is retried once if the user answers Yes; the retry's result
			// is not checked.
			if (StaticPathObjects != null)
			{
				if (!StaticPathObjects.BuildDirectories())
				{
					if (XtraMessageBox.Show(Workspace.CurrentProject.MasterParentWindow, "Some of the project directories were not created properly.\nWould you like to recreate these directories?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
						StaticPathObjects.BuildDirectories();
				}
			}
		}

		#endregion

		/// <summary>
		/// Creates New Project. If the new project can not be created it will return null.
		/// </summary>
		public static ProjectLocatorFile GenerateNewProject()
		{
			frmNewProject nn = new frmNewProject();
			nn.ShowDialog(Workspace.CurrentProject.MasterParentWindow);
			
			// Dispose releases the controls, but the plain fields isCanceled and plf can still be
			// read afterwards.
			nn.Dispose(true);

			return nn.isCanceled ? null : nn.plf;
		}

		#region Database Services (Testing server connections)

		/// <summary>
		/// Application.DoEvents lets the status label repaint, because this runs on the UI thread.
		/// </summary>
		bool testConnection(SqlConnection cstr)
		{
			lblStatusStatement.Text = ProgramMessages.ValidatingServerConnection;
			Application.DoEvents();
			
			timer1.Enabled = true;
			
			try
			{
				// An already open connection counts as success without a new test. The finally
				// block closes the connection in every case, including one the caller had already
				// opened.
				if (cstr.State != ConnectionState.Open)
				{
					cstr.Open();

					lblStatusStatement.Text = ProgramMessages.ServerFoundSuccessfully;
					Application.DoEvents();
					timer1.Enabled = false;
					DelayTime(1000);
				}

				return true;
			}
			catch (Exception e1)
			{
				XtraMessageBox.Show(this, e1.Message);
				lblStatusStatement.Text = ProgramMessages.FailedProcedure;
				Application.DoEvents();
				lblStatusStatement.Refresh();
				DelayTime(1000);

				timer1.Enabled = false;
				
				Application.DoEvents();
				timer1.Enabled = false;

				return false;
			}

			finally
			{
				cstr.Close();
			}
			
		}

		/// <summary>
		/// With AutoReset false the timer disables itself after a single elapse, and the empty loop
		/// blocks the calling thread until then.
		/// </summary>
		void DelayTime(int delayMS)
		{
			System.Timers.Timer t = new System.Timers.Timer(delayMS);
			t.AutoReset = false;
			t.Start();

			while (t.Enabled)
			{
			}
		}

		void createDatabase(SqlConnection cstr)
		{
			timer1.Enabled = true;
			
			bool cnOpenedByMe = false;

			string checkProjectDatabaseExists = "SELECT * FROM dbo.sysdatabases where name = @name";
			// Doubling "]" keeps the name inside one bracketed identifier: "A]B" becomes [A]]B].
			string createDatabaseString = "create database [" + txtProjectName.Text.Replace("]", "]]") + "]";
			
			SqlCommand checkproject = new SqlCommand(checkProjectDatabaseExists, cstr);
			checkproject.Parameters.AddWithValue("@name", txtProjectName.Text);
			SqlCommand createdb = new SqlCommand(createDatabaseString, cstr);

			try
			{
				if (cstr.State != ConnectionState.Open)
				{ cstr.Open(); cnOpenedByMe = true; }

				// The reader is closed unread, so creation runs whether or not the name exists. A
				// duplicate name makes the server raise an error, which lands in the catch.
				SqlDataReader reader = checkproject.ExecuteReader();
				reader.Close();

				int result = createdb.ExecuteNonQuery();
				
				timer1.Enabled = false;
				
				// ExecuteNonQuery returns -1 for statements that report no row count, so only a
				// lower value stops the script run.
				if (result < -1)
				{
					XtraMessageBox.Show(this, ProgramMessages.DatabaseFailed);
					return;
				}

				// Switching to the new database makes every script statement run inside it.
				cstr.ChangeDatabase(txtProjectName.Text);
				
				string sqlQuery1 = FileHelper.ReadTextFile(Workspace.CurrentProject.MasterApplicationFolder + @"\" +@"Resources12.txt");
				
				int count = 0;
				
				// "A~B~" splits into three pieces, of which the empty last one is skipped, so two
				// statements run. The maximum adds 2 to that count.
				string[] s1 = sqlQuery1.Split('~');
				
				foreach (string S in s1)
				{
					if (S != "") //checking for last space
						count++;
				}

				progressBar.Maximum = 2 + count;
				
				foreach (string S in s1)
				{
					if (S != "") //checking for last space
					{
						SqlCommand sqlCmd2 = new SqlCommand(S, cstr);
						sqlCmd2.ExecuteNonQuery();
						progressBar.Value++;
					}
				}

				if (checkBoxLocal.Checked)
				{
					string dbPath = Path.Combine(plf.DatabasePath, @"Hyperlink");
					
					if (!Directory.Exists(dbPath))
					{
						Directory.CreateDirectory(dbPath);
					}
				}
			}
			catch (Exception e3)
			{
				// The message is shown, then the exception is rethrown to CheckConnection, which
				// shows it again and cancels the page change.
				XtraMessageBox.Show(this, e3.Message, ProgramMessages.TitleError);
				throw;
			}
			finally
			{
				if (cnOpenedByMe)
					cstr.Close();
			}

			// Reached only after the script succeeds; the catch rethrows before this line.
			checkBox_MasterAppData.Checked = false;
		}

		#endregion

		#region Project Services (Creating Project Index file)

		/// <summary>
		/// If the name and project name were valid then return TRUE otherwise return FALSE.
		/// </summary>
		bool CheckConnection(WizardPageChangingEventArgs e)
		{
			// e.Cancel carries the result: false only when the test, the database creation and the
			// entries all complete.
			try
			{
				// Database creation and project entries run only when the server test succeeds;
				// a failed creation throws and is handled below.
				e.Cancel = !testConnection(plf.GetConnection);

				if (!e.Cancel)
				{
					createDatabase(plf.GetConnection);
					createProjectEntries();
				}

				return !e.Cancel;
			}
			catch(Exception ex)
			{
				DialogResult r = XtraMessageBox.Show(this, ex.Message);
				e.Cancel = true;
				return false;
			}
			
		}

		/// <summary>
		/// The greedy regex matches up to the last backslash: "D:\Work\Pump\Pump.vdb2" gives
		/// "D:\Work\Pump\Pump.prj". Without a backslash the match is empty and only "Pump.prj" is
		/// returned.
		/// </summary>
		private string createnewFilePath(ProjectLocatorFile plf, string projectname)
		{
			string baseUrl = plf.DatabaseName;
			System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("(.)+\\\\");
			System.Text.RegularExpressions.Match m = rx.Match(baseUrl);
			string retVal = txtProjectFile.EditValue.ToString();

			// Group 0 is everything up to and including the last backslash of DatabaseName, which
			// already holds the typed folder and project folder; "<name>.prj" is appended to it.
			return  m.Groups[0] + projectname + ".prj";
		}

		#endregion

		#region Team Settings Services

		public void SetTeamNameValue(string teamName)
		{
			checkedListBoxTeams.SelectedValue = teamName;
		}

		#endregion

		#region Databse Engine (Settings - for storing semaphors and indexes)

		void checkBoxLocal_CheckedChanged(object sender, EventArgs e)
		{
			// Local mode swaps the server database page for the local project page.
			wizardPageDatabase.Visible = !((CheckEdit)(sender)).Checked;
			wizardPageSelectLocalProject.Visible = ((CheckEdit)(sender)).Checked;
		}

		#endregion

		#region mainform code

		public bool isCanceled;

		/// <summary>
		/// Null and empty strings both fall back to p2.
		/// </summary>
		private string if0(string p, string p2)
		{
			if (string.IsNullOrEmpty(p))
				return p2;

			return p;
		}
		
		#endregion

		private void frmNew_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is never blocked. Any result other than OK, including the window's close
			// button, marks the dialog as cancelled.
			e.Cancel = false;
			isCanceled = (DialogResult != DialogResult.OK);
		}

		private void checkBox_MasterAppData_CheckedChanged(object sender, EventArgs e)
		{
			CheckEdit cb = (CheckEdit)sender;

			// The net effect is that the selection is enabled exactly when the box is unchecked,
			// in either app mode.
			if (cb.Checked)
			{
				if (Workspace.CurrentProject.AppMode == AppModes.Master)
				{
					EnableDatabaseSelection(!cb.Checked);
				}
				else
				{
					EnableDatabaseSelection(false);
				}
			}
			else
			{
				EnableDatabaseSelection(true);
			}
		}

		void EnableDatabaseSelection(bool enabled)
		{
			// Hiding the selection also replaces the box text, so a typed path is lost whenever
			// the fields are toggled.
			if (!enabled)
			{
				txtProjectFile.Text = StaticPathObjects.USERDOCUMENTS;
			}
			else
			{
				txtProjectFile.Text = string.Empty;
			}

			lbldb.Visible = enabled;
			txtProjectFile.Visible = enabled;
			btnBrowseProjectFile.Visible = enabled;
		}
	}
}
