/*
 * Reads and writes settings kept as XML files for the project, drawing, user and application
 * levels, with GetSettingsFilePath mapping each level to one file. Single values are rows of a
 * table with SettingName and SettingValue columns. GetProjectSetting and SetProjectSetting both
 * load the whole file through GetProjectSettings and search it with a DataTable filter, and a set
 * writes the whole DataSet back with its schema. A project-level call with no workspace falls back
 * to Workspace.Current. The nested DrawingSettings class works separately on a DrawingVariables
 * table in the user data directory, matching rows by column position, and also holds one
 * render-properties object in a static property.
 */
using System;
using System.Data;
using WCCommonPaths;
using System.Xml;
using AldaVio.ProjectFileFunctions;
using AldaVio.Translation;
using System.IO;



namespace AldaVio
{
    public class SettingsUtilities : ISettingsUtilities
    {
        /// <summary>
        /// When the folder that holds the user settings file is missing, creates it and fills it
        /// with every file from Configuration/UserProfile beside the assembly. The folder's
        /// existence is the only test, so once it exists the method returns true without looking at
        /// its contents. Any failure while creating or copying returns false instead of throwing.
        /// </summary>
        public static bool CreatePathsAndFilesIfNotFound()
        {
            if (!Directory.Exists(Path.GetDirectoryName(GetSettingsFilePath(SettingsPaths.User))))
            {
                try
                {
                    string Args;
                    string[] configFiles;
                    string CopyFile;

                    Args = Path.GetDirectoryName(GetSettingsFilePath(SettingsPaths.User));
                    Directory.CreateDirectory(Args);
                    // copy the files here
                    configFiles = Directory.GetFiles(Path.Combine(ApplicationPaths.GetAssemblyPath(), "Configuration", "UserProfile"));
                    foreach (string file in configFiles)
                    {
                        CopyFile = Path.GetFileName(file);
                        // File.Copy is called without overwrite, which holds here because the
                        // target folder was created just above and starts empty.
                        File.Copy(file, Path.Combine(Args, CopyFile));
                    }
                }
                catch (System.Exception ex)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates the default support path file when none exists at the path CommonPaths reports,
        /// and returns true both when it already existed and when creation succeeds. On failure the
        /// user sees a message box with the exception message followed by the inner exception's
        /// message, if there is one, and the method returns false.
        /// </summary>
        public static bool CreateSupportPathsFile()
        {
            if (!File.Exists(CommonPaths.Paths.GetSupportPathFilePath()))
                try
                {
                    WCCommonPaths.CommonPaths.createDefaultSupportPathFile();
                } // eof (try)
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message + " " + ((ex.InnerException != null) ? ex.InnerException.Message : ""));
                    return false;
                } // eof (try ... catch)
            return true;
        }

        /// <summary>
        /// Maps a settings level to its XML file: the project file sits in the workspace's current
        /// project folder, the drawing and user files in the user data directory, and the
        /// application file in the application data directory. Each file name passes through
        /// xlate.TR before it is joined. Only the project level reads the workspace, which falls
        /// back to Workspace.Current when null; a level outside these four cases yields an empty
        /// string.
        /// </summary>
        private static string GetSettingsFilePath(SettingsPaths sp, Workspace ws)
        {
            string path;

            if ((sp == SettingsPaths.Project) && (ws == null))
                ws = AldaVio.Workspace.Current;

            path = string.Empty;

            switch (sp)
            {
                case SettingsPaths.Project:
                    path = Path.Combine(ws.CurrentProjectLocation.ProjectPath, xlate.TR("ProjectSettings.xml"));
                    break;
                case SettingsPaths.Drawing:
                    path = CommonPaths.Paths.GetUserDataDir() + Path.DirectorySeparatorChar + xlate.TR("DrawingSettings.xml", null, null);
                    break;
                case SettingsPaths.User:
                    path = CommonPaths.Paths.GetUserDataDir() + Path.DirectorySeparatorChar + xlate.TR("UserSettings.xml", null, null);
                    break;
                case SettingsPaths.Application:
                    path = CommonPaths.Paths.GetAppDataDir() + Path.DirectorySeparatorChar + xlate.TR("ApplicationSettings.xml", null, null);
                    break;
            }
            return path;
        } // eof function( GetSettingsFilePath )

        /// <summary>
        /// Passing a null workspace makes the project level use Workspace.Current; the other levels
        /// ignore it.
        /// </summary>
        internal static string GetSettingsFilePath(SettingsPaths sp)
        {
            return GetSettingsFilePath(sp, default(Workspace));
        }

