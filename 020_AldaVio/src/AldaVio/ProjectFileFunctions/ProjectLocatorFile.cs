using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFileFunctions
{
    /// <summary>
    /// Database/Project Configuration
    /// </summary>
    [Serializable]
    public class ProjectLocatorFile 
    {
        
        /// <summary>
        /// Project file Locator unique identifier
        /// </summary>
        private Guid _GUID;                                                //Project file Locator unique identifier
        /// <summary>
        /// Project file Locator unique identifier
        /// </summary>
        [Category("Project"), ReadOnly(true), Localizable(true), Description("Unique ID")]
        public Guid GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }


        /// <summary>
        /// Nothing in this class assigns this field, so FileVersion stays empty unless a
        /// deserialized value reaches it some other way.
        /// </summary>
        private string mProjectFileVersion = string.Empty;
        /// <summary>
        /// Gets the Version of the Project File.
        /// </summary>
        [Category("Project"), Localizable(true), Description("The current file version")]
        public string FileVersion
        {
            // XmlSerializer writes only public read/write properties, so this get-only value is
            // never written by Save.
            get
            {
                return mProjectFileVersion;
            }
        }


        private string mProjectFileName = string.Empty;
        /// <summary>
        /// Gets or Sets the File Name of the Project File.
        /// </summary>
        [Category("Project"), Localizable(true), Description("The name of this file")]
        public string FileName
        {
            get
            {
                return mProjectFileName;
            }
            set
            {
                mProjectFileName = value;
            }
        }

        /// <summary>
        /// Full path of the locator file, rebuilt only when ProjectPath is set; setting FileName
        /// later leaves it stale.
        /// </summary>
        private string projFilePath = string.Empty;

        [Category("Project"), Localizable(true), Description("The Path and Name of the project file")]
        public string FullName
        {
            // XmlSerializer skips get-only properties, so this value is never saved and is only
            // rebuilt by the ProjectPath setter.
            get { return projFilePath; }
        }

        /// <summary>
        /// Shows the project name when it has one, otherwise a fixed label, for lists and property
        /// grids.
        /// </summary>
        public override string ToString()
        {
            string returnString = "VectorDraw Project";

            if (ProjectName != null && ProjectName != "")
                returnString = ProjectName;

            return returnString;
        }


        private string mProjectName = string.Empty;
        /// <summary>
        /// Gets or Sets the Name of the Project.
        /// </summary>
        [Category("Project"), Localizable(true), ParenthesizePropertyName(true), Description("The project name")]
        public string ProjectName
        {
            get
            {
                return mProjectName;
            }
            set
            {
                mProjectName = value;
            }
        }

        private string mProjectFilePath = string.Empty;
        /// <summary>
        /// Gets or Sets the Path of the Project File.
        /// </summary>
        [Category("Project"), ReadOnly(true), Localizable(true), Description("Path to project files")]
        public string ProjectPath
        {
            get
            {
                return mProjectFilePath;
            }
            set
            {
                this.mProjectFilePath = value;

                // If either part is null the combined path is left unchanged, because Path.Combine
                // throws on a null argument.
                if ((value == null) || ((FileName == null)))
                {
                    return;
                }

                
                // Example: path "C:\Projects" and file name "Job.xml" give "C:\Projects\Job.xml";
                // an empty file name leaves just the folder.
                this.projFilePath = Path.Combine(this.mProjectFilePath, this.mProjectFileName);

            }
        }


        private string mDescription = string.Empty;
        /// <summary>
        /// A description of the Project.
        /// </summary>
        [Category("Project"), Localizable(true), ReadOnly(true), Description("Description")]
        public string Description
        {
            get
            {
                return mDescription;
            }
            set
            {
                mDescription = value;
            }
        }


        private string mdatabaseName = string.Empty;
        /// <summary>
        /// Gets or Sets the database catalog name.
        /// </summary>
        [Category("Database"), Localizable(true), Description("The database catalog name")]
        public string DatabaseName
        {
            get
            {
                return mdatabaseName;
            }
            set
            {
                mdatabaseName = value;
            }
        }

        private string mdatabasePath = string.Empty;
        /// <summary>
        /// Gets or Sets the local path of the database file.
        /// </summary>
        [Category("Database"), Localizable(true), Description("The database local file path")]
        public string DatabasePath
        {
            get
            {
                return mdatabasePath;
            }
            set
            {
                mdatabasePath = value;
            }
        }

        private string mdatabaseHost = string.Empty;
        /// <summary>
        /// Gets or Sets the database host.
        /// </summary>
        [Category("Database"),Localizable(true), Description("The database host if not a local file")]
        public string DatabaseHost
        {
            get
            {
                return mdatabaseHost;
            }
            set
            {
                mdatabaseHost = value;
            }
        }

        private string mdatabaseUsr = string.Empty;
        /// <summary>
        /// Gets or Sets the database user.
        /// </summary>
        [Category("Database"), ReadOnly(true), Localizable(true), Description("The database user")]
        public string DatabaseUser
        {
            get
            {
                return mdatabaseUsr;
            }
            set
            {
                mdatabaseUsr = value;
            }
        }

        private string mdatabasePwd = string.Empty;
        /// <summary>
        /// Gets or Sets the database password.
        /// </summary>
        [Category("Database"), ReadOnly(true), Localizable(true), PasswordPropertyText(true), Description("The database password")]
        public string DatabasePassword
        {
            get
            {
                return mdatabasePwd;
            }
            set
            {
                mdatabasePwd = value;
            }
        }

        private string mdatabaseFile = string.Empty;
        /// <summary>
        /// Gets or Sets the database filename for file based databases.
        /// </summary>
        [Category("Database"), Localizable(true), Description("The database filename when using file based databases")]
        public string DatabaseFileName
        {
            get
            {
                return mdatabaseFile;
            }
            set
            {
                mdatabaseFile = value;
            }
        }

        private string mProviderMetaDataKey = string.Empty;
        /// <summary>
        /// Gets or Sets the provider metadata key.
        /// </summary>
        [Category("Database"), Localizable(true), Description("The database metadatakey")]
        public string ProviderMetaDataKey
        {
            get
            {
                return mProviderMetaDataKey;
            }
            set
            {
                mProviderMetaDataKey = value;
            }
        }

        private bool mUseFileBasedDatabase = false;
        /// <summary>
        /// Gets or Sets whether a file based database is used.
        /// </summary>
        [Category("Database"), Localizable(true), Description("Use file based database")]
        public bool UseFileBasedDatabase
        {
            get
            {
                return mUseFileBasedDatabase;
            }
            set
            {
                mUseFileBasedDatabase = value;
            }
        }

        private bool mUseWindowsSecurity = false;
        /// <summary>
        /// Gets or Sets whether Windows security is used.
        /// </summary>
        [Category("Database"), Localizable(true), Description("Use Windows Security")]
        public bool UseWindowsSecurity
        {
            get
            {
                return mUseWindowsSecurity;
            }
            set
            {
                mUseWindowsSecurity = value;
            }
        }

        private string mDefaultUserName = string.Empty;
        /// <summary>
        /// Gets or Sets the user the project was created by (the Windows user name).
        /// </summary>
        [Category("Project"), Localizable(true), Description("The default user name")]
        public string DefaultUserName
        {
            get
            {
                return mDefaultUserName;
            }
            set
            {
                mDefaultUserName = value;
            }
        }

        private string mAutosaveFilePath = string.Empty;
        /// <summary>
        /// Gets or Sets the path of the project's autosave file.
        /// </summary>
        [Category("Project"), Localizable(true), Description("The autosave file")]
        public string AutosaveFilePath
        {
            get
            {
                return mAutosaveFilePath;
            }
            set
            {
                mAutosaveFilePath = value;
            }
        }

        public ProjectLocatorFile()
        {
        }

        /// <summary>
        /// Reads the locator file at path (see ProjectFileOperations.LoadFromFile) into this instance.
        /// </summary>
        public ProjectLocatorFile(string path)
        {
            ProjectLocatorFile loaded = ProjectFileOperations.LoadFromFile(path);
            foreach (System.Reflection.FieldInfo field in typeof(ProjectLocatorFile).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                field.SetValue(this, field.GetValue(loaded));
        }

        public static ProjectLocatorFile Load(string path)
        {
            return ProjectFileOperations.LoadFromFile(path);
        }

        /// <summary>
        /// Writes this locator to FullName.
        /// </summary>
        public void Save()
        {
            Save(this);
        }

        private string mPlant = string.Empty;
        /// <summary>
        /// Gets or Sets the plant the project belongs to.
        /// </summary>
        [Category("Project"), Localizable(true), Description("Plant")]
        public string Plant
        {
            get { return mPlant; }
            set { mPlant = value; }
        }

        private bool mIsLocal = false;
        /// <summary>
        /// Gets or Sets whether the project is a packed-up local copy.
        /// </summary>
        [Category("Database"), Localizable(true), Description("Local copy")]
        public bool IsLocal
        {
            get { return mIsLocal; }
            set { mIsLocal = value; }
        }

        /// <summary>
        /// The server part of a SQL Server connection string, e.g. "Data Source=HOST;".
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public string ConnectionString
        {
            get { return string.Format("Data Source={0};", DatabaseHost); }
        }

        /// <summary>
        /// The whole SQL Server connection string of the project database.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public string OldConnectionString
        {
            get
            {
                return ConnectionString + string.Format("database={0}", DatabaseName) + string.Format(UseWindowsSecurity ? ";Trusted_Connection=Yes" : ";Trusted_Connection=NO;User ID={0};Password={1}", DatabaseUser, DatabasePassword);
            }
        }

        /// <summary>
        /// Shallow copy: strings are immutable, so the copy can change its own fields without
        /// touching the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        /// <summary>
        /// Writes the item passed in, not this instance, to item.FullName, which must already be
        /// built by setting ProjectPath.
        /// </summary>
        public void Save(ProjectLocatorFile item)
        {
            XmlSerializer b = null;
            TextWriter t;

            b = new XmlSerializer(typeof(ProjectLocatorFile));

            // Overwrites any earlier backup, so only the copy from just before this save is kept.
            if (File.Exists(item.FullName))
            {
                // The backup is taken before the StreamWriter truncates the file, so a failed
                // serialize still leaves the previous contents in ".bak".
                File.Copy(item.FullName, item.FullName + ".bak", true);
            }

            // Creates or truncates the file before serialization runs; an empty or null FullName
            // throws here, after any backup.
            t = new StreamWriter(item.FullName);

            try
            {
                // Writes every public read/write property as plain text in the XML, the database
                // password included.
                b.Serialize(t, item);

                t.Close();
            }
            catch (System.Exception)
            {

                // The writer is closed before rethrowing, so the file handle is released and the
                // file is not left locked after a failure.
                t.Close();

                throw;
            }
        }

    }
}
