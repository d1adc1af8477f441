/*
 * Main window of a VistaDB 3 database tool, declared as a partial class. The constructor fills the
 * access-mode drop-down from the open-mode enum and embeds four child forms, undocked from the
 * desktop, in the right split panel. It then loads stored settings and starts an empty query. The
 * open database lives in the database field and is reached through the connection object;
 * ClearDatabase is the single teardown path that disposes it and always leaves the field null.
 * Packing, repair and password change close the database, work on the file through connection, and
 * reopen it when needed. The DEBUG define keeps this file's Debug.Assert calls compiled in
 * whatever the build configuration.
 */
#define DEBUG

using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Win32;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using DataBuilder.Extra;

namespace DataBuilder
{
	#region MainForm class

	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		#region Constants and variables

		/// <summary>
		/// Unlike the next two, this extension has no leading dot, while those two are compared
		/// directly against Path.GetExtension results, which include the dot.
		/// </summary>
		internal const string configFileExtention	= "vdc3";
		internal const string databaseFileExtention	= ".vdb3";
		/// <summary>
		/// The constructor matches this with CompareTo, which is case-sensitive, so "q.VSQL3" takes
		/// the database-opening branch rather than the script branch.
		/// </summary>
		internal const string sqlScriptFileExtention	= ".vsql3";

		#region Register values keys

		/// <summary>
		/// The strings, not the constant names, are what gets stored and read back, so changing a
		/// string makes any value stored under the old one unreachable.
		/// </summary>
		private const string accessModeKey				= "AccessMode";
		private const string nullTextKey				= "NullText";
		private const string nullTextFontFamilyKey		= "NullTextFontFamily";
		private const string nullTextFontSize			= "NullTextFontSize";
		private const string nullTextColor				= "NullTextColor";
		private const string winLeftPosKey				= "WindowLeft";
		private const string winTopPosKey				= "WindowsTop";
		private const string winHeightKey				= "WindowsHeight";
		private const string cacheSizeKey				= "CacheSize";
		private const string autoOpenDatabaseKey		= "AutoOpenDatabaseViaSql";
		private const string winWidthKey				= "WindowWidth";
		private const string winMaximizedKey			= "IsWindowMaximized";
		private const string autoSaveConfigKey			= "AutoSaveDatabaseAfterClose";
		private const string autoOpenCofigKey			= "OpenDatabaseWithConfiguration";
		private const string MaxPathesCountKey			= "MaxPathsCount";
		private const string LastPathesKey				= "LastPathes";

		#endregion

		#region Constants for TreeView nodes names

		/// <summary>
		/// Restored as the caption whenever ClearDatabase tears down an open database.
		/// </summary>
		private const string WindowTitle		= "VistaDB Data Builder 3.3";

		/// <summary>
		/// Keys that identify tree node kinds; they are internal so the child forms can compare
		/// node keys against the same values.
		/// </summary>
		internal const string KeyDb			= "keyDb";
		internal const string KeySQL			= "keySql";

		internal const string KeyTbls			= "keyTbls";
		internal const string KeyTbl			= "keyTbl";
		internal const string KeyData			= "keyData";

		internal const string KeyColumns		= "keyCols";
		internal const string KeyColumn		= "keyCol";

		internal const string KeyIdxs			= "keyIdxs";
		internal const string KeyIdx			= "keyIdx";

		internal const string KeyConstrs		= "keyConstrs";
		internal const string KeyConstr		= "keyConstr";

		internal const string KeyFKeys		= "keyFKeys";
		internal const string KeyRel			= "keyRel";

		internal const string KeyViews		= "keyViews";
		internal const string KeyView			= "keyView";
		internal const string KeyViewData		= "keyViewData";
		internal const string KeyViewColumns	= "keyViewCols";
		internal const string KeyViewCol		= "keyViewCol";
		internal const string KeyRels			= "keyRels";
		
