/*
 * Fills the shared listViewMain with property rows for whatever node is selected in mainTreeView:
 * stored procedures, user-defined functions, CLR triggers and procedures, constraints, and table
 * or view columns. Each Get...Info method first calls PrepareListView with a TypeOfInfo value and
 * the update flag, then adds rows into a fixed index of listViewMain.Groups. Details come either
 * from SQL queries over sp_stored_procedures() and sp_udf(), each on its own new
 * VistaDBConnection, or from the open database object's CLR enumerations and currentTableSchema.
 * The identity and default-value editors change a table, then reload the schema and column view in
 * a finally block. The rest keeps user settings in the registry under regPath and per-database
 * configuration files beside the database file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using DataBuilder.Extra;
using VistaDB.Provider;

namespace DataBuilder {
	/// <summary>
	/// Main form of project
	/// </summary>
	public partial class MainForm: Form {
		/// <summary>
		/// Builds parameter info for one parameter of a stored procedure (procedure true) or a UDF
		/// (procedure false). Only the FROM source is formatted into the SQL; both names are bound
		/// as parameters. Name is copied from the argument, not read from the row.
		/// </summary>
		private VistaDBParameterInformation ReadSPparameterInfo(string spName, string paramName, bool procedure) {
			VistaDBParameterInformation result = new VistaDBParameterInformation(); 
			result.Name = paramName;

			using (VistaDBConnection conn = new VistaDBConnection(database)) {
				using (VistaDBCommand c = new VistaDBCommand(
					String.Format("SELECT * FROM {0} WHERE PROC_NAME = @procName AND PARAM_NAME = @paramName",
					 	procedure ?  "sp_stored_procedures()" : "sp_udf()"), conn)) {

					c.Parameters.AddWithValue("@procName", spName);
					c.Parameters.AddWithValue("@paramName", paramName);
					using (VistaDBDataReader r = c.ExecuteReader()) {
						// Only the first matching row is read.
						r.Read();
	                
						// Columns are read by position: 3 is the ordinal, 5 a numeric type code
						// cast to VistaDBType, 6 the out flag and 7 the default value text.
						result.Orninal   = r.GetInt32(3);
						result.Type      = (VistaDBType)r.GetInt32(5);
						result.OutParameter	= r.GetBoolean(6);
						result.DefaultValue = r.GetString(7);
					}
				}
			}
			
			return result;
		}

		/// <summary>
		/// Shows one stored procedure, named by the selected tree node's text, in group 18. The
		/// Name row is added before querying, so when no row matches, the method returns with only
		/// that row and no Description row or text box.
		/// </summary>
		private void GetStoredProcInfo(bool updateColumns) {

            string procName = mainTreeView.SelectedNode.Text;

            PrepareListView(TypeOfInfo.StoredProc, updateColumns);

            ListViewItem item = this.listViewMain.Items.Add("Name");
            item.Group = this.listViewMain.Groups[18];

            item.SubItems.Add(procName);

            string procDescription = String.Empty;
            string procText	= String.Empty;

			using (VistaDBConnection conn = new VistaDBConnection(database)) {
				using (VistaDBCommand c = new VistaDBCommand(
					"SELECT * FROM sp_stored_procedures() WHERE PROC_NAME = @procName AND PARAM_ORDER IS NOT NULL", conn)) {

					c.Parameters.AddWithValue("@procName", procName);
					using (VistaDBDataReader r = c.ExecuteReader()) {
						// No rows means the name did not match a procedure with a non-null
						// PARAM_ORDER; the view keeps just the Name row.
						if (!r.HasRows) {
							return;
						}

						r.Read();
		                
						// Column 1 holds the description and column 2 the body text.
						procDescription = r.GetString(1);
						procText		= r.GetString(2);
					}
				}
			}

            item = this.listViewMain.Items.Add("Description");
            item.Group = this.listViewMain.Groups[18];
            item.SubItems.Add(procDescription);

			// Rebuilds a CREATE statement for the text box: for name GetAll and body "  AS SELECT
			// 1", the text is "CREATE PROCEDURE [GetAll]", a newline, then "AS SELECT 1". The
			// Description item is passed along with it.
			PrepareTextBox(String.Concat("CREATE PROCEDURE [",
				procName, "]", Environment.NewLine, procText.TrimStart()), item);	
		}

		/// <summary>
		/// Same flow as GetStoredProcInfo for a user-defined function, in group 22, with an extra
		/// Return Value Type row read from the RETURN_TYPE column by name.
		/// </summary>
		private void GetUdfInfo(bool updateColumns) {

			string procName = mainTreeView.SelectedNode.Text;                                

			PrepareListView(TypeOfInfo.Udf, updateColumns);

			ListViewItem item = this.listViewMain.Items.Add("Name");
			item.Group = this.listViewMain.Groups[22];

			item.SubItems.Add(procName);

			string udfDescription = String.Empty;
			string udfText	= String.Empty;
			// Replaced whenever a row is read; without rows the method returns before this value
			// is used.
			VistaDBType returnType = VistaDBType.Table;

			using (VistaDBConnection conn = new VistaDBConnection(database)) {
				using (VistaDBCommand c = new VistaDBCommand(
					"SELECT * FROM sp_udf() WHERE PROC_NAME = @procName AND PARAM_ORDER IS NOT NULL", conn)) {

					c.Parameters.AddWithValue("@procName", procName);
					using (VistaDBDataReader r = c.ExecuteReader()) {
						if (!r.HasRows) {
							return;
						}

						r.Read();
                                        
						udfDescription = r.GetString(1);
						udfText		   = r.GetString(2);
						returnType     = (VistaDBType)r["RETURN_TYPE"];
					}
				}
			}

			item = this.listViewMain.Items.Add("Return Value Type");
			item.Group = this.listViewMain.Groups[22];
			// A table-valued function shows "TABLE"; any other return type shows the enum member
			// name.
			item.SubItems.Add(returnType == VistaDBType.Table ? "TABLE" : returnType.ToString());

			item = this.listViewMain.Items.Add("Description");
            item.Group = this.listViewMain.Groups[22];
			item.SubItems.Add(udfDescription);

			PrepareTextBox(String.Concat("CREATE FUNCTION [",
				procName, "]", Environment.NewLine, udfText.TrimStart()), item);
		}

		/// <summary>
		/// Static entry page: three folder rows with image index 2 in group 21, with no database
		/// access.
		/// </summary>
		private void GetProgrammabilityInfo(bool updateColumns) {                                
			PrepareListView(TypeOfInfo.Programmability, updateColumns);

			ListViewItem item = this.listViewMain.Items.Add("Assemblies", 2);
			item.Group = this.listViewMain.Groups[21];

			item = this.listViewMain.Items.Add("Procedures", 2);
			item.Group = this.listViewMain.Groups[21];

			item = this.listViewMain.Items.Add("Functions", 2);
			item.Group = this.listViewMain.Groups[21];
		}

		/// <summary>
		/// Lists every name from EnumStoredCode(false) in group 23 with image 11, then opens a
		/// separate connection per function to fetch its description.
		/// </summary>
		private void GetUdfsInfo(bool updateColumns) {                                
			PrepareListView(TypeOfInfo.Udfs, updateColumns);

			IList udfList = EnumStoredCode(false);
			foreach(string name in udfList) {
				ListViewItem item = this.listViewMain.Items.Add(name);
				item.Group = this.listViewMain.Groups[23];
				item.ImageIndex = 11;

				string udfDescription = String.Empty;

				using (VistaDBConnection conn = new VistaDBConnection(database)) {
					using (VistaDBCommand cmd = new VistaDBCommand("SELECT DISTINCT PROC_NAME, PROC_DESCRIPTION FROM sp_udf() WHERE PROC_NAME = @procName AND PARAM_ORDER > -1", conn)) {
						
						cmd.Parameters.AddWithValue("@procName", name);
						using (VistaDBDataReader r = cmd.ExecuteReader()) {
							// When no row has PARAM_ORDER above -1, the description cell stays
							// empty.
							if (r.Read())
								udfDescription = r.GetString(1);
						}
					}
				}

				item.SubItems.Add(udfDescription);
			}
		}

		/// <summary>
		/// Lists stored procedures in group 17 with image 11. Rows come from the DISTINCT query, so
		/// each distinct name and description pair gives one row.
		/// </summary>
		private void GetStoredProcsInfo(bool updateColumns) {                                
			PrepareListView(TypeOfInfo.StoredProcs, updateColumns);

			IList spList = EnumStoredCode(true);

			string procDescription = String.Empty;
			string procName		   = String.Empty;

			using (VistaDBConnection conn = new VistaDBConnection(database)) {
				using (VistaDBCommand cmd = new VistaDBCommand("SELECT DISTINCT PROC_NAME, PROC_DESCRIPTION FROM sp_stored_procedures()", conn)) {
					using (VistaDBDataReader r = cmd.ExecuteReader()) {       
						while (r.Read()) {
							procName = r.GetString(0);
							procDescription = r.GetString(1);
							ListViewItem item = this.listViewMain.Items.Add(procName);
							item.Group = this.listViewMain.Groups[17];
							item.ImageIndex = 11;
							item.SubItems.Add(procDescription);
						}
					}                    
				}
			}
		}

		/// <summary>
		/// Shows one CLR trigger, looked up by the selected node's text among all triggers from
		/// EnumCLRTriggers. If the lookup gives null, the view stays prepared but empty; otherwise
		/// six rows go into group 15.
		/// </summary>
		private void GetTriggerInformation(bool updateColumns) {
			PrepareListView(TypeOfInfo.Trigger, updateColumns);
		
			string triggerName = mainTreeView.SelectedNode.Text;
			IVistaDBCLRTrigger trigger = database.EnumCLRTriggers()[triggerName];
			if (trigger == null)
				return;
        
			ListViewItem item = this.listViewMain.Items.Add("Table");
			item.Group = this.listViewMain.Groups[15]; 

			item.SubItems.Add(trigger.TableName);

			item = this.listViewMain.Items.Add("Assembly Name");
			item.Group = this.listViewMain.Groups[15]; 

			item.SubItems.Add(trigger.AssemblyName);

			item = this.listViewMain.Items.Add("Full Hosted Name");
			item.Group = this.listViewMain.Groups[15]; 

			item.SubItems.Add(trigger.FullHostedName);

			item = this.listViewMain.Items.Add("Signature");
			item.Group = this.listViewMain.Groups[15]; 

			item.SubItems.Add(trigger.Signature);

			item = this.listViewMain.Items.Add("Trigger Action");
			item.Group = this.listViewMain.Groups[15]; 
			// ParseTriggerEvent turns the trigger action value into display text.
			item.SubItems.Add(ParseTriggerEvent(trigger.TriggerAction));

			item = this.listViewMain.Items.Add("Description");
			item.Group = this.listViewMain.Groups[15]; 
			item.SubItems.Add(trigger.Description);
		}

		/// <summary>
		/// Lists CLR triggers in group 14 with image 14, one row per trigger with table, action,
		/// assembly, hosted name, signature and description columns.
		/// </summary>
		private void GetTriggersInformation(bool updateColumns) {                                
			PrepareListView(TypeOfInfo.Triggers, updateColumns);
		
			TreeNode parent = this.mainTreeView.SelectedNode.Parent;
			string tableName = null;
			IVistaDBCLRTriggerList triggerCol = null;

			// When the parent node's Name equals MainForm.KeyTbl, the parent's Text is treated as
			// a table name and only that table's triggers are enumerated; otherwise every trigger
			// in the database is enumerated.
			if (parent == null || parent.Name != MainForm.KeyTbl)
				triggerCol = database.EnumCLRTriggers();
			else {
				tableName = parent.Text;
				triggerCol = database.EnumCLRTriggers(tableName);
			}

			foreach (IVistaDBCLRTrigger trigger in triggerCol) {
				// With no table name and a parent node, a trigger is kept only when its assembly
				// name matches the parent node's text exactly (ordinal CompareTo).
				if (tableName == null && parent != null && trigger.AssemblyName.CompareTo(parent.Text) != 0) {
					continue;
				}

				ListViewItem item = this.listViewMain.Items.Add(trigger.Name);
				item.Group = this.listViewMain.Groups[14];
				item.ImageIndex = 14;
				item.SubItems.Add(trigger.TableName);
				item.SubItems.Add(ParseTriggerEvent(trigger.TriggerAction));
				item.SubItems.Add(trigger.AssemblyName);
				item.SubItems.Add(trigger.FullHostedName);
				item.SubItems.Add(trigger.Signature);
                item.SubItems.Add(trigger.Description);
			}
		}

		/// <summary>
		/// Shows one CLR procedure, looked up by the selected node's text, as five rows in group
		/// 13. A name not found shows a message box and leaves the view empty.
		/// </summary>
		private void GetCLRProcInformation(bool updateColumns) {
			try {
				PrepareListView(TypeOfInfo.ClrProc, updateColumns);
			
				string procName = mainTreeView.SelectedNode.Text;
				IVistaDBCLRProc proc = this.database.EnumCLRProcs()[procName];
				if (proc == null) {
					MessageBox.Show("Can't load information about " + procName + " procedure");
					return;
				}
            
				ListViewItem item = this.listViewMain.Items.Add("Name");
				item.Group = this.listViewMain.Groups[13]; 
				item.SubItems.Add(proc.Name);

				item = this.listViewMain.Items.Add("Full CLR Hosted Name");
				item.Group = this.listViewMain.Groups[13]; 
				item.SubItems.Add(proc.FullHostedName);

				item = this.listViewMain.Items.Add("Assembly Name");
				item.Group = this.listViewMain.Groups[13];
				item.SubItems.Add(proc.AssemblyName);

				item = this.listViewMain.Items.Add("CLR Signature");
				item.Group = this.listViewMain.Groups[13]; 
				item.SubItems.Add(proc.Signature);

				item = this.listViewMain.Items.Add("Description");
				item.Group = this.listViewMain.Groups[13];
				item.SubItems.Add(proc.Description);
			} catch (VistaDBException ex) {
				VistaDBErrorBox.Show(ex, "Load CLR Proc Information");
			} catch {
				Debug.Assert(true, "Unhandled exception raised in the GetCLRProcInformation method");
			}
		}

		/// <summary>
		/// Shows the constraint named by the selected node from currentTableSchema as five rows in
		/// group 6. Any exception while looking it up or reading it is shown as a plain message
		/// box.
		/// </summary>
		public void GetConstraintProperty(bool updateColumns) {
			try {
				PrepareListView(TypeOfInfo.Constraint, updateColumns);
				IVistaDBConstraintInformation constr = currentTableSchema.Constraints[mainTreeView.SelectedNode.Text];
            
				ListViewItem item = this.listViewMain.Items.Add("Expression");
				item.Group = this.listViewMain.Groups[6]; 
				item.SubItems.Add(constr.Expression);

				ListViewItem descItem = this.listViewMain.Items.Add("Description");
				descItem.Group = this.listViewMain.Groups[6];
				descItem.SubItems.Add(constr.Description);

				item = this.listViewMain.Items.Add("Affects Delete");
				item.Group = this.listViewMain.Groups[6];
				// The three Affects flags are shown as Yes or No.
				item.SubItems.Add(constr.AffectsDelete ? "Yes" : "No");

				item = this.listViewMain.Items.Add("Affects Insertion");
				item.Group = this.listViewMain.Groups[6];
				item.SubItems.Add(constr.AffectsInsertion ? "Yes" : "No");

				item = this.listViewMain.Items.Add("Affects Update");
				item.Group = this.listViewMain.Groups[6];
				item.SubItems.Add(constr.AffectsUpdate ? "Yes" : "No");
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Lists every column of currentTableSchema in group 2 with image 0. PrepareListView is
		/// always called with false here, and with no loaded schema the view is left prepared but
		/// empty.
		/// </summary>
		public void GetColumnsProperty() {
			PrepareListView(TypeOfInfo.Columns, false);
			
			if (currentTableSchema == null)
				return;

			foreach (IVistaDBColumnAttributes  column in currentTableSchema) {
				ListViewItem item = this.listViewMain.Items.Add(column.Name, 0);
				item.Group = this.listViewMain.Groups[2];
				item.SubItems.Add(column.Type.ToString());
				// Extended-type columns show MaxLength multiplied by the database page size, e.g.
				// MaxLength 8 and PageSize 4 give "32"; other columns show MaxLength as stored.
				item.SubItems.Add(column.ExtendedType ? (column.MaxLength * this.database.PageSize).ToString() : column.MaxLength.ToString());
				item.SubItems.Add(column.SystemType.ToString());
				// Code page 0 leaves the cell empty; any other value shows the encoding's display
				// name followed by the number in parentheses, e.g. "... (1252)".
				item.SubItems.Add(column.CodePage == 0 ? String.Empty : Encoding.GetEncoding(column.CodePage).EncodingName + " (" + column.CodePage.ToString() + ')');
				item.SubItems.Add(column.AllowNull ? "Yes" : "No");
				// A column counts as an identity when the schema's Identities lookup by its name
				// is not null.
				item.SubItems.Add(currentTableSchema.Identities[column.Name] == null ? "No" : "Yes");
				item.SubItems.Add(column.Encrypted ? "Yes" : "No");
				item.SubItems.Add(column.Caption);                
				item.SubItems.Add(column.Description);
			}
		}

		/// <summary>
		/// Lists the columns of a view, using the same column layout as GetColumnsProperty. The
		/// view name comes from the parent of the selected node, so nothing is added when there is
		/// no selection or no parent.
		/// </summary>
		private void GetViewColumnsInformation(bool needUpdate) {
			PrepareListView(TypeOfInfo.ViewColumns, needUpdate);
			if (mainTreeView.SelectedNode == null || mainTreeView.SelectedNode.Parent == null)
				return;

			string viewName = mainTreeView.SelectedNode.Parent.Text;
			
			// LoadViewsInformation returns the column metadata as a DataTable; null means it could
			// not be loaded and the view stays empty.
			DataTable columns = LoadViewsInformation(viewName, false);
			if (columns == null)
				return;

			foreach (DataRow row in columns.Rows) {
				// Convert.ToString turns a DBNull cell into an empty string.
				string colName = Convert.ToString(row["COLUMN_NAME"]);
				string baseColumnName = Convert.ToString(row["BASE_COLUMN_NAME"]);
				string dataType = Convert.ToString(row["DATA_TYPE_NAME"]);
				bool isExtened = Convert.ToBoolean(row["IS_EXTENDED_TYPE"]);
				int colSize = Convert.ToInt32(row["COLUMN_SIZE"]);
				int codePage = Convert.ToInt32(row["CODE_PAGE"]);
				bool encrypted = Convert.ToBoolean(row["ENCRYPTED"]);
				string colCaption = Convert.ToString(row["COLUMN_CAPTION"]);
				string colDescription = Convert.ToString(row["COLUMN_DESCRIPTION"]);
				bool isUnique = Convert.ToBoolean(row["IS_UNIQUE"]);
				bool isKey = Convert.ToBoolean(row["IS_KEY"]);
				bool allowNull = Convert.ToBoolean(row["ALLOW_NULL"]);
				string identVal = Convert.ToString(row["IDENTITY_VALUE"]);
				string identStep = Convert.ToString(row["IDENTITY_STEP"]);
				string identSeed = Convert.ToString(row["IDENTITY_SEED"]);
				string defValue = Convert.ToString(row["DEFAULT_VALUE"]);
				bool defInUpdate = Convert.ToBoolean(row["USE_DEFVAL_IN_UPDATE"]);

				ListViewItem item = this.listViewMain.Items.Add(colName, 0);

				item.Group = this.listViewMain.Groups[2];
				item.SubItems.Add(dataType);
				// A size of 0 is shown as an empty cell.
				item.SubItems.Add(colSize == 0 ? String.Empty :  colSize.ToString());
				item.SubItems.Add(dataType);//systmeType
				// Unlike table columns, only the code page number is shown, without an encoding
				// name.
				item.SubItems.Add(codePage == 0 ? String.Empty : codePage.ToString());
				item.SubItems.Add(allowNull ? "Yes" : "No");
				// An empty or DBNull IDENTITY_VALUE shows "No"; any other text shows "Yes".
				item.SubItems.Add(String.IsNullOrEmpty(identVal) ? "No" : "Yes");
				item.SubItems.Add(encrypted ? "Yes" : "No");
				item.SubItems.Add(colCaption);                
				item.SubItems.Add(colDescription);
			}
		}

		#region Internal properties
		/// <summary>
		/// Read from the registry at startup; true when the value is missing.
		/// </summary>
		internal bool AutoOpenDataBase {
			get {
				return this.autoOpenDatabase;
			}
		}

		/// <summary>
		/// Derived only from whether a password string is held, not from the database file itself.
		/// </summary>
		internal bool IsDbEncrypted {
			get {
				return !String.IsNullOrEmpty(this.password);
			}
		}
		#endregion

		#region Private properties
		/// <summary>
		/// The getter casts the drop-down index selAccessItem straight to the enum, so item 0 maps
		/// to enum value 0 and so on. The setter does not read value; it refreshes the button
		/// caption from the item at selAccessItem and shows an error box when that index is outside
		/// the items.
		/// </summary>
		private VistaDBDatabaseOpenMode AccessMode {
			get {
				return (VistaDBDatabaseOpenMode)selAccessItem;
			} set {
				try {
					if (selAccessItem >= 0 && selAccessItem < this.toolStripDropDownButtonAccessMode.DropDownItems.Count)
						this.toolStripDropDownButtonAccessMode.Text = this.toolStripDropDownButtonAccessMode.DropDownItems[selAccessItem].Text;
					else
						throw new Exception("Changing access mode error");
				} catch (Exception ) {
					MessageBox.Show("Error");
				}
			}
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Asks for seed and step expressions, then creates the identity on the column. Returns
		/// true only when the identity was created; Cancel returns false without opening the table.
		/// </summary>
		private bool SetIdentity(string tableName, string colName) {
			try {
				using (IdentDefaultEditForm form = new IdentDefaultEditForm()) {
					form.ColumnName = colName;

					if (form.ShowDialog() == DialogResult.Cancel)
						return false;
                
					using (IVistaDBTable t = database.OpenTable(tableName, true, false))
						t.CreateIdentity(colName, form.SeedExpression, form.StepExpression);
				}
                
				return true;
			}  catch (VistaDBException ex) {
				VistaDBErrorBox.Show(ex, "Set Identity");
				return false;
			} catch {
				Debug.Assert(true, "Unhandled exception raised in the SetIdentity method");
				return false;
			} finally {
				// The finally block runs on every exit, including Cancel and errors, so the schema
				// is reloaded and the column view refreshed each time.
				LoadTableSchema(tableName, true);
				GetColumnProperty(false);
			}
		}

		/// <summary>
		/// Confirms with a Yes/No box, then drops the column's identity; No returns false, and the
		/// finally block refreshes the schema and column view on every exit.
		/// </summary>
		private bool DropIdentity(string tableName, string colName) {
			try {
				if (MessageBox.Show("Do you want to drop identity on the column " + colName, "Data Builder",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return false;

				using (IVistaDBTable t = database.OpenTable(tableName, true, false))
					t.DropIdentity(colName);
                
				return true;
			}  catch (VistaDBException ex) {
				VistaDBErrorBox.Show(ex, "Drop Identity");
				return false;
			} catch {
				Debug.Assert(true, "Unhandled exception raised in the DropIdentity method");
				return false;
			} finally {
				LoadTableSchema(tableName, true);
				GetColumnProperty(false);
			}
		}

		private void SetOpertaionStatus(string operationName, int opertaionStatus) {
		}

		/// <summary>
		/// Uses the same dialog as SetIdentity to create a default value from its expression,
		/// use-in-update flag and description. Returns true only on success; the finally block
		/// reloads the schema and column view on every exit.
		/// </summary>
		private bool SetDefaultValue(string tableName, string colName) {
			try {
				using (IdentDefaultEditForm form = new IdentDefaultEditForm()) {
					form.ColumnName = colName;
					// SetIdentity shows the same form without this call; here it is made before
					// ShowDialog.
					form.DefValueEdit();

					if (form.ShowDialog() == DialogResult.Cancel)
						return false;
                
					using (IVistaDBTable t = database.OpenTable(tableName, true, false))
						t.CreateDefaultValue(colName, form.Vexpression, form.UseInUpdate, form.DefaultDescription);
				}
                
				return true;
			}  catch (VistaDBException ex) {
				VistaDBErrorBox.Show(ex, "Set Default Value");
				return false;
			} catch {
				Debug.Assert(true, "Unhandled exception raised in the SetDefaultMethod method");
				return false;
			} finally {
				LoadTableSchema(tableName, true);
				GetColumnProperty(false);
			} 
		}

		/// <summary>
		/// Confirms with a Yes/No box, then drops the column's default value; the finally block
		/// refreshes the schema and column view on every exit.
		/// </summary>
		private bool DropDefaultValue(string tableName, string colName) {
			try {
				if (MessageBox.Show("Do you want to drop default value on the column " + colName, "Data Builder",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return false;

				using (IVistaDBTable t = database.OpenTable(tableName, true, false))
					t.DropDefaultValue(colName);
                            
				return true;
			}  catch (VistaDBException ex) {
				VistaDBErrorBox.Show(ex, "Drop Identity");
				return false;
			} catch {
				Debug.Assert(true, "Unhandled exception raised in the DropIdentity method");
				return false;
			} finally {
				LoadTableSchema(tableName, true);
				GetColumnProperty(false);
			}
		}
		#endregion

		#region Private methods
        /// <summary>
        /// Applies settings one by one from regPath. Registry.GetValue yields null for a missing
        /// value, so numbers converted with Convert.ToInt32 become 0, while ToString on a missing
        /// string value throws. Any exception stops the sequence and calls SetDefaulttSettins, so
        /// settings applied before the failure are kept and later ones get defaults.
        /// </summary>
        private void LoadSettingsFromRegister() {
            try {
                object acMode = Registry.GetValue(regPath, accessModeKey, null);
                this.selAccessItem = Convert.ToInt32(acMode);

                object cacheSize = Registry.GetValue(regPath, cacheSizeKey, null);
                this.cacheSize = Convert.ToInt32(cacheSize);

                // An index outside the drop-down items throws here and falls through to the
                // defaults.
                this.toolStripDropDownButtonAccessMode.Text = this.toolStripDropDownButtonAccessMode.DropDownItems[this.selAccessItem].Text;

                object nullText = Registry.GetValue(regPath, nullTextKey, null);
                this.nullText = nullText.ToString();

                object autoOpen = Registry.GetValue(regPath, autoOpenDatabaseKey, null);
                // The only setting with its own default for a missing value; SaveSettinsToRegister
                // writes a bool, whose text form Convert.ToBoolean parses back.
                this.autoOpenDatabase = autoOpen == null ? true : Convert.ToBoolean(autoOpen);

                object isWinMax = Registry.GetValue(regPath, winMaximizedKey, null);
                // Compared as text because the value is written as the integer 0 or 1.
                if (isWinMax.ToString() == "1")
                    this.WindowState = FormWindowState.Maximized;
                else
                    this.WindowState = FormWindowState.Normal;

                object left = Registry.GetValue(regPath, winLeftPosKey, null);
                this.Left = Convert.ToInt32(left);

                object top = Registry.GetValue(regPath, winTopPosKey, null);
                this.Top = Convert.ToInt32(top);

                object height = Registry.GetValue(regPath, winHeightKey, null);
                this.Height = Convert.ToInt32(height);

                object width = Registry.GetValue(regPath, winWidthKey, null);
                this.Width = Convert.ToInt32(width);

                object fntFamilyName = Registry.GetValue(regPath, nullTextFontFamilyKey, null);
                object fntSize = Registry.GetValue(regPath, nullTextFontSize, null);
                // The null-text font is rebuilt from the saved family name and size.
                this.nullFont = new Font(new FontFamily(fntFamilyName.ToString()), Convert.ToSingle(fntSize));

                object nullColor = Registry.GetValue(regPath, nullTextColor, null);
                // The color is stored as its ARGB integer.
                this.nullColor = Color.FromArgb(Convert.ToInt32(nullColor));

                object autoSaveConf = Registry.GetValue(regPath, autoSaveConfigKey, null);
                if (autoSaveConf.ToString() == "1")
                    this.autoSaveConfigFile = true;
                else
                    this.autoSaveConfigFile = false;

                object openConf = Registry.GetValue(regPath, autoOpenCofigKey, null);
                if (openConf.ToString() == "1")
                    this.autoOpenConfigFile = true;
                else
                    this.autoOpenConfigFile = false;

                // A missing path count or path list raises an exception on purpose so the defaults
                // are applied.
                object objMaxPath = Registry.GetValue(regPath, MaxPathesCountKey, null);
                if (objMaxPath == null)
                    throw new Exception("Can't load pathsCount from register!");

                this.maxPathsCount = Convert.ToInt32(objMaxPath);

                object paths = Registry.GetValue(regPath, LastPathesKey, null);
                if (paths == null)
                    throw new Exception("Can't load last paths from register!");

                // The cast matches the MultiString value written by SaveSettinsToRegister; a value
                // of another kind throws and falls into the defaults. ShowDBPaths runs only after
                // every setting loaded.
                string[] arr = (string[])paths;
                foreach (object path in arr)
                    this.lastPaths.Add(path.ToString());

                ShowDBPaths();
            } catch {
                SetDefaulttSettins();
            }
        }

		/// <summary>
		/// Loads the configuration for the open database; nothing happens without one. The default
		/// path is the database file name with its extension replaced by configFileExtention, and
		/// the dialog, when asked for, starts in that folder.
		/// </summary>
		private void LoadDBConfiguration(bool showOpenDialog) {
			if (database == null)
				return;

			try {
				string configPath = Path.ChangeExtension(
					fileName, MainForm.configFileExtention);

				if (showOpenDialog) {
					using (OpenFileDialog dialog = new OpenFileDialog()) {
						dialog.DefaultExt = MainForm.configFileExtention;
						dialog.Filter = "VistaDB configuration files (*.vdc3)|*.vdc3|All files (*.*)|*.*";
						dialog.InitialDirectory = Path.GetDirectoryName(configPath);
						if (dialog.ShowDialog() == DialogResult.Cancel)
							return;

						configPath = dialog.FileName;
					}
				}

				this.dbConfig.LoadConfigurationFromFile(configPath);
			}  catch {
				//the statement doesn't need to raise an exception
			} 
		}

		/// <summary>
		/// Saves the configuration, by default beside the database file under configFileExtention.
		/// With a dialog, the file name is pre-filled and any exception is discarded.
		/// </summary>
		private void SaveDBConfiguration(bool showSaveDialog) {
			if (database == null)
				return;

			try {
				string configPath = Path.ChangeExtension(
					fileName, MainForm.configFileExtention);
				
				if (showSaveDialog) {
					using (SaveFileDialog dialog = new SaveFileDialog()) {
						dialog.DefaultExt = ".vdc3";
						dialog.Filter = "Configuration files (*.vdc3)|*.vdc3|All files (*.*)|*.*";
						dialog.InitialDirectory = Path.GetDirectoryName(configPath);
						dialog.FileName = configPath;
						if (dialog.ShowDialog() == DialogResult.Cancel)
							return;

						configPath = dialog.FileName;
                    }
					// Sets the process-wide current directory to the database file's folder after
					// the dialog closes.
					Directory.SetCurrentDirectory(Path.GetDirectoryName(this.fileName));
				}

				this.dbConfig.SaveConfigurationToFile(configPath);
			} catch (Exception) {
            } finally {
            }
		}

		/// <summary>
		/// Writes back every value that LoadSettingsFromRegister reads, under the same names.
		/// </summary>
		private void SaveSettinsToRegister() {
			Registry.SetValue(regPath, accessModeKey, this.selAccessItem);
			Registry.SetValue(regPath, nullTextKey, this.nullText);
			Registry.SetValue(regPath, cacheSizeKey, this.cacheSize);
			Registry.SetValue(regPath, autoOpenDatabaseKey, this.autoOpenDatabase);
			Registry.SetValue(regPath, nullTextFontFamilyKey, this.nullFont.FontFamily.Name);
			Registry.SetValue(regPath, nullTextFontSize, this.nullFont.Size);
			Registry.SetValue(regPath, nullTextColor, this.nullColor.ToArgb());
			
			// Any window state other than Normal writes 1 for maximized and stores the bounds
			// saved before resizing, so the normal-size position survives a restart.
			if (this.WindowState == FormWindowState.Normal) {
				Registry.SetValue(regPath, winMaximizedKey, 0);

				Registry.SetValue(regPath, winLeftPosKey, this.Left);
				Registry.SetValue(regPath, winTopPosKey, this.Top);
				Registry.SetValue(regPath, winHeightKey, this.Height);
				Registry.SetValue(regPath, winWidthKey, this.Width);
			} else {
				Registry.SetValue(regPath, winMaximizedKey, 1);

				Registry.SetValue(regPath, winLeftPosKey, this.pointBeforeResize.X);
				Registry.SetValue(regPath, winTopPosKey, this.pointBeforeResize.Y);
				Registry.SetValue(regPath, winHeightKey, this.sizeBeforeResize.Height);
				Registry.SetValue(regPath, winWidthKey, this.sizeBeforeResize.Width);
			} 
                
			// Stored as 0 or 1 so the load side's comparison with "1" works.
			Registry.SetValue(regPath, autoSaveConfigKey, Convert.ToInt32(this.autoSaveConfigFile));
			Registry.SetValue(regPath, autoOpenCofigKey, Convert.ToInt32(this.autoOpenConfigFile));

			Registry.SetValue(regPath, MaxPathesCountKey, this.maxPathsCount);

			// lastPaths is copied to a string array so it can be written as a multi-string value,
			// which the load side casts back to string[].
			string[] paths = new string[this.lastPaths.Count];
			for (int i = 0; i < paths.Length; ++i)
				paths[i] = this.lastPaths[i].ToString();

			Registry.SetValue(regPath, LastPathesKey, paths, RegistryValueKind.MultiString);
		}

		/// <summary>
		/// Fallback used whenever loading from the registry fails: centered 800 by 600 window,
		/// "&lt;null&gt;" text in black at size 10, both config-file options on, cache size 1 and
		/// five remembered paths. Access mode, auto-open and the path list are not touched here.
		/// </summary>
		private void SetDefaulttSettins() {            
			this.nullText = "<null>";
			this.cacheSize = 1;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Height = 600;
			this.Width = 800;
			this.autoOpenConfigFile = true;
			this.autoSaveConfigFile = true;
			this.nullFont = new Font(this.Font.SystemFontName, 10);
			this.nullColor = Color.Black;
			this.maxPathsCount = 5;
		}

		#endregion

		#region Public methods
		/// <summary>
		/// Reopens the current database by clearing the form's database state first and then
		/// calling OpenDatabase(false).
		/// </summary>
		public void ReOpenDatabase() {
			VistaDBDatabaseOpenMode saveAccessMode = this.database.Mode;
			this.ClearDatabase();
			this.OpenDatabase(false);
		}
		#endregion
	}
}
