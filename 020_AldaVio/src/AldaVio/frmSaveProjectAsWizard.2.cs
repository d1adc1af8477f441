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
		/// Copies the open project's folder under a new name, renames its locator file, optionally
		/// builds or copies a database, then rewrites the project, account and revision records.
		/// Every failure is reported through WriteStatus and nothing is thrown to the caller.
		/// </summary>
		private void OnSave()
		{
			//Show the hourglass...
			HourGlass _waitCursor = new HourGlass();

			// The outer try exists only so the finally always disposes the wait cursor, including
			// on the early returns.
			try
			{
				try
				{
					// Moves focus to that control before anything is read, so the text boxes used
					// below hold their current values.
					KFJDGOLPHOJIDOHJCLKFMELHDDEADBKPEEFJ.Focus();

					WriteStatus("Saving Project as... Starting...");

					//Make sure something is entered for the Location...
					if( workspace.CurrentProjectLocation == null )
					{
						WriteStatus("Project Location Was null. Returning.");
						return;
					}

					// This cast throws if CurrentProjectLocation is not a ProjectLocatorFile, and
					// the outer catch reports it.
					ProjectLocatorFile currentLocator = (ProjectLocatorFile)workspace.CurrentProjectLocation;

					//Given the new Project Name, create a project locater...
					WriteStatus("Determining new project locator file name... ");
					// A failed copy is only reported and execution carries on. The File.Move below
					// then fails if the target folder holds no locator file.
					try
					{
						CopyDirectory( currentLocator.ProjectPath, Path.Combine( BCCKDNFCHCLEFBKKELMKEKKKMCJFEOAAEPGD.Text, CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text ) );
					}
					catch ( System.Exception ex )
					{
						WriteStatus( ex.Message );
						WriteStatus("An error occurred determining the new file name. It may already be in use. Perhaps try another name.");
					}

					WriteStatus("Creating new Project Locator...");
					WriteStatus("Renaming project locator file...");
					string projectPath = Path.Combine( BCCKDNFCHCLEFBKKELMKEKKKMCJFEOAAEPGD.Text, CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text );
					// The locator file keeps its old name after the copy. The new project must be
					// renamed to "<new name>.wcLocater" before it can be loaded from that path.
					File.Move( Path.Combine( projectPath, currentLocator.FileName ), Path.Combine( projectPath, CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text + ".wcLocater" ) );

					WriteStatus("Loading new Project Locator...");
					ProjectLocatorFile locator = ProjectLocatorFile.Load( Path.Combine( projectPath, CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text + ".wcLocater" ) );

					if( locator == null )
					{
						WriteStatus("Failed to create project locator file.");
						return;
					}
					WriteStatus("Project Locator created.");

					// The copy gets a new GUID so it is not taken for the project it came from.
					// The same GUID is written into ProjectInfo, Account and Revision records
					// below.
					locator.GUID = System.Guid.NewGuid();

					// The database folder name is translated, so it must resolve the same way the
					// copied folder was named. Otherwise DatabasePath points at a folder that does
					// not exist.
					string pathToDatabase = Path.Combine( projectPath, AldaVio.Translation.xlate.TR("DATABASE") );

					locator.ProjectName		= CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text;
					locator.FileName		= CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text + ".wcLocater";
					locator.ProjectPath		= projectPath;
					locator.DatabasePath	= pathToDatabase;
					locator.DatabaseName	= CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text;
					// Saved now so the renamed locator is on disk even if the database steps fail
					// and return early.
					locator.Save( locator );

					//Create Database
					if( DBABDEIFNPFJPEFPGPIONKFHKHNELONJOLOP.Checked && !CACOKBJACCOKFNMOCPJEAGJBLNEHBGCMDPDI.Checked )
					{
						WriteStatus( "Creating database from template file..." );
						// The kind of database follows the old project. For a file-based one, only
						// the copied .vdb file is renamed, e.g. "Old.vdb" becomes "<new
						// name>.vdb".
						if( currentLocator.UseFileBasedDatabase )
						{
							locator.DatabaseFileName = CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text + ".vdb";
							File.Move(
								Path.Combine( locator.DatabasePath, currentLocator.DatabaseFileName ),
								Path.Combine( locator.DatabasePath, locator.DatabaseFileName ) );
							locator.Save( locator );
						}
						else
						{
							locator.DatabaseHost = currentLocator.DatabaseHost;
							if( !CreateSqlServerDatabase( locator ) )
							{
								WriteStatus( "Failed to create the SQL Server database." );
								WriteStatus( "Save As was cancelled." );
								return;
							}

							// A temporary connection named "DalSyncMaster" is registered so the
							// synchronizer can reach the new server database. It is removed once
							// the sync finishes.
							esConnectionElement conn = new esConnectionElement();
							string connectionString = string.Format( "Server={0};Database={1}", locator.DatabaseHost, locator.DatabaseName );
							connectionString = connectionString + string.Format( locator.UseWindowsSecurity
								? ";trusted_connection=true" : ";User ID ={0}; password={1}", locator.DatabaseUser, locator.DatabasePassword );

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

							// Removed before the null check, so the temporary name is not left
							// registered when the method returns early. If SynchronizeAll throws,
							// it stays registered, and a later Add under the same name may then
							// fail.
							esConfigSettings.ConnectionInfo.Connections.Remove( "DalSyncMaster" );

							if (statsList == null)
							{
								WriteStatus("Get details about the sync where done here.");
								return;
							}

							WriteStatus("Getting sync details...");
							foreach (AldaVio.ProjectFile.DAL.SyncStats s in statsList)
							{
								WriteStatus(String.Format("Copied {0} {1} records.", s.CollectionName, s.FinalRecordCount.ToString()));
							}
						}
					}
					else if( DBABDEIFNPFJPEFPGPIONKFHKHNELONJOLOP.Checked && CACOKBJACCOKFNMOCPJEAGJBLNEHBGCMDPDI.Checked )
					{
						// Converts to a file-based database: a new database is created, then the
						// data is synced into it under the temporary "DalSyncSlave" connection.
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

						// This flag is not saved to disk in this branch, though the locator object
						// is still made current below.
						locator.UseFileBasedDatabase = true;
						esConfigSettings.ConnectionInfo.Connections.Remove( "DalSyncSlave" );

						if (statsList == null)
						{
							WriteStatus("Get details about the sync where done here.");
							return;
						}

						WriteStatus("Getting sync details...");
						foreach (AldaVio.ProjectFile.DAL.SyncStats s in statsList)
						{
							WriteStatus( String.Format("Copied {0} {1} records.", s.CollectionName, s.FinalRecordCount.ToString()) );
						}
					}
					//All we want to do is Save As...
					else
					{
						if( CACOKBJACCOKFNMOCPJEAGJBLNEHBGCMDPDI.Checked )
						{
							locator.UseFileBasedDatabase = true;
							locator.Save( locator );
						}

						if( locator.UseFileBasedDatabase )
						{
							WriteStatus("Saving file-based database...");
							CreateFileBasedDatabase( locator.DatabasePath, locator );
						}
						else
						{
							WriteStatus("Saving SQL Server database...");
							// The return value is ignored here, unlike the branch above, so a
							// failure still leads to the record updates.
							CreateSqlServerDatabase( locator );
						}
					}

					WriteStatus("Setting IsNew*Project to false...");
					workspace.IsNewProject = false;

					WriteStatus("Setting CurrentProjectLocation to New .wcLocater File... ");
					// From here on, DataAccess is expected to work against the new locator's
					// database.
					workspace.CurrentProjectLocation = locator;

					WriteStatus("Saving data to new database...");

					DataAccess dataAccess = (DataAccess)workspace.DataAccess;

					// Index 0 is assumed to exist. With the checkbox off and an empty collection,
					// [0] throws and the outer catch reports the failure.
					dataAccess.ProjectInfoCollection.LoadAll();

					if( JDPHKFLCLIPJKJNCBFHBHJJGJCHADNANANEA.Checked )
						dataAccess.ProjectInfoCollection.AddNew();

					// Only the date part is stored, so the time of day is dropped.
					dataAccess.ProjectInfoCollection[0].DateCreated = DateTime.Now.Date;
					dataAccess.ProjectInfoCollection[0].DateModified = DateTime.Now.Date;

					dataAccess.ProjectInfoCollection[0].ProejctInfoGUID = locator.GUID;
					dataAccess.ProjectInfoCollection[0].Name = CINAGDGCNNFPNFDOOHFLBIGLHBGBEPGLBGCP.Text;

					dataAccess.ProjectInfoCollection.Save();
					// Reloaded so that the GUID read at index 0 below comes from what was saved.
					dataAccess.ProjectInfoCollection.LoadAll();

					WriteStatus("Saving account information...");

					if (JDPHKFLCLIPJKJNCBFHBHJJGJCHADNANANEA.Checked)
						dataAccess.AccountInfoCollection.AddNew();
					dataAccess.AccountInfoCollection[0].ProjectID = dataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
					dataAccess.AccountInfoCollection.Save();

					if( JDPHKFLCLIPJKJNCBFHBHJJGJCHADNANANEA.Checked )
						dataAccess.ProjectRevisionsCollections.AddNew();
					dataAccess.ProjectRevisionsCollections[0].ProjectID = dataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
					dataAccess.ProjectRevisionsCollections[0].Notes = "created data file...";
					dataAccess.ProjectRevisionsCollections[0].RevisionDescription = "created data file...";

					dataAccess.ProjectRevisionsCollections[0].RevisionDate = System.DateTime.Now.Date;
					dataAccess.ProjectRevisionsCollections.Save();

					WriteStatus("Save As complete.");
				}
				catch(System.Exception ex)
				{
					WriteStatus( ex.Message );
					WriteStatus("Failed to save. Check Exceptions.");
				}
			}
			finally
			{
				if( _waitCursor != null ) _waitCursor.Dispose();
			}
		}
	}
}