		internal const string KeyAssms		= "keyAssms";
		internal const string KeyAss			= "keyAsm";
		internal const string KeyProcs		= "keyProcs";
		internal const string KeyProc			= "keyProc";
		internal const string KeyTriggers		= "keyTriggers";
		internal const string KeyTrigger		= "keyTrigger";

		internal const string KeyStroredProcs	= "keyStoredProcs";
		internal const string KeyStoredProc	= "keyStoredProc";
		internal const string KeyProcParameters = "keyProcParameters";
		internal const string KeyParameter		= "keyStoredProcParam";

		internal const string KeyProgrammability= "keyProgrammability";

		internal const string KeyUdfs = "keyUdfs";
		internal const string KeyUdf = "keyUdf";
		#endregion

		/// <summary>
		/// Captured at the end of construction, after settings are loaded.
		/// </summary>
		private Point pointBeforeResize;
		private Size sizeBeforeResize;
		private VistaDBEventHandler eventHandler;
		private TypeOfInfo currentInfo;

		/// <summary>
		/// Field initializers run before the constructor body, so this object exists before any
		/// child form is built; every open, pack and repair call goes through it.
		/// </summary>
		private VistaDB.DDA.IVistaDBDDA connection			= engine.OpenDDA();

		/// <summary>
		/// A null password means none; the pack-with-password flow turns an empty entry into null
		/// before retrying.
		/// </summary>
		private string fileName								= null;
		private string password								= null;
		private bool isolatedStorage						= false;
		/// <summary>
		/// Null whenever no database is open; the finally block in ClearDatabase resets it even
		/// when teardown throws.
		/// </summary>
		internal VistaDB.DDA.IVistaDBDatabase database		= null;
		/// <summary>
		/// Last schema returned by LoadTableSchema, reused on a later call for the same name.
		/// </summary>
		private VistaDB.DDA.IVistaDBTableSchema currentTableSchema = null;

		/// <summary>
		/// Lock on optimistic method when changing data in database or not
		/// </summary>
		private bool optimisticLock;

		/// <summary>
		/// When true, ClearDatabase saves the configuration without asking.
		/// </summary>
		private bool autoSaveConfigFile;
		private bool autoOpenConfigFile;
		private bool autoOpenDatabase;
		private bool listViewReady;

		/// <summary>
		/// More detailed window forms for database/sql/data browsing
		/// </summary>
		private DBPropertyForm databasePropertyForm;
		/// <summary>
		/// Each of these is created in the constructor as a non-top-level form filling the right
		/// split panel.
		/// </summary>
		private SQLForm sqlForm;
		private DataForm dataForm;
		private TableObjectsManagerForm tableObjectsManagerForm;
		
		private DataGridView dataGridView				= null;
		private DataBaseConfiguration dbConfig;
		private Hashtable childForms					= new Hashtable();
		private Hashtable cmItemsMap					= new Hashtable();
		private TextBox sqlTextBox						= null;
		private CultureInfo culture;
		private bool closingFromMain					= false;
		private int selAccessItem						= -1;
		private bool copySchemaFlag						= false;

		private string nullText;
		private Color nullColor;
		private Font nullFont							= null;
		private Bitmap memoryImage						= null;

		/// <summary>
		/// Loaded with the other settings; lastPaths starts empty in the constructor.
		/// </summary>
		private int maxPathsCount;
		private int cacheSize;
		private ArrayList lastPaths;

		private System.ComponentModel.IContainer components = null;

		#region Form controls

