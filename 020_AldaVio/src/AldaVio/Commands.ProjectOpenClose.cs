/*
 * Project-level commands: opening a project from a locator file path, closing the active project,
 * starting the project forms, and a maintenance action that recalculates system names. Closing
 * first adds the session's stopwatch time to the stored total edit time, then saves changed
 * project data, then closes the project in the main form and clears the current location. Most
 * menu commands check IsActiveProject first and do nothing when no project is open. While the
 * system-name push runs, progress and status events from Utilities go to the instance handlers
 * util_Progress and util_SBMessage.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;

namespace AldaVio
{
	public partial class Commands
	{        
		#region General Project Methods
		/// <summary>
		/// Reloads every drawing and releases each checkout held by this machine and user, skipping
		/// drawings with no checkout value and drawings marked locked, then saves the collection
		/// once.
		/// </summary>
		static void UpdateLockedDrawings( Workspace ws )
		{
			ws.DataAccess.DrawingsCollection.QueryReset();
			ws.DataAccess.DrawingsCollection.LoadAll();

			foreach ( Drawings drw in ws.DataAccess.DrawingsCollection ) 
			{
				if ( drw.CheckedOut.HasValue == false )
					continue;

				if ( drw.Locked.HasValue == true && drw.Locked.Value == true )
					continue;

				// The match ignores case against "MachineName/UserName", so a stored
				// "WS01/Builder" matches machine WS01 with user builder.
				if ( drw.CheckedOut.Value == true && String.IsNullOrEmpty( drw.CheckedOutBy ) == false && ( drw.CheckedOutBy.ToLower() == String.Format( "{0}/{1}", System.Environment.MachineName, System.Environment.UserName ).ToLower() ) )
				{
					drw.CheckedOutBy = null;
					drw.CheckedOut = false;
				}
			}
			ws.DataAccess.DrawingsCollection.Save();
		}

		/// <summary>
		/// Adds the database name straight after plf.ConnectionString with no separator, so that
		/// string must end in ';' or be empty. For example, "server=S;" with database P and Windows
		/// security gives "server=S;database=P;Trusted_Connection=Yes". That branch's format string
		/// has no placeholders, so the user and password are left out.
		/// </summary>
		public static string BuildConnectionString( ProjectLocatorFile plf )
		{
			return plf.ConnectionString + String.Format( "database={0}", plf.DatabaseName ) + String.Format( ( plf.UseWindowsSecurity == true ) ? ";Trusted_Connection=Yes" : ";Trusted_Connection=NO;User ID={0};Password={1}", plf.DatabaseUser, plf.DatabasePassword );
		}

		static void WaitForm_Load( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Ends the wait form when the background worker finishes, so WaitForm_ must be assigned
		/// before the worker starts.
		/// </summary>
		static void WaitWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			WaitForm_.Close();
			WaitForm_.Dispose();
		}

		static void WaitWorker_DoWork( object sender, DoWorkEventArgs e )
		{
		}

		/// <summary>
		/// Warns and returns when the path does not exist. Otherwise it wraps the file in a
		/// ProjectLocatorFile and hands it to the overload that takes one.
		/// </summary>
		public static void OpenProject( Workspace ws, String Path )
		{
			if ( File.Exists( Path ) == false )
			{
				XtraMessageBox.Show( ws.MainForm, "The selected file could not be found or opened properly.", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			ProjectLocatorFile plf;
			plf = new ProjectLocatorFile( Path );

			OpenProject( ws, plf );
		}

		/// <summary>
		/// The Open Project command: asks for a project file and opens it, as File > Open Project does.
		/// </summary>
		public static void OpenProject( Workspace ws )
		{
			ws.OpenProject();
		}
		
		public static void CloseActiveProject( Workspace ws )
		{
			CloseActiveProjectEx( ws, true );
		}

		public static void CloseActiveProjectEx( Workspace ws, bool showWarnings )
		{
			if ( IsActiveProject( ws, showWarnings ) == false )
				return;

			// Without a stopwatch the method returns here and the project stays open.
			if ( ws.StopWatch == null )
				return;

			//extend the current views elapsed time.
			ws.StopWatch.Stop();
			ws.DataAccess.ProjectInfoCollection.LoadAll();

			if ( ws.DataAccess.ProjectInfoCollection.Count > 0 )
			{
				// A stored "01:30:00" plus an elapsed 00:15:00 is written back as "01:45:00".
				if ( String.IsNullOrEmpty( ws.DataAccess.ProjectInfoCollection[ 0 ].TotalEditTime ) == false )
				{
					try
					{
						TimeSpan ts = TimeSpan.Parse( ws.DataAccess.ProjectInfoCollection[ 0 ].TotalEditTime );
						ts = ts.Add( ws.StopWatch.Elapsed );
						ws.DataAccess.ProjectInfoCollection[ 0 ].TotalEditTime = ts.ToString();
						ws.DataAccess.ProjectInfoCollection.Save();
					}
					catch
					{
					}
				}
				else
				{
					// With no stored total, this session's time becomes the total. No Save is
					// called in this branch.
					ws.DataAccess.ProjectInfoCollection[ 0 ].TotalEditTime = ws.StopWatch.Elapsed.ToString();
				}
			}

			if ( ws.DataAccess.ProjectDataIsDirty() )
			{
				ws.DataAccess.SaveProjectDataIfChanged();
			}

			ws.MainForm.CloseCurrentProject( showWarnings );
			ws.CurrentProjectLocation = null;
		}

		#endregion // General Project Methods

		#region Project Menu Items

		public static void NewProjectWizard( Workspace ws )
		{
			DialogResult result;

			if ( ws.CurrentProjectLocation != null )
			{
				result = XtraMessageBox.Show( ws.MainForm, AldaVio.Translation.xlate.TR( @"Would you like to save your changes before creating a new project?" ), ws.MainForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question );
				if ( result == DialogResult.Cancel ) return;
			}

			// Yes saves the changes, No continues without saving, and Cancel stops the wizard
			// before anything closes.
			if ( ws.DataAccess.ProjectDataIsDirty() == true )
			{
				result = XtraMessageBox.Show( ws.MainForm, AldaVio.Translation.xlate.TR( @"Do you want to save the changes to the current project?" ), ws.MainForm.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question );
				if ( result == DialogResult.Cancel ) return;

				switch ( result )
				{
					case DialogResult.Yes: ws.DataAccess.SaveProjectDataIfChanged(); break;
					case DialogResult.No: break;
				}
			}

			// An open project is closed, with warnings, before the new-project form opens.
			if ( ws.CurrentProjectLocation != null )
			{
				CloseActiveProjectEx( ws, true );
			}

			frmNewProject f = new frmNewProject( ws );
			FormActivator( f );
		}
										
		// Shows the form modeless and brings it to the front.
		private static void FormActivator( Form f )
		{
			f.Show();
			f.Activate();
		}

		public static void ProjectInfoGrid( Workspace ws )
		{
			if ( IsActiveProject( ws, true ) == false ) 
				return;

			frmProjectInfoGrid f = new frmProjectInfoGrid( ws );
			f.Show( ws.MainForm );
		}

		public static void ProjectRevisions( Workspace ws )
		{
			if ( IsActiveProject( ws, true ) == false ) 
				return;

			frmEditProjectRevision f = new frmEditProjectRevision( ws );
			f.Show();
		}

		public static void EditAccountInfo( Workspace ws )
		{
			if ( IsActiveProject( ws, true ) == false ) 
				return;

			frmEditAccountInfo f = new frmEditAccountInfo( ws );
			FormActivator( f );
		}

		public static void SaveProjectAs( Workspace ws )
		{
			if ( IsActiveProject( ws, true ) == false ) 
				return;

			frmSaveProjectAsWizard f = new frmSaveProjectAsWizard( ws );
			FormActivator( f );
		}

        public static void ShowDrawingsGrid(Workspace ws)
        {
			if ( IsActiveProject( ws, true ) == false ) 
				return;

			frmDrawingsGrid f = new frmDrawingsGrid( ws );
			f.Show();
		}

		#endregion // Project Menu Items

		#region Maintenance MEnu Items
		public static void PushSysNamesToProjectDatabase( Workspace ws )
		{
			if ( IsActiveProject( ws, true ) == false )
				return;

			if ( XtraMessageBox.Show( ws.MainForm, AldaVio.Translation.xlate.TR( "This will recalculate SystemNames for all drawings. Since this application will update all drawings, this action may take a while to complete. Ok To Proceed?" ), AldaVio.Translation.xlate.TR( "SystemTag Maintenance" ), MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No )
				return;

			Utilities u = new Utilities( ws );
			u.SBMessage += new AldaVio.Delegates.WCGenericEventHandler( ws.Commands.util_SBMessage );
			u.Progress += new ProgressHandler( ws.Commands.util_Progress );

			// A non-null return is error text to show the user. Null means the push succeeded.
			string retVal = (string) u.PushStoredSystemNamesToProject( ws.CurrentProjectLocation );
            if ( retVal != null )
			{
				XtraMessageBox.Show( ws.MainForm, String.Format( AldaVio.Translation.xlate.TR( "Unable to push system names.\r\n{0}" ), retVal ) );
			}

			// Detaches the handlers and clears the progress bar and status text, whether or not
			// the push succeeded.
			u.SBMessage -= new AldaVio.Delegates.WCGenericEventHandler( ws.Commands.util_SBMessage );
			u.Progress -= new ProgressHandler( ws.Commands.util_Progress );
			ws.Commands.SetProgress( 0, 0 );
			ws.Commands.SetStatusBarText( null );
		}
        #endregion

        /// <summary>
        /// Passes the event's max and current value to SetProgress.
        /// </summary>
        public void util_Progress(object sender, ProgressEventArgs e)
        {
            this.SetProgress(e.max,e.val);
        }

        public void util_SBMessage(object sender, AldaVio.Delegates.WCGenericEventArgs e)
        {
            this.SetStatusBarText( e.Value );
        }        
	}
}
