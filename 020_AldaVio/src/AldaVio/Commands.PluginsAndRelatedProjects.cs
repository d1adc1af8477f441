/*
 * Commands for managing plugins, connecting related projects and opening a project, each working
 * on a Workspace. Opening a project registers an EntitySpaces connection named ProjectConnection
 * and makes it the default. It then probes that connection by loading the lock cables table, and
 * only after the probe succeeds does it store the connection on the workspace, load data and
 * plugins, and raise the project-opened event. If the probe fails with a SQL or VistaDB exception,
 * RestoreFailedOpen puts back the earlier default and location. Related projects are read over the
 * current project connection and get one connection each, named after the project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.Plugins;
using AldaVio.PluginIntegration;
using System.Reflection;
using System.IO;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class Commands
    {
        /// <summary>
        /// [[CommandName]] Add Edit Plugins
        /// [[Category]] Utility
        /// [[Version]] 1.0
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddEditPluginInfo(Workspace ws)
        {
            // Opens the add/edit plugin form modally with the workspace assigned to its main
            // field, so the command does not return until the form is closed.
            AldaVio.Plugins.frmAddEditPlugin frmAddEditPlugin;
            frmAddEditPlugin = new AldaVio.Plugins.frmAddEditPlugin();
            frmAddEditPlugin.main = ws;
            frmAddEditPlugin.ShowDialog();
        }

        /// <summary>
        /// [[CommandName]] Rescan And Reload All Plugins
        /// [[Category]] Utility
        /// [[Version]] 1.0
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReScanAndReloadAllPlugins(Workspace ws)
        {
            AldaVio.PluginIntegration.PluginIntegration pi;
            Type t;
            MethodInfo plType;
            string assemblyPath;
            MethodInfo loadMethod;

            // Both plugin-manager calls go through reflection by method name. If a lookup finds no
            // match, GetMethod returns null and the Invoke that follows throws, which the empty
            // catch absorbs.
            pi = new AldaVio.PluginIntegration.PluginIntegration(ws);
            t = pi.GetType();
            // Looks up the initializer that takes no parameters; the empty Type array chooses that
            // overload.
            plType = t.GetMethod(AldaVio.Plugins.FilePaths.PluginMethodNames.INITIALIZE, new Type[0]);
            try {
                // Any exception from initialization is swallowed, so the rescan goes on to the
                // load step even if initialization failed.
                plType.Invoke(pi, null); // initialize the plugin manager.
            } catch { }
            assemblyPath = (string)AldaVio.Plugins.FilePaths.PluginDirectory.GetPath(ws);
            // Both lists are emptied before the load runs, so plugins from an earlier scan do not
            // carry over into this one.
            ws.LoadedPlugins.Clear();
            ws.UnLoadedPlugins.Clear();
            // Only an overload taking exactly (string, Workspace) matches; it receives the plugin
            // directory resolved above and the workspace.
            loadMethod = t.GetMethod(AldaVio.Plugins.FilePaths.PluginMethodNames.LOAD, new Type[] { typeof(string), typeof(Workspace) });
            try {
                loadMethod.Invoke(pi, new object[] { assemblyPath, ws });
            } catch { }
        }

        /// <summary>
        /// Rebuilds ws.RelatedProjectsConnections from the RelatedProjects rows of the open
        /// project. Each row's locator file is loaded and a connection named after that project is
        /// registered globally. Only projects whose lock cables table loads are added to the list.
        /// Errors are reported on activeWorkspace's main form, not on ws's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void GetRelatedProjectsConnecitons(Workspace ws)
        {
            AldaVio.ProjectFile.DAL.RelatedProjectsCollection o;
            System.Collections.Generic.IEnumerator<AldaVio.ProjectFile.DAL.RelatedProjects> enumerator;
            string connectionString;
            AldaVio.ProjectFile.DAL.RelatedProjects relatedProject;
            AldaVio.ProjectFileFunctions.ProjectLocatorFile projectLocator;
            EntitySpaces.Interfaces.esConnectionElement connectionElement;
            AldaVio.ProjectFile.DAL.LockCablesCollection lockCables;

            ws.RelatedProjectsConnections.Clear();
            o = new AldaVio.ProjectFile.DAL.RelatedProjectsCollection();
            // Reads the RelatedProjects table through the current project's connection name, so a
            // project connection must already be set on the workspace.
            o.es.Connection.Name = ws.CurrentProjectConnection.Name;
            o.LoadAll();
            enumerator = ((System.Collections.Generic.IEnumerable<AldaVio.ProjectFile.DAL.RelatedProjects>)o).GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    relatedProject = enumerator.Current;
                    projectLocator = null;
                    try {
                        // If the locator fails to load, an error is shown and continue moves on to
                        // the next related project without adding anything.
                        projectLocator = AldaVio.ProjectFileFunctions.ProjectLocatorFile.Load(relatedProject.Path);
                    } catch (System.Exception ex) {
                        xlate.Error(activeWorkspace.MainForm, string.Format(AldaVio.Translation.xlate.TR("Error loading related project: {0}"), ex.Message));
                        continue;
                    }
                    // Load can return null without throwing; in that case an error is shown and no
                    // connection is registered for that row.
                    if (projectLocator == null) { xlate.Error(activeWorkspace.MainForm, AldaVio.Translation.xlate.TR("The related project locator file does not exist")); }
                    else {
                        connectionString = string.Empty;
                        connectionElement = new EntitySpaces.Interfaces.esConnectionElement();
                        if (projectLocator.UseFileBasedDatabase) {
                            // For example, a DatabasePath of C:\Data and a DatabaseFileName of
                            // p.vdb give "Data Source=C:\Data\p.vdb".
                            connectionString = string.Format("Data Source={0}", Path.Combine(projectLocator.DatabasePath, projectLocator.DatabaseFileName));
                            connectionElement.Name = projectLocator.ProjectName;
                            connectionElement.ConnectionString = connectionString;
                            connectionElement.Provider = "EntitySpaces.VistaDBProvider";
                            connectionElement.ProviderClass = "VdbMetaDataOldFormat.chml";
                            connectionElement.SqlAccessType = EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL;
                            connectionElement.ProviderMetadataKey = "esDefault";
                            // The connection is added to the global EntitySpaces configuration
                            // under the project's name before it is tested. It stays there even if
                            // the lock cables load below fails.
                            esConfigSettings.ConnectionInfo.Connections.Add(connectionElement); 
                        } else {
                            // Without a file-based database, the connection string stored in the
                            // locator is used as it is, with the same provider settings.
                            connectionString = (string)projectLocator.OldConnectionString;
                            connectionElement.Name = (string)projectLocator.ProjectName;
                            connectionElement.ConnectionString = connectionString;
                            connectionElement.Provider = "EntitySpaces.VistaDBProvider";
                            connectionElement.ProviderClass = "VdbMetaDataOldFormat.chml";
                            connectionElement.SqlAccessType = esSqlAccessType.DynamicSQL;
                            connectionElement.ProviderMetadataKey = "esDefault";
                            EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(connectionElement); 
                        }
                        lockCables = new AldaVio.ProjectFile.DAL.LockCablesCollection();
                        // Loading lock cables through the new connection name checks that the
                        // related database can be reached and read.
                        lockCables.es.Connection.Name = connectionElement.Name;
                        try {
                            lockCables.LoadAll();
                        } catch (System.Data.SqlClient.SqlException ex) {
                            xlate.Error(activeWorkspace.MainForm, AldaVio.Translation.xlate.TR("Unable to load locked cables: ") + ex.Message);
                            // On a SQL or VistaDB error the project is skipped and left out of
                            // RelatedProjectsConnections. Other exception types propagate out of
                            // the method, and the finally block still disposes the enumerator.
                            continue;
                        } catch (VistaDB.Diagnostic.VistaDBException vDbEx) {
                            xlate.Error(activeWorkspace.MainForm, AldaVio.Translation.xlate.TR("Unable to load locked cables: ") + vDbEx.ErrorText);
                            continue;
                        }
                        ws.RelatedProjectsConnections.Add(new AldaVio.ProjectFileFunctions.ProjectLocatorConnectionElement(projectLocator, connectionElement));
                    }
                }
            } finally {
                if (enumerator != null) enumerator.Dispose();
            }
        }

        /// <summary>
        /// [[CommandName]] Open Project
        /// [[Category]] Project
        /// [[Version]] 1.0
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void OpenProject(Workspace ws, AldaVio.ProjectFileFunctions.ProjectLocatorFile plf)
        {
            string connectionString;
            EntitySpaces.Interfaces.esConnectionElement connectionElement;
            AldaVio.ProjectFile.DAL.LockCablesCollection lockCables;
            string returnDate;
            System.Nullable<bool> checkedOut;
            System.Nullable<System.DateTime> expDate;
            System.DateTime expectedReturnDate;

            // A null locator is rejected with an explicit NullReferenceException before any
            // workspace or configuration state changes.
            if (plf == null) throw new System.NullReferenceException("No project file is provided to be opened.");
            if (ws.CurrentProjectLocation != null) {
                string previousDataPath = ws.CurrentProjectLocation.ProjectPath;
            }
            // The location is set before the database is checked and is put back, with the
            // previous default connection and project connection, when opening fails below.
            AldaVio.ProjectFileFunctions.ProjectLocatorFile previousLocation = ws.CurrentProjectLocation;
            // The current EntitySpaces default connection name is captured here so it can be put
            // back if the probe below fails.
            string previousDefault = esConfigSettings.ConnectionInfo.Default;
            ws.CurrentProjectLocation = plf;

            connectionString = string.Empty;
            connectionElement = new EntitySpaces.Interfaces.esConnectionElement();
            if (plf.UseFileBasedDatabase) {
                connectionString = string.Format("Data Source={0}", Path.Combine(plf.DatabasePath, plf.DatabaseFileName));
                // The fixed name ProjectConnection is registered and made the default. Collections
                // that set no connection name use it from now on, including the lock cables probe.
                connectionElement.Name = "ProjectConnection";
                connectionElement.ConnectionString = connectionString;
                connectionElement.Provider = "EntitySpaces.VistaDBProvider";
                connectionElement.ProviderClass = "VdbMetaDataOldFormat.chml";
                connectionElement.SqlAccessType = esSqlAccessType.DynamicSQL;
                connectionElement.ProviderMetadataKey = "esDefault";
                esConfigSettings.ConnectionInfo.Connections.Add(connectionElement);
                esConfigSettings.ConnectionInfo.Default = "ProjectConnection";
            } else {
                connectionString = (string)plf.OldConnectionString;
                connectionElement.Name = "ProjectConnection";
                connectionElement.ConnectionString = connectionString;
                connectionElement.Provider = "EntitySpaces.VistaDBProvider";
                connectionElement.ProviderClass = "VdbMetaDataOldFormat.chml";
                connectionElement.SqlAccessType = esSqlAccessType.DynamicSQL;
                connectionElement.ProviderMetadataKey = "esDefault";
                // Only the connection-string branch sets DatabaseVersion to "3"; the file-based
                // branch leaves it unset.
                connectionElement.DatabaseVersion = "3";
                esConfigSettings.ConnectionInfo.Connections.Add(connectionElement);
                EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Default = "ProjectConnection";
            }

            // Create lock cable collection.
            lockCables = new AldaVio.ProjectFile.DAL.LockCablesCollection();
            try {
                // The collection sets no connection name, so this load runs against the
                // ProjectConnection default just configured and serves as the open check.
                lockCables.LoadAll();
            } catch (System.Data.SqlClient.SqlException ex) {
                xlate.Error(ws.MainForm, string.Format("Error opening project: {0}", ex.Message));
                // ws.CurrentProjectConnection has not been replaced yet, so RestoreFailedOpen
                // re-adds the previous project's connection along with the old default and
                // location.
                RestoreFailedOpen(ws, previousDefault, previousLocation);
                return;
            } catch (VistaDB.Diagnostic.VistaDBException vDbEx)
            {
                xlate.Error(ws.MainForm, string.Format("Error opening project: {0}", vDbEx.ErrorText));
                RestoreFailedOpen(ws, previousDefault, previousLocation);
                return;
            }
            // The new connection is stored on the workspace only after the probe succeeds.
            // Settings and data collections are then pointed at it and loaded, in that order.
            ws.CurrentProjectConnection = connectionElement;

            ws.ProjectSettings.Load(ws);
            ws.DataAccess.SetProjectCollectionsConnections(ws.CurrentProjectConnection);
            ws.DataAccess.ProjectDataLoadAll();

            // A project with no ProjectInfo row gets one built from the locator, dated with
            // today's date and no time part. The row is saved and reloaded so that row [0] holds
            // the stored state before its ProejctInfoGUID is copied into a new account row.
            if (ws.DataAccess.ProjectInfoCollection.Count < 1) {
                ws.DataAccess.ProjectInfoCollection.AddNew();
                ws.DataAccess.ProjectInfoCollection[0].DateCreated = new System.DateTime?(DateTime.Now.Date);
                ws.DataAccess.ProjectInfoCollection[0].DateModified = new System.DateTime?(System.DateTime.Now.Date);
                ws.DataAccess.ProjectInfoCollection[0].Description = (string)plf.Description;
                ws.DataAccess.ProjectInfoCollection[0].Name = plf.ProjectName;
                ws.DataAccess.ProjectInfoCollection.Save();
                ws.DataAccess.ProjectInfoCollection.LoadAll();
                ws.DataAccess.AccountInfoCollection.AddNew();
                ws.DataAccess.AccountInfoCollection[0].ProjectID = ws.DataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
                ws.DataAccess.AccountInfoCollection.Save();
            }

            // Plugins are loaded from the application path here, whereas the rescan command loads
            // from the configured plugin directory.
            new AldaVio.PluginIntegration.PluginIntegration(ws).LoadPlugins(ws.GetApplicationPath(), ws);
            ((frmMain)ws.MainForm).dockPanel1.Text = Path.Combine(plf.ProjectPath, AldaVio.Translation.xlate.TR("Undefined"));
            // Marks the newly opened project as not dirty and records its status as Open in the
            // project settings.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "IsDirty", false.ToString(), ws);
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "ProjectStatus", "Open", ws);

            checkedOut = ws.DataAccess.ProjectInfoCollection[0].CheckedOut;
            // A null CheckedOut counts as not checked out. A missing ExpectedReturnDate is shown
            // as "unknown"; otherwise the date appears in short format for the current culture.
            if (checkedOut.GetValueOrDefault()) {
                returnDate = "unknown";
                expDate = ws.DataAccess.ProjectInfoCollection[0].ExpectedReturnDate;
                if (expDate.HasValue) {
                    expectedReturnDate = ws.DataAccess.ProjectInfoCollection[0].ExpectedReturnDate.Value;
                    returnDate = expectedReturnDate.ToShortDateString();
                }
                MessageBox.Show(string.Format((string)AldaVio.Translation.xlate.TR("This project is already checked out by {0}. It is expected to be returned {1}"), ws.DataAccess.ProjectInfoCollection[0].CheckedOutBy, returnDate));
            }

            // A new stopwatch starts at each open, replacing any timer left from an earlier
            // project.
            ws.StopWatch = new System.Diagnostics.Stopwatch();
            ws.StopWatch.Start();
            // The event always passes null as the previous location, even when another project was
            // open before this one.
            ws.OnProjectOpened(new AldaVio.Delegates.WCProjectChangingEventArgs((AldaVio.ProjectFileFunctions.ProjectLocatorFile)null, ws.CurrentProjectLocation));
        }

        // Puts back the default connection, the project connection and the location that an open
        // which failed had replaced.
        private static void RestoreFailedOpen(Workspace ws, string previousDefault, AldaVio.ProjectFileFunctions.ProjectLocatorFile previousLocation)
        {
            // Restores the earlier default name. If the workspace still holds a connection, it is
            // added back to the global configuration before the earlier location is restored.
            esConfigSettings.ConnectionInfo.Default = previousDefault;
            if (ws.CurrentProjectConnection != null) esConfigSettings.ConnectionInfo.Connections.Add(ws.CurrentProjectConnection);
            ws.CurrentProjectLocation = previousLocation;
        }
    }
}