		private SplitContainer mainSplitContainer;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem dataBAseToolStripMenuItem;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripMenuItem openVistaDB3DatabaseToolStripMenuItem;
		private ToolStripMenuItem tableToolStripMenuItem;
		private ToolStripMenuItem toolsToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem openDatabaseConfigurationToolStripMenuItem;
		private ToolStripMenuItem xMLImportAndExportToolStripMenuItem;
		private ToolStripMenuItem saveConfigurationToolStripMenuItem;
		private ToolStripMenuItem saveConfigurationAsToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStrip toolStripMain;
		private ToolTip toolTip1;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripClose;
		private ToolStripSeparator toolStripSeparator2;
		private ImageList imageListDBIcons;
		private ContextMenuStrip contextMenuStripMain;
		private ToolStripMenuItem cmCreateTbl;
		private ToolStripSeparator cmSep1;
		private ToolStripMenuItem cmCopyTblStruct;
		private ToolStripMenuItem cmDelRecords;
		private ToolStripMenuItem cmDropTbl;
		private ToolStripSeparator cmSep2;
		private ToolStripMenuItem cmCreateIdx;
		private ToolStripMenuItem cmDropIdx;
		private ToolStripSeparator cmSep4;
		private ToolStripMenuItem cmCreateConstr;
		private ToolStripMenuItem cmDropConstr;
		private ToolStripSeparator cmSep5;
		private ToolStripMenuItem dropTableToolStripMenuItem;
		private ToolStripMenuItem DelIndexToolStripMenuItem;
		private ToolStripMenuItem CreateConstraintsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem closeDBtoolStripMenuItem;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripSplitButton toolStripSplitButtonOpen;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripSeparator toolStripSeparator17;
		private ToolStripMenuItem packDatabaseToolStripMenuItem;
		private ToolStripMenuItem optionsToolStripMenuItem;
		private ToolStripMenuItem encryptionSettingsToolStripMenuItem;
		private ToolStripMenuItem databasePropertiesToolStripMenuItem;
		private ListView listViewMain;
		private ToolStripDropDownButton toolStripDropDownButtonAccessMode;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem copyStructToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem createToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripMenuItem DelAlltoolStripMenuItem;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripMenuItem createNewIndexToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator20;
		private ToolStripMenuItem deleteConstraintToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator21;
		private ToolStripMenuItem createFKMenuItem;
		private ToolStripMenuItem deleteFKToolStripMenuItem;
		private ToolStripMenuItem ReopenDBMenuItem;
		private ToolStripSeparator toolStripSeparator22;
		private ToolStripButton toolStripCreateTable;
		private ToolStripButton toolStripDropTableButton;
		private ToolStripSeparator toolStripSeparator23;
		private ToolStripButton toolStripMngIndexButton;
		private ToolStripButton toolStripDelIndex;
		private ToolStripSeparator toolStripSeparator24;
		private ToolStripButton toolStripMngFKButton;
		private ToolStripButton toolStripDelFK;
		private ToolStripButton toolStripMngConstraintsButton;
		private ToolStripButton toolStripDelConstraint;
		private ToolStripSeparator toolStripSeparator25;
		private ToolStripSeparator toolStripSeparator26;
		private ToolStripMenuItem cmCreateFK;
		private ToolStripMenuItem cmDropFK;
		private ToolStripMenuItem cmAlterTbl;
		private ToolStripMenuItem toolStripMenuItemAlterTbl;
		private ContextMenuStrip contextMenuColProp;
		private ToolStripMenuItem setIdentityToolStripMenuItem;
		private ToolStripMenuItem setDefaultValueToolStripMenuItem;
		private ToolStripMenuItem DropIdentToolStripMenuItem2;
		private ToolStripMenuItem dropDefaultValueToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem createNewVIewToolStripMenuItem;
		private ToolStripMenuItem deleteNewViewToolStripMenuItem;
		private ToolStripMenuItem alterViewToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem WndtoolStripMenuItem;
		private ToolStripButton toolStripButtonNewView;
		private ToolStripButton toolStripButtonDropView;
		private ToolStripSeparator toolStripSeparator27;
		private ToolStripMenuItem cmCreateView;
		private ToolStripMenuItem cmDropView;
		private ToolStripSeparator cmSep3;
		private ToolStripButton toolStripButtonCreateAss;
		private ToolStripButton toolStripButtonDropAss;
		private ToolStripButton toolStripButtonCreateCLR;
		private ToolStripButton toolStripButtonDropCLR;
		private ToolStripMenuItem cLRProceduresToolStripMenuItem;
		private ToolStripMenuItem createNewAssemblyToolStripMenuItem;
		private ToolStripMenuItem dropAssemblyToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator29;
		private ToolStripMenuItem registerNewProcedureToolStripMenuItem;
		private ToolStripMenuItem dropProcedureToolStripMenuItem;
		private ToolStripSeparator cmSep6;
		private ToolStripMenuItem cmCreateAssem;
		private ToolStripMenuItem cmDropAssem;
		private ToolStripSeparator cmSep7;
		private ToolStripMenuItem cmRegProc;
		private ToolStripMenuItem cmUnregProc;
		private ToolStripMenuItem cmAlterView;
		private ToolStripMenuItem cmAlterIdx;
		private ToolStripMenuItem cmAlterConstr;
		private ToolStripMenuItem cmAlterFK;
		private TreeView mainTreeView;
		private ToolStripMenuItem generateVSQLScriptToolStripMenuItem;
		private ToolStripSeparator cmSep8;
		private ToolStripMenuItem cmAddColumn;
		private ToolStripMenuItem cmAlterColumn;
		private ToolStripMenuItem cmDropColumn;
		private ToolStripMenuItem newQueryToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem loadQueryToolStripMenuItem;
		private ToolStripMenuItem saveQueryToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton toolStripButtonOpenQuery;
		private ToolStripButton toolStripButtonNewQuery;
		private ToolStripButton toolStripButtonSaveSQL;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButtonStart;
		private ToolStripButton toolStripButtonCommit;
		private ToolStripButton toolStripButtonRollBack;
		private ToolStripLabel toolStripLabel1;
		private ToolStripLabel toolStripLabelTransLevel;
		private ToolStripSeparator cmSep10;
		private ToolStripMenuItem cmRefresh;
		private ToolStripMenuItem cmNewDatabase;
		private ToolStripSeparator cmSep11;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem defineCLRTriggerToolStripMenuItem;
		private ToolStripMenuItem dropCLRTriggerToolStripMenuItem;
		private ToolStripMenuItem cmNewTrigger;
		private ToolStripMenuItem cmDropTrigger;
		private ToolStripMenuItem printMainWindowToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem cmRenameView;
		private ToolStripMenuItem cmCreateSP;
		private ToolStripMenuItem cmAlterSP;
		private ToolStripMenuItem cmDropSp;
		private ToolStripMenuItem cmCreateUdf;
		private ToolStripMenuItem cmAlterUdf;
		private ToolStripMenuItem cmDropUdf;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem aboutToolStripMenuItem1;
		private HelpProvider mainHelpProvider;
		private ToolStripMenuItem repairDatabaseToolStripMenuItem;

