/*
 * Saves the open project under a new name and folder. The current project folder is copied to the
 * chosen path, and its locator file is renamed and rewritten with a new GUID, name and paths. The
 * new project's database is then made according to the three check boxes: keep the copied
 * database, convert the data to a file database, or create an empty one. Finally the new locator
 * is opened as the workspace's current project, and project, account and revision rows are written
 * through its data access. Progress goes to ShowStatus and to two progress bars fed by the
 * synchronizer's events.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using DevExpress.XtraWizard.Views;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using Application = System.Windows.Forms.Application;
using System.Collections.Generic;
using AldaVio.HelperClasses;
using AldaVio.ProjectFileFunctions;
namespace AldaVio
{
	public partial class frmSaveProjectAsWizard : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The steps run in a fixed order because each needs the one before it: copy folder, rename
		/// locator, reload it, rewrite it, make the database, open the project, write rows. A
		/// failure in a later step leaves the copied folder and rewritten locator on disk.
		/// </summary>
		private void OnSave()
		{
			//Show the hourglass...
			HourGlass _waitCursor = new HourGlass();

			// The outer try exists only so the wait cursor is disposed on every early return and
			// on exceptions.
			try
			{
				// Any exception from the steps below is shown as a status message rather than
				// thrown to the caller.
				try
				{
					textBox1.Focus();

					ShowStatus("Saving Project as... Starting...");

					//Make sure something is entered for the Location...
					if( workspace.CurrentProjectLocation == null )
					{
						ShowStatus("Project Location Was null. Returning.");
						return;
					}

					// A location that is not a ProjectLocatorFile throws InvalidCastException
					// here, which the outer catch reports.
					ProjectLocatorFile currentLocator = (ProjectLocatorFile)workspace.CurrentProjectLocation;

					//Given the new Project Name, create a project locater...
					ShowStatus("Determining new project locator file name... ");
					try
					{
						// A copy failure is only reported, and execution continues, so the
						// File.Move below then fails if the target folder lacks the locator file,
						// and the outer catch ends the save.
						CopyDirectory( currentLocator.ProjectPath, Path.Combine( btnEditPath.Text, txtProjectName.Text ) );
					}
					catch ( System.Exception ex )
					{
						ShowStatus( ex.Message );
						ShowStatus("An error occurred determining the new file name. It may already be in use. Perhaps try another name.");
					}

					ShowStatus("Creating new Project Locator...");
					ShowStatus("Renaming project locator file...");
					// Example: path "C:\Projects" and name "Bridge" give the folder
					// "C:\Projects\Bridge" and the locator file "Bridge.wcLocater" inside it.
					string projectPath = Path.Combine( btnEditPath.Text, txtProjectName.Text );
					File.Move( Path.Combine( projectPath, currentLocator.FileName ), Path.Combine( projectPath, txtProjectName.Text + ".wcLocater" ) );

					ShowStatus("Loading new Project Locator...");
					// The renamed copy is reloaded so the new locator starts with all settings of
					// the old project before the fields below are replaced.
					ProjectLocatorFile locator = ProjectLocatorFile.Load( Path.Combine( projectPath, txtProjectName.Text + ".wcLocater" ) );

					if( locator == null )
					{
						ShowStatus("Failed to create project locator file.");
						return;
					}
					ShowStatus("Project Locator created.");

					// A fresh GUID keeps the copy distinct from the source project; the same value
					// is written to the ProjectInfo row further down.
					locator.GUID = System.Guid.NewGuid();

					// The database folder name is translated as the new-project wizard names it, so it
					// resolves to the copied folder.
					string pathToDatabase = Path.Combine( projectPath, AldaVio.Translation.xlate.TR("Database") );

					locator.ProjectName		= txtProjectName.Text;
					locator.FileName		= txtProjectName.Text + ".wcLocater";
					locator.ProjectPath		= projectPath;
					locator.DatabasePath	= pathToDatabase;
					locator.DatabaseName	= txtProjectName.Text;
					locator.Save( locator );

					//Create Database
					if( checkEdit1.Checked && !checkEdit2.Checked )
					{
						// With checkEdit1 checked and checkEdit2 unchecked, the database keeps its
						// current kind (file or SQL Server) and its data is carried over.
						ShowStatus( "Creating database from template file..." );
						if( currentLocator.UseFileBasedDatabase )
						{
							// The database file was already copied with the folder, so it is only
							// renamed to match the project, e.g. "Old.vdb" becomes "Bridge.vdb".
							locator.DatabaseFileName = txtProjectName.Text + ".vdb";
							File.Move(
								Path.Combine( locator.DatabasePath, currentLocator.DatabaseFileName ),
								Path.Combine( locator.DatabasePath, locator.DatabaseFileName ) );
							locator.Save( locator );
						}
						else
						{
							// A SQL Server database cannot be copied with the folder, so one named
							// after the project is created on the old host and the data is
							// exported into it. On failure the save stops before the new project
							// is opened.
							locator.DatabaseHost = currentLocator.DatabaseHost;
							if( !CreateSqlServerDatabase( locator ) )
							{
								ShowStatus( "Failed to create the SQL Server database." );
								ShowStatus( "Save As was cancelled." );
								return;
							}

							esConnectionElement conn = new esConnectionElement();
							// Example: host "srv" and name "Bridge" with Windows security give
							// "Server=srv;Database=Bridge;trusted_connection=true". That format
							// string has no placeholders, so the user and password arguments are
							// then unused.
							string connectionString = string.Format( "Server={0};Database={1}", locator.DatabaseHost, locator.DatabaseName );
							connectionString = connectionString + string.Format( locator.UseWindowsSecurity
								? ";trusted_connection=true" : ";User ID ={0}; password={1}", locator.DatabaseUser, locator.DatabasePassword );

							// The connection is registered under a temporary name only for the
							// sync and removed again right after it.
							conn.Name				= "DalSyncMaster";
							conn.ConnectionString	= connectionString;
							conn.Provider			= "EntitySpaces.DynamicProviders.SqlServerDynamic2012Provider";
							conn.ProviderClass		= "DataProvider";
							conn.SqlAccessType		= esSqlAccessType.DynamicSQL;
							conn.DatabaseVersion	= "9.2.002";
							esConfigSettings.ConnectionInfo.Connections.Add( conn );

							AldaVio.ProjectFile.DAL.wcSynchronizer sync = new AldaVio.ProjectFile.DAL.wcSynchronizer();
							sync.SyncProgressGross += new AldaVio.ProjectFile.DAL.DALSyncProgressHandler( OnDataSyncProgress );
							sync.SyncProgressFine += new AldaVio.ProjectFile.DAL.DALSyncProgressHandler( sync_SyncProgressFine );
							// Copies data from the "ProjectDAL" connection into the new database.
							List<AldaVio.ProjectFile.DAL.SyncStats> statsList = sync.SynchronizeAll(
								esConfigSettings.ConnectionInfo.Connections["ProjectDAL"]
								, conn
								, (esConnectionElement)null
								, (esConnectionElement)null
								, AldaVio.ProjectFile.DAL.SyncDirection.Export
								, AldaVio.ProjectFile.DAL.ConflictDirective.Fail );

							esConfigSettings.ConnectionInfo.Connections.Remove( "DalSyncMaster" );

							// A null result ends OnSave here, so the new project is not opened and
							// no rows are written.
							if (statsList == null)
							{
								ShowStatus("Get details about the sync where done here.");
								return;
							}

							ShowStatus("Getting sync details...");
							foreach (AldaVio.ProjectFile.DAL.SyncStats s in statsList)
							{
								ShowStatus(String.Format("Copied {0} {1} records.", s.CollectionName, s.FinalRecordCount.ToString()));
							}
						}
					}
					else if( checkEdit1.Checked && checkEdit2.Checked )
					{
						// With both boxes checked, the data is converted into a new file database
						// in the copied Database folder instead of keeping its former kind.
						CreateFileBasedDatabase( locator.DatabasePath, locator );

						esConnectionElement conn = new esConnectionElement();
						string connectionString;

						connectionString		= "Data Source=" + Path.Combine( locator.DatabasePath, locator.DatabaseFileName );

						conn.Name				= "DalSyncSlave";
						conn.ConnectionString	= connectionString;
						conn.Provider			= "EntitySpaces.DynamicProviders.SqlServerDynamic2012Provider";
						conn.ProviderClass		= "DataProvider";
						conn.SqlAccessType		= esSqlAccessType.DynamicSQL;
						conn.DatabaseVersion	= "9.2.002";
						esConfigSettings.ConnectionInfo.Connections.Add( conn );

						AldaVio.ProjectFile.DAL.wcSynchronizer sync = new AldaVio.ProjectFile.DAL.wcSynchronizer();
						sync.SyncProgressGross		+= new AldaVio.ProjectFile.DAL.DALSyncProgressHandler( OnDataSyncProgress );
						sync.SyncProgressFine	+= new AldaVio.ProjectFile.DAL.DALSyncProgressHandler( sync_SyncProgressFine );

						List<AldaVio.ProjectFile.DAL.SyncStats> statsList = sync.SynchronizeAll(
							esConfigSettings.ConnectionInfo.Connections["ProjectDAL"]
							, conn
							, (esConnectionElement)null
							, (esConnectionElement)null
							, AldaVio.ProjectFile.DAL.SyncDirection.Export
							, AldaVio.ProjectFile.DAL.ConflictDirective.Fail );

						// This flag is saved to disk here, and the locator object is made current
						// below.
						locator.UseFileBasedDatabase = true;
						// The flag is set after the export, so a throw during the sync leaves the
						// saved locator without it.
						locator.Save( locator );
						esConfigSettings.ConnectionInfo.Connections.Remove( "DalSyncSlave" );

						if (statsList == null)
						{
							ShowStatus("Get details about the sync where done here.");
							return;
						}

						ShowStatus("Getting sync details...");
						foreach (AldaVio.ProjectFile.DAL.SyncStats s in statsList)
						{
							ShowStatus( String.Format("Copied {0} {1} records.", s.CollectionName, s.FinalRecordCount.ToString()) );
						}
					}
					//All we want to do is Save As...
					else
					{
						// Without checkEdit1, no data is copied. checkEdit2 first switches the
						// locator to file-based, so the test below creates an empty file database.
						if( checkEdit2.Checked )
						{
							locator.UseFileBasedDatabase = true;
							locator.Save( locator );
						}

						if( locator.UseFileBasedDatabase )
						{
							ShowStatus("Saving file-based database...");
							CreateFileBasedDatabase( locator.DatabasePath, locator );
						}
						else
						{
							ShowStatus("Saving SQL Server database...");
							// The result is not checked here; a failure is only visible through
							// the status message CreateSqlServerDatabase writes.
							CreateSqlServerDatabase( locator );
						}
					}

					ShowStatus("Setting IsNew*Project to false...");
					// Both workspace updates must come before DataAccess is read below, or the
					// rows would go to the old project's database.
					workspace.IsNewProject = false;

					ShowStatus("Setting CurrentProjectLocation to New .wcLocater File... ");
					// Opened as the current project, so from here on DataAccess works against the
					// new locator's database.
					Commands.OpenProject( workspace, locator );

					ShowStatus("Saving data to new database...");

					DataAccess dataAccess = (DataAccess)workspace.DataAccess;

					// Every write below targets row 0, so the collection needs a row, either
					// loaded or added when checkEdit3 is set. Otherwise the indexer throws and the
					// outer catch reports it.
					dataAccess.ProjectInfoCollection.LoadAll();

					if( checkEdit3.Checked )
						dataAccess.ProjectInfoCollection.AddNew();

					// Only the date part is stored, so the time of day is midnight.
					dataAccess.ProjectInfoCollection[0].DateCreated = DateTime.Now.Date;
					dataAccess.ProjectInfoCollection[0].DateModified = DateTime.Now.Date;

					dataAccess.ProjectInfoCollection[0].ProejctInfoGUID = locator.GUID;
					dataAccess.ProjectInfoCollection[0].Name = txtProjectName.Text;

					dataAccess.ProjectInfoCollection.Save();
					// Reloading means row 0 read below reflects the saved state before its GUID is
					// copied.
					dataAccess.ProjectInfoCollection.LoadAll();

					ShowStatus("Saving account information...");

					if (checkEdit3.Checked)
						dataAccess.AccountInfoCollection.AddNew();
					// Account and revision rows are linked to the project through the new GUID set
					// above.
					dataAccess.AccountInfoCollection[0].ProjectID = dataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
					dataAccess.AccountInfoCollection.Save();

					if( checkEdit3.Checked )
						dataAccess.ProjectRevisionsCollections.AddNew();
					dataAccess.ProjectRevisionsCollections[0].ProjectID = dataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
					dataAccess.ProjectRevisionsCollections[0].Notes = "created data file...";
					dataAccess.ProjectRevisionsCollections[0].RevisionDescription = "created data file...";

					dataAccess.ProjectRevisionsCollections[0].RevisionDate = System.DateTime.Now.Date;
					dataAccess.ProjectRevisionsCollections.Save();

					ShowStatus("Save As complete.");
				}
				catch(System.Exception ex)
				{
					ShowStatus( ex.Message );
					ShowStatus("Failed to save. Check Exceptions.");
				}
			}
			finally
			{
				// Disposing in finally ends the wait cursor for the returns inside the try as
				// well.
				if( _waitCursor != null ) _waitCursor.Dispose();
			}
		}
			/// <summary>
		/// Copies a folder with all its files and subfolders; existing files are overwritten.
		/// </summary>
		private static void CopyDirectory( string sourcePath, string targetPath )
		{
			// CreateDirectory does nothing if the folder exists, and File.Copy overwrites, so
			// copying into an existing folder merges into it. Subfolders are handled by recursion,
			// one level per call.
			Directory.CreateDirectory( targetPath );
			foreach ( string file in Directory.GetFiles( sourcePath ) )
				File.Copy( file, Path.Combine( targetPath, Path.GetFileName( file ) ), true );
			foreach ( string folder in Directory.GetDirectories( sourcePath ) )
				CopyDirectory( folder, Path.Combine( targetPath, Path.GetFileName( folder ) ) );
		}

		/// <summary>
		/// Makes an empty project database file (locator.DatabaseFileName in databasePath) from
		/// the project schema script in the Database support folder.
		/// </summary>
		private void CreateFileBasedDatabase( string databasePath, ProjectLocatorFile locator )
		{
			// The file name comes from the locator, so callers set DatabaseFileName before
			// calling.
			string databaseFile = Path.Combine( databasePath, locator.DatabaseFileName );
			string script = File.ReadAllText( Path.Combine( AldaVio.CommonPaths.Paths.GetSupportPath( "Database" ), "CreateProjectDatabase.sql" ) );
			// The database is created and the schema script runs as one command on a connection
			// wrapped around it. Both are disposed by the using blocks.
			using ( VistaDB.Provider.VistaDBConnection conn = new VistaDB.Provider.VistaDBConnection( VistaDB.DDA.VistaDBEngine.Connections.OpenDDA().CreateDatabase( databaseFile, false, null, 0, 0, false ) ) )
			using ( VistaDB.Provider.VistaDBCommand cmd = new VistaDB.Provider.VistaDBCommand( script, conn ) )
				cmd.ExecuteNonQuery();
			ShowStatus( "Created database " + databaseFile );
		}

		/// <summary>
		/// Creates the database locator.DatabaseName on the locator's server and its tables from
		/// the project schema script; false (with the reason shown) when that fails.
		/// </summary>
		private bool CreateSqlServerDatabase( ProjectLocatorFile locator )
		{
			System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
			builder.DataSource = locator.DatabaseHost;
			// The connection first goes to master because the target database does not exist yet.
			builder.InitialCatalog = "master";
			builder.IntegratedSecurity = locator.UseWindowsSecurity;
			if ( !locator.UseWindowsSecurity )
			{
				builder.UserID = locator.DatabaseUser;
				builder.Password = locator.DatabasePassword;
			}
			try
			{
				using ( System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection( builder.ConnectionString ) )
				{
					conn.Open();
					// The name is bracketed with each "]" doubled, e.g. "A]B" becomes "[A]]B]". A
					// null name becomes "[]".
					using ( System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand( "CREATE DATABASE [" + ( locator.DatabaseName ?? "" ).Replace( "]", "]]" ) + "]", conn ) )
						cmd.ExecuteNonQuery();
					// Switching to the new database makes the schema script create its tables
					// there instead of in master.
					conn.ChangeDatabase( locator.DatabaseName );
					using ( System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand( File.ReadAllText( Path.Combine( AldaVio.CommonPaths.Paths.GetSupportPath( "Database" ), "CreateProjectDatabase.sql" ) ), conn ) )
						cmd.ExecuteNonQuery();
				}
				return true;
			}
			catch ( Exception ex )
			{
				// Any failure, such as a login error, an existing name or a script error, is shown
				// and turned into false instead of being thrown.
				ShowStatus( ex.Message );
				return false;
			}
		}

		private void OnDataSyncProgress( object sender, AldaVio.ProjectFile.DAL.DALProgressEventArgs e )
		{
			// Events whose value exceeds the maximum are skipped, e.g. val 5 with max 3, so the
			// bar is never set past its range.
			if ( e.val > e.max ) return;
			progressBarControl1.Properties.Maximum = e.max;
			progressBarControl1.EditValue = e.val;
			progressBarControl1.Refresh();
			// DoEvents lets the form process pending messages, so the bar repaints while the save
			// runs.
			Application.DoEvents();
		}

		private void sync_SyncProgressFine( object sender, AldaVio.ProjectFile.DAL.DALProgressEventArgs e )
		{
			// Same rule as OnDataSyncProgress, but it drives the second bar from the
			// synchronizer's fine-grained events.
			if ( e.val > e.max ) return;
			progressBarControl2.Properties.Maximum = e.max;
			progressBarControl2.EditValue = e.val;
			progressBarControl2.Refresh();
			Application.DoEvents();
		}
	}
}
