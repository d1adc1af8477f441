/*
 * Manages the life of one VistaDB database inside the main window: opening, creating, repairing,
 * packing, changing properties and reopening in another access mode. It also keeps the
 * recent-files menus, switches the right-hand panel between views, and wires menu and toolbar
 * handlers to those operations. The methods share state held on the form, chiefly database,
 * connection, fileName, password, AccessMode, isolatedStorage, currentInfo, lastPaths and
 * childForms. Opening runs in a retry loop: a password error prompts for a password and tries
 * again, and a format error offers a pack first. Only one right-panel view is visible at a time;
 * currentInfo records which one, and ClearRightPanel hides it and resets currentInfo to None
 * before another view is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.CodeDom.Compiler;
using System.Runtime.Serialization.Formatters.Binary;

using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Provider;

namespace DataBuilder
{
    using Extra;

	public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Repairs a database file chosen by the user, and refuses to run while a database is open.
        /// The file must have the databaseFileExtention extension. The file is opened first only to
        /// find a password that works; that open is then released with ClearDatabase(true), and
        /// child windows are closed. RepairDatabase then runs on the file name with that password,
        /// and ClearDatabase(false) follows whatever the outcome.
        /// </summary>
        public void RepairDatabaseWithPassword()
        {
            if (database != null)
            {
                MessageBox.Show("Close current database before attempting a repair operation.", "VistaDB 3 DataBuilder");
                return;
            }

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "Choose VistaDB3 Database to attempt Repair";
                openFileDialog.FileName = String.Empty;
                openFileDialog.Filter = "VistaDB3 database file |*.vdb3";
                openFileDialog.InitialDirectory = Environment.CurrentDirectory;

                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    MessageBox.Show("Canceled without selecting a database.  No pack operation will be performed", "VistaDB 3 DataBuilder");
                    return;
                }

                if (Path.GetExtension(openFileDialog.FileName) != databaseFileExtention)
                {
                    MessageBox.Show("Not a VistaDB3 database.  No pack operation will be performed", "VistaDB 3 DataBuilder");
                    
                    return;
                }

                fileName = openFileDialog.FileName;
            }

            // The loop ends only on a successful open; every failure path leaves the method
            // through return.
            bool opened = false;
            while (!opened)
            {
                try
                {
                    if (isolatedStorage)
                        database = connection.OpenIsolatedDatabase(fileName, AccessMode, password);
                    else
                        database = connection.OpenDatabase(fileName, AccessMode, password);
                    opened = true;
                }
                catch (VistaDBException ex)
                {
                    // Code 116 is the case where the user is asked for a password before the open
                    // is retried. Cancelling the password dialog abandons the repair.
                    if (ex.Contains(116L))
                        using (PasswordInputForm passwordInputForm = new PasswordInputForm())
                        {
                            if (passwordInputForm.ShowDialog() != DialogResult.OK)
                                return;
                            // An empty entry is stored as null, so the next open attempt passes
                            // null rather than an empty string.
                            password = passwordInputForm.Password.Equals(String.Empty) ? null : passwordInputForm.Password;
                        }
                    else
                        if (ex.Contains(50L))
                        {
                            // Code 50 ends the attempt with an error box telling the user to open
                            // the database first. Any other VistaDB error, or any other exception,
                            // returns silently.
                            VistaDBErrorBox.Show(ex, this, "Open database first - format has changed.");

                            return;
                        }
                        else
                        {
                            return;
                        }
                }
                catch
                {
                    return;
                }
            }

            // The database opened by the loop is released here, before the repair works on the
            // same file.
            ClearDatabase(true);
            CloseAllWindows();

            bool success = RepairDatabase(fileName, password);

            if (!success)
                MessageBox.Show("Database could not be repaired.", "VistaDB 3 DataBuilder");
            else
                MessageBox.Show("Database appears to be repaired, some indexes or other non table data may have been dropped to repair the database.", "VistaDB 3 DataBuilder");

            // Runs after both the success message and the failure message.
            ClearDatabase(false);
        }

        /// <summary>
        /// When no database is open, the work is handed to PackDatabaseHandlePassword. Otherwise
        /// the open database's current page size, culture LCID, case sensitivity and description
        /// are passed unchanged to the pack overload. The current password is passed as both the
        /// old and the new password, so the pack keeps it.
        /// </summary>
        public void PackDatabase()
        {
            if (database == null)
            {
                PackDatabaseHandlePassword();
                return;
            }

            // A missing file ends the call with no message.
            if (!File.Exists(fileName))
                return;

            CloseAllWindows();

            // Guarded because the tree may have no nodes; otherwise the root node becomes the
            // selection before packing.
            if (mainTreeView.Nodes.Count > 0)
                mainTreeView.SelectedNode = mainTreeView.Nodes[0];

            // Passes true as the final argument; ChangeDBProperties passes false to the same
            // overload.
            PackDatabase(fileName, password, password, database.PageSize, database.Culture.LCID, database.CaseSensitive, database.Description, true);
        }

        /// <summary>
        /// Shows CreateDBForm in edit mode, filled with the open database's values. On OK the new
        /// description is set on the live database, and a pack rebuilds the file with the chosen
        /// page size, LCID, case sensitivity and description. The password goes in twice unchanged.
        /// Nothing happens without a connection and an open database. VistaDB errors are shown to
        /// the user; any other exception raises a debug assertion and clears the database.
        /// </summary>
        public void ChangeDBProperties()
        {
            try
            {
                if (connection == null || database == null)
                    return;

                mainTreeView.SelectedNode = mainTreeView.Nodes[0];

                using (CreateDBForm createDBForm = new CreateDBForm())
                {
                    createDBForm.SetEditMode();
                    createDBForm.FileName = fileName;
                    createDBForm.PageSize = database.PageSize;
                    createDBForm.Description = database.Description;
                    createDBForm.CaseSensitive = database.CaseSensitive;
                    createDBForm.Password = password;
                    createDBForm.LCID = database.Culture.LCID;

                    // Cancel leaves both the database and its properties untouched.
                    if (createDBForm.ShowDialog() == DialogResult.Cancel)
                        return;

                    database.Description = createDBForm.Description;

                    PackDatabase(fileName, password, password, createDBForm.PageSize, createDBForm.LCID, createDBForm.CaseSensitive, createDBForm.Description, false);
                    MessageBox.Show("Database properties was successfully changed", "DataBuilder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (VistaDBException ex)
            {
                VistaDBErrorBox.Show(ex, System.Windows.Forms.Application.ProductName);
            }
            catch (Exception)
            {
                Debug.Assert(false, "Unhandled exception happened in ChangeDBProperties  method");
                ClearDatabase();
            }
        }

        /// <summary>
        /// Only stores the settings for a later OpenDatabase(false) call and opens nothing. The
        /// name is made absolute so that the recent-paths comparison and the current-directory
        /// change in OpenDatabase both work on a full path.
        /// </summary>
        public void SetDDAConnectionParamethres(string dbName, string pwd, VistaDBDatabaseOpenMode mode, bool isolatedStorage)
        {
            fileName = Path.GetFullPath(dbName);			
            password = pwd;
            AccessMode = mode;
            this.isolatedStorage = isolatedStorage;
        }

        /// <summary>
        /// With showDialog false no dialog is shown, and the fileName already stored by
        /// OpenDB_Click or SetDDAConnectionParamethres is used. Each loop pass tries one open.
        /// Success updates the access-mode button, title, event handler, transaction level and
        /// tree, then returns true. A password error prompts and retries. A format error offers a
        /// pack, then retries once the pack succeeds. Any other VistaDB error is shown, drops the
        /// path from the recent list and returns false.
        /// </summary>
        public bool OpenDatabase(bool showDialog)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.FileName = String.Empty;
                openFileDialog.Filter = @"VistaDB 3 database files |*.vdb3";
                openFileDialog.InitialDirectory = Environment.CurrentDirectory;
                if (showDialog &&
                    openFileDialog.ShowDialog() != DialogResult.OK)
                    return false;

                // A file chosen with the SQL script extension is not opened here, and the method
                // returns false.
                if (Path.GetExtension(openFileDialog.FileName) == sqlScriptFileExtention)
                    return false;

                if (showDialog)
                    fileName = openFileDialog.FileName;
                // Any previously open database is cleared before the first open attempt.
                ClearDatabase();
                bool firstTime = true;
                while (true)
                {
                    try
                    {
                        if (isolatedStorage)
                            database = connection.OpenIsolatedDatabase(fileName, AccessMode, password);
                        else
                            database = connection.OpenDatabase(fileName, AccessMode, password);

                        UpdateAccessModeComboBox();

                        this.Text = Path.GetFileName(fileName) + " - VistaDB Data Builder 3.3";

						database.SetEventHandler(eventHandler);

                        ShowTransactionLevel();
                        OnDatabaseManipulation(true, ReadOnly);

                        // The saved configuration is loaded before the tree is filled, and only
                        // when the automatic-open option is on.
                        if (autoOpenConfigFile)
                            LoadDBConfiguration(false);

                        FillTreeView();

                        // A successful open moves this path to the top of the recent-files list.
                        UpdateLastPathsArray(fileName, true);

                        // this should never happen but added to handle the unusual...
                        try
                        {
                            // The file dialogs in this file start at Environment.CurrentDirectory,
                            // so the next dialog opens in this database's folder.
                            Environment.CurrentDirectory = Path.GetDirectoryName(Path.GetFullPath(fileName));
                        }
                        catch (ArgumentException)
                        {
                            Environment.CurrentDirectory = Environment.CurrentDirectory;
                        }
                        return true;
                    }
                    catch (VistaDBException v)
                    {
                        if (v.Contains(116L))
                        {
                            // The first password prompt appears without an error box. After a
                            // password has been entered and rejected, the error is shown before
                            // prompting again.
                            if (!firstTime)
                                VistaDBErrorBox.Show(v, "Logon error");

                            using (PasswordInputForm passwordInputForm = new PasswordInputForm())
                            {
                                if (passwordInputForm.ShowDialog() != DialogResult.OK)
                                    return false;
                                // An empty entry is stored as null for the next attempt. Clearing
                                // firstTime makes any further rejection visible to the user.
                                password = passwordInputForm.Password.Equals(String.Empty) ? null : passwordInputForm.Password;
                                firstTime = false;
                            }

                            continue;
                        }
                        if (v.Contains(50L))
                        {
                            if (MessageBox.Show("Database format has changed. Database should be packed. Pack now?", Application.ProductName, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return false;
                            }

                            // A failed or refused pack ends the open with false. A successful pack
                            // loops back and tries the open again.
                            if (!PackDatabase(fileName, password))
                                return false;

                            continue;
                        }
                        VistaDBErrorBox.Show(v, "Open database");
                        // Passing false removes the path from the recent list when it is present
                        // there.
                        UpdateLastPathsArray(fileName, false);

                        return false;
                    }
                    catch
                    {
                        Debug.Assert(false, "Unhandled exception happened in OpenDatabase method");
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new database from the values in CreateDBForm. The current database is cleared,
        /// and any existing file at the chosen path is deleted before creating. The new database
        /// becomes the open one, and its path is added to the recent list. VistaDB errors are
        /// shown; other exceptions only raise a debug assertion.
        /// </summary>
        private void CreateDatabase()
        {
            try
            {
                CreateDBForm dbForm = new CreateDBForm();
                if (dbForm.ShowDialog() != DialogResult.OK)
                    return;

                ClearDatabase();

                if (File.Exists(dbForm.FileName))
                    File.Delete(dbForm.FileName);

                string fn = Path.GetFullPath(dbForm.FileName);
                string pass = dbForm.Password;
                // The database is created exclusive only when the current access mode is
                // ExclusiveReadWrite; every other mode passes false.
                bool exclusive = AccessMode == VistaDBDatabaseOpenMode.ExclusiveReadWrite;
				database = connection.CreateDatabase(fn, exclusive, pass, 
                    dbForm.PageSize, dbForm.LCID, dbForm.CaseSensitive);
                database.Description = dbForm.Description;
                // fileName comes from the created database's Name, not from the form value, while
                // the password comes from the form.
                fileName = database.Name;
                password = pass;

                OnDatabaseManipulation(true, ReadOnly);
                FillTreeView();

                // Makes the new database's folder the current directory, which is where the next
                // file dialog starts.
                Directory.SetCurrentDirectory(Path.GetDirectoryName(fileName));

                UpdateLastPathsArray(fileName, true);
            }
            catch (VistaDBException v)
            {
                VistaDBErrorBox.Show(v, "Create Database");
            }
            catch
            {
                Debug.Assert(false, "Unhandled exception int the create database method");
            }
        }

        /// <summary>
        /// Deletes every row of the table named by currentTableSchema after a Yes/No confirmation.
        /// If no database is open, nothing happens after the prompt. The finally block closes the
        /// table even when a delete fails partway, and rows deleted before the failure stay
        /// deleted.
        /// </summary>
        public void DeleteAllRecords()
        {
            if (MessageBox.Show("*Warning* This action will delete ALL rows in this table. Do you wish to continue?", Application.ProductName, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation) == DialogResult.No)
                return;

            IVistaDBTable table = null;

            try
            {
                if (database == null)
                    return;

                table = database.OpenTable(currentTableSchema.Name, true, ReadOnly);

                // The loop never calls Next. It relies on Delete leaving the cursor on the
                // following row, or at end of table once the last row is gone.
                table.First();

                while (!table.EndOfTable)
                    table.Delete();
            }
            catch (VistaDBException v)
            {
                VistaDBErrorBox.Show(v, "Delete records");
            }
            catch
            {
                Debug.Assert(true, "Unhandled exception in the DeleteAllRecords method");
            }
            finally
            {
                if (table != null)
                    table.Close();
            }
        }

        /// <summary>
        /// Rebuilds the toolbar drop-down and the Reopen menu from lastPaths, in list order, so
        /// index 0 comes first. Each item's text is a full path. OpenDB_Click reads that text back
        /// through sender.ToString() to know which file to open.
        /// </summary>
        private void ShowDBPaths()
        {
            toolStripSplitButtonOpen.DropDownItems.Clear();
            ReopenDBMenuItem.DropDownItems.Clear();

            EventHandler onClickHandler;
            foreach (string val in lastPaths)
            {
                onClickHandler = new EventHandler(OpenDB_Click);
                toolStripSplitButtonOpen.DropDownItems.Add(val, null, onClickHandler);
                ReopenDBMenuItem.DropDownItems.Add(val, null, onClickHandler);
            }
        }

        /// <summary>
        /// Keeps lastPaths in most-recent-first order. Matching is an exact, case-sensitive string
        /// comparison. A successful open moves an existing entry to the front; an entry already at
        /// index 0 stays put. A new path is inserted at the front, after dropping the last entry
        /// when the list has reached maxPathsCount and holds more than one path. For example, with
        /// a maximum of 4 and the list [a,b,c,d], opening e gives [e,a,b,c] and opening c gives
        /// [c,a,b,d]. A failed open removes the path. Both menus are then rebuilt, and any
        /// exception is swallowed.
        /// </summary>
        private void UpdateLastPathsArray(string dbFileName, bool successed)
        {
            try
            {
                bool foundPos = false;
                int count;

                // After the loop, count is the index of the match when foundPos is true; otherwise
                // it equals the original list length.
                int j = lastPaths.Count;
                for (count = 0; count < j; count++ )
                    if (dbFileName == lastPaths[count].ToString())
                    {
                        foundPos = true;
                        break;
                    }

                if (successed)
                {
                    if (foundPos)
                    {

                        if (count > 0)
                        {
                            lastPaths.RemoveAt(count);
                            lastPaths.Insert(0, dbFileName);
                        }
                    }
                    else
                    {
                        // With more than one entry, the list's length stays at maxPathsCount once
                        // it is full.
                        if (lastPaths.Count >= maxPathsCount && lastPaths.Count > 1)
                            lastPaths.RemoveAt(lastPaths.Count - 1);

                        lastPaths.Insert(0, dbFileName);
                    }
                }
                else
                {
                    if (foundPos)
                    {
                        lastPaths.RemoveAt(count);
                    }
                }
                ShowDBPaths();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Closes every child window and then empties childForms. The flag stays set while the
        /// children close, so a CloseChildForm call during this loop skips removing from and
        /// disposing through the collection being enumerated. The finally block resets the flag
        /// even if a Close call throws.
        /// </summary>
        private void CloseAllWindows()
        {
            try
            {
                closingFromMain = true;
                foreach (System.Windows.Forms.Form childForm in childForms.Values)
                {
                    childForm.Close();
                }

                childForms.Clear();
            }
            finally
            {
                closingFromMain = false;
            }
        }
        
        /// <summary>
        /// Disposes the SQL text box and forgets it. Calling again does nothing, because the field
        /// is already null.
        /// </summary>
        private void HideSqlTextBox()
        {
            if (sqlTextBox == null)
                return;
            sqlTextBox.Dispose();
            sqlTextBox = null;
        }

        /// <summary>
        /// Hides the control that currentInfo says is showing. Indexes, Constraints and ForeighKeys
        /// share tableObjectsManagerForm. Every other value, including None and the list-based info
        /// types, hides listViewMain. currentInfo is then reset to None.
        /// </summary>
        private void ClearRightPanel()
        {
            switch (currentInfo)
            {
                case TypeOfInfo.Database:
                    databasePropertyForm.Hide();
                    break;

                case TypeOfInfo.SQL:
                    sqlForm.Hide();
                    break;

                case TypeOfInfo.Data:
                    dataForm.Hide();
                    break;
                    
                case TypeOfInfo.ViewData:
                    // The view grid is created lazily by ShowViewDataGrid, so it may not exist
                    // yet.
                    if ( dataGridView != null )
                        dataGridView.Hide();
                    break;

                case TypeOfInfo.Indexes:
                case TypeOfInfo.Constraints:
                case TypeOfInfo.ForeighKeys:

                    tableObjectsManagerForm.Hide();
                    break;

                default:
                    listViewMain.Hide();
                    break;
            }
            currentInfo = TypeOfInfo.None;
        }

        /// <summary>
        /// Reports the screen position and size of the control that currentInfo says is showing,
        /// using the same mapping as ClearRightPanel. For ViewData with no grid yet created, both
        /// ref arguments are left as the caller passed them.
        /// </summary>
        private void GetRightPanelSize(ref Point ScreenPosition, ref Size WindowSize)
        {
            switch (currentInfo)
            {
                case TypeOfInfo.Database:

                    WindowSize = databasePropertyForm.Size;
                    ScreenPosition = databasePropertyForm.PointToScreen(databasePropertyForm.Location);
                    break;

                case TypeOfInfo.SQL:

                    WindowSize = sqlForm.Size;
                    ScreenPosition = sqlForm.PointToScreen(sqlForm.Location);
                    break;

                case TypeOfInfo.Data:

                    WindowSize = dataForm.Size;
                    ScreenPosition = dataForm.PointToScreen(dataForm.Location);
                    break;

                case TypeOfInfo.ViewData:
     
                    if ( dataGridView != null )
                    {
                        WindowSize = dataGridView.Size;
                        ScreenPosition = dataGridView.PointToScreen(dataGridView.Location);
                    }
                    break;

                case TypeOfInfo.Indexes:
                case TypeOfInfo.Constraints:
                case TypeOfInfo.ForeighKeys:

                    WindowSize = tableObjectsManagerForm.Size;
                    ScreenPosition = tableObjectsManagerForm.PointToScreen(tableObjectsManagerForm.Location);
                    break;

                default:

                    WindowSize = listViewMain.Size;
                    ScreenPosition = listViewMain.PointToScreen(listViewMain.Location);
                    break;
            }
        }

        /// <summary>
        /// Indexes AccessModeStrings and AccessModeImages by the integer value of database.Mode.
        /// Both collections must therefore follow the order of that enum's values.
        /// </summary>
        private void UpdateAccessModeComboBox()
        {
            int index = (int)database.Mode;
            toolStripDropDownButtonAccessMode.Text = (string)AccessModeStrings[index];
            toolStripDropDownButtonAccessMode.Image = AccessModeImages[index].ToBitmap();
        }

        /// <summary>
        /// The previous panel is hidden only when it is a different view. Showing database info
        /// again just refreshes the property form.
        /// </summary>
        private void ShowDatabaseInfo()
        {
            if (currentInfo != TypeOfInfo.Database)
                ClearRightPanel();

            databasePropertyForm.UpdateInfo();
            databasePropertyForm.Show();
            currentInfo = TypeOfInfo.Database;
        }

        /// <summary>
        /// Switching from another view hides that view. Reshowing the data view instead removes the
        /// old binding before the new source is set. The table name is the text of the selected
        /// node's parent, so the selected node must sit directly under a table node.
        /// </summary>
        private void ShowDataWnd()
        {
            if (currentInfo != TypeOfInfo.Data)
                ClearRightPanel();
            else
                dataForm.ClearDataBinding();

            dataForm.SetDataSource(database, mainTreeView.SelectedNode.Parent.Text, false, 
				ReadOnly, optimisticLock, nullText, nullFont, nullColor, cacheSize, dbConfig );            
            currentInfo = TypeOfInfo.Data;
        }

        /// <summary>
        /// currentInfo is set before the selection check. When the selected node has no parent, the
        /// state therefore becomes ViewData with nothing shown. The grid is built once: it is
        /// docked to fill the right panel, read-only, with cell and row error display off and data
        /// errors routed to GridDataError. Later calls only swap its DataSource.
        /// </summary>
        private void ShowViewDataGrid()
        {
            if (currentInfo != TypeOfInfo.ViewData)
                ClearRightPanel();

            currentInfo = TypeOfInfo.ViewData;

            if (mainTreeView.SelectedNode == null || mainTreeView.SelectedNode.Parent == null)
                return;

            string viewName = mainTreeView.SelectedNode.Parent.Text;

            DataTable viewTable = LoadViewsInformation(viewName, true);

            if (dataGridView == null)
            {
                dataGridView = new System.Windows.Forms.DataGridView();
                dataGridView.Parent = mainSplitContainer.Panel2; 
                dataGridView.ShowCellErrors = false;
                dataGridView.ShowRowErrors = false;
                dataGridView.ReadOnly = true;
                dataGridView.DataError += new DataGridViewDataErrorEventHandler(GridDataError);
                dataGridView.Dock = DockStyle.Fill;
            }

            dataGridView.DataSource = viewTable;
            dataGridView.Show();
        }
        
        /// <summary>
        /// Removes the child's entry from the main menu in every case. The childForms entry is
        /// removed and the form disposed only when the close did not start from CloseAllWindows,
        /// which clears the whole collection itself.
        /// </summary>
        public void CloseChildForm(System.Windows.Forms.Form childForm)
        {
            Debug.Assert(childForm != null, "Reference to the childForm can't be null in the CloseChildForm method");
            DeleteChildWndFromMainMenu(childForm.Text);

            if (closingFromMain)
                return;

            childForms.Remove(childForm.Text);
            childForm.Dispose();
        }

        /// <summary>
        /// Always hides the current panel, even when it is already the SQL view. Saving a query is
        /// enabled from here on, and the SQL form receives the open database and configuration.
        /// </summary>
        public void ShowSQLWnd()
        {
            ClearRightPanel();
            saveQueryToolStripMenuItem.Enabled = true;
            toolStripButtonSaveSQL.Enabled = true;
            sqlForm.SetConnection(database, dbConfig);
            sqlForm.Show();
            currentInfo = TypeOfInfo.SQL;
        }

        /// <summary>
        /// The three table-object types share one form. Moving between them only reinitialises that
        /// form. Arriving from any other view hides the previous panel and shows the form after
        /// initialisation. The schema of the table named by the selected node's parent is reloaded
        /// either way. For Relationships a null table name is passed instead.
        /// </summary>
        private void ShowTableObjectsManager(TypeOfInfo newType)
        {
            if (currentInfo != TypeOfInfo.Indexes && 
                currentInfo != TypeOfInfo.Constraints &&
                currentInfo != TypeOfInfo.ForeighKeys)
            {
                ClearRightPanel();

                currentTableSchema = LoadTableSchema(mainTreeView.SelectedNode.Parent.Text, false);

                tableObjectsManagerForm.InitializeForm(newType, database, 
                    (newType != TypeOfInfo.Relationships) ? currentTableSchema.Name : null, true, ReadOnly);
                
                tableObjectsManagerForm.Show();
            }
            else
            {
                currentTableSchema = LoadTableSchema(mainTreeView.SelectedNode.Parent.Text, false);
                tableObjectsManagerForm.InitializeForm(newType, database,
                    (newType != TypeOfInfo.Relationships) ? currentTableSchema.Name : null, true, ReadOnly);
            }

            currentInfo = newType;
        }

        /// <summary>
        /// Fills listViewMain for the list-based info types. Coming from a view that owns its own
        /// panel hides that panel and shows the list. Layout is suspended during the refill and
        /// resumed in finally. Each Get method receives true when the requested type differs from
        /// the one currently shown. The table name is read from the selected node, its parent or
        /// its grandparent, depending on how deep that node type sits in the tree. A VistaDB error
        /// rebuilds the tree and leaves currentInfo unchanged.
        /// </summary>
        private void ShowInfoGrid( TypeOfInfo infoType )
        {
            try
            {
                if (currentInfo == TypeOfInfo.Constraints || 
                    currentInfo == TypeOfInfo.Data ||
                    currentInfo == TypeOfInfo.Database ||
                    currentInfo == TypeOfInfo.Indexes ||
                    currentInfo == TypeOfInfo.ForeighKeys ||
                    currentInfo == TypeOfInfo.SQL ||
                    currentInfo == TypeOfInfo.ViewData)
                {
                    ClearRightPanel();
                    listViewMain.Show();
                }

                listViewMain.SuspendLayout();

                switch (infoType)
                {
                    case TypeOfInfo.Table:
                        currentTableSchema = LoadTableSchema(mainTreeView.SelectedNode.Text, false);
                        GetTableProperty();
                        break;

                    case TypeOfInfo.Tables:
                        GetTablesProperty();
                        break;

                    case TypeOfInfo.Index:
                        currentTableSchema = LoadTableSchema(mainTreeView.SelectedNode.Parent.Parent.Text, false);
                        GetIndexProperty(currentInfo != TypeOfInfo.Index);
                        break;

                    case TypeOfInfo.Column:
                        currentTableSchema = LoadTableSchema(mainTreeView.SelectedNode.Parent.Parent.Text, false);
                        GetColumnProperty(currentInfo != TypeOfInfo.Column);
                        break;

                    case TypeOfInfo.Columns:
                        currentTableSchema = LoadTableSchema(mainTreeView.SelectedNode.Parent.Text, false);
                        GetColumnsProperty();
                        break;

                    case TypeOfInfo.Constraint:
                        currentTableSchema = LoadTableSchema(mainTreeView.SelectedNode.Parent.Parent.Text, false);
                        GetConstraintProperty(currentInfo != TypeOfInfo.Constraint);
                        break;

                    case TypeOfInfo.Views:
                        GetViewsInformation();
                        break;

                    case TypeOfInfo.View:
                        GetViewInformation();
                        break;

                    case TypeOfInfo.ViewColumns:
                        GetViewColumnsInformation(currentInfo != TypeOfInfo.ViewColumns);
                        break;

                    case TypeOfInfo.ViewColumn:
                        GetViewColumnInformation(currentInfo != TypeOfInfo.ViewColumn);
                        break;

                    case TypeOfInfo.Relationships:
                        GetRelationshipsInformation(currentInfo != TypeOfInfo.Relationships);
                        break;

                    case TypeOfInfo.Relationship:
                        GetRelationshipInformation(currentInfo != TypeOfInfo.Relationship);
                        break;

                    case TypeOfInfo.Assembly:
                        GetAssemblyInformation(currentInfo != TypeOfInfo.Assembly);
                        break;

                    case TypeOfInfo.Assemblies:
                        GetAssembliesInformation(currentInfo != TypeOfInfo.Assemblies);
                        break;

                    case TypeOfInfo.ClrProcs:
                        GetCLRProcsInformation(currentInfo != TypeOfInfo.ClrProcs);
                        break;

                    case TypeOfInfo.ClrProc:
                        GetCLRProcInformation(currentInfo != TypeOfInfo.ClrProc);
                        break;

                    case TypeOfInfo.Triggers:
                        GetTriggersInformation(currentInfo != TypeOfInfo.Triggers);
                        break;

                    case TypeOfInfo.Trigger:
                        GetTriggerInformation(currentInfo != TypeOfInfo.Trigger);
                        break;

                    case TypeOfInfo.StoredProcs:
                        GetStoredProcsInfo(currentInfo != TypeOfInfo.StoredProcs);
                        break;

                    case TypeOfInfo.StoredProc:
                        GetStoredProcInfo(currentInfo != TypeOfInfo.StoredProc);
                        break;

                    case TypeOfInfo.Udf:
                        GetUdfInfo(currentInfo != TypeOfInfo.Udf);
                        break;

                    case TypeOfInfo.Udfs:
                        GetUdfsInfo(currentInfo != TypeOfInfo.Udfs);
                        break;

                    case TypeOfInfo.Programmability:
                        GetProgrammabilityInfo(currentInfo != TypeOfInfo.Programmability);
                        break;

                    case TypeOfInfo.StoredProcParams:
                        GetStoredObjParams(currentInfo != TypeOfInfo.StoredProcParams,
                            mainTreeView.SelectedNode.Parent.Name == KeyStoredProc);
                        break;

                    case TypeOfInfo.StoredProcParam:
                        GetStoredProcParam(currentInfo != TypeOfInfo.StoredProcParam);
                        break;
                }

                currentInfo = infoType;

            }
            catch (VistaDBException )
            {
                FillTreeView();
            }
            finally
            {
                listViewMain.ResumeLayout();
            }
        }

        #region Menu event handlers
        /// <summary>
        /// The clicked recent-files item's text is the full path. It is stored as fileName and
        /// opened without a dialog.
        /// </summary>
        private void OpenDB_Click(object sender, EventArgs e)
        {
            ClearDatabase();
            fileName = sender.ToString();
            OpenDatabase(false);
        }

        private void openVistaDB3DatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDatabase(true);
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateDatabase();
        }

        /// <summary>
        /// Returns null for every call, whatever handler and row are passed.
        /// </summary>
        private Exception OnChangeDBStructure(IVistaDBHandler handler, IVistaDBRow row)
        {
            return null;
        }

        private void dropTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After a successful drop, the table's node is removed and the Relationships node
            // under the root is emptied and refilled. This keeps that list matching the database
            // without the dropped table.
            if (DropTable())
            {
                mainTreeView.SelectedNode.Remove();
                TreeNode relations = mainTreeView.Nodes[0].Nodes[KeyRels];
                relations.Nodes.Clear();
                FillTreeViewNode(TypeOfInfo.Relationships, relations);
            }
        }

        /// <summary>
        /// Exit runs before the settings are saved to the registry.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Exit();
            SaveSettinsToRegister();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            CreateDatabase();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            OpenDatabase(true);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            ClearDatabase();
        }

        /// <summary>
        /// Changes the access mode from the drop-down. The button text, selected index and image
        /// are updated first. With no database open, that is all, although the finally block still
        /// refills the tree. Otherwise the current mode is kept as a fallback, the database is
        /// cleared and then reopened with AccessMode. If that reopen fails, the database is
        /// reopened with the fallback mode, and the previous selection and AccessMode are restored.
        /// If the fallback fails too, the database is cleared.
        /// </summary>
        private void accessModeButton_Click(object sender, EventArgs e)
        {
            VistaDBDatabaseOpenMode launchMode = VistaDBDatabaseOpenMode.ExclusiveReadWrite;
            int index = selAccessItem;
            try
            {
                toolStripDropDownButtonAccessMode.Text = sender.ToString();

                // The index is found by matching the clicked item's text. When no item matches,
                // selAccessItem keeps its previous value.
                for (int c = 0; c < toolStripDropDownButtonAccessMode.DropDownItems.Count; c++)
                    if (toolStripDropDownButtonAccessMode.DropDownItems[c].Text.CompareTo(sender.ToString()) == 0)
                    {
                        selAccessItem = c;
                        break;
                    }

                toolStripDropDownButtonAccessMode.Image = AccessModeImages[selAccessItem].ToBitmap();

                if (database == null)
                    return;

                // copy state to fallback
                if (!database.IsClosed)
                    launchMode = database.Mode;

                // attempt to close current database
                ClearDatabase(true);

                // attempt to open with new state
                if (isolatedStorage)
                    database = connection.OpenIsolatedDatabase(fileName, AccessMode, password);
                else
                    database = connection.OpenDatabase(fileName, AccessMode, password);
                // Transaction level, mode button and database-dependent UI are refreshed only
                // after the reopen succeeded.
                ShowTransactionLevel();
                UpdateAccessModeComboBox();
                OnDatabaseManipulation(true, ReadOnly);
            }
            catch (VistaDBException ex)
            {
                VistaDBErrorBox.Show(ex, "Reopen Database");
                try
                {
                    // attempt to reset state
                    if (isolatedStorage)
                        database = connection.OpenIsolatedDatabase(fileName, launchMode, password);
                    else
                        database = connection.OpenDatabase(fileName, launchMode, password);
                    OnDatabaseManipulation(true, ReadOnly);

                    selAccessItem = index;
                    AccessMode = launchMode;
                }
                catch (VistaDBException exStillNotWorking)
                {
                    VistaDBErrorBox.Show(exStillNotWorking, "Open Database");
                    ClearDatabase();
                }
            }
            catch (Exception)
            {
                Debug.Assert(false, "Unhandled exception happened in OpenDatabase method");
            }
            finally
            {
                FillTreeView();
            }
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            if (DropTable())
            {
                mainTreeView.SelectedNode.Remove();
                TreeNode relations = mainTreeView.Nodes[0].Nodes[KeyRels];
                relations.Nodes.Clear();
                FillTreeViewNode(TypeOfInfo.Relationships, relations);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeDBtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearDatabase();
        }

        private void toolStripSplitButtonOpen_ButtonClick(object sender, EventArgs e)
        {
            OpenDatabase(true);
        }

        private void packDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PackDatabase();
        }

        /// <summary>
        /// Copies the current settings into the options dialog and copies them back only on OK.
        /// Cancel leaves every setting unchanged.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OptionsForm dlg = new OptionsForm())
            {
                dlg.OptimistickLock = optimisticLock;
                dlg.NullCellsText = nullText;
                dlg.AutoOpenConfig = autoOpenConfigFile;
                dlg.AutoSaveConfig = autoSaveConfigFile;
                dlg.CacheSize = cacheSize;
                dlg.NullTextFont = nullFont;
                dlg.NullTextColor = nullColor;
                dlg.AutoOpenDB = autoOpenDatabase;

                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return;

                optimisticLock = dlg.OptimistickLock;
                nullText = dlg.NullCellsText;
                autoOpenConfigFile = dlg.AutoOpenConfig;
                autoSaveConfigFile = dlg.AutoSaveConfig;
                cacheSize = dlg.CacheSize;
                nullColor = dlg.NullTextColor;
                nullFont = dlg.NullTextFont;
                autoOpenDatabase = dlg.AutoOpenDB;
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            SaveDBConfiguration(false);
        }

        private void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDBConfiguration(false);
        }

        private void saveConfigurationAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDBConfiguration(true);
        }

        private void openDatabaseConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadDBConfiguration(true);
        }

        /// <summary>
        /// Only sizes in the normal window state are recorded, so maximising or minimising does not
        /// overwrite the remembered size.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                sizeBeforeResize = Size;
        }

        /// <summary>
        /// As with the size, only locations in the normal state are remembered.
        /// </summary>
        private void MainForm_Move(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                pointBeforeResize = Location;
        }

        /// <summary>
        /// Runs the XML import/export dialog with the list of the database's tables. Any exception
        /// is reported only by its message. The tree is refilled and the root expanded afterwards,
        /// because the import may have changed the database.
        /// </summary>
        private void xMLImportAndExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (database == null)
                return;
            try
            {
                mainTreeView.SelectedNode = mainTreeView.Nodes[0];

                using (XMLForm xmlTransfer = new XMLForm(database))
                {
                    xmlTransfer.AvailableTables = database.EnumTables();
                    xmlTransfer.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                FillTreeView();

                if (mainTreeView.Nodes.Count > 0)
                    mainTreeView.Nodes[0].Expand();
            }
        }

        /// <summary>
        /// A right-click selects the node under the cursor, so the context menu acts on that node.
        /// Clicking empty space gives a null node and clears the selection. Setting the selected
        /// image index to the normal one keeps the icon unchanged on selection.
        /// </summary>
        private void mainTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            TreeView tv = sender as TreeView;

            Point p = tv.PointToClient(Cursor.Position);
            TreeNode node = tv.GetNodeAt(p);
            tv.SelectedImageIndex = tv.ImageIndex;
            tv.SelectedNode = node;
        }

        private void encryptionSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeDatabasePassword();
        }

        private void databasePropertiesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangeDBProperties();
        }

        /// <summary>
        /// Reopens the database only when one is open; otherwise the mode change waits for the next
        /// open.
        /// </summary>
        private void toolStripAccessMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (database != null)
                ReOpenDatabase();
        }

        /// <summary>
        /// OnSelectedNode(false) runs before the selection changes. The SQL text box survives only
        /// when the newly selected node's Name is KeyView or KeyStoredProc.
        /// </summary>
        private void mainTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            OnSelectedNode(false);

            if (e.Node.Name != KeyView && e.Node.Name != KeyStoredProc)
                HideSqlTextBox();
        }

        #endregion

        #region Toolbuttons event handlers
        private void toolStripDropTableButton_Click(object sender, EventArgs e)
        {
            // Same steps as the drop-table menu handlers: the node is removed, and the
            // Relationships list is rebuilt after a successful drop.
            if (DropTable())
            {
                mainTreeView.SelectedNode.Remove();

                TreeNode relations = mainTreeView.Nodes[0].Nodes[KeyRels];
                relations.Nodes.Clear();
                FillTreeViewNode(TypeOfInfo.Relationships, relations);
            }
        }

        private void toolStripMngIndexButton_Click(object sender, System.EventArgs e)
        {
            CreateIndex();
        }

        private void toolStripDelIndex_Click(object sender, EventArgs e)
        {
            DropIndex();
        }

        private void toolStripMngConstraintsButton_Click(object sender, EventArgs e)
        {
            CreateConstraint();
        }

        private void toolStripDelConstraint_Click(object sender, EventArgs e)
        {
            DropConstraint();
        }

        private void toolStripMngFKButton_Click(object sender, EventArgs e)
        {
            CreateFK();
        }

        private void toolStripDelFK_Click(object sender, EventArgs e)
        {
            DropFK();
        }

        #endregion

        #region Tree nodes event handlers
        private void createNewIndexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateIndex();
        }
        #endregion
    }
}