		#endregion

		#endregion

		#region Constructors, destructor and initialisation

		public MainForm()
		{
			InitializeComponent();

			// One display string per open-mode value, taken by position, so AccessModeStrings and
			// AccessModeImages need at least as many entries as the enum has values.
			// Enum.GetValues returns values sorted by their numeric value, so item i pairs with
			// the i-th smallest mode.
			ArrayList test = new ArrayList();

			Type accessModeType = typeof(VistaDB.VistaDBDatabaseOpenMode);
			Array accessModeValues = Enum.GetValues(accessModeType);

			for (int i = 0; i < accessModeValues.Length; i++)
				test.Add(AccessModeStrings[i]);

			for (int i = 0; i < test.Count; i++)
			{
				var strVal = test[i] as string;
				var iconVal = AccessModeImages[i];
				toolStripDropDownButtonAccessMode.DropDownItems.Add(strVal, iconVal.ToBitmap(), accessModeButton_Click);
			}
 
            // The first mode in that order is shown as the initial choice.
            toolStripDropDownButtonAccessMode.Text = toolStripDropDownButtonAccessMode.DropDownItems[0].Text;
			toolStripDropDownButtonAccessMode.Image = AccessModeImages[0].ToBitmap();	

			lastPaths             = new ArrayList();
			dbConfig              = new DataBaseConfiguration();
			eventHandler          = new VistaDBEventHandler(OnChangeDBStructure);
			listViewReady         = false;

			// TopLevel must be false before Parent is set, because WinForms refuses to add a
			// top-level form as a child control.
			databasePropertyForm									= new DBPropertyForm(this);
			databasePropertyForm.TopLevel						= false;
			databasePropertyForm.Parent							= mainSplitContainer.Panel2;
			databasePropertyForm.Dock							= DockStyle.Fill;

			sqlForm												= new SQLForm(this);
			sqlForm.TopLevel									= false;
			sqlForm.Parent										= mainSplitContainer.Panel2;
			sqlForm.Dock										= DockStyle.Fill;

			dataForm												= new DataForm(this);
			dataForm.TopLevel									= false;
			dataForm.Parent										= mainSplitContainer.Panel2;
			dataForm.Dock										= DockStyle.Fill;

			tableObjectsManagerForm								= new TableObjectsManagerForm(imageListDBIcons, this);
			tableObjectsManagerForm.TopLevel					= false;
			tableObjectsManagerForm.Parent						= mainSplitContainer.Panel2;
			tableObjectsManagerForm.Dock						= DockStyle.Fill;

			// Runs only after all child forms exist. Location and Size are captured afterwards, so
			// they reflect whatever the settings step applied.
			LoadSettingsFromRegister();

			pointBeforeResize = Location;// don't change window size
			sizeBeforeResize = Size;

			culture = CultureInfo.CurrentCulture;

			this.Text = WindowTitle;

			// Leaves an empty query ready in the SQL form.
			NewQuery();
		}

