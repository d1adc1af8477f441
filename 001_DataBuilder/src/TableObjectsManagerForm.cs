/*
 * Manages one table's indexes, constraints or foreign keys in a list, choosing which of the three
 * from the TypeOfInfo passed to InitializeForm, which must run before the list or any command is
 * used. InitializeForm stores the database, table and open flags, relabels the buttons and menu
 * items, and fills the list through FillMainListView, which also reloads the cached table schema.
 * Add, Modify and Delete each show an edit dialog or a confirmation, open the table through
 * VistaDB and apply the change, then ask the parent MainForm to refresh its current node and
 * reload the list. Buttons and context-menu items both route to these three methods, and selection
 * changes enable modify and drop only when the form is not read-only.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using DataBuilder.Properties;

using DataBuilder.Extra;

namespace DataBuilder
{
    public partial class TableObjectsManagerForm : Form
    {
        /// <summary>
        /// Database whose table schema is read and changed; set by InitializeForm or by the public
        /// Delete overload.
        /// </summary>
        IVistaDBDatabase db;
        /// <summary>
        /// Name of the one table whose objects are listed and edited; every OpenTable and
        /// TableSchema call uses it.
        /// </summary>
        string tableName;
        /// <summary>
        /// Open flags passed to OpenTable by TestExpression, Delete and Modify; Add always opens
        /// the table exclusive and writable instead.
        /// </summary>
        bool exclusive;
        /// <summary>
        /// When true, the add button is disabled and selection changes never enable modify or drop.
        /// </summary>
        bool readOnly;
        /// <summary>
        /// Chooses which kind of table object the list shows and which branch each command takes.
        /// </summary>
        TypeOfInfo typeOfInfo;
        /// <summary>
        /// Supplies RunDDLSQL for ExecSQL and UpdateCurrentNode, which every successful change
        /// calls so the main form reflects the new schema.
        /// </summary>
        MainForm parent;

        /// <summary>
        /// Schema snapshot from the last FillMainListView call; Modify looks up index and foreign
        /// key details here and Add counts its indexes for a default name, so it is only as current
        /// as the last refresh.
        /// </summary>
        IVistaDBTableSchema tblSchema = null;
            
        public TableObjectsManagerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The image list becomes the list's small images; the fixed image indexes used when
        /// filling rows point into it, so it must hold enough images for them.
        /// </summary>
        public TableObjectsManagerForm(ImageList imageList, MainForm parent) : this()
        {
            this.listViewObjects.SmallImageList = imageList;
            this.parent = parent;
        }
        

        /// <summary>
        /// Stores the context for later commands, relabels the three buttons and their matching
        /// context-menu items for the chosen kind (first item adds, second modifies, third drops),
        /// then builds the columns and rows. Always returns true.
        /// </summary>
        internal Boolean InitializeForm(TypeOfInfo typeInfo, IVistaDBDatabase db, string tableName, bool exclusive, bool readOnly)
        {
            typeOfInfo = typeInfo;
            this.db = db;
            this.tableName = tableName;
            this.exclusive = exclusive;
            this.readOnly = readOnly;
            // Modify and drop start disabled from the designer and are enabled only by a
            // selection, so only the add button depends on this flag here.
            buttonAdd.Enabled = !readOnly;
            switch (typeOfInfo)
            {
                case TypeOfInfo.Indexes:
                        this.buttonAdd.Text = "Add Index";
                        firstToolStripMenuItem.Text = "Add Index";
                        this.buttonDel.Text = "Drop Index";
                        thirdToolStripMenuItem.Text = "Drop Index";
                        this.buttonMod.Text = "Modify Index";
                        secondToolStripMenuItem.Text = "Modify Index";
                        break;
                case TypeOfInfo.Constraints:
                        this.buttonAdd.Text = "Add Constraint";
                        firstToolStripMenuItem.Text = "Add Constraint";
                        this.buttonDel.Text = "Drop Constraint";
                        thirdToolStripMenuItem.Text = "Drop Constraint";
                        this.buttonMod.Text = "Modify Constraint";
                        secondToolStripMenuItem.Text = "Modify Constraint";
                        break;
                case TypeOfInfo.ForeighKeys:
                        this.buttonAdd.Text = "Add Foreign Key";
                        firstToolStripMenuItem.Text = "Add Foreign Key";
                        this.buttonDel.Text = "Drop Foreign Key";
                        thirdToolStripMenuItem.Text = "Drop Foreign Key";
                        this.buttonMod.Text = "Modify Foreign Key";
                        secondToolStripMenuItem.Text = "Modify Foreign Key";
                        break;
            }
            // True rebuilds the column headers; this is the only call that passes true, so later
            // refreshes keep the columns and their widths.
            FillMainListView(true, false);

            return true;
        }

        /// <summary>
        /// Selects the first row whose text equals objName under the database culture and returns
        /// true; returns false when no row matches, leaving the selection as it was.
        /// </summary>
        internal Boolean SelectCurrentObject(string objName)
        {
            for(int i = 0; i < this.listViewObjects.Items.Count; i++)
            {
                // The false argument makes the comparison case-sensitive, so "IX_A" does not match
                // "ix_a".
                if (string.Compare(this.listViewObjects.Items[i].Text, objName, false, this.db.Culture) == 0)
                {
                    this.listViewObjects.Items[i].Selected = true;
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Handed to IndexEditForm as a TestSQLExpressionDelegate so the dialog can check a key
        /// expression against the real table. Returns true when Evaluate accepts the expression; a
        /// VistaDB error is shown and gives false, while other exceptions reach the caller.
        /// </summary>
        internal Boolean TestExpression(String expression)
        {
            try
            {
                // The table is opened with the stored flags and disposed as soon as the check
                // ends, so no handle stays open while the dialog waits.
                using(IVistaDBTable tbl = db.OpenTable(tableName, exclusive, readOnly))
                {
                    tbl.Evaluate(expression);
                    return true;
                }
            }
            catch (VistaDBException exc)
            {
                VistaDBErrorBox.Show(exc, "Key Expression is invalid");
                return false;
            }
        }


        /// <summary>
        /// Passes DDL text to the parent form and returns whatever count it reports.
        /// </summary>
        internal Int32 ExecSQL(String sql)
        {
            return parent.RunDDLSQL(sql);
        }
        /// <summary>
        /// Clears the rows, and the columns too when updateColumns is true, then adds one row per
        /// object of the current kind, with the name as item text and each property as a subitem.
        /// Rows go into the designer's groups by position: 0 for indexes, 1 for constraints, 2 for
        /// relationships. Modify reads constraint values back from these subitems by position, so
        /// column order and subitem order must stay in step.
        /// </summary>
        private void FillMainListView(Boolean updateColumns, Boolean updateTreeView)
        {
            // The schema is read fresh on every call, so objects changed by Add, Modify or Delete
            // show up in the list.
            tblSchema = db.TableSchema(tableName);
            if (updateColumns) this.listViewObjects.Columns.Clear();
            this.listViewObjects.Items.Clear();
            ListViewItem lvi;
            switch (typeOfInfo)
            {
                case TypeOfInfo.Constraints:
                    if (updateColumns)
                    {
                        listViewObjects.Columns.Add("Name", 150);
                        listViewObjects.Columns.Add("Expression", 100);
                        listViewObjects.Columns.Add("Description", 100);
                        // The flag columns get no width here and are fitted to their header text
                        // once the rows are in.
                        listViewObjects.Columns.Add("Affects Insertion");
                        listViewObjects.Columns.Add("Affects Update");
                        listViewObjects.Columns.Add("Affects Delete");
                    }
                    foreach (IVistaDBConstraintInformation ci in tblSchema.Constraints.Values)
                    {
                        // The second argument is an image index into the list passed to the
                        // constructor.
                        lvi = this.listViewObjects.Items.Add(ci.Name, 7);
                        lvi.Group = this.listViewObjects.Groups[1];
                        lvi.SubItems.Add(ci.Expression);
                        lvi.SubItems.Add(ci.Description);
                        lvi.SubItems.Add(ci.AffectsInsertion ? "Yes" : "No");
                        lvi.SubItems.Add(ci.AffectsUpdate ? "Yes" : "No");
                        lvi.SubItems.Add(ci.AffectsDelete ? "Yes" : "No");
                    }
                    if (updateColumns)
                    {
                        listViewObjects.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[4].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[5].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                    break;
                case TypeOfInfo.Indexes:
                    if (updateColumns)
                    {
                        listViewObjects.Columns.Add("Name", 150);
                        listViewObjects.Columns.Add("Primary");
                        listViewObjects.Columns.Add("Unique");
                        listViewObjects.Columns.Add("FKConstraint");
                        listViewObjects.Columns.Add("V-index");
                        listViewObjects.Columns.Add("FTS");
                        listViewObjects.Columns.Add("KeyExpression", 100);
                        listViewObjects.Columns.Add("ForExpression", 100);
                    }
                    IVistaDBIndexInformation i;
                    // Two passes over the same index set: the first adds only primary indexes so
                    // they head the list, the second adds all the rest.
                    foreach (object o in tblSchema.Indexes.Values)
                    {
                        i = (IVistaDBIndexInformation)o;
                        if (!i.Primary)
                            continue;
                        lvi = this.listViewObjects.Items.Add(i.Name, 4);
                        lvi.Group = this.listViewObjects.Groups[0];
                        lvi.SubItems.Add(i.Primary ? "Yes" : "No");
                        lvi.SubItems.Add(i.Unique ? "Yes" : "No");
                        lvi.SubItems.Add(i.FKConstraint ? "Yes" : "No");
                        lvi.SubItems.Add(i.VIndex ? "Yes" : "No");
                        lvi.SubItems.Add(i.FTS ? "Yes" : "No");
                        lvi.SubItems.Add(i.KeyExpression);
                        lvi.SubItems.Add(i.ForExpression);
                    }
                    foreach (object o in tblSchema.Indexes.Values)
                    {
                        i = (IVistaDBIndexInformation)o;
                        if (i.Primary)
                            continue;
                        // Non-primary rows use image 3, or image 6 when the index is unique.
                        int imgIndex = 3;
                        if (i.Unique)
                            imgIndex = 6;
                        lvi = this.listViewObjects.Items.Add(i.Name, imgIndex);
                        lvi.Group = this.listViewObjects.Groups[0];
                        lvi.SubItems.Add(i.Primary ? "Yes" : "No");
                        lvi.SubItems.Add(i.Unique ? "Yes" : "No");
                        lvi.SubItems.Add(i.FKConstraint ? "Yes" : "No");
                        lvi.SubItems.Add(i.VIndex ? "Yes" : "No");
                        lvi.SubItems.Add(i.FTS ? "Yes" : "No");
                        lvi.SubItems.Add(i.KeyExpression);
                        lvi.SubItems.Add(i.ForExpression);
                    }
                    // Only columns 1 to 5, the Yes/No flags, are fitted to their headers; the name
                    // and expression columns keep their fixed widths.
                    if (updateColumns)
                    {
                        listViewObjects.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[4].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[5].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                    break;
                case TypeOfInfo.ForeighKeys:
                    if (updateColumns)
                    {
                        listViewObjects.Columns.Add("Name", 150);
                        listViewObjects.Columns.Add("Description");
                        listViewObjects.Columns.Add("Primary Table");
                        listViewObjects.Columns.Add("Foreign Key");
                        listViewObjects.Columns.Add("Foreign Table");
                        listViewObjects.Columns.Add("Update Integrity");
                        listViewObjects.Columns.Add("Delete Integrity");
                    }
                    foreach (IVistaDBRelationshipInformation ri in tblSchema.ForeignKeys.Values)
                    {
                        lvi = this.listViewObjects.Items.Add(ri.Name, 8);
                        lvi.Group = this.listViewObjects.Groups[2];
                        lvi.SubItems.Add(ri.Description);
                        lvi.SubItems.Add(ri.PrimaryTable);
                        lvi.SubItems.Add(ri.ForeignKey);
                        lvi.SubItems.Add(ri.ForeignTable);
                        // Integrity rules are shown by their enum names.
                        lvi.SubItems.Add(ri.UpdateIntegrity.ToString());
                        lvi.SubItems.Add(ri.DeleteIntegrity.ToString());
                    }
                    if (updateColumns)
                    {
                        // Columns 1 to 6 are fitted to their headers; the name column keeps its
                        // width of 150.
                        listViewObjects.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[4].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[5].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                        listViewObjects.Columns[6].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the add dialog for the current kind with a suggested name, creates the object on a
        /// table opened exclusive and writable, tells the parent to refresh and reloads the list.
        /// message is set before any library call so a VistaDB error box names the step that
        /// failed; any other exception only trips a debug assertion and is otherwise swallowed.
        /// </summary>
        public void Add()
        {
            string message = string.Empty;
            try
            {
                switch (typeOfInfo)
                {
                    case TypeOfInfo.Constraints:
                        {
                            message = "Constraint creation error";
                            using (ConstraintsEditForm frm = new ConstraintsEditForm())
                            {
                                frm.Text = "Add Constraint";
                                // The default name counts the current constraints: for table
                                // Orders with two constraints it is "Orders.NewConstraint3".
                                frm.ConstrName = string.Format("{0}.NewConstraint{1}", tableName, Convert.ToString(this.db.TableSchema(tableName).Constraints.Count + 1));
                                // Cancel here leaves only the switch, so the list is still
                                // reloaded; the index and foreign key branches return straight
                                // away on cancel.
                                if (frm.ShowDialog() == DialogResult.Cancel)
                                    break;
                                // Opened exclusive and writable whatever the stored flags say.
                                using (IVistaDBTable createTable = db.OpenTable(tableName, true, false))
                                {
                                    createTable.CreateConstraint(frm.ConstrName, frm.ConstrExpression, frm.ConstrDescription, frm.AddIns, frm.AffUpd, frm.AffDef);
                                }
                                parent.UpdateCurrentNode();
                            }
                        }
                        break;
                    case TypeOfInfo.Indexes:
                        {
                            message = "Index creation error";
                            using (IndexEditForm frm = new IndexEditForm(new TestSQLExpressionDelegate(this.TestExpression)))
                            {
                                frm.Text = "Add Index";
                                frm.TableColumns = db.TableSchema(tableName);
                                // Counts indexes in the cached schema, so with three indexes the
                                // suggestion is "NewIndex4".
                                frm.IndexName = "NewIndex" + Convert.ToString(tblSchema.Indexes.Count + 1);
                                if (frm.ShowDialog() == DialogResult.Cancel)
                                    return;
                                using (IVistaDBTable createTable = db.OpenTable(tableName, true, false))
                                {
                                    // Full-text indexes take only a name and key expression; every
                                    // other type also passes the primary and unique choices.
                                    switch (frm.IndexType)
                                    {
                                        case IndexType.Fts:
                                            createTable.CreateFTSIndex(frm.IndexName, frm.KeyExpression);
                                            break;
                                        default:
                                            createTable.CreateIndex(frm.IndexName, frm.KeyExpression, frm.PK, frm.Unique);
                                            break;
                                    }
                                }
                                parent.UpdateCurrentNode();
                            }
                        }
                        break;
                    case TypeOfInfo.ForeighKeys:
                        {
                            message = "Foreign key creation error";
                            using (RelationShipEditForm frm = new RelationShipEditForm(db, tableName))
                            {
                                frm.Text = "Add Foreign Key";
                                // Counted over all relationships in the database rather than this
                                // table's foreign keys: with five in the database the suggestion
                                // is "ForeignKey6".
                                frm.RelName = "ForeignKey" + Convert.ToString(db.Relationships.Count + 1);
                                // The table being managed is preset as the foreign table of the
                                // new relationship.
                                frm.ForeinTableName = tableName;
                                if (frm.ShowDialog() == DialogResult.Cancel)
                                    return;
                                using (IVistaDBTable createTable = db.OpenTable(tableName, true, false))
                                {
                                    createTable.CreateForeignKey(frm.RelName, frm.ForeignKey, frm.PrimaryTableName, frm.UpdateIntegrity, frm.DeleteIntegrity, frm.RelDesc);
                                }
                                parent.UpdateCurrentNode();
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Runs after each kind's change and after a constraint cancel, with false so the
                // columns stay as built.
                FillMainListView(false, true);
            }
            catch (VistaDBException exc)
            {
                VistaDBErrorBox.Show(exc, message);
            }
            catch (Exception)
            {
                Debug.Assert(false, "Unhandled exception from Add Table Objects method");
            }
        }

        /// <summary>
        /// Entry point for callers outside the form: points the form at a database, table and kind,
        /// then drops objectName. The stored open flags are left alone, so the table opens with
        /// whatever InitializeForm last set, or false for both if it never ran.
        /// </summary>
        public void Delete(IVistaDBDatabase db, string tableName, string objectName, TypeOfInfo info)
        {
            this.db = db;
            this.tableName = tableName;
            typeOfInfo = info;
            Delete(objectName);
        }

        /// <summary>
        /// Drops objectName, or the selected row's object when objectName is null, after a Yes/No
        /// confirmation; answering No returns with nothing changed and no refresh. On success the
        /// list is reloaded, the buttons are reset and the parent refreshes its node.
        /// </summary>
        void Delete(string objectName)
        {
            string message = string.Empty;
            // With no name given a selection is required; the second check guards the first
            // selected entry itself.
            if ((objectName == null) && (listViewObjects.SelectedItems.Count == 0))
                return;
            if ((objectName == null) && (listViewObjects.SelectedItems[0] == null))
                return;

            try
            {
                switch (typeOfInfo)
                {
                    case TypeOfInfo.Constraints:
                        {
                            message = "Deleting constraint error";
                            string s = (objectName == null) ? listViewObjects.SelectedItems[0].Text : objectName;
                            if (MessageBox.Show("Do you want to drop " + s + " constraint?", "DataBuilder",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                                DialogResult.No)
                                return;
                            
                            // Uses the stored flags, unlike Add, which forces exclusive write
                            // access.
                            using (IVistaDBTable createTable = db.OpenTable(tableName, this.exclusive, this.readOnly))
                            {
                                createTable.DropConstraint(s);
                            }
                        }
                        break;
                    case TypeOfInfo.Indexes:
                        {
                            message = "Deleting index error";
                            string s = (objectName == null) ? listViewObjects.SelectedItems[0].Text : objectName;
                            if (MessageBox.Show("Do you want to drop " + s + " index?", "DataBuilder",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return;
                            using (IVistaDBTable createTable = db.OpenTable(tableName, this.exclusive, this.readOnly))
                            {
                                createTable.DropIndex(s);
                            }
                        }
                        break;
                    case TypeOfInfo.ForeighKeys:
                        {
                            message = "Deleting foreign key error";
                            string s = (objectName == null) ? listViewObjects.SelectedItems[0].Text : objectName;
                            if (MessageBox.Show("Do you want to drop " + s + " relationship?", "DataBuilder",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return;
                            using (IVistaDBTable createTable = db.OpenTable(tableName, this.exclusive, this.readOnly))
                            {
                                createTable.DropForeignKey(s);
                            }
                        }
                        break;
                    default:
                        break;
                }
                FillMainListView(false, true);
                // The reload leaves no row selected, so modify and drop are turned off to match.
                buttonDel.Enabled = false;
                buttonMod.Enabled = false;
                parent.UpdateCurrentNode();
            }
            catch (VistaDBException exc)
            {
                VistaDBErrorBox.Show(exc, message);
            }
            catch
            {
                Debug.Assert(false, "Unhandled exception happend in DeleteTableObject method");
            }
        }
        /// <summary>
        /// Edits the selected row's object by showing its dialog preloaded with the current values,
        /// then dropping the old object and creating the new one inside a database transaction so
        /// that a failed create rolls back the drop. The finally block reloads the list in every
        /// case, including cancel, because a return inside try still runs it.
        /// </summary>
        public void Modify()
        {
            string mes = string.Empty;
            if(this.listViewObjects.SelectedItems.Count == 0)
                return;
            if (this.listViewObjects.SelectedItems[0] == null)
                return;
            try
            {
                ListViewItem lvi = this.listViewObjects.SelectedItems[0];
                switch (typeOfInfo)
                {
                    case TypeOfInfo.Constraints:
                        {
                            using (ConstraintsEditForm frm = new ConstraintsEditForm())
                            {
                                frm.Text = "Modify constraint";
                                // Constraint values come from the row's subitems in
                                // FillMainListView's order: 1 expression, 2 description, 3 insert,
                                // 4 update, 5 delete, with each flag parsed from its "Yes" text.
                                string name = lvi.SubItems[0].Text;
                                frm.ConstrName = name;
                                frm.ConstrDescription = lvi.SubItems[2].Text;
                                frm.ConstrExpression = lvi.SubItems[1].Text;
                                frm.AffDef = lvi.SubItems[5].Text == "Yes" ? true : false;
                                frm.AddIns = lvi.SubItems[3].Text == "Yes" ? true : false;
                                frm.AffUpd = lvi.SubItems[4].Text == "Yes" ? true : false;
                                if (frm.ShowDialog() == DialogResult.Cancel)
                                    return;
                                using (IVistaDBTable createTable = db.OpenTable(tableName, this.exclusive, this.readOnly))
                                {
                                    // rollbacked stops the finally block from committing after a
                                    // rollback; the exception is rethrown so the outer catch shows
                                    // it and the list is still reloaded.
                                    Boolean rollbacked = false;
                                    try
                                    {
                                        db.BeginTransaction();
                                        // The old name is dropped first so the recreated object
                                        // may reuse it.
                                        createTable.DropConstraint(name);
                                        createTable.CreateConstraint(frm.ConstrName, frm.ConstrExpression, frm.ConstrDescription, frm.AddIns, frm.AffUpd, frm.AffDef);
                                    }
                                    catch
                                    {
                                        db.RollbackTransaction();
                                        rollbacked = true;
                                        throw;
                                    }
                                    finally
                                    {
                                        if (!rollbacked)
                                            db.CommitTransaction();
                                    }
                                }
                            }
                        }
                        break;
                    case TypeOfInfo.Indexes:
                        {
                            using (IndexEditForm frm = new IndexEditForm(new TestSQLExpressionDelegate(this.TestExpression)))
                            {
                                frm.TableColumns = tblSchema;
                                string name = lvi.SubItems[0].Text;
                                // Index details come from tblSchema, the snapshot of the last
                                // refresh, keyed by the row's name.
                                IVistaDBIndexInformation info = tblSchema.Indexes[name];
                                frm.Text = "Modify Index";
                                frm.IndexName = name;
                                frm.PK = info.Primary;
                                frm.Unique = info.Unique;
                                // Any index that is not full-text is offered as an SQL index type.
                                IndexType type = IndexType.Sql;
                                if (info.FTS)
                                    type = IndexType.Fts;
                                frm.IndexType = type;
                                // The key is handed over as its structure together with the schema
                                // rather than as expression text.
                                frm.SetKeyExpression(info.KeyStructure, tblSchema);
                                if (frm.ShowDialog() == DialogResult.Cancel)
                                    return;
                                using (IVistaDBTable createTable = db.OpenTable(tableName, this.exclusive, this.readOnly))
                                {
                                    Boolean rollbacked = false;
                                    try
                                    {
                                        db.BeginTransaction();
                                        createTable.DropIndex(name);
                                        switch (frm.IndexType)
                                        {
                                            case IndexType.Fts:
                                                createTable.CreateFTSIndex(frm.IndexName, frm.KeyExpression);
                                                break;
                                            default:
                                                createTable.CreateIndex(frm.IndexName, frm.KeyExpression, frm.PK, frm.Unique);
                                                break;
                                        }
                                    }
                                    catch
                                    {
                                        db.RollbackTransaction();
                                        rollbacked = true;
                                        throw;
                                    }
                                    finally
                                    {
                                        if (!rollbacked)
                                            db.CommitTransaction();
                                    }
                                }
                            }
                        }
                        break;
                    case TypeOfInfo.ForeighKeys:
                        {
                            using (RelationShipEditForm frm = new RelationShipEditForm(db, tableName))
                            {
                                string name = lvi.SubItems[0].Text;
                                // Relationship details come from tblSchema by the row's name, so
                                // the row must still match a foreign key in that snapshot.
                                IVistaDBRelationshipInformation info = tblSchema.ForeignKeys[name];
                                frm.Text = "Modify Relationship";
                                frm.RelName = info.Name;
                                frm.RelDesc = info.Description;
                                frm.ForeinTableName = info.ForeignTable;
                                frm.PrimaryTableName = info.PrimaryTable;
                                frm.UpdateIntegrity = info.UpdateIntegrity;
                                frm.DeleteIntegrity = info.DeleteIntegrity;
                                frm.ForeignKey = info.ForeignKey;
                                if (frm.ShowDialog() == DialogResult.Cancel)
                                    return;
                                using (IVistaDBTable createTable = db.OpenTable(tableName, this.exclusive, this.readOnly))
                                {
                                    Boolean rollbacked = false;
                                    try
                                    {
                                        db.BeginTransaction();
                                        createTable.DropForeignKey(name);
                                        createTable.CreateForeignKey(frm.RelName, frm.ForeignKey, frm.PrimaryTableName, frm.UpdateIntegrity, frm.DeleteIntegrity, frm.RelDesc);
                                    }
                                    catch
                                    {
                                        db.RollbackTransaction();
                                        rollbacked = true;
                                        throw;
                                    }
                                    finally
                                    {
                                        if (!rollbacked)
                                            db.CommitTransaction();
                                    }
                                }
                            }
                        }
                        break;

                    default:
                        break;
                }
                // Runs only when the change went through; a cancel returns before it and a failure
                // jumps to the catches.
                parent.UpdateCurrentNode();
            }
            catch (VistaDBException exc)
            {
                VistaDBErrorBox.Show(exc, mes);
            }
            catch
            {
                Debug.Assert(false, "Exception happened in UpdateTableObject method");
            }
            finally
            {
                FillMainListView(false, true);
            }
        }
        #region events
        /// <summary>
        /// Bound to the modify button in the designer.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Modify();
        }

        /// <summary>
        /// In read-only mode the handler leaves everything as it is, so modify and drop stay
        /// disabled from the designer. Otherwise the modify and drop buttons and menu items follow
        /// whether a row is selected.
        /// </summary>
        private void listViewObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.readOnly)
                return;
            if (this.listViewObjects.SelectedItems.Count != 0)
            {
                this.buttonDel.Enabled = true;
                this.buttonMod.Enabled = true;
                secondToolStripMenuItem.Enabled = true;
                thirdToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.buttonDel.Enabled = false;
                this.buttonMod.Enabled = false;
                secondToolStripMenuItem.Enabled = false;
                thirdToolStripMenuItem.Enabled = false;
            }

        }



        /// <summary>
        /// Bound to the add button in the designer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
                Add();
        }

        /// <summary>
        /// Bound to the drop button; null means drop the selected row.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
                Delete(null);
        }

        #endregion

        /// <summary>
        /// The context-menu items map in order: first adds, second modifies, third drops the
        /// selection.
        /// </summary>
        private void firstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void secondToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Modify();
        }

        private void thirdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Delete(null);
        }

        /// <summary>
        /// Double-clicking a selected row opens the modify dialog; with no selection nothing
        /// happens.
        /// </summary>
        private void listViewObjects_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewObjects.SelectedItems == null)
                return;
            if (this.listViewObjects.SelectedItems.Count == 0)
                return;
            this.Modify();
        }
    }
}