        public static System.Data.DataSet GetProjectSettings(SettingsPaths sp, string dsName)
        {
            return GetProjectSettings(sp, dsName, default(Workspace));
        }

        /// <summary>
        /// Loads a whole settings file into a DataSet named dsName. If the first read throws, the
        /// folder helper for that level is called with the file path and the read is tried once
        /// more; an exception from that second read is not caught and reaches the caller.
        /// </summary>
        public static System.Data.DataSet GetProjectSettings(SettingsPaths sp, string dsName, Workspace ws)
        {
            System.Data.DataSet ds = default(System.Data.DataSet);
            string path;

            if ((sp == SettingsPaths.Project) && (ws == null))
                ws = AldaVio.Workspace.Current;

            path = string.Empty;

            try
            {
                ds = new System.Data.DataSet(dsName);
                path = GetSettingsFilePath(sp, ws);
                ds.ReadXml(path);
                return ds;
            } // eof (try)
            catch (FileNotFoundException ex)
            {
                // When the file is missing, the folder helper for that level runs first. The read
                // is then retried once with the same path.
                switch (sp)
                {
                    case SettingsPaths.Application:
                        WCCommonPaths.CommonPaths.CreateApplicationDataDirIfNotFound(path);
                        break;
                    case SettingsPaths.Project:
                        WCCommonPaths.CommonPaths.CreateProjectDataDirIfNotFound(path);
                        break;
                    case SettingsPaths.Drawing:
                        WCCommonPaths.CommonPaths.CreateDrawingSettingsDirIfNotFound(path);
                        break;
                    case SettingsPaths.User:
                        WCCommonPaths.CommonPaths.CreateUserDataDirIfNotFound(path);
                        break;
                }
                // A new DataSet is built for the retry, so nothing the failed read may have loaded
                // carries over into it.
                ds = new System.Data.DataSet(dsName);
                ds.ReadXml(path);
                return ds;
            } // eof (try ... catch)
            catch (Exception ex)
            {
                // Any other failure on the first read, a missing folder for instance, takes the
                // same route as a missing file: folder helper, fresh DataSet, one more read.
                switch (sp)
                {
                    case SettingsPaths.Application:
                        WCCommonPaths.CommonPaths.CreateApplicationDataDirIfNotFound(path);
                        break;
                    case SettingsPaths.Project:
                        WCCommonPaths.CommonPaths.CreateProjectDataDirIfNotFound(path);
                        break;
                    case SettingsPaths.Drawing:
                        WCCommonPaths.CommonPaths.CreateDrawingSettingsDirIfNotFound(path);
                        break;
                    case SettingsPaths.User:
                        WCCommonPaths.CommonPaths.CreateUserDataDirIfNotFound(path);
                        break;
                }
                ds = new System.Data.DataSet(dsName);
                ds.ReadXml(path);
                return ds;
            }
        } // eof function( GetProjectSettings )

        public static string GetProjectSetting(SettingsPaths sp, string SettingName, string DefaultValue)
        {
            return GetProjectSetting(sp, SettingName, DefaultValue, default(AldaVio.Workspace));
        }

        /// <summary>
        /// Returns one value from the level's Settings table, or DefaultValue when the lookup
        /// fails. The load happens before the try, so a file that cannot be read still throws.
        /// Inside, a missing row (dr[0] out of range), a missing table or any other failure writes
        /// DefaultValue into the file through SetProjectSetting and returns it. With duplicate
        /// names the first matching row wins.
        /// </summary>
        public static string GetProjectSetting(SettingsPaths sp, string SettingName, string DefaultValue, AldaVio.Workspace ws)
        {
            DataSet ds = GetProjectSettings(sp, "Settings", ws);
            string strselect;
            string Value;
            DataRow[] dr;

            try
            {
                // Single quotes are doubled for the DataTable filter syntax and a null name
                // becomes an empty one: the name Hover'X becomes the filter
                // SettingName='Hover''X'.
                strselect = "SettingName='" + (SettingName ?? string.Empty).Replace("'", "''") + "'";
                dr = ds.Tables[0].Select(strselect);
                Value = dr[0]["SettingValue"].ToString();
            }
            catch (Exception ex)
            {
                SetProjectSetting(sp, SettingName, DefaultValue, ws);
                Value = DefaultValue;
            }
            return Value;
        } // eof function 

        public static void SetProjectSetting(SettingsPaths sp, string SettingName, string Value)
        {
            SetProjectSetting(sp, SettingName, Value, default(AldaVio.Workspace));
        }