		public MainForm(string fileName) : this()
		{
			// Example: for "q.vsql3", GetExtension gives ".vsql3", the comparison returns 0, and
			// the script goes into the SQL window; any other path is treated as a database file.
			if (Path.GetExtension(fileName).CompareTo(sqlScriptFileExtention) == 0)
			{
				sqlForm.LoadQueryFromFile(fileName);
				ShowSQLWnd();
			}
			else
			{
				// The form is shown before opening so the main window is already on screen while
				// the database opens.
				this.fileName = fileName;
				this.Show();
				OpenDatabase(false);
			}
		}
		
		internal bool ReadOnly
		{
			get
			{
				// Only the two read-write open modes give false; every other mode counts as
				// read-only.
				bool readOnly = true;
				if(AccessMode == VistaDB.VistaDBDatabaseOpenMode.ExclusiveReadWrite || AccessMode == VistaDB.VistaDBDatabaseOpenMode.NonexclusiveReadWrite)
					readOnly = false;

				return readOnly;
			}
		}

		/// <summary>
		/// The same image list is handed to the table objects manager in the constructor.
		/// </summary>
		internal ImageList IconsList
		{
			get
			{
				return imageListDBIcons;
			}
		}

		#endregion

		#region Database manipulation methods

		/// <summary>
		/// Loads table schema from database
		/// </summary>
		/// <param name="tableName">Table schema will be loaded</param>
		/// <param name="force">If true, table schema will be loaded forcibly - otherwise, table schema will be returned from field if its name equal tableName parameter
		/// </param>
		/// <returns>requested table schema if loaded successfully, otherwise - null</returns>
		private VistaDB.DDA.IVistaDBTableSchema LoadTableSchema(string tableName, bool force)
		{
			// Returns null when no database is open. The cached schema is reused only when force
			// is false and its name matches exactly. Example: with "Orders" cached, a request for
			// "orders" fails the case-sensitive CompareTo and reloads.
			if(database == null || database.IsClosed)
				return null;
			// return existing currentTableSchema if it's loaded
			if(currentTableSchema != null && currentTableSchema.Name.CompareTo(tableName) == 0 && !force)
				return currentTableSchema;

			try
			{
				// If loading throws, the cache keeps the previous schema, because this assignment
				// is never reached.
				currentTableSchema = database.TableSchema(tableName);
				return currentTableSchema;
			}
			catch(VistaDBException e)
			{
				VistaDBErrorBox.Show(e, "Table schema loading");
			}
			catch(Exception ex)
			{
				// With DEBUG defined, this assert fires for any non-VistaDB error; either way the
				// method falls through to return null.
				Debug.Assert(false, "LoadTableSchema method raised Unhandled exception: " + ex.Message);
			}

			return null;
		}

