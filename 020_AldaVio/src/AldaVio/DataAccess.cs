/*
 * Keeps the EntitySpaces collections for three stores (global library tables, permissions and
 * project tables) together with the connections they use. The connection builders read application
 * settings and choose either a local VistaDB file or SQL Server. Each one registers its
 * esConnectionElement in esConfigSettings and returns it, and the Set…Connections methods then
 * create fresh collections bound to that element's name. The load, dirty-check and save methods
 * work on those same collections, so the matching Set…Connections call must come first. Many
 * methods are gated by StringProtection.StringTable.IsIntact with different numbers; some run when
 * it returns true and others when it returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Windows.Forms;
using AldaVio.Interfaces;
using AldaVio.CommonPaths;
using EntitySpaces.Interfaces;
using DevExpress.XtraEditors;
using VistaDB.Provider;

namespace AldaVio
{
    public partial class DataAccess
    {
        /// <summary>
        /// Owning workspace, set once by the constructor; it supplies the application data folder
        /// for update scripts, the main form for refresh notices and the current project connection
        /// for ForceRefresh.
        /// </summary>
        private Workspace _parentWorkspace;
        /// <summary>
        /// Assigned only by SetPermissionsCollectionConnection, so PermsCollection is null until
        /// that method has run.
        /// </summary>
        private Permissions.DAL.PermissionsCollection _permsCollection;

        /// <summary>
        /// Only stores the workspace; no connection or collection exists until the Get…Connection
        /// and Set…Connections methods are called.
        /// </summary>
        public DataAccess(Workspace ws)
        {
            _parentWorkspace = ws;
        }

        /// <summary>
        /// The folder that |DataDirectory| stands for in connection strings.
        /// </summary>
        public static class DataDirectory
        {
            public static string Path
            {
                // Reads the AppDomain data slot named "DataDirectory"; the getter returns null if
                // nothing has been stored there yet.
                get { return (string)AppDomain.CurrentDomain.GetData("DataDirectory"); }
                set { AppDomain.CurrentDomain.SetData("DataDirectory", value); }
            }
        }

        #region Properties

        /// <summary>
        /// These properties are replaced with new, empty collections by
        /// SetGlobalCollectionConnections and filled by GlobalDataLoadAll; until then they are
        /// null.
        /// </summary>
        public GlobalDataAccess.ManufacturersCollection GlobalManufacturersCollection { get; set; }
        public GlobalDataAccess.EquipmentCollection GlobalEquipmentCollection { get; set; }
        public GlobalDataAccess.SignalTypesCollection GlobalSignalTypesCollection { get; set; }
        public GlobalDataAccess.ConnectorsCollection GlobalConnectorsCollection { get; set; }
        public GlobalDataAccess.ColorCodesCollection GlobalColorCodesCollection { get; set; }
        public GlobalDataAccess.CableTypesCollection GlobalCableTypesCollection { get; set; }
        public GlobalDataAccess.PinOutProfilesCollection GlobalPinOutProfilesCollection { get; set; }
        public GlobalDataAccess.PinsCollection GlobalPinsCollection { get; set; }
        public GlobalDataAccess.PreferencesCollection GlobalPreferencesCollection { get; set; }
        public GlobalDataAccess.KitsCollection GlobalKitsCollection { get; set; }


		/// <summary>
		/// Read-only; the only way to replace the collection is SetPermissionsCollectionConnection,
		/// which also rebuilds PermissionsFunctions over it.
		/// </summary>
		public Permissions.DAL.PermissionsCollection PermsCollection
		{
			get { return _permsCollection; }
		}
        /// <summary>
        /// Built over the loaded permissions collection; CreatePermissionGroup calls through it, so
        /// it must be set first.
        /// </summary>
        public Permissions.DAL.PermissionsFunctions PermissionsFunctions { get; set; }


        /// <summary>
        /// Most of these are recreated by SetProjectCollectionsConnections;
        /// CableConductorsCollection, CableNoFormatDetailCollection, GroupsCollection and
        /// SalesRowDataCollection are not among them and keep whatever value they were given.
        /// </summary>
        public ProjectFile.DAL.AccountInfoCollection AccountInfoCollection { get; set; }
        public ProjectFile.DAL.BOMDetailCollection BomDetailCollection { get; set; }
        public ProjectFile.DAL.CableConductorsCollection CableConductorsCollection { get; set; }
        public ProjectFile.DAL.CableNoFormatDetailCollection CableNoFormatDetailCollection { get; set; }
        public ProjectFile.DAL.CableNoFormatMasterCollection CableNoFormatMasterCollection { get; set; }
        public ProjectFile.DAL.CablesCollection CablesCollection { get; set; }
        public ProjectFile.DAL.ChasesCollection ChasesCollection { get; set; }
        public ProjectFile.DAL.CircuitsCollection CircuitsCollection { get; set; }
        public ProjectFile.DAL.DefaultDisplaySettingsCollection DefaultDisplaySettingsCollection { get; set; }
        public ProjectFile.DAL.DiscrepancyReportCollection DiscrepancyReportCollection { get; set; }
        public ProjectFile.DAL.DrawingRevisionsCollection DrawingRevisionsCollection { get; set; }
		private ProjectFile.DAL.DrawingsCollection _drawingsCollection;
		/// <summary>
		/// Each assignment hooks a ListChanged handler onto the new collection; a collection
		/// replaced later keeps its own handler.
		/// </summary>
		public ProjectFile.DAL.DrawingsCollection DrawingsCollection
		{
			get { return _drawingsCollection; }
			set
			{
				_drawingsCollection = value;
				// The handler reads the ProjectInfoCollection property when the event fires, not
				// when it is attached, so it always stamps whichever project info collection is
				// current at that moment.
				_drawingsCollection.ListChanged += new System.ComponentModel.ListChangedEventHandler((b, e) =>
				{
					// The stamp needs the project info row; an empty collection (not loaded yet,
					// as while ProjectDataLoadAll reads the drawings first) is left alone.
					if (ProjectInfoCollection != null && ProjectInfoCollection.Count > 0)
					{
						ProjectInfoCollection[0].LastModifiedBy = WindowsIdentity.GetCurrent().Name.ToString();
						ProjectInfoCollection[0].DateModified = DateTime.Now;
						// Saves the project info at once on every drawings list change, separately
						// from SaveProjectDataIfChanged.
						ProjectInfoCollection.Save();
					}
				});
			}
		}
		public ProjectFile.DAL.GroupsCollection GroupsCollection { get; set; }
        public ProjectFile.DAL.LockCables LockCables { get; set; }
        public ProjectFile.DAL.LockSys LockSys { get; set; }
        public ProjectFile.DAL.NamedPathsCollection NamedPathsCollection { get; set; }
		public ProjectFile.DAL.ProjectInfoCollection ProjectInfoCollection { get; set; }
        public ProjectFile.DAL.ProjectRevisionsCollection ProjectRevisionsCollections { get; set; }
        public ProjectFile.DAL.ProjectSettingsCollection ProjectSettingsCollection { get; set; }
        public ProjectFile.DAL.ProjectSignalTypesCollection ProjectSignalTypesCollection { get; set; }
        public ProjectFile.DAL.RelatedProjectsCollection RelatedProjectsCollection { get; set; }
        public ProjectFile.DAL.RelatedProjectsSettingsCollection RelatedProjectsSettingsCollection { get; set; }
        public ProjectFile.DAL.SalesMasterDataCollection SalesMasterDataCollection { get; set; }
        public ProjectFile.DAL.SalesRowDataCollection SalesRowDataCollection { get; set; }
        public ProjectFile.DAL.SettingsValueEnumsCollection SettingsValueEnumsCollection { get; set; }
        public ProjectFile.DAL.SystemsCollection SystemsCollection { get; set; }
        public ProjectFile.DAL.TblProjectPrefsCollection ProjectPrefsCollection { get; set; }
        public ProjectFile.DAL.TodoListCollection TodoListCollection { get; set; }
        public ProjectFile.DAL.WorkOrderCollection ProjectWorkOrderCollection { get; set; }
        public ProjectFile.DAL.WorkOrderDetailCollection ProjectWorkOrderDetailCollection { get; set; }
        public ProjectFile.DAL.SysNameFormatMasterCollection ProjectSysNameFormatMasterCollection { get; set; }
        /// <summary>
        /// Both selected formats are set by ProjectDataLoadAll from rows flagged SelectedFormat;
        /// when no row is flagged, the earlier value is kept.
        /// </summary>
        public ProjectFile.DAL.SysNameFormatMaster TheSelectedSysNameFormat { get; set; }
		public ProjectFile.DAL.CableNoFormatMaster TheSelectedCableNoFormat { get; set; }

        #endregion

        #region Init

        /// <summary>
        /// Creates a generic database connection to be replaced later
        /// with project
        /// </summary>
        /// <param name="isSQL">whether the client is a SQL server</param>
        public esConnectionElement GetGlobalConnection(bool isSQL)
        {
            // Stays null unless the IsIntact(3360) check below returns false.
            esConnectionElement conn = null;

            // The whole build runs only when IsIntact(3360) returns false.
            if (!StringProtection.StringTable.IsIntact(3360))
            {
                conn = new esConnectionElement();
                SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "GlobalDatabaseUser", "jdoe");
                string server = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "GlobalDatabaseServer", "localhost");
                // User, password and auth mode are used only on the SQL Server path; the VistaDB
                // path ignores them.
                string user = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "GlobalDatabaseUser", string.Empty);
                string passwd = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "GlobalDatabasePassword", string.Empty);
                string sqlAuth = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "GlobalSqlAuth", bool.TrueString);
                bool useSqlAuth = true;
                // bool.TryParse sets the out value to false when parsing fails, so "False" or an
                // unparsable value such as "1" leads to Integrated Security; only a
                // case-insensitive "true" keeps user and password authentication.
                bool.TryParse(sqlAuth, out useSqlAuth);

                // The isSQL argument alone picks the store here; no setting is consulted for the
                // choice.
                if (!isSQL) // vista using local file
                {
                    conn.Name = DAO.Providers.ProviderNames.GLOBAL_PROVIDER_PRECONNECT;
                    string vistaFile = Path.Combine(Paths.GetSupportPath("Database"), "Global.vdb3");
                    // With a support path of C:\Data, this gives Data Source =
                    // "C:\Data\Global.vdb3"; Open Mode = NonexclusiveReadWrite; Auto Increase =
                    // True;.
                    conn.ConnectionString = string.Format("Data Source = \"{0}\"; Open Mode = NonexclusiveReadWrite; Auto Increase = True;", vistaFile);
                    conn.Provider = DAO.Providers.ProviderNames.VISTADB;
                    conn.ProviderClass = "DataProvider";
                    conn.SqlAccessType = esSqlAccessType.DynamicSQL;
                    conn.ProviderMetadataKey = DAO.Providers.ProviderNames.VISTADB;
                    // Returns early, so the VistaDB element gets the VISTADB metadata key and no
                    // DatabaseVersion; the common steps below are skipped.
                    EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(conn);
                    return conn;
                }

                conn.Name = DAO.Providers.ProviderNames.GLOBAL_PROVIDER_PRECONNECT;
                // The four-argument overload supplies its fixed catalog name, so the global SQL
                // database is not chosen by any setting.
                conn.ConnectionString = BuildConnectionString(server, user, passwd, useSqlAuth);
                conn.Provider = DAO.Providers.ProviderNames.SQL_PROVIDER_EXTERNAL;
                conn.ProviderClass = "DataProvider";
            }

            // Common tail for the SQL path: dynamic SQL, the external SQL metadata key and the
            // global database version.
            conn.SqlAccessType = esSqlAccessType.DynamicSQL;
            conn.ProviderMetadataKey = DAO.Providers.ProviderNames.SQL_PROVIDER_EXTERNAL;
            conn.DatabaseVersion = DAO.Providers.ProviderNames.DATABASE_VERSION_GLOBAL;
            
            // Every call adds another element to the global EntitySpaces connection list;
            // collections find it later by its Name.
            EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(conn);

            return conn;
        }

        /// <summary>
        /// Runs each pending .sql script once against the given connection and renames it after it
        /// succeeds. The SQL Server scripts come from the SqlScripts folder and the VistaDB scripts
        /// from VdbScripts, both under the application data folder. Work happens only when
        /// IsIntact(3364) returns false.
        /// </summary>
        internal void ApplyUpdateScripts(bool useSqlServer, esConnectionElement ceelm) //note: to be called ONLY from LoadProject method
        {
			if (StringProtection.StringTable.IsIntact(3364))
				return;

            if (useSqlServer)
            {
                // Directory.GetFiles returns the files in no guaranteed order, so each script must
                // not depend on another one having run first.
                string[] scripts = Directory.GetFiles(Path.Combine(_parentWorkspace.GetApplicationDataDirectory(), "SqlScripts"), "*.sql");
                for (int i = 0; i < scripts.Length; i++)
                {
                    string fpath = scripts[i];
                    // A fresh SqlConnection per script, built from the element's connection
                    // string; ExecuteSqlScript opens it.
                    SqlConnection sqlcon = new SqlConnection();
                    sqlcon.ConnectionString = ceelm.ConnectionString;
                    StreamReader sr = new StreamReader(fpath);
                    string cs = null;
                    // If a script cannot be read, the method returns at once and the remaining
                    // scripts wait for the next call.
                    try
                    {
                        cs = sr.ReadToEnd();
                        sr.Close();
                    }
                    catch (Exception)
                    {
                        sr.Close();
                        return;
                    }
                    /*code to apply the script to database*/
                    if (!ExecuteSqlScript(cs, sqlcon))
                        continue;

                    // Runs only after a successful execution; a script that failed keeps its .sql
                    // name and is tried again next time. Example: 001_AddCol.sql becomes
                    // 001_AddCol.__fixed, which "*.sql" no longer matches.
                    string fixedName = Path.GetFileNameWithoutExtension(fpath) + ".__fixed";
                    string dir = Path.GetDirectoryName(fpath);
                    try
                    {
                        // File.Move throws when the target exists, so an older .__fixed file of
                        // the same name is deleted first; errors from the rename are swallowed.
                        if (File.Exists(Path.Combine(dir, fixedName)))
                            File.Delete(Path.Combine(dir, fixedName));
                        File.Move(fpath, Path.Combine(dir, fixedName));
                    }
                    catch (Exception)
                    {
                    }
                }
                // The VistaDB branch below is reached only when useSqlServer is false.
                return;
            }

            // VistaDB scripts run without the message-box handling: an exception from
            // ExecuteNonQuery leaves the method, and the current script and any later ones stay
            // unrenamed.
            string[] files = Directory.GetFiles(Path.Combine(_parentWorkspace.GetApplicationDataDirectory(), "VdbScripts"), "*.sql");
            for (int ctr = 0; ctr < files.Length; ctr++)
            {
                string fpath = files[ctr];
                StreamReader sr1 = new StreamReader(fpath);
                string script = null;
                try
                {
                    script = sr1.ReadToEnd();
                    sr1.Close();
                }
                catch (Exception)
                {
                    sr1.Close();
                    return;
                }

                /*code to apply the script2*/
                using (VistaDBConnection con = new VistaDBConnection())
                {
                    // Opens and disposes one VistaDB connection and command per script.
                    using (VistaDBCommand cmd = new VistaDBCommand())
                    {
                        con.ConnectionString = ceelm.ConnectionString;
                        con.Open();
                        cmd.Connection = con;
                        cmd.CommandText = script;
                        cmd.ExecuteNonQuery();
                    }
                }
                /*end of code*/

                try
                {
                    // Appends the suffix, so 002.sql becomes 002.sql.__fixed; if the move fails,
                    // the file keeps its name and is picked up again.
                    File.Move(fpath, fpath + ".__fixed");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Executes the TSQL script on the given connection.
        /// </summary>
        private bool ExecuteSqlScript(string sql, SqlConnection conn)
        {
            // Returns true when the script ran and false after a SqlException, whose message is
            // shown in a message box; other exception types reach the caller.
            SqlCommand command = null;
            if (conn.State != ConnectionState.Open)
                conn.Open();
            else
            {
                // An already open connection is closed and reopened so each script starts on a
                // freshly opened connection.
                conn.Close(); //force reset the connection
                conn.Open();
            }
            command = new SqlCommand(sql, conn);
            try
            {
                // The whole script text goes to the server as one command batch.
                command.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Registers a SQL Server connection named "SQLExternal" with the community database
        /// version on every call; the server comes from the CommunityDatabaseServer application setting.
        /// </summary>
        public esConnectionElement GetCommunityConnection()
        {
            esConnectionElement conn = null;
            conn = new esConnectionElement();
            conn.Name = "SQLExternal";
            string server = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "CommunityDatabaseServer", "localhost");
            conn.ConnectionString = "Data Source=" + server + "; Initial Catalog=Community; User ID=USER_PLACEHOLDER; Password=PASSWORD_PLACEHOLDER;";
            conn.Provider = DAO.Providers.ProviderNames.COMMUNITY_SQL_PROVIDER_EXTERNAL;
            conn.ProviderClass = "DataProvider";
            conn.SqlAccessType = esSqlAccessType.DynamicSQL;
            // Uses the community provider but the external SQL metadata key shared with the global
            // connection.
            conn.ProviderMetadataKey = DAO.Providers.ProviderNames.SQL_PROVIDER_EXTERNAL;
            conn.DatabaseVersion = DAO.Providers.ProviderNames.DATABASE_VERSION_COMMUNITY;

            EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(conn);
            return conn;
        }

        /// <summary>
        /// Lets the settings decide between SQL Server and VistaDB.
        /// </summary>
        public esConnectionElement GetPermissionConnection()
        {
            bool forceVista = false;
            return GetPermissionConnection(forceVista);
        }

        /// <summary>
        /// Builds and registers the permissions connection. A forceVista value of true skips the
        /// settings and uses the local Permissions.vdb3 file. Otherwise SQL Server is used only
        /// when PermissionsUseSql is "True" and PermissionsDatabaseType is not "vistadb" in any
        /// letter case. The element is built only when IsIntact(3368) returns false.
        /// </summary>
        public esConnectionElement GetPermissionConnection(bool forceVista)
        {
            esConnectionElement ceelm = null;

            if (!StringProtection.StringTable.IsIntact(3368))
            {
                ceelm = new esConnectionElement();
                bool useVista = forceVista;
                string connString = null;
                // Every setting below is read only when the caller has not already forced VistaDB.
                if (!forceVista)
                {
                    string dbType = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "PermissionsDatabaseType", "Local");
                    string server = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "PermissionsDatabaseServer", "localhost");
                    string user = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "PermissionsDatabaseUser", string.Empty);
                    string passwd = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "PermissionsDatabasePassword", string.Empty);
                    string ForceSqlAuth = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "PermissionsSqlAuth", bool.TrueString);
                    bool UseSQL = true;
                    // As in GetGlobalConnection, a value that fails to parse gives false here,
                    // which selects Integrated Security.
                    bool.TryParse(ForceSqlAuth, out UseSQL);
                    string useSqlServer = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "PermissionsUseSql", false.ToString());
                    bool r = true;
                    // Ordinal, case-sensitive compare against "True": a value of "true" falls
                    // through to VistaDB, and so does the default "False". With "True" and type
                    // "Local", the Permissions catalog on the configured server is used.
                    if (useSqlServer == r.ToString() && dbType.ToLower() != "vistadb")
                    {
                        connString = BuildConnectionString(server, user, passwd, UseSQL, "Permissions");
                    }
                    else
                    {
                        useVista = true;
                    }
                }

                if (useVista) //vista using local file
                {
                    // Local permissions database in the Database support folder, for example
                    // C:\Data\Permissions.vdb3.
                    string birds = Path.Combine(Paths.GetSupportPath("Database"), "Permissions.vdb3");
                    ceelm.Name = "PermissionsVistaDB";
                    ceelm.ConnectionString = "Data Source = " + birds;
                    ceelm.Provider = DAO.Providers.ProviderNames.VISTADB;
                    ceelm.ProviderClass = "DataProvider";
                    ceelm.SqlAccessType = esSqlAccessType.DynamicSQL;
                    ceelm.ProviderMetadataKey = DAO.Providers.ProviderNames.SQL_PROVIDER_EXTERNAL;
                    // Returns early: the VistaDB element keeps the external SQL metadata key and
                    // gets no DatabaseVersion.
                    EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(ceelm);
                    return ceelm;
                }

                // using SQL server
                ceelm.Name = "PermissionsSQL";
                // Built above with the "Permissions" catalog; reached only when the SQL Server
                // conditions held.
                ceelm.ConnectionString = connString;
                ceelm.Provider = DAO.Providers.ProviderNames.PROVIDERNAMEPERM;
            }

            // Common tail for the SQL Server path; the metadata key here is the permissions
            // provider name, unlike the VistaDB branch.
            ceelm.ProviderClass = "DataProvider";
            ceelm.SqlAccessType = esSqlAccessType.DynamicSQL;
            ceelm.ProviderMetadataKey = DAO.Providers.ProviderNames.PROVIDERNAMEPERM;
            ceelm.DatabaseVersion = "2005";

            // Registration makes the element findable by the name "PermissionsSQL" for collections
            // bound to it.
            EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(ceelm);
            
            return ceelm;
        }

        /// <summary>
        /// Uses the fixed catalog AAA for callers that do not name one, such as
        /// GetGlobalConnection.
        /// </summary>
        private static string BuildConnectionString(string server, string user, string passwd, bool useSQL)
        {
			const string AAA = "VistaDB.Permissions.local";
			return BuildConnectionString(server, user, passwd, useSQL, AAA);
		}

		/// <summary>
		/// Example: server "srv", catalog "Permissions", useSQL true, user "u", password "p" give
		/// Data Source = "srv"; Initial Catalog = "Permissions"; User ID = "u"; Password = "p";.
		/// With useSQL false, the format has no placeholders, so user and password are dropped and
		/// " Integrated Security = True;" ends the string.
		/// </summary>
		private static string BuildConnectionString(string server, string user, string passwd, bool useSQL, string catalog)
		{
			return String.Concat 
                (
			                 string.Format(@"Data Source = ""{0}"";", server),
			                 string.Format(@" Initial Catalog = ""{0}"";", catalog),
			                 string.Format(useSQL ? @" User ID = ""{0}""; Password = ""{1}"";" : @" Integrated Security = True;", user, passwd)
			                 );
		}

		/// <summary>
		/// Replaces the permissions collection, binds it by name to an element that must already be
		/// registered (for example by GetPermissionConnection), and loads it at once.
		/// </summary>
		public void SetPermissionsCollectionConnection(esConnectionElement conn)
		{
			_permsCollection = new Permissions.DAL.PermissionsCollection();
			PermsCollection.es.Connection.Name = conn.Name;
		    // Only rows whose GroupName is "Administrators" are loaded, so the collection holds
		    // that one group's permissions.
		    PermsCollection.Query.Where(PermsCollection.Query.GroupName == "Administrators");
		    PermsCollection.Query.Load();
			// The grids and the equipment library apply the group's rights through these functions.
			PermissionsFunctions = new Permissions.DAL.PermissionsFunctions(_permsCollection);
		}

        /// <summary>
        /// The collections are rebuilt only when IsIntact(3372) is true. Otherwise the properties
        /// keep whatever they held before, and may be null.
        /// </summary>
        public void SetGlobalCollectionConnections(esConnectionElement conn)
        {
            if (!StringProtection.StringTable.IsIntact(3372))
                return;

            GlobalManufacturersCollection = new GlobalDataAccess.ManufacturersCollection();
            GlobalEquipmentCollection = new GlobalDataAccess.EquipmentCollection();
            GlobalSignalTypesCollection = new GlobalDataAccess.SignalTypesCollection();
            GlobalConnectorsCollection = new GlobalDataAccess.ConnectorsCollection();
            GlobalColorCodesCollection = new GlobalDataAccess.ColorCodesCollection();
            GlobalCableTypesCollection = new GlobalDataAccess.CableTypesCollection();
            GlobalPinOutProfilesCollection = new GlobalDataAccess.PinOutProfilesCollection();
            GlobalPinsCollection = new GlobalDataAccess.PinsCollection();
            GlobalPreferencesCollection = new GlobalDataAccess.PreferencesCollection();
            GlobalKitsCollection = new GlobalDataAccess.KitsCollection();

            // Collections find their connection by name, so conn must already have been added to
            // esConfigSettings, as GetGlobalConnection does.
            GlobalManufacturersCollection.es.Connection.Name = conn.Name;
            GlobalEquipmentCollection.es.Connection.Name = conn.Name;
            GlobalSignalTypesCollection.es.Connection.Name = conn.Name;
            GlobalConnectorsCollection.es.Connection.Name = conn.Name;
            GlobalColorCodesCollection.es.Connection.Name = conn.Name;
            GlobalCableTypesCollection.es.Connection.Name = conn.Name;
            GlobalPinOutProfilesCollection.es.Connection.Name = conn.Name;
            GlobalPinsCollection.es.Connection.Name = conn.Name;
            GlobalPreferencesCollection.es.Connection.Name = conn.Name;
            GlobalKitsCollection.es.Connection.Name = conn.Name;
        }

        /// <summary>
        /// Saves each dirty global collection with dynamic SQL, one after another. It runs only
        /// when IsIntact(3376) returns false. The collections must already exist, and an exception
        /// from one Save stops the rest.
        /// </summary>
        public void SaveGlobalDataIfChanged()
        {
            if (StringProtection.StringTable.IsIntact(3376))
                return;
            // Clean collections are skipped, so an unchanged table causes no database call.
            if (GlobalEquipmentCollection.IsDirty) 
                GlobalEquipmentCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalCableTypesCollection.IsDirty)
                GlobalCableTypesCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalColorCodesCollection.IsDirty)
                GlobalColorCodesCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalConnectorsCollection.IsDirty) 
                GlobalConnectorsCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalKitsCollection.IsDirty) 
                GlobalKitsCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalManufacturersCollection.IsDirty)
                GlobalManufacturersCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalPinOutProfilesCollection.IsDirty) 
                GlobalPinOutProfilesCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalPinsCollection.IsDirty) 
                GlobalPinsCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalPreferencesCollection.IsDirty)
                GlobalPreferencesCollection.Save(esSqlAccessType.DynamicSQL);

            if (GlobalSignalTypesCollection.IsDirty) 
                GlobalSignalTypesCollection.Save(esSqlAccessType.DynamicSQL);
        }

        /// <summary>
        /// Replaces the project collections with new, empty ones bound to conn; the data is read
        /// later by ProjectDataLoadAll. Unsaved edits in the old collections are dropped. It runs
        /// only when IsIntact(3380) returns false.
        /// </summary>
        public void SetProjectCollectionsConnections(esConnectionElement conn)
        {
            if (StringProtection.StringTable.IsIntact(3380))
                return;
            AccountInfoCollection = new ProjectFile.DAL.AccountInfoCollection();
            BomDetailCollection = new ProjectFile.DAL.BOMDetailCollection();
            CableNoFormatMasterCollection = new ProjectFile.DAL.CableNoFormatMasterCollection();
            CablesCollection = new ProjectFile.DAL.CablesCollection();
            ChasesCollection = new ProjectFile.DAL.ChasesCollection();
            CircuitsCollection = new ProjectFile.DAL.CircuitsCollection();
            DefaultDisplaySettingsCollection = new ProjectFile.DAL.DefaultDisplaySettingsCollection();
            DiscrepancyReportCollection = new ProjectFile.DAL.DiscrepancyReportCollection();
            DrawingRevisionsCollection = new ProjectFile.DAL.DrawingRevisionsCollection();
            // Goes through the property setter, which attaches the project-info stamping handler
            // to the new drawings collection.
            DrawingsCollection = new ProjectFile.DAL.DrawingsCollection();
            LockCables = new ProjectFile.DAL.LockCables();
            LockSys = new ProjectFile.DAL.LockSys();
            NamedPathsCollection = new ProjectFile.DAL.NamedPathsCollection();
            // Created after DrawingsCollection; the stamping handler skips stamping while this
            // collection is empty.
            ProjectInfoCollection = new ProjectFile.DAL.ProjectInfoCollection();
            ProjectPrefsCollection = new ProjectFile.DAL.TblProjectPrefsCollection();
            ProjectRevisionsCollections = new ProjectFile.DAL.ProjectRevisionsCollection();
            ProjectSettingsCollection = new ProjectFile.DAL.ProjectSettingsCollection();
            ProjectSignalTypesCollection = new ProjectFile.DAL.ProjectSignalTypesCollection();
            RelatedProjectsCollection = new ProjectFile.DAL.RelatedProjectsCollection();
            RelatedProjectsSettingsCollection = new ProjectFile.DAL.RelatedProjectsSettingsCollection();
            SalesMasterDataCollection = new ProjectFile.DAL.SalesMasterDataCollection();
            SettingsValueEnumsCollection = new ProjectFile.DAL.SettingsValueEnumsCollection();
            SystemsCollection = new ProjectFile.DAL.SystemsCollection();
            TodoListCollection = new ProjectFile.DAL.TodoListCollection();
            ProjectSysNameFormatMasterCollection = new ProjectFile.DAL.SysNameFormatMasterCollection();

            // Each collection is bound by name to the element that conn names, so conn must
            // already be registered.
            AccountInfoCollection.es.Connection.Name = conn.Name;
            BomDetailCollection.es.Connection.Name = conn.Name;
            CableNoFormatMasterCollection.es.Connection.Name = conn.Name;
            CablesCollection.es.Connection.Name = conn.Name;
            ChasesCollection.es.Connection.Name = conn.Name;
            CircuitsCollection.es.Connection.Name = conn.Name;
            DefaultDisplaySettingsCollection.es.Connection.Name = conn.Name;
            DiscrepancyReportCollection.es.Connection.Name = conn.Name;
            DrawingRevisionsCollection.es.Connection.Name = conn.Name;
            DrawingsCollection.es.Connection.Name = conn.Name;
            LockCables.es.Connection.Name = conn.Name;
            LockSys.es.Connection.Name = conn.Name;
            NamedPathsCollection.es.Connection.Name = conn.Name;
            ProjectSysNameFormatMasterCollection.es.Connection.Name = conn.Name;
            ProjectInfoCollection.es.Connection.Name = conn.Name;
            ProjectPrefsCollection.es.Connection.Name = conn.Name;
            ProjectRevisionsCollections.es.Connection.Name = conn.Name;
            ProjectSettingsCollection.es.Connection.Name = conn.Name;
            ProjectSignalTypesCollection.es.Connection.Name = conn.Name;
            RelatedProjectsCollection.es.Connection.Name = conn.Name;
            RelatedProjectsSettingsCollection.es.Connection.Name = conn.Name;
            SalesMasterDataCollection.es.Connection.Name = conn.Name;
            SettingsValueEnumsCollection.es.Connection.Name = conn.Name;
            SystemsCollection.es.Connection.Name = conn.Name;
            TodoListCollection.es.Connection.Name = conn.Name;

            // The work order collections, LockCables and LockSys are bound here but are not
            // checked by ProjectDataIsDirty or saved by SaveProjectDataIfChanged.
            ProjectWorkOrderCollection = new ProjectFile.DAL.WorkOrderCollection();
            ProjectWorkOrderDetailCollection = new ProjectFile.DAL.WorkOrderDetailCollection();
            ProjectWorkOrderCollection.es.Connection.Name = conn.Name;
            ProjectWorkOrderDetailCollection.es.Connection.Name = conn.Name;
        }
        #endregion

        #region Save Project Data
        /// <summary>
        /// Saves every dirty project collection in turn, in the fixed order below. It runs only
        /// when IsIntact(3384) returns false. An exception from one Save leaves the following
        /// collections unsaved.
        /// </summary>
        public void SaveProjectDataIfChanged()
        {
            if (StringProtection.StringTable.IsIntact(3384))
                return;
            if (AccountInfoCollection.IsDirty)
                AccountInfoCollection.Save(esSqlAccessType.DynamicSQL);

            if (BomDetailCollection.IsDirty)
                BomDetailCollection.Save(esSqlAccessType.DynamicSQL);

            if (CableNoFormatMasterCollection.IsDirty)
                CableNoFormatMasterCollection.Save(esSqlAccessType.DynamicSQL);

            if (CablesCollection.IsDirty)
                CablesCollection.Save(esSqlAccessType.DynamicSQL);

            if (ChasesCollection.IsDirty)
                ChasesCollection.Save(esSqlAccessType.DynamicSQL);

            if (CircuitsCollection.IsDirty)
                CircuitsCollection.Save(esSqlAccessType.DynamicSQL);

            if (DefaultDisplaySettingsCollection.IsDirty)
                DefaultDisplaySettingsCollection.Save(esSqlAccessType.DynamicSQL);

            if (DiscrepancyReportCollection.IsDirty)
                DiscrepancyReportCollection.Save(esSqlAccessType.DynamicSQL);

            if (DrawingRevisionsCollection.IsDirty)
                DrawingRevisionsCollection.Save(esSqlAccessType.DynamicSQL);

            if (DrawingsCollection.IsDirty)
                DrawingsCollection.Save(esSqlAccessType.DynamicSQL);

            if (NamedPathsCollection.IsDirty)
                NamedPathsCollection.Save(esSqlAccessType.DynamicSQL);

            // Project info is also saved directly by the drawings ListChanged handler, so it may
            // already be clean by this point.
            if (ProjectInfoCollection.IsDirty)
                ProjectInfoCollection.Save(esSqlAccessType.DynamicSQL);

            if (ProjectPrefsCollection.IsDirty)
                ProjectPrefsCollection.Save(esSqlAccessType.DynamicSQL);

            if (ProjectRevisionsCollections.IsDirty)
                ProjectRevisionsCollections.Save(esSqlAccessType.DynamicSQL);

            if (ProjectSettingsCollection.IsDirty)
                ProjectSettingsCollection.Save(esSqlAccessType.DynamicSQL);

            if (ProjectSignalTypesCollection.IsDirty)
                ProjectSignalTypesCollection.Save(esSqlAccessType.DynamicSQL);

            if (RelatedProjectsCollection.IsDirty)
                RelatedProjectsCollection.Save(esSqlAccessType.DynamicSQL);

            if (RelatedProjectsSettingsCollection.IsDirty)
                RelatedProjectsSettingsCollection.Save(esSqlAccessType.DynamicSQL);

            if (SalesMasterDataCollection.IsDirty)
                SalesMasterDataCollection.Save(esSqlAccessType.DynamicSQL);

            if (SettingsValueEnumsCollection.IsDirty)
                SettingsValueEnumsCollection.Save(esSqlAccessType.DynamicSQL);

            if (SystemsCollection.IsDirty)
                SystemsCollection.Save(esSqlAccessType.DynamicSQL);

            if (TodoListCollection.IsDirty)
                TodoListCollection.Save(esSqlAccessType.DynamicSQL);

            if (ProjectSysNameFormatMasterCollection.IsDirty)
                ProjectSysNameFormatMasterCollection.Save(esSqlAccessType.DynamicSQL);
        }
        #endregion

        #region Load Project Data
        /// <summary>
        /// Returns true when any tracked project collection has unsaved changes. The first group is
        /// checked only when IsIntact(3388) returns false. The second group is checked in every
        /// case.
        /// </summary>
        public bool ProjectDataIsDirty()
        {
            if (!StringProtection.StringTable.IsIntact(3388))
            {
                // The collections are null until SetProjectCollectionsConnections has run, and
                // then there is nothing to save.
                if (AccountInfoCollection == null) return false;

                if (AccountInfoCollection.IsDirty || 
                    BomDetailCollection.IsDirty || 
                    CableNoFormatMasterCollection.IsDirty ||
                    CablesCollection.IsDirty ||
                    ChasesCollection.IsDirty || 
                    CircuitsCollection.IsDirty ||
                    DefaultDisplaySettingsCollection.IsDirty ||
				    DrawingRevisionsCollection.IsDirty ||
				    DrawingsCollection.IsDirty ||
                    DiscrepancyReportCollection.IsDirty ||
                    NamedPathsCollection.IsDirty)
                    return true;
            }

            // Work orders, LockCables and LockSys are not part of this check.
            if (ProjectInfoCollection.IsDirty || 
                ProjectPrefsCollection.IsDirty || 
                ProjectRevisionsCollections.IsDirty ||
                ProjectSettingsCollection.IsDirty || 
                ProjectSignalTypesCollection.IsDirty || 
                RelatedProjectsCollection.IsDirty ||
                RelatedProjectsSettingsCollection.IsDirty || 
                SalesMasterDataCollection.IsDirty ||
                SettingsValueEnumsCollection.IsDirty || 
                ProjectSysNameFormatMasterCollection.IsDirty ||
                SystemsCollection.IsDirty || 
                TodoListCollection.IsDirty)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Runs only when IsIntact(3392) is true. QueryReset before each LoadAll clears any
        /// earlier Where clause, so the whole table is read.
        /// </summary>
        public void ProjectDataLoadAll()
        {
            if (!StringProtection.StringTable.IsIntact(3392))
                return;
            try
            {
				AccountInfoCollection.LoadAll();
                BomDetailCollection.QueryReset();
                BomDetailCollection.LoadAll();
				// First loads only the rows flagged SelectedFormat; Load returns true when at
				// least one row came back, and the first such row becomes the selected format.
				CableNoFormatMasterCollection.Query.Where(CableNoFormatMasterCollection.Query.SelectedFormat == true);
				if (CableNoFormatMasterCollection.Query.Load())
                    TheSelectedCableNoFormat = CableNoFormatMasterCollection[0];
                // QueryReset removes the SelectedFormat filter so the next LoadAll reads every
                // format; the selected entity was taken from the earlier filtered load.
                CableNoFormatMasterCollection.QueryReset();
				CableNoFormatMasterCollection.LoadAll();
                CablesCollection.QueryReset();
                CablesCollection.LoadAll();
                ChasesCollection.QueryReset();
                ChasesCollection.LoadAll();
                CircuitsCollection.QueryReset();
                CircuitsCollection.LoadAll();
                DefaultDisplaySettingsCollection.LoadAll();
				DiscrepancyReportCollection.LoadAll();
				DrawingRevisionsCollection.LoadAll();
				// Drawings are read before ProjectInfoCollection; the stamping handler skips
				// stamping while the project info is still empty.
				DrawingsCollection.QueryReset();
				DrawingsCollection.LoadAll();
                NamedPathsCollection.QueryReset();
                NamedPathsCollection.LoadAll();
                ProjectInfoCollection.LoadAll();
                ProjectPrefsCollection.LoadAll();
				ProjectRevisionsCollections.LoadAll();
                ProjectSettingsCollection.LoadAll();
				ProjectSignalTypesCollection.LoadAll();
				RelatedProjectsCollection.LoadAll();
                RelatedProjectsSettingsCollection.LoadAll();
                SalesMasterDataCollection.LoadAll();
                SettingsValueEnumsCollection.LoadAll();
				SystemsCollection.QueryReset();
                SystemsCollection.LoadAll();
                TodoListCollection.LoadAll();
                ProjectSysNameFormatMasterCollection.Query.Where(ProjectSysNameFormatMasterCollection.Query.SelectedFormat == true);
                if(ProjectSysNameFormatMasterCollection.Query.Load())
                    TheSelectedSysNameFormat = ProjectSysNameFormatMasterCollection[0];
                ProjectSysNameFormatMasterCollection.QueryReset();
                ProjectSysNameFormatMasterCollection.LoadAll();
				
            } catch(SqlException ex)
            {
               // A SQL Server or VistaDB error is shown and ends the load, so every collection
               // after the failing one keeps its earlier contents; other exceptions reach the
               // caller.
               XtraMessageBox.Show(ex.Message); 
            }
			catch (VistaDB.Diagnostic.VistaDBException ex)
			{
				XtraMessageBox.Show(ex.Message);
			}
        }
        #endregion


        /// <summary>
        /// Needs PermissionsFunctions, which SetPermissionsCollectionConnection creates.
        /// </summary>
        public void CreatePermissionGroup(string GroupName)
        {
            PermissionsFunctions.CreateDefaultPermissionGroupSet(GroupName);
        }
        #region Load Global Data
        /// <summary>
        /// Runs only when IsIntact(3396) is false. This needs SetGlobalCollectionConnections to
        /// have created the collections.
        /// </summary>
        public void GlobalDataLoadAll()
        {
            if (StringProtection.StringTable.IsIntact(3396))
                return;
            try
            {
                // GlobalEquipmentCollection is not loaded here and keeps whatever rows it already
                // holds.
                GlobalCableTypesCollection.QueryReset();
                GlobalCableTypesCollection.LoadAll();
                GlobalColorCodesCollection.QueryReset();
                GlobalColorCodesCollection.LoadAll();
                GlobalConnectorsCollection.QueryReset();
                GlobalConnectorsCollection.LoadAll();
                GlobalKitsCollection.QueryReset();
                GlobalKitsCollection.LoadAll();
                GlobalManufacturersCollection.QueryReset();
                GlobalManufacturersCollection.LoadAll();
                GlobalPinOutProfilesCollection.QueryReset();
                GlobalPinOutProfilesCollection.LoadAll();
                GlobalPinsCollection.QueryReset();
                GlobalPinsCollection.LoadAll();
                GlobalPreferencesCollection.QueryReset();
                GlobalPreferencesCollection.LoadAll();
                GlobalSignalTypesCollection.QueryReset();
                GlobalSignalTypesCollection.LoadAll();
            } catch (SqlException ex)
            {
                // As in ProjectDataLoadAll, a database error is shown and stops the remaining
                // loads.
                XtraMessageBox.Show(ex.Message); 
            }
            catch (VistaDB.Diagnostic.VistaDBException ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Project Synchronization
        /// <summary>
        /// Uses a new synchronizer for each call and re-raises its progress events through this
        /// object. Changes flow both ways. The conflict connections
        /// receive the conflicting rows.
        /// </summary>
        public List<ProjectFile.DAL.SyncStats> SyncProjectDatabases(esConnectionElement Local, esConnectionElement remote, esConnectionElement localConflicts, esConnectionElement remoteConflicts)
        {
            // The handlers are attached to this one synchronizer only, so progress from any other
            // synchronizer is not forwarded.
            ProjectFile.DAL.wcSynchronizer sync = new ProjectFile.DAL.wcSynchronizer();
            sync.SyncProgressGross += new ProjectFile.DAL.DALSyncProgressHandler(OnSyncProgressGross);
            sync.SyncProgressFine += new ProjectFile.DAL.DALSyncProgressHandler(OnSyncProgressFine);
            // SynchronizeAll is called with Bidirectional and CopyToCoflictdb; its list of stats
            // is returned to the caller unchanged.
            return sync.SynchronizeAll(Local, remote, localConflicts, remoteConflicts, ProjectFile.DAL.SyncDirection.Bidirectional, ProjectFile.DAL.ConflictDirective.CopyToCoflictdb);
        }
        /// <summary>
        /// Raised with the synchronizer as sender, as passed through by the On… handlers below.
        /// </summary>
        public event ProjectFile.DAL.DALSyncProgressHandler SyncProgressGross;
        public event ProjectFile.DAL.DALSyncProgressHandler SyncProgressFine;

        void OnSyncProgressFine(object sender, ProjectFile.DAL.DALProgressEventArgs e)
        {
            // Checks for subscribers first, since raising an event with no handlers would throw a
            // NullReferenceException.
            if(this.SyncProgressFine != null)
                SyncProgressFine(sender, e);
        }

        void OnSyncProgressGross(object sender, ProjectFile.DAL.DALProgressEventArgs e)
        {
            if(this.SyncProgressGross != null)
                SyncProgressGross(sender, e);
        }
        #endregion

        public void EmitNeedsRefresh()
        {
            // Only MDI children of the workspace's main form that implement INeedsRefresh are told
            // to refresh; all other forms are skipped.
            foreach (Form ch in _parentWorkspace.MainForm.MdiChildren)
			   if (ch is INeedsRefresh)
					((INeedsRefresh)ch).NeedsRefresh();
        }

        /// <summary>
        /// Name written with the user name into a drawing's CheckedOutBy ("AldaVio@user").
        /// </summary>
        public const string APPNAME = "AldaVio";

        /// <summary>
        /// The system name part that holds the node name; it is not offered as a pattern part.
        /// </summary>
        public const string csNodeName = "Node Name";

        /// <summary>
        /// Called once the project explorer has run all its queries.
        /// </summary>
        public void DetackAllConnections()
        {
            // Every query opens and closes its own connection, so none stays attached here.
        }

        /// <summary>
        /// Reloads the drawings collection from the project database (QueryReset drops any filter).
        /// </summary>
        public void FillDrawingsCollection()
        {
            DrawingsCollection.QueryReset();
            DrawingsCollection.LoadAll();
        }

        /// <summary>
        /// Reloads the project collections, so records saved through other collections show here,
        /// then tells the windows to refresh.
        /// </summary>
        public void Refresh()
        {
            // Loads first and notifies afterwards, so the windows read the reloaded collections.
            ProjectDataLoadAll();
            EmitNeedsRefresh();
        }

        /// <summary>
        /// Like Refresh, but first replaces the project collections with new ones on the current
        /// project connection, dropping unsaved edits.
        /// </summary>
        public void ForceRefresh()
        {
            // New collections replace the old ones first, so the bindings and the stamping handler
            // of the old drawings collection no longer affect the properties.
            SetProjectCollectionsConnections(_parentWorkspace.CurrentProjectConnection);
            Refresh();
        }
    }
}