        /// <summary>
        /// Updates the first row whose SettingName matches, or appends a new row when none does,
        /// and then rewrites the whole file for the level. Each call re-reads the file first, so a
        /// series of calls is a series of full read-write cycles.
        /// </summary>
        public static void SetProjectSetting(SettingsPaths sp, string SettingName, string Value, AldaVio.Workspace ws)
        {
            DataSet ds;
            string strselect;
            DataRow[] dr;
            string[] ary;

            ds = GetProjectSettings(sp, "Settings", ws);
            try
            {
                strselect = "SettingName='" + (SettingName ?? string.Empty).Replace("'", "''") + "'";

                dr = ds.Tables[0].Select(strselect);

                if ((dr.GetLength(0) > 0))
                {
                    dr[0]["SettingValue"] = Value;
                    // WriteSchema stores the column definitions with the data, so the next ReadXml
                    // rebuilds the same table shape.
                    ds.WriteXml(GetSettingsFilePath(sp, ws), System.Data.XmlWriteMode.WriteSchema);
                }
                else
                {
                    string[] tempAssignedVar = new string[2];
                    tempAssignedVar[0] = SettingName;
                    tempAssignedVar[1] = Value;
                    ary = tempAssignedVar;
                    // Rows.Add fills columns by position, so the table's first column takes the
                    // name and its second column the value.
                    ds.Tables[0].Rows.Add(ary);
                    ds.WriteXml(GetSettingsFilePath(sp, ws), System.Data.XmlWriteMode.WriteSchema);
                }
            }
            catch (XmlException ex)
            {
                throw ex;
            }
        }

        public static void setProjectSettings(SettingsPaths sp, System.Data.DataTable dt)
        {
            setProjectSettings(sp, dt, default(Workspace));
        }