		/// <summary>
		/// Clears database. Closes database (if its open). Sets database field to null.
		/// </summary>
		private void ClearDatabase()
		{
			try
			{
				// The tree and right panel are cleared even when no database is open, because the
				// early return below comes after this.
				mainTreeView.SelectedNode = null;
				mainTreeView.Nodes.Clear();
				ClearRightPanel();
				// This early return still runs the finally block, so OnDatabaseManipulation(false,
				// false) is always called.
				if(database == null || database.IsClosed)
					return;

				this.Text = WindowTitle;
				password = null;

				// Child windows close while the database is still usable, before it is disposed.
				CloseAllWindows();

				if(database != null)
				{
					// An open transaction is rolled back before Dispose, so pending changes are
					// dropped rather than kept.
					if(database.NestedTransactionLevel != 0)
						database.RollbackTransaction();
					database.Dispose();
				}

				if (sqlForm != null)
				{
					sqlForm.ClearForm();
				}

				// Because of the short-circuit, the question is asked only when auto-save is off.
				// The save runs after the database is disposed and the password cleared.
				if(autoSaveConfigFile || MessageBox.Show("Save Database Configuration?", "DataBuilder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					SaveDBConfiguration(false);
			}
			finally
			{
				// Reset in finally, so even if Dispose or the save throws, the form no longer
				// refers to the old object; the exception still propagates.
				database = null;
				OnDatabaseManipulation(false, false);
			}
		}

		/// <summary>
		/// Calls ClearDatabase with saving password
		/// </summary>
		/// <param name="savePassword">If true - to save password</param>
		private void ClearDatabase(bool savePassword)
		{
			// The inner ClearDatabase always nulls the password; this overload restores it so a
			// later pack can reuse it.
			string oldPassword = password;
			ClearDatabase();
			if(savePassword)
				this.password = oldPassword;
			else
				this.password = null;
		}

		#region LockGui and UnLockGui

		/// <summary>
		/// Must disable exactly the controls UnLockGui re-enables; a control added to only one list
		/// stays stuck on or off.
		/// </summary>
		internal void LockGui()
		{
			mainTreeView.Enabled = false;
			menuStrip1.Enabled = false;
			toolStripButton1.Enabled = false;
			toolStripSplitButtonOpen.Enabled = false;
			toolStripClose.Enabled = false;
			toolStripButtonNewQuery.Enabled = false;
			toolStripButtonOpenQuery.Enabled = false;
			toolStripButtonSaveSQL.Enabled = false;
			toolStripDropDownButtonAccessMode.Enabled = false;
			toolStripCreateTable.Enabled = false;
			toolStripButtonNewView.Enabled = false;
			toolStripButtonCreateAss.Enabled = false;
			toolStripButtonStart.Enabled = false;
		}

		internal void UnLockGui()
		{
			mainTreeView.Enabled = true;
			menuStrip1.Enabled = true;
			toolStripButton1.Enabled = true;
			toolStripSplitButtonOpen.Enabled = true;
			toolStripClose.Enabled = true;
			toolStripButtonNewQuery.Enabled = true;
			toolStripButtonOpenQuery.Enabled = true;
			toolStripButtonSaveSQL.Enabled = true;
			toolStripDropDownButtonAccessMode.Enabled = true;
			toolStripCreateTable.Enabled = true;
			toolStripButtonNewView.Enabled = true;
			toolStripButtonCreateAss.Enabled = true;
			toolStripButtonStart.Enabled = true;
		}

		#endregion

		/// <summary>
		/// Does nothing when no database is open. With showMessage false, both the confirmation and
		/// the completion message are skipped, for callers that have already asked the user.
		/// </summary>
		public void PackDatabase(string fileName, string pwd, string newPwd, int pageSize, int LCID, bool caseSensitive, string description, bool showMessage)
		{
			try
			{
				if(database == null)
					return;

				if(showMessage && MessageBox.Show("This will pack the database. Do not kill this process while packing the database or you may corrupt your data.  Make a backup if this data is vital PRIOR to packing. Continue?", "Pack database", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				   return;

				// Selects the root node, the database node, so the property form that shows
				// packing progress is the visible one.
				mainTreeView.SelectedNode = mainTreeView.Nodes[0];
				databasePropertyForm.ShowPackingStatus();

				// The database is closed, after rolling back any open transaction, because packing
				// works on the file by name through connection.
				if(database.NestedTransactionLevel != 0)
					database.RollbackTransaction();
				database.Close();

				// Progress is reported to the property form through the OnPackInfo callback.
				connection.PackDatabase(fileName, pwd, newPwd, pageSize, LCID, caseSensitive, false, new GaugeHookInfo(databasePropertyForm.OnPackInfo));
				if(showMessage)
					MessageBox.Show("Database packed", "Data Builder", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Reopens the path held in the field, not the fileName parameter, using the new
				// password and the current access mode.
				if(isolatedStorage)
					database = connection.OpenIsolatedDatabase(this.fileName, AccessMode, newPwd);
				else
					database = connection.OpenDatabase(this.fileName, AccessMode, newPwd) as IVistaDBDatabase;

				ShowTransactionLevel();
				// The stored password changes only after the reopen succeeds; on failure the catch
				// blocks tear everything down through ClearDatabase.
				password = newPwd;

				databasePropertyForm.UpdateInfo();
			}
			catch(VistaDBException e)
			{
				VistaDBErrorBox.Show(e, "Pack Database");
				ClearDatabase();
			}
			catch(Exception)
			{
				Debug.Assert(false, "Unhandled exception happened in PackDatabase method");
				ClearDatabase();
				return;
			}
			finally
			{
				// Runs on success, on error and on the early returns inside try.
				databasePropertyForm.HidePackingStatus();
			}
		}


		public void ChangeDatabasePassword()
		{
			try
			{
				if(database == null)
					return;

				mainTreeView.SelectedNode = mainTreeView.Nodes[0];

				// The dialog starts from the current password; Cancel ends the operation with
				// nothing changed.
				using(EncryptionForm encryptionForm = new EncryptionForm(password))
				{
					if(encryptionForm.ShowDialog() == DialogResult.Cancel)
						return;

					// The database is checked again after the dialogs because it can be null by
					// the time the user answers.
					if(MessageBox.Show("This will pack and encrypt database. Continue?", "DataBuilder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No || database == null)
						return;
					// Page size, culture LCID and case sensitivity are read from the open database
					// so that only the password changes. Confirmation already happened here, hence
					// showMessage false.
					PackDatabase(fileName, password, encryptionForm.NewPwd,
						database.PageSize, database.Culture.LCID, database.CaseSensitive, database.Description, false);
				}
			}
			catch(VistaDBException e)
			{
				VistaDBErrorBox.Show(e, "Database packing error.  You may try the Repair Database option to drop all non table data repair.");
				ClearDatabase();
			}
			catch(Exception)
			{
				Debug.Assert(false, "Unhandled exception happened in OpenDatabase method");
				ClearDatabase();
			}
		}

		/// <summary>
		/// Returns true only when the repair call completes; errors are reported and give false.
		/// The progress form is shown modeless with this form as owner and is fed through
		/// SetStatusValue while the call runs.
		/// </summary>
		private bool RepairDatabase(string fileName, string password)
		{
			try
			{
				// The using block disposes the progress window even when the repair throws.
				using(PackingProcessForm packingForm = new PackingProcessForm())
				{
					packingForm.SetInformation("VistaDB 3 Repair Database Progress...", "Repair in progress...");
					packingForm.Show(this);

					connection.RepairDatabase(fileName, password, new GaugeHookInfo(packingForm.SetStatusValue));

					packingForm.Close();
					return true;
				}
			}
			catch(VistaDBException e)
			{
				VistaDBErrorBox.Show(e, Application.ProductName);
			}
			catch(Exception ex)
			{
				Debug.Assert(false, "Unhandled exception raised in the RepairDatabase method: " + ex.Message);
			}

			return false;
		}

		/// <summary>
		/// Same pattern as RepairDatabase, but calls the shorter pack overload that takes only
		/// file, password, a flag and the progress hook.
		/// </summary>
		private bool PackDatabase(string fileName, string password)
		{
			try
			{
				using(PackingProcessForm packingForm = new PackingProcessForm())
				{
					packingForm.Show(this);

					connection.PackDatabase(fileName, password, false, new GaugeHookInfo(packingForm.SetStatusValue));

					packingForm.Close();
					return true;
				}
			}
			catch(VistaDB.Diagnostic.VistaDBException e)
			{
				VistaDBErrorBox.Show(e, Application.ProductName);
			}
			catch(Exception ex)
			{
				Debug.Assert(false, "Unhandled exception raised in the PackDatabase method" + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Packs a file chosen by the user. The file is opened first, only to find a working
		/// password, and is closed again before packing.
		/// </summary>
		public void PackDatabaseHandlePassword()
		{
			// Returns at once if a database is open, so an open database is never packed from
			// under the form.
			if(database != null) // pack can only be done if no database is open...
				return;

			// find a file
			using(OpenFileDialog fileDlg = new OpenFileDialog())
			{
				fileDlg.Title = "Choose VistaDB3 Database to Pack";
				fileDlg.FileName="";
				fileDlg.Filter="VistaDB3 database file |*.vdb3";
				fileDlg.InitialDirectory = Directory.GetCurrentDirectory();

				if (fileDlg.ShowDialog() != DialogResult.OK)
				{
					MessageBox.Show("Canceled without selecting a database.  No pack operation will be performed");
					return; // user cancelled from the file dlg
				}
				// The extension test is an exact, case-sensitive match against ".vdb3";
				// "DATA.VDB3" is rejected.
				if (Path.GetExtension(fileDlg.FileName) != MainForm.databaseFileExtention)
				{
					MessageBox.Show("Not a VistaDB3 database.  No pack operation will be performed");
					return;
				}
				fileName = fileDlg.FileName;
			}

			// Open database
			bool loaded = false;
			// Retries until the open succeeds. Each password failure prompts again, so the loop
			// ends only on success, on Cancel, or on another error.
			while(!loaded)
			{
				try
				{
					if(isolatedStorage)
						database = connection.OpenIsolatedDatabase(fileName, AccessMode, password);
					else
						database = connection.OpenDatabase(fileName, AccessMode, password) as IVistaDBDatabase;
					loaded = true;
				}
				catch(VistaDBException e)
				{
					// Error 116 leads to a new password prompt; error 50 and all other VistaDB
					// errors end the method after an error box.
					if(e.Contains(116))
					{
						// password error
						using(PasswordInputForm passwordForm = new PasswordInputForm())
						{
							if(passwordForm.ShowDialog() != DialogResult.OK)
								return;
							// An empty entry is stored as null, meaning no password, and is tried
							// on the next pass.
							password = passwordForm.Password.Equals(string.Empty) ? null : passwordForm.Password;
						}
					}
					else if(e.Contains(50))
					{
						// version error
						VistaDBErrorBox.Show(e, this, "Open database first - format has changed.");
						return;
					}
					else
					{
						VistaDBErrorBox.Show(e, Application.ProductName);
						return;
					}
				}
				catch
				{
					// Non-VistaDB failures end the method silently, with the database field still
					// null.
					return;
				}
			}

			// Close database
			ClearDatabase(true);
			
			// close all opened forms
			CloseAllWindows();

			// Pack database
			PackDatabase(fileName, password);
			// By this point ClearDatabase(true) has disposed the probe database while keeping its
			// password, which may prompt to save the configuration, and the pack has run with that
			// password. This final call clears the password and, with no database open, only
			// empties the tree and right panel.
			ClearDatabase(false);
		}

		
		#endregion
	}
	#endregion
}