        /// <summary>
        /// Replaces the level's settings file with dt and its schema. Any failure is rethrown as a
        /// plain Exception with a fixed message, so callers see neither the original exception type
        /// nor its text.
        /// </summary>
        public static void setProjectSettings(SettingsPaths sp, System.Data.DataTable dt, AldaVio.Workspace ws)
        {
            try
            {
                string path;

                path = GetSettingsFilePath(sp, ws);
                dt.WriteXml(path, System.Data.XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                throw new Exception("exception writing out settings");
            }
        } // eof function (setProjectSettings)

        // This module is designed so that when the user needs to refresh the contents of their
        // configuration files, he/she can run this command and re-initialize any settings that may
        // be needed.
        // 
        public static void ResetUserSettings()
        {
            // Reset Hover Settings
            SetProjectSetting(SettingsPaths.User, "HoverEnabled", "True");
            // Like the HoverEnabled call above, each call here reloads and rewrites the user
            // settings file; existing names are overwritten and absent ones are appended. After
            // all 18 calls every listed name holds its listed value, while a read or write failure
            // stops the sequence at that call.
            SetProjectSetting(SettingsPaths.User, "HoverWidth", "5");
            SetProjectSetting(SettingsPaths.User, "HoverHeight", "2");
            SetProjectSetting(SettingsPaths.User, "HoverAlwaysAlternate", "False");

            SetProjectSetting(SettingsPaths.User, "UserSetting05", "UserSettingValue05");
            SetProjectSetting(SettingsPaths.User, "UserSetting06", "UserSettingValue06");
            SetProjectSetting(SettingsPaths.User, "UserSetting07", "UserSettingValue07");
            SetProjectSetting(SettingsPaths.User, "UserSetting08", "UserSettingValue08");
            SetProjectSetting(SettingsPaths.User, "UserSetting09", "UserSettingValue09");
            SetProjectSetting(SettingsPaths.User, "UserSetting10", "UserSettingValue10");
            SetProjectSetting(SettingsPaths.User, "UserSetting11", "UserSettingValue11");
            SetProjectSetting(SettingsPaths.User, "UserSetting12", "UserSettingValue12");
            SetProjectSetting(SettingsPaths.User, "UserSetting13", "UserSettingValue13");
            SetProjectSetting(SettingsPaths.User, "UserSetting14", "UserSettingValue14");
            SetProjectSetting(SettingsPaths.User, "UserSetting15", "UserSettingValue15");
            SetProjectSetting(SettingsPaths.User, "UserSetting16", "UserSettingValue16");
            SetProjectSetting(SettingsPaths.User, "UserSetting17", "UserSettingValue17");
            SetProjectSetting(SettingsPaths.User, "UserSetting18", "");
        }

        public void ResetProjectSettings()
        {

        } // eof function

        public void ResetDrawingSettings()
        {

        } // eof function

        public void ResetApplicationSettings()
        {

        } // eof function (ResetApplicationSettings)

        /// <summary>
        /// Drawing values kept apart from the Settings table: a static render-properties slot, plus
        /// reads and writes of the DrawingVariables table in the user data directory, whose rows
        /// are addressed by column position rather than by column name.
        /// </summary>
        public class DrawingSettings
        {
            /// <summary>
            /// The complete set of render properties kept for the user's drawings; null until one
            /// is stored.
            /// </summary>
            public static VectorDraw.Render.vdRenderGlobalProperties CompleteDrawingSettings { get; private set; }

            /// <summary>
            /// Replaces the value read through CompleteDrawingSettings; passing null clears it.
            /// </summary>
            public static void SetCompleteDrawingSettings(VectorDraw.Render.vdRenderGlobalProperties properties)
            {
                CompleteDrawingSettings = properties;
            }

            /// <summary>
            /// Loads the drawing variables table. DataTable.ReadXml cannot infer a schema, so the
            /// file must carry one, and setDrawingSettings writes it with WriteSchema for that
            /// reason. A missing file becomes an exception with a translated message; any other
            /// failure appends the original message to a translated one.
            /// </summary>
            public static DataTable GetUserDrawingSettings()
            {
                DataTable ds = new DataTable();


                try
                {
                    ds.ReadXml(CommonPaths.Paths.GetUserDataDir() + System.IO.Path.DirectorySeparatorChar.ToString() + xlate.TR("DrawingVariables.xml", null, null));
                    return ds;
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    throw new Exception(xlate.TR("Could not find the Drawing Variables file"));
                }
                catch (System.Exception ex)
                {
                    throw new Exception(xlate.TR("Could not find the Drawing Variables file. error: ") + ex.Message.ToString());
                }

            } // eof

            /// <summary>
            /// Scans rows in order, compares the field at index 4 with the name and returns the
            /// field at index 1 of the first match. For a row {a, "10", b, c, "Snap"}, asking for
            /// "Snap" returns "10". When no row matches, a translated error is thrown.
            /// </summary>
            public static string GetUserDrawingSetting(string DrawingSettingName)
            {
                DataTable ds;

                DataRow dr;
                string strValue;

                ds = GetUserDrawingSettings();
                foreach (System.Data.DataRow _dr_ in ds.Rows)
                {
                    dr = _dr_;
                    if (dr.ItemArray[4].ToString() == DrawingSettingName.ToString())
                    {
                        strValue = dr.ItemArray[1].ToString();
                        return strValue;
                    }
                }
                throw new Exception(xlate.TR("Error: could not find the requested drawing setting."));
            }

            /// <summary>
            /// Sets the field at index 1 of the first row whose index-4 field equals the name, then
            /// writes the table back through setDrawingSettings. With no matching row nothing is
            /// written and no error is raised. Every failure, a missing file included, becomes an
            /// exception with a fixed message.
            /// </summary>
            public static void SetUserDrawingSetting(string DrawingSettingName, string SettingValue)
            {
                DataTable ds;

                bool _updated;

                DataRow dr;

                try
                {
                    ds = new DataTable();
                    // The file name goes through xlate.TR, as in GetUserDrawingSettings.
                    ds.ReadXml(System.IO.Path.Combine(CommonPaths.Paths.GetUserDataDir(), xlate.TR("DrawingVariables.xml", null, null)));


                    _updated = false;
                    foreach (System.Data.DataRow _dr_ in ds.Rows)
                    {
                        dr = _dr_;
                        if (dr.ItemArray[4].ToString() == DrawingSettingName.ToString())
                        {
                            // replace variable value
                            dr.SetField(1, SettingValue);
                            _updated = true;
                            break;
                        }
                    }

                    // The file is rewritten only after a row has changed, so an unknown name
                    // leaves it untouched.
                    if (_updated)
                        setDrawingSettings(ds);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error writing out setting value for setting ");
                }

            } // eof

            /// <summary>
            /// Overwrites the drawing variables file with dt and its schema, the form
            /// GetUserDrawingSettings needs to read it back. Any failure is rethrown with a fixed
            /// message.
            /// </summary>
            public static void setDrawingSettings(DataTable dt)
            {
                try
                {
                    string DrawingSettingsFile = System.IO.Path.Combine(CommonPaths.Paths.GetUserDataDir(), xlate.TR("DrawingVariables.xml", null, null));
                    dt.WriteXml(DrawingSettingsFile, XmlWriteMode.WriteSchema);
                }
                catch (Exception ex)
                {
                    throw new Exception("exception writing out drawing settings");
                }
            } // eof function (setDrawingSettings)

        } // eof class ( DrawingSetting )

    } // eof ( SettingsUtilities ) 

} // eof namespace ( AldaVio )
