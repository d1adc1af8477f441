using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Provider;
using DataBuilder.Extra;

namespace DataBuilder
{
	/// <summary>
	/// The tree, the list panels and the schema commands of the main form.
	/// </summary>
	public partial class MainForm
	{
		#region Images of imageListDBIcons

		/// <summary>
		/// These positions must match the order of the images in imageListDBIcons; inserting or
		/// reordering an image there shifts every icon in the tree and the lists.
		/// </summary>
		private const int ImgColumn = 0;
		private const int ImgTable = 1;
		private const int ImgFolder = 2;
		private const int ImgIndex = 3;
		private const int ImgPrimaryKey = 4;
		private const int ImgDatabase = 5;
		private const int ImgUniqueIndex = 6;
		private const int ImgConstraint = 7;
		private const int ImgForeignKey = 8;
		private const int ImgView = 9;
		private const int ImgAssembly = 10;
		private const int ImgProc = 11;
		private const int ImgSql = 12;
		private const int ImgData = 13;
		private const int ImgTrigger = 14;

		#endregion

		#region Tree

		/// <summary>
		/// Rebuilds the whole tree from the open database: tables with their columns, indexes,
		/// constraints and foreign keys, views, relationships, programmability and the SQL node.
		/// The node selected before is selected again if it is still there, otherwise the database node.
		/// </summary>
		internal void FillTreeView()
		{
			// The path is taken before Nodes.Clear, because clearing discards the selected node
			// together with the rest of the tree.
			string selectedPath = mainTreeView.SelectedNode == null ? null : mainTreeView.SelectedNode.FullPath;
			TreeNode select = null;
			// EndUpdate sits in the finally block, so the tree repaints even when the database is
			// closed (early return) or loading throws.
			mainTreeView.BeginUpdate();
			try
			{
				mainTreeView.Nodes.Clear();
				// With no open database the tree stays empty and select stays null, so nothing is
				// selected afterwards.
				if (database == null || database.IsClosed)
					return;

				// The root shows only the file name; restoring the old selection compares against
				// this text, so a different file never restores a stale path.
				TreeNode root = AddNode(mainTreeView.Nodes, KeyDb, Path.GetFileName(database.Name), ImgDatabase);
				FillTreeViewNode(TypeOfInfo.Tables, AddNode(root.Nodes, KeyTbls, "Tables", ImgFolder));
				FillTreeViewNode(TypeOfInfo.Views, AddNode(root.Nodes, KeyViews, "Views", ImgFolder));
				FillTreeViewNode(TypeOfInfo.Relationships, AddNode(root.Nodes, KeyRels, "Relationships", ImgFolder));
				FillTreeViewNode(TypeOfInfo.Programmability, AddNode(root.Nodes, KeyProgrammability, "Programmability", ImgFolder));
				AddNode(root.Nodes, KeySQL, "SQL Query", ImgSql);
				root.Expand();
				select = root;
				// FullPath joins node texts with PathSeparator. For example,
				// "Sample.vdb3\Tables\Orders\Columns" splits into four parts, and the first part
				// must equal the root text.
				string[] path = selectedPath == null ? new string[0] : selectedPath.Split(new string[] { mainTreeView.PathSeparator }, StringSplitOptions.None);
				// The walk starts at 1 because path[0] is the root itself. It stops at the first
				// name that no longer exists, so the deepest surviving ancestor is selected. With
				// duplicate texts the first match wins.
				for (int i = 1; i < path.Length && path[0] == root.Text; i++)
				{
					TreeNode child = null;
					foreach (TreeNode node in select.Nodes)
						if (child == null && node.Text == path[i])
							child = node;
					if (child == null)
						break;
					select = child;
				}
			}
			catch (VistaDBException e)
			{
				VistaDBErrorBox.Show(e, "Database structure loading");
			}
			finally
			{
				mainTreeView.EndUpdate();
			}
			// Selection is set after EndUpdate and outside the try. Setting it raises AfterSelect,
			// which fills the right panel for the restored node. If loading failed partway, the
			// root is still selected.
			if (select != null)
				mainTreeView.SelectedNode = select;
		}

		private static TreeNode AddNode(TreeNodeCollection nodes, string key, string text, int image)
		{
			// The key becomes the node's Name and is shared by every node of that kind, so
			// Nodes[key] finds the first one only. The same image is used for the selected state.
			return nodes.Add(key, text, image, image);
		}

		/// <summary>
		/// Adds the children of a node of the given kind; the table is the one the node belongs to.
		/// </summary>
		private void FillTreeViewNode(TypeOfInfo type, TreeNode node)
		{
			IVistaDBTableSchema schema;
			switch (type)
			{
				case TypeOfInfo.Tables:
					foreach (string table in database.EnumTables())
						FillTreeViewNode(TypeOfInfo.Table, AddNode(node.Nodes, KeyTbl, table, ImgTable));
					break;

				case TypeOfInfo.Table:
					AddNode(node.Nodes, KeyData, "Data", ImgData);
					FillTreeViewNode(TypeOfInfo.Columns, AddNode(node.Nodes, KeyColumns, "Columns", ImgFolder));
					FillTreeViewNode(TypeOfInfo.Indexes, AddNode(node.Nodes, KeyIdxs, "Indexes", ImgFolder));
					FillTreeViewNode(TypeOfInfo.Constraints, AddNode(node.Nodes, KeyConstrs, "Constraints", ImgFolder));
					FillTreeViewNode(TypeOfInfo.ForeighKeys, AddNode(node.Nodes, KeyFKeys, "Foreign Keys", ImgFolder));
					FillTreeViewNode(TypeOfInfo.Triggers, AddNode(node.Nodes, KeyTriggers, "Triggers", ImgFolder));
					break;

				case TypeOfInfo.Columns:
					// The Columns, Indexes, Constraints and Foreign Keys folders hang directly
					// under a table node, so the parent's text is the table name.
					foreach (IVistaDBColumnAttributes column in database.TableSchema(node.Parent.Text))
						AddNode(node.Nodes, KeyColumn, column.Name, ImgColumn);
					break;

				case TypeOfInfo.Indexes:
					schema = database.TableSchema(node.Parent.Text);
					foreach (IVistaDBIndexInformation index in schema.Indexes.Values)
						AddNode(node.Nodes, KeyIdx, index.Name, index.Primary ? ImgPrimaryKey : index.Unique ? ImgUniqueIndex : ImgIndex);
					break;

				case TypeOfInfo.Constraints:
					schema = database.TableSchema(node.Parent.Text);
					foreach (IVistaDBConstraintInformation constraint in schema.Constraints.Values)
						AddNode(node.Nodes, KeyConstr, constraint.Name, ImgConstraint);
					break;

				case TypeOfInfo.ForeighKeys:
					schema = database.TableSchema(node.Parent.Text);
					foreach (IVistaDBRelationshipInformation relation in schema.ForeignKeys.Values)
						AddNode(node.Nodes, KeyRel, relation.Name, ImgForeignKey);
					break;

				case TypeOfInfo.Triggers:
					// The same Triggers case serves two folders. Under a table node it lists that
					// table's triggers. Under Programmability it lists all of them.
					IVistaDBCLRTriggerList triggers = node.Parent != null && node.Parent.Name == KeyTbl ? database.EnumCLRTriggers(node.Parent.Text) : database.EnumCLRTriggers();
					foreach (IVistaDBCLRTrigger trigger in triggers)
						AddNode(node.Nodes, KeyTrigger, trigger.Name, ImgTrigger);
					break;

				case TypeOfInfo.Views:
					foreach (IVistaDBViewInformation view in database.EnumViews())
					{
						TreeNode viewNode = AddNode(node.Nodes, KeyView, view.Name, ImgView);
						AddNode(viewNode.Nodes, KeyViewData, "Data", ImgData);
						FillTreeViewNode(TypeOfInfo.ViewColumns, AddNode(viewNode.Nodes, KeyViewColumns, "Columns", ImgFolder));
					}
					break;

				case TypeOfInfo.ViewColumns:
					// A view's Columns folder hangs under the view node. A view that cannot be
					// read shows an error box, returns null and leaves the folder empty.
					DataTable columns = LoadViewsInformation(node.Parent.Text, false);
					if (columns != null)
						foreach (DataRow row in columns.Rows)
							AddNode(node.Nodes, KeyViewCol, Convert.ToString(row["COLUMN_NAME"]), ImgColumn);
					break;

				case TypeOfInfo.Relationships:
					foreach (IVistaDBRelationshipInformation relation in database.Relationships)
						AddNode(node.Nodes, KeyRel, relation.Name, ImgForeignKey);
					break;

				case TypeOfInfo.Programmability:
					AddNode(node.Nodes, KeyAssms, "Assemblies", ImgFolder);
					FillTreeViewNode(TypeOfInfo.ClrProcs, AddNode(node.Nodes, KeyProcs, "CLR Procedures", ImgFolder));
					FillTreeViewNode(TypeOfInfo.Triggers, AddNode(node.Nodes, KeyTriggers, "CLR Triggers", ImgFolder));
					FillTreeViewNode(TypeOfInfo.StoredProcs, AddNode(node.Nodes, KeyStroredProcs, "Stored Procedures", ImgFolder));
					FillTreeViewNode(TypeOfInfo.Udfs, AddNode(node.Nodes, KeyUdfs, "Functions", ImgFolder));
					break;

				case TypeOfInfo.ClrProcs:
					foreach (IVistaDBCLRProc proc in database.EnumCLRProcs())
						AddNode(node.Nodes, KeyProc, proc.Name, ImgProc);
					break;

				case TypeOfInfo.StoredProcs:
				case TypeOfInfo.Udfs:
					// Procedures and functions share this code. The flag picks the catalog
					// function that is queried and the key given to each node.
					bool procedures = type == TypeOfInfo.StoredProcs;
					foreach (string name in EnumStoredCode(procedures))
					{
						TreeNode codeNode = AddNode(node.Nodes, procedures ? KeyStoredProc : KeyUdf, name, ImgProc);
						FillTreeViewNode(TypeOfInfo.StoredProcParams, AddNode(codeNode.Nodes, KeyProcParameters, "Parameters", ImgFolder));
					}
					break;

				case TypeOfInfo.StoredProcParams:
					// The code node's key tells a procedure from a function. Position 4 of each
					// catalog row is the text shown as the parameter name.
					foreach (object[] param in ReadStoredObjParams(node.Parent.Text, node.Parent.Name == KeyStoredProc))
						AddNode(node.Nodes, KeyParameter, Convert.ToString(param[4]), ImgColumn);
					break;
			}
		}

		/// <summary>
		/// Refills the selected Indexes, Constraints or Foreign Keys node after the objects manager
		/// changed the table, and the Relationships node with it.
		/// </summary>
		internal void UpdateCurrentNode()
		{
			TreeNode node = mainTreeView.SelectedNode;
			if (node == null || database == null)
				return;

			// Only these three folders are refilled in place; any other selected node makes the
			// whole tree rebuild.
			TypeOfInfo type = node.Name == KeyIdxs ? TypeOfInfo.Indexes : node.Name == KeyConstrs ? TypeOfInfo.Constraints :
				node.Name == KeyFKeys ? TypeOfInfo.ForeighKeys : TypeOfInfo.None;
			if (type == TypeOfInfo.None)
			{
				FillTreeView();
				return;
			}

			LoadTableSchema(node.Parent.Text, true);
			node.Nodes.Clear();
			FillTreeViewNode(type, node);
			node.Expand();

			// Nodes[0] is the database root. The Relationships folder is refilled too, because a
			// foreign key change alters the database-wide relationship list.
			TreeNode relations = mainTreeView.Nodes[0].Nodes[KeyRels];
			relations.Nodes.Clear();
			FillTreeViewNode(TypeOfInfo.Relationships, relations);
		}

		/// <summary>
		/// Shows the panel that belongs to the selected node.
		/// </summary>
		private void mainTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (database == null || e.Node == null)
				return;

			// The switch goes by node Name (the kind key), not by text, so every node of one kind
			// opens the same panel.
			switch (e.Node.Name)
			{
				case KeyDb: ShowDatabaseInfo(); break;
				case KeySQL: ShowSQLWnd(); break;
				case KeyData: ShowDataWnd(); break;
				case KeyViewData: ShowViewDataGrid(); break;
				case KeyIdxs: ShowTableObjectsManager(TypeOfInfo.Indexes); break;
				case KeyConstrs: ShowTableObjectsManager(TypeOfInfo.Constraints); break;
				case KeyFKeys: ShowTableObjectsManager(TypeOfInfo.ForeighKeys); break;
				case KeyTbls: ShowInfoGrid(TypeOfInfo.Tables); break;
				case KeyTbl: ShowInfoGrid(TypeOfInfo.Table); break;
				case KeyColumns: ShowInfoGrid(TypeOfInfo.Columns); break;
				case KeyColumn: ShowInfoGrid(TypeOfInfo.Column); break;
				case KeyIdx: ShowInfoGrid(TypeOfInfo.Index); break;
				case KeyConstr: ShowInfoGrid(TypeOfInfo.Constraint); break;
				case KeyRels: ShowInfoGrid(TypeOfInfo.Relationships); break;
				case KeyRel: ShowInfoGrid(TypeOfInfo.Relationship); break;
				case KeyViews: ShowInfoGrid(TypeOfInfo.Views); break;
				case KeyView: ShowInfoGrid(TypeOfInfo.View); break;
				case KeyViewColumns: ShowInfoGrid(TypeOfInfo.ViewColumns); break;
				case KeyViewCol: ShowInfoGrid(TypeOfInfo.ViewColumn); break;
				case KeyProgrammability: ShowInfoGrid(TypeOfInfo.Programmability); break;
				case KeyAssms: ShowInfoGrid(TypeOfInfo.Assemblies); break;
				case KeyAss: ShowInfoGrid(TypeOfInfo.Assembly); break;
				case KeyProcs: ShowInfoGrid(TypeOfInfo.ClrProcs); break;
				case KeyProc: ShowInfoGrid(TypeOfInfo.ClrProc); break;
				case KeyTriggers: ShowInfoGrid(TypeOfInfo.Triggers); break;
				case KeyTrigger: ShowInfoGrid(TypeOfInfo.Trigger); break;
				case KeyStroredProcs: ShowInfoGrid(TypeOfInfo.StoredProcs); break;
				case KeyStoredProc: ShowInfoGrid(TypeOfInfo.StoredProc); break;
				case KeyUdfs: ShowInfoGrid(TypeOfInfo.Udfs); break;
				case KeyUdf: ShowInfoGrid(TypeOfInfo.Udf); break;
				case KeyProcParameters: ShowInfoGrid(TypeOfInfo.StoredProcParams); break;
				case KeyParameter: ShowInfoGrid(TypeOfInfo.StoredProcParam); break;
			}
			// This runs for every selection, including kinds without a panel, so the command
			// states always follow the new node.
			OnSelectedNode(true);
		}

		/// <summary>
		/// Enables the commands that fit the selected node; with selected false (before a new
		/// selection) the node commands are all disabled.
		/// </summary>
		private void OnSelectedNode(bool selected)
		{
			TreeNode node = selected ? mainTreeView.SelectedNode : null;
			string key = node == null ? null : node.Name;
			// The diagram shares Panel2 with the list and is hidden as soon as a node other than
			// the Relationships folder is shown.
			if (relationshipDiagram != null && key != KeyRels)
				relationshipDiagram.Hide();
			bool write = database != null && !ReadOnly;
			// This is true for a table node and any node below it, so index, constraint and
			// foreign key creation is offered anywhere inside a table.
			bool inTable = TableNode() != null;

			cmAlterTbl.Enabled = toolStripMenuItemAlterTbl.Enabled = cmCopyTblStruct.Enabled = copyStructToolStripMenuItem.Enabled = write && key == KeyTbl;
			cmDropTbl.Enabled = dropTableToolStripMenuItem.Enabled = toolStripDropTableButton.Enabled = write && key == KeyTbl;
			cmDelRecords.Enabled = DelAlltoolStripMenuItem.Enabled = write && key == KeyTbl;
			cmAddColumn.Enabled = write && (key == KeyTbl || key == KeyColumns);
			cmAlterColumn.Enabled = cmDropColumn.Enabled = write && key == KeyColumn;
			cmCreateIdx.Enabled = createNewIndexToolStripMenuItem.Enabled = toolStripMngIndexButton.Enabled = write && inTable;
			cmAlterIdx.Enabled = cmDropIdx.Enabled = DelIndexToolStripMenuItem.Enabled = toolStripDelIndex.Enabled = write && key == KeyIdx;
			cmCreateConstr.Enabled = CreateConstraintsToolStripMenuItem.Enabled = toolStripMngConstraintsButton.Enabled = write && inTable;
			cmAlterConstr.Enabled = cmDropConstr.Enabled = deleteConstraintToolStripMenuItem.Enabled = toolStripDelConstraint.Enabled = write && key == KeyConstr;
			cmCreateFK.Enabled = createFKMenuItem.Enabled = toolStripMngFKButton.Enabled = write && inTable;
			// KeyRel nodes appear under both the Relationships folder and a table's Foreign Keys
			// folder; only the latter may be altered or dropped. The key test comes first, so node
			// is non-null when Parent is read.
			bool fk = key == KeyRel && node.Parent != null && node.Parent.Name == KeyFKeys;
			cmAlterFK.Enabled = cmDropFK.Enabled = deleteFKToolStripMenuItem.Enabled = toolStripDelFK.Enabled = write && fk;
			cmAlterView.Enabled = cmRenameView.Enabled = cmDropView.Enabled = alterViewToolStripMenuItem.Enabled = deleteNewViewToolStripMenuItem.Enabled = toolStripButtonDropView.Enabled = write && key == KeyView;
			setIdentityToolStripMenuItem.Enabled = DropIdentToolStripMenuItem2.Enabled = write && key == KeyColumn;
			setDefaultValueToolStripMenuItem.Enabled = dropDefaultValueToolStripMenuItem.Enabled = write && key == KeyColumn;
		}

		/// <summary>
		/// Enables the commands that need an open (and writable) database. The CLR (assemblies, procedures,
		/// triggers) and stored procedure and function commands are created disabled: this database engine
		/// cannot host them.
		/// </summary>
		private void OnDatabaseManipulation(bool opened, bool readOnly)
		{
			bool write = opened && !readOnly;
			closeDBtoolStripMenuItem.Enabled = toolStripClose.Enabled = opened;
			saveConfigurationToolStripMenuItem.Enabled = saveConfigurationAsToolStripMenuItem.Enabled = openDatabaseConfigurationToolStripMenuItem.Enabled = opened;
			encryptionSettingsToolStripMenuItem.Enabled = databasePropertiesToolStripMenuItem.Enabled = write;
			// Repair is offered only while no database is open.
			repairDatabaseToolStripMenuItem.Enabled = !opened;
			xMLImportAndExportToolStripMenuItem.Enabled = opened;
			tableToolStripMenuItem.Enabled = opened;
			createToolStripMenuItem.Enabled = cmCreateTbl.Enabled = toolStripCreateTable.Enabled = write;
			toolStripButtonStart.Enabled = opened;
			newQueryToolStripMenuItem.Enabled = loadQueryToolStripMenuItem.Enabled = opened;
			cmRefresh.Enabled = opened;
			viewToolStripMenuItem.Enabled = cmCreateView.Enabled = toolStripButtonNewView.Enabled = write;
			// With no database, selected is false, so every node command is disabled too.
			OnSelectedNode(opened);
		}

		/// <summary>
		/// The table node the selected node belongs to, or null.
		/// </summary>
		private TreeNode TableNode()
		{
			for (TreeNode node = mainTreeView.SelectedNode; node != null; node = node.Parent)
				if (node.Name == KeyTbl)
					return node;
			return null;
		}

		#endregion

		#region Panels

		/// <summary>
		/// Clears the list; its columns are rebuilt when asked or when they belong to another kind.
		/// </summary>
		private void PrepareListView(TypeOfInfo type, bool updateColumns)
		{
			HideSqlTextBox();
			listViewMain.Items.Clear();
			// listViewMain.Tag holds the kind whose columns are shown. The columns are kept when
			// that kind repeats and no rebuild is asked. A null Tag fails the type test and forces
			// a rebuild.
			if (!updateColumns && listViewMain.Tag is TypeOfInfo && (TypeOfInfo)listViewMain.Tag == type)
				return;

			listViewMain.Tag = type;
			listViewMain.Columns.Clear();
			string[] columns;
			switch (type)
			{
				case TypeOfInfo.Columns:
				case TypeOfInfo.ViewColumns:
					columns = new string[] { "Name", "Type", "Length", "System Type", "Code Page", "Allow Null", "Identity", "Encrypted", "Caption", "Description" };
					break;
				case TypeOfInfo.Tables:
					columns = new string[] { "Name", "Columns", "Rows", "Indexes", "Foreign Keys" };
					break;
				case TypeOfInfo.Relationships:
					columns = new string[] { "Name", "Primary Table", "Foreign Table", "Foreign Key", "Update Integrity", "Delete Integrity", "Description" };
					break;
				case TypeOfInfo.Triggers:
					columns = new string[] { "Name", "Table", "Trigger Action", "Assembly Name", "Full Hosted Name", "Signature", "Description" };
					break;
				case TypeOfInfo.ClrProcs:
					columns = new string[] { "Name", "Full Hosted Name", "Assembly Name", "Signature", "Description" };
					break;
				case TypeOfInfo.StoredProcs:
				case TypeOfInfo.Udfs:
				case TypeOfInfo.Views:
				case TypeOfInfo.Assemblies:
				case TypeOfInfo.Programmability:
					columns = new string[] { "Name", "Description" };
					break;
				case TypeOfInfo.StoredProcParams:
					columns = new string[] { "Name", "Order", "Type", "Output", "Default Value" };
					break;
				default:
					columns = new string[] { "Property", "Value" };
					break;
			}
			foreach (string column in columns)
				listViewMain.Columns.Add(column, columns.Length > 2 ? 100 : 200);
		}

		/// <summary>
		/// Shows a code text (procedure or function body) below the list, read-only.
		/// </summary>
		private void PrepareTextBox(string text, ListViewItem item)
		{
			// Any earlier text box is removed first, so at most one code box sits in the panel.
			HideSqlTextBox();
			sqlTextBox = new TextBox();
			sqlTextBox.Multiline = true;
			sqlTextBox.ReadOnly = true;
			sqlTextBox.ScrollBars = ScrollBars.Both;
			sqlTextBox.Dock = DockStyle.Bottom;
			// The height is half of Panel2's height at the moment the box is created.
			sqlTextBox.Height = mainSplitContainer.Panel2.Height / 2;
			sqlTextBox.Text = text;
			sqlTextBox.Parent = mainSplitContainer.Panel2;
			if (item != null)
				item.Selected = true;
		}

		private void AddProperty(int group, string name, string value)
		{
			ListViewItem item = listViewMain.Items.Add(name);
			// The group index must exist in listViewMain.Groups, which is filled outside this
			// method; each panel uses its own fixed index.
			item.Group = listViewMain.Groups[group];
			item.SubItems.Add(value ?? string.Empty);
		}

		private static string YesNo(bool value)
		{
			return value ? "Yes" : "No";
		}

		private void GetTablesProperty()
		{
			// Columns are rebuilt only when the previous panel showed a different kind.
			PrepareListView(TypeOfInfo.Tables, currentInfo != TypeOfInfo.Tables);
			foreach (string name in database.EnumTables())
			{
				IVistaDBTableSchema schema = database.TableSchema(name);
				ListViewItem item = listViewMain.Items.Add(name, ImgTable);
				item.Group = listViewMain.Groups[0];
				item.SubItems.Add(schema.ColumnCount.ToString());
				// Each table is opened only to read RowCount; the using block closes it again
				// before the next table.
				using (IVistaDBTable table = database.OpenTable(name, false, true))
					item.SubItems.Add(table.RowCount.ToString());
				item.SubItems.Add(schema.Indexes.Count.ToString());
				item.SubItems.Add(schema.ForeignKeys.Count.ToString());
			}
		}

		private void GetTableProperty()
		{
			PrepareListView(TypeOfInfo.Table, currentInfo != TypeOfInfo.Table);
			if (currentTableSchema == null)
				return;
			AddProperty(1, "Name", currentTableSchema.Name);
			AddProperty(1, "Columns", currentTableSchema.ColumnCount.ToString());
			using (IVistaDBTable table = database.OpenTable(currentTableSchema.Name, false, true))
				AddProperty(1, "Rows", table.RowCount.ToString());
			AddProperty(1, "Indexes", currentTableSchema.Indexes.Count.ToString());
			AddProperty(1, "Constraints", currentTableSchema.Constraints.Count.ToString());
			AddProperty(1, "Foreign Keys", currentTableSchema.ForeignKeys.Count.ToString());
			AddProperty(1, "Identities", currentTableSchema.Identities.Count.ToString());
		}

		private void GetIndexProperty(bool updateColumns)
		{
			PrepareListView(TypeOfInfo.Index, updateColumns);
			// The index is looked up by the selected node's text, so a node must be selected here.
			IVistaDBIndexInformation index = currentTableSchema == null ? null : currentTableSchema.Indexes[mainTreeView.SelectedNode.Text];
			if (index == null)
				return;
			AddProperty(5, "Name", index.Name);
			AddProperty(5, "Key Expression", index.KeyExpression);
			AddProperty(5, "Primary", YesNo(index.Primary));
			AddProperty(5, "Unique", YesNo(index.Unique));
			AddProperty(5, "FKConstraint", YesNo(index.FKConstraint));
			AddProperty(5, "FTS", YesNo(index.FTS));
		}

		private void GetColumnProperty(bool updateColumns)
		{
			PrepareListView(TypeOfInfo.Column, updateColumns);
			if (currentTableSchema == null || mainTreeView.SelectedNode == null)
				return;
			IVistaDBColumnAttributes column = currentTableSchema[mainTreeView.SelectedNode.Text];
			if (column == null)
				return;
			IVistaDBIdentityInformation identity = currentTableSchema.Identities[column.Name];
			IVistaDBDefaultValueInformation defaultValue = currentTableSchema.DefaultValues[column.Name];
			AddProperty(3, "Name", column.Name);
			AddProperty(3, "Type", column.Type.ToString());
			// For extended types MaxLength is multiplied by the database page size. For example,
			// MaxLength 2 with PageSize 8 shows 16.
			AddProperty(3, "Length", (column.ExtendedType ? column.MaxLength * database.PageSize : column.MaxLength).ToString());
			AddProperty(3, "System Type", column.SystemType.ToString());
			// A code page of 0 is shown as an empty cell.
			AddProperty(3, "Code Page", column.CodePage == 0 ? string.Empty : column.CodePage.ToString());
			AddProperty(3, "Allow Null", YesNo(column.AllowNull));
			AddProperty(3, "Identity", identity == null ? "No" : "Seed " + identity.SeedExpression + ", step " + identity.StepExpression);
			AddProperty(3, "Default Value", defaultValue == null ? string.Empty : defaultValue.Expression + (defaultValue.UseInUpdate ? " (also in update)" : string.Empty));
			AddProperty(3, "Encrypted", YesNo(column.Encrypted));
			AddProperty(3, "Caption", column.Caption);
			AddProperty(3, "Description", column.Description);
		}

		private RelationshipDiagram relationshipDiagram;

		/// <summary>
		/// Lists every relationship, with the table diagram below the list.
		/// </summary>
		private void GetRelationshipsInformation(bool updateColumns)
		{
			PrepareListView(TypeOfInfo.Relationships, updateColumns);
			if (relationshipDiagram == null)
			{
				// The diagram is created once, docked under the list, and reused on every later
				// visit.
				relationshipDiagram = new RelationshipDiagram(imageListDBIcons.Images[ImgTable]);
				relationshipDiagram.Dock = DockStyle.Bottom;
				relationshipDiagram.Height = mainSplitContainer.Panel2.Height / 2;
				relationshipDiagram.Parent = mainSplitContainer.Panel2;
			}
			relationshipDiagram.SetRelationships(database.Relationships);
			relationshipDiagram.Show();
			foreach (IVistaDBRelationshipInformation relation in database.Relationships)
			{
				ListViewItem item = listViewMain.Items.Add(relation.Name, ImgForeignKey);
				item.Group = listViewMain.Groups[7];
				item.SubItems.Add(relation.PrimaryTable);
				item.SubItems.Add(relation.ForeignTable);
				item.SubItems.Add(relation.ForeignKey);
				item.SubItems.Add(relation.UpdateIntegrity.ToString());
				item.SubItems.Add(relation.DeleteIntegrity.ToString());
				item.SubItems.Add(relation.Description);
			}
		}

		private void GetRelationshipInformation(bool updateColumns)
		{
			PrepareListView(TypeOfInfo.Relationship, updateColumns);
			IVistaDBRelationshipInformation relation = database.Relationships[mainTreeView.SelectedNode.Text];
			if (relation == null)
				return;
			AddProperty(8, "Name", relation.Name);
			AddProperty(8, "Primary Table", relation.PrimaryTable);
			AddProperty(8, "Foreign Table", relation.ForeignTable);
			AddProperty(8, "Foreign Key", relation.ForeignKey);
			AddProperty(8, "Update Integrity", relation.UpdateIntegrity.ToString());
			AddProperty(8, "Delete Integrity", relation.DeleteIntegrity.ToString());
			AddProperty(8, "Description", relation.Description);
		}

		private void GetViewsInformation()
		{
			PrepareListView(TypeOfInfo.Views, currentInfo != TypeOfInfo.Views);
			foreach (IVistaDBViewInformation view in database.EnumViews())
			{
				ListViewItem item = listViewMain.Items.Add(view.Name, ImgView);
				item.Group = listViewMain.Groups[9];
				item.SubItems.Add(view.Description);
			}
		}

		private void GetViewInformation()
		{
			PrepareListView(TypeOfInfo.View, currentInfo != TypeOfInfo.View);
			string viewName = mainTreeView.SelectedNode.Text;
			DataTable columns = LoadViewsInformation(viewName, false);
			// The view lookup may return null; Name and Columns are still shown, but Description
			// and the code box are then skipped.
			IVistaDBViewInformation view = database.EnumViews()[viewName];
			AddProperty(10, "Name", viewName);
			AddProperty(10, "Columns", columns == null ? "0" : columns.Rows.Count.ToString());
			if (view == null)
				return;
			AddProperty(10, "Description", view.Description);
			// TrimStart makes the stored expression begin right after the line break.
			PrepareTextBox(String.Concat("CREATE VIEW [", viewName, "] AS", Environment.NewLine, view.Expression.TrimStart()), null);
		}

		private void GetViewColumnInformation(bool updateColumns)
		{
			PrepareListView(TypeOfInfo.ViewColumn, updateColumns);
			// A view column node sits under the Columns folder under the view node, so the
			// grandparent names the view.
			if (mainTreeView.SelectedNode.Parent == null || mainTreeView.SelectedNode.Parent.Parent == null)
				return;
			DataTable columns = LoadViewsInformation(mainTreeView.SelectedNode.Parent.Parent.Text, false);
			if (columns == null)
				return;
			foreach (DataRow row in columns.Rows)
			{
				// The schema table holds one row per result column; only the row of the selected
				// column is listed, one property per schema field.
				if (Convert.ToString(row["COLUMN_NAME"]) != mainTreeView.SelectedNode.Text)
					continue;
				foreach (DataColumn column in columns.Columns)
					AddProperty(10, column.ColumnName, Convert.ToString(row[column]));
			}
		}

		/// <summary>
		/// Columns of a view (loadData false), or its rows (loadData true); null when it cannot be read.
		/// </summary>
		private DataTable LoadViewsInformation(string viewName, bool loadData)
		{
			try
			{
				using (VistaDBConnection conn = new VistaDBConnection(database))
				using (VistaDBCommand cmd = new VistaDBCommand("SELECT * FROM [" + viewName + "]", conn))
				{
					if (loadData)
					{
						DataTable data = new DataTable(viewName);
						using (VistaDBDataAdapter adapter = new VistaDBDataAdapter(cmd))
							adapter.Fill(data);
						return data;
					}
					// Only the reader's schema is returned; no row is read from it.
					using (VistaDBDataReader r = cmd.ExecuteReader())
						return r.GetSchemaTable();
				}
			}
			catch (VistaDBException e)
			{
				VistaDBErrorBox.Show(e, "View information loading");
				return null;
			}
		}

		private void GetAssembliesInformation(bool updateColumns)
		{
			// CLR assemblies cannot be registered in this database engine, so the list stays empty.
			PrepareListView(TypeOfInfo.Assemblies, updateColumns);
		}

		private void GetAssemblyInformation(bool updateColumns)
		{
			PrepareListView(TypeOfInfo.Assembly, updateColumns);
			AddProperty(12, "Name", mainTreeView.SelectedNode.Text);
		}

		private void GetCLRProcsInformation(bool updateColumns)
		{
			PrepareListView(TypeOfInfo.ClrProcs, updateColumns);
			foreach (IVistaDBCLRProc proc in database.EnumCLRProcs())
			{
				ListViewItem item = listViewMain.Items.Add(proc.Name, ImgProc);
				item.Group = listViewMain.Groups[16];
				item.SubItems.Add(proc.FullHostedName);
				item.SubItems.Add(proc.AssemblyName);
				item.SubItems.Add(proc.Signature);
				item.SubItems.Add(proc.Description);
			}
		}

		/// <summary>
		/// The catalog rows of one procedure's (or function's) parameters, by position.
		/// </summary>
		private List<object[]> ReadStoredObjParams(string name, bool procedure)
		{
			List<object[]> rows = new List<object[]>();
			using (VistaDBConnection conn = new VistaDBConnection(database))
			using (VistaDBCommand c = new VistaDBCommand(String.Format("SELECT * FROM {0} WHERE PROC_NAME = @procName AND PARAM_ORDER > -1",
				procedure ? "sp_stored_procedures()" : "sp_udf()"), conn))
			{
				c.Parameters.AddWithValue("@procName", name);
				using (VistaDBDataReader r = c.ExecuteReader())
					while (r.Read())
					{
						// Values are copied out row by row, because the reader and connection are
						// closed when the method returns.
						object[] row = new object[r.FieldCount];
						for (int i = 0; i < row.Length; i++)
							row[i] = r.GetValue(i);
						rows.Add(row);
					}
			}
			return rows;
		}

		private void GetStoredObjParams(bool updateColumns, bool procedure)
		{
			PrepareListView(TypeOfInfo.StoredProcParams, updateColumns);
			foreach (object[] param in ReadStoredObjParams(mainTreeView.SelectedNode.Parent.Text, procedure))
			{
				// Positions 3 to 7 of the catalog row feed Order, Type, Output and Default Value.
				// They must stay in step with the columns the catalog function returns.
				ListViewItem item = listViewMain.Items.Add(Convert.ToString(param[4]), ImgColumn);
				item.Group = listViewMain.Groups[19];
				item.SubItems.Add(Convert.ToString(param[3]));
				// The type is stored as a number and shown as its VistaDBType name.
				item.SubItems.Add(((VistaDBType)Convert.ToInt32(param[5])).ToString());
				item.SubItems.Add(YesNo(Convert.ToBoolean(param[6])));
				item.SubItems.Add(Convert.ToString(param[7]));
			}
		}

		private void GetStoredProcParam(bool updateColumns)
		{
			PrepareListView(TypeOfInfo.StoredProcParam, updateColumns);
			// A parameter node sits under the Parameters folder under its procedure or function
			// node.
			TreeNode code = mainTreeView.SelectedNode.Parent.Parent;
			VistaDBParameterInformation param = ReadSPparameterInfo(code.Text, mainTreeView.SelectedNode.Text, code.Name == KeyStoredProc);
			AddProperty(20, "Name", param.Name);
			AddProperty(20, "Order", param.Orninal.ToString());
			AddProperty(20, "Type", param.Type.ToString());
			AddProperty(20, "Output", YesNo(param.OutParameter));
			AddProperty(20, "Default Value", param.DefaultValue);
		}

		/// <summary>
		/// Names of the stored procedures (procedures true) or user-defined functions.
		/// </summary>
		private IList EnumStoredCode(bool procedures)
		{
			ArrayList names = new ArrayList();
			using (VistaDBConnection conn = new VistaDBConnection(database))
			using (VistaDBCommand cmd = new VistaDBCommand(procedures ? "SELECT DISTINCT PROC_NAME FROM sp_stored_procedures()" : "SELECT DISTINCT PROC_NAME FROM sp_udf()", conn))
			using (VistaDBDataReader r = cmd.ExecuteReader())
				while (r.Read())
					names.Add(r.GetString(0));
			return names;
		}

		private static string ParseTriggerEvent(TriggerAction action)
		{
			return action.ToString();
		}

		private void GridDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Grid conversion errors are swallowed, so a bad cell value raises no exception
			// dialog.
			e.ThrowException = false;
		}

		#endregion

		#region Schema commands

		/// <summary>
		/// Drops the selected table after asking; the caller removes its node.
		/// </summary>
		private bool DropTable()
		{
			TreeNode node = mainTreeView.SelectedNode;
			if (database == null || node == null || node.Name != KeyTbl)
				return false;
			if (MessageBox.Show("Do you want to drop table " + node.Text + "?", "Data Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return false;
			try
			{
				// The panel and the cached schema are dropped before the table itself, so nothing
				// refers to the table while it goes. They stay cleared even if the drop fails.
				ClearRightPanel();
				currentTableSchema = null;
				database.DropTable(node.Text);
				return true;
			}
			catch (VistaDBException e)
			{
				VistaDBErrorBox.Show(e, "Drop Table");
				return false;
			}
		}

		/// <summary>
		/// Runs a schema-changing SQL statement; -1 when it failed (the error is shown).
		/// </summary>
		internal int RunDDLSQL(string sql)
		{
			try
			{
				using (VistaDBConnection conn = new VistaDBConnection(database))
				using (VistaDBCommand cmd = new VistaDBCommand(sql, conn))
					return cmd.ExecuteNonQuery();
			}
			catch (VistaDBException e)
			{
				VistaDBErrorBox.Show(e, "SQL");
				return -1;
			}
		}

		/// <summary>
		/// Shows the objects manager for the folder (Indexes, Constraints or Foreign Keys) of the
		/// selected table and hands it the command; with an object node selected, that object is
		/// selected in the manager first.
		/// </summary>
		private bool ManageTableObjects(string folderKey, string objectKey, Action<string> action)
		{
			TreeNode table = TableNode();
			if (database == null || table == null)
				return false;
			TreeNode selected = mainTreeView.SelectedNode;
			// An object name is taken only when an object of this kind is selected inside the
			// matching folder. A KeyRel node under Relationships gives null for the foreign key
			// commands.
			string objectName = selected.Name == objectKey && selected.Parent.Name == folderKey ? selected.Text : null;
			// Selecting the folder raises AfterSelect, which shows the manager for it. That has to
			// happen before SelectCurrentObject and the action run.
			mainTreeView.SelectedNode = table.Nodes[folderKey];
			if (objectName != null)
				tableObjectsManagerForm.SelectCurrentObject(objectName);
			action(objectName);
			return true;
		}

		private void CreateIndex()
		{
			ManageTableObjects(KeyIdxs, KeyIdx, name => tableObjectsManagerForm.Add());
		}

		private void DropIndex()
		{
			// Dropping does nothing unless a single object node was selected.
			ManageTableObjects(KeyIdxs, KeyIdx, name => { if (name != null) tableObjectsManagerForm.Delete(database, TableNode().Text, name, TypeOfInfo.Indexes); });
		}

		private void CreateConstraint()
		{
			ManageTableObjects(KeyConstrs, KeyConstr, name => tableObjectsManagerForm.Add());
		}

		private void DropConstraint()
		{
			ManageTableObjects(KeyConstrs, KeyConstr, name => { if (name != null) tableObjectsManagerForm.Delete(database, TableNode().Text, name, TypeOfInfo.Constraints); });
		}

		private void CreateFK()
		{
			ManageTableObjects(KeyFKeys, KeyRel, name => tableObjectsManagerForm.Add());
		}

		private void DropFK()
		{
			ManageTableObjects(KeyFKeys, KeyRel, name => { if (name != null) tableObjectsManagerForm.Delete(database, TableNode().Text, name, TypeOfInfo.ForeighKeys); });
		}

		/// <summary>
		/// Creates a table from TableEditForm; with copySchemaFlag set the form starts with the
		/// selected table's columns.
		/// </summary>
		private void CreateTable()
		{
			if (database == null)
				return;
			try
			{
				using (TableEditForm form = new TableEditForm())
				{
					// copySchemaFlag is set by the copy-structure command. The finally block
					// clears it on success, cancel and failure alike.
					if (copySchemaFlag && TableNode() != null)
					{
						form.SetColumns(LoadTableSchema(TableNode().Text, true));
						// The proposed name adds "Copy", so Orders becomes OrdersCopy.
						form.TableName = TableNode().Text + "Copy";
					}
					if (form.ShowDialog(this) != DialogResult.OK)
						return;
					IVistaDBTableSchema schema = database.NewTable(form.TableName);
					form.FillSchema(schema);
					// The table returned by CreateTable is closed at once; only its creation
					// matters here.
					database.CreateTable(schema, false, false).Close();
				}
				// The tree is rebuilt only after a successful creation. The cancel return skips
				// it, but the flag is still reset.
				FillTreeView();
			}
			catch (VistaDBException e)
			{
				VistaDBErrorBox.Show(e, "Create Table");
			}
			finally
			{
				copySchemaFlag = false;
			}
		}

		/// <summary>
		/// Adds the new columns entered in TableEditForm to the selected table.
		/// </summary>
		private void AlterTable()
		{
			TreeNode table = TableNode();
			if (database == null || table == null)
				return;
			using (TableEditForm form = new TableEditForm())
			{
				form.SetColumns(LoadTableSchema(table.Text, true));
				form.TableName = table.Text;
				form.SetAlterMode();
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
				foreach (string column in form.NewColumnDefinitions())
					if (RunDDLSQL("ALTER TABLE [" + table.Text + "] ADD COLUMN " + column) < 0)
						break;
			}
			// The schema and tree are reloaded after the dialog was accepted, whether or not every
			// column was added.
			LoadTableSchema(table.Text, true);
			FillTreeView();
		}

		private void DropColumn()
		{
			TreeNode node = mainTreeView.SelectedNode;
			if (database == null || node == null || node.Name != KeyColumn)
				return;
			// A column node sits under the Columns folder under the table node.
			string table = node.Parent.Parent.Text;
			if (MessageBox.Show("Do you want to drop column " + node.Text + "?", "Data Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			ClearRightPanel();
			if (RunDDLSQL("ALTER TABLE [" + table + "] DROP COLUMN [" + node.Text + "]") >= 0)
				FillTreeView();
			// The schema is reloaded whether or not the drop succeeded.
			LoadTableSchema(table, true);
		}

		/// <summary>
		/// Opens the SQL window with a CREATE VIEW statement over the selected table, to be completed and run.
		/// </summary>
		private void CreateView()
		{
			if (database == null)
				return;
			TreeNode table = TableNode();
			NewQuery();
			// With no table selected, the placeholder name TableName is inserted. The statement is
			// only shown here and is not run.
			sqlForm.QueryText = "CREATE VIEW [NewView] AS" + Environment.NewLine + "SELECT * FROM [" + (table == null ? "TableName" : table.Text) + "]";
			ShowSQLWnd();
		}

		/// <summary>
		/// Opens the SQL window with the statements that replace the selected view (drop, then create again).
		/// </summary>
		private void AlterView()
		{
			TreeNode node = ViewNode();
			if (node == null)
				return;
			IVistaDBViewInformation view = database.EnumViews()[node.Text];
			NewQuery();
			// The script drops and then recreates the view under the same name; it runs only when
			// the user executes it.
			sqlForm.QueryText = "DROP VIEW [" + view.Name + "];" + Environment.NewLine + "CREATE VIEW [" + view.Name + "] AS" + Environment.NewLine + view.Expression.TrimStart();
			ShowSQLWnd();
		}

		private void DropView()
		{
			TreeNode node = ViewNode();
			if (node == null)
				return;
			if (MessageBox.Show("Do you want to drop view " + node.Text + "?", "Data Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			ClearRightPanel();
			if (RunDDLSQL("DROP VIEW [" + node.Text + "]") >= 0)
				FillTreeView();
		}

		/// <summary>
		/// Renames the selected view: it is created again under the new name and the old one dropped, in one transaction.
		/// </summary>
		private void RenameView()
		{
			TreeNode node = ViewNode();
			if (node == null)
				return;
			IVistaDBViewInformation view = database.EnumViews()[node.Text];
			using (Form form = new Form())
			{
				DialogLayout.Begin(form, "Rename View");
				TextBox name = DialogLayout.Add(form, "New name", new TextBox());
				name.Text = view.Name;
				DialogLayout.End(form);
				if (form.ShowDialog(this) != DialogResult.OK || name.Text.Trim().Length == 0)
					return;
				ClearRightPanel();
				// Create runs before drop inside one transaction. If the create fails, the
				// short-circuit skips the drop. If the drop fails, the rollback removes the new
				// view.
				database.BeginTransaction();
				if (RunDDLSQL("CREATE VIEW [" + name.Text.Trim() + "] AS " + view.Expression) < 0 || RunDDLSQL("DROP VIEW [" + view.Name + "]") < 0)
					database.RollbackTransaction();
				else
					database.CommitTransaction();
			}
			FillTreeView();
		}

		/// <summary>
		/// The view node the selected node belongs to, or null.
		/// </summary>
		private TreeNode ViewNode()
		{
			// This yields null whenever no database is open.
			for (TreeNode node = mainTreeView.SelectedNode; node != null && database != null; node = node.Parent)
				if (node.Name == KeyView)
					return node;
			return null;
		}

		private void ShowTransactionLevel()
		{
			// A closed or missing database counts as level 0, which disables Commit and Rollback.
			int level = database == null || database.IsClosed ? 0 : database.NestedTransactionLevel;
			toolStripLabelTransLevel.Text = level.ToString();
			toolStripButtonCommit.Enabled = toolStripButtonRollBack.Enabled = level > 0;
		}

		#endregion

		#region Queries and windows

		private void NewQuery()
		{
			sqlForm.NewQuery();
		}

		private void LoadQuery()
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "VistaDB SQL scripts (*.vsql3)|*.vsql3|All files (*.*)|*.*";
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				sqlForm.LoadQueryFromFile(dlg.FileName);
			}
			ShowSQLWnd();
		}

		/// <summary>
		/// Closes the database (saving its configuration) and the child windows before the program ends.
		/// </summary>
		private void Exit()
		{
			// Child windows are closed before the database is cleared.
			CloseAllWindows();
			ClearDatabase();
		}

		private void DeleteChildWndFromMainMenu(string text)
		{
			// The loop runs backwards because RemoveAt shifts later items. Every item with that
			// text is removed, not just the first.
			for (int i = WndtoolStripMenuItem.DropDownItems.Count - 1; i >= 0; i--)
				if (WndtoolStripMenuItem.DropDownItems[i].Text == text)
					WndtoolStripMenuItem.DropDownItems.RemoveAt(i);
		}

		#endregion

		#region Command handlers

		private void repairDatabaseToolStripMenuItem_Click(object sender, EventArgs e) { RepairDatabaseWithPassword(); }
		private void generateVSQLScriptToolStripMenuItem_Click(object sender, EventArgs e) { GenerateScript(); }
		private void printMainWindowToolStripMenuItem_Click(object sender, EventArgs e) { PrintMainWindow(); }
		private void newQueryToolStripMenuItem_Click(object sender, EventArgs e) { NewQuery(); ShowSQLWnd(); }
		private void loadQueryToolStripMenuItem_Click(object sender, EventArgs e) { LoadQuery(); }
		private void saveQueryToolStripMenuItem_Click(object sender, EventArgs e) { sqlForm.SaveQuery(false); }
		private void toolStripButtonNewQuery_Click(object sender, EventArgs e) { NewQuery(); ShowSQLWnd(); }
		private void toolStripButtonOpenQuery_Click(object sender, EventArgs e) { LoadQuery(); }
		private void toolStripButtonSaveSQL_Click(object sender, EventArgs e) { sqlForm.SaveQuery(false); }
		private void createToolStripMenuItem_Click(object sender, EventArgs e) { CreateTable(); }
		private void toolStripMenuItemAlterTbl_Click(object sender, EventArgs e) { AlterTable(); }
		/// <summary>
		/// The flag must be set before CreateTable, which reads it and then resets it.
		/// </summary>
		private void copyStructToolStripMenuItem_Click(object sender, EventArgs e) { copySchemaFlag = true; CreateTable(); }
		private void cmAddColumn_Click(object sender, EventArgs e) { AlterTable(); }
		private void cmAlterColumn_Click(object sender, EventArgs e) { AlterTable(); }
		private void cmDropColumn_Click(object sender, EventArgs e) { DropColumn(); }
		private void DelIndexToolStripMenuItem_Click(object sender, EventArgs e) { DropIndex(); }
		private void cmAlterIdx_Click(object sender, EventArgs e) { ManageTableObjects(KeyIdxs, KeyIdx, name => tableObjectsManagerForm.Modify()); }
		private void CreateConstraintsToolStripMenuItem_Click(object sender, EventArgs e) { CreateConstraint(); }
		private void deleteConstraintToolStripMenuItem_Click(object sender, EventArgs e) { DropConstraint(); }
		private void cmAlterConstr_Click(object sender, EventArgs e) { ManageTableObjects(KeyConstrs, KeyConstr, name => tableObjectsManagerForm.Modify()); }
		private void createFKMenuItem_Click(object sender, EventArgs e) { CreateFK(); }
		private void deleteFKToolStripMenuItem_Click(object sender, EventArgs e) { DropFK(); }
		private void cmAlterFK_Click(object sender, EventArgs e) { ManageTableObjects(KeyFKeys, KeyRel, name => tableObjectsManagerForm.Modify()); }
		private void cmRefresh_Click(object sender, EventArgs e) { FillTreeView(); }
		private void createNewVIewToolStripMenuItem_Click(object sender, EventArgs e) { CreateView(); }
		private void alterViewToolStripMenuItem_Click(object sender, EventArgs e) { AlterView(); }
		private void deleteNewViewToolStripMenuItem_Click(object sender, EventArgs e) { DropView(); }
		private void cmRenameView_Click(object sender, EventArgs e) { RenameView(); }

		private void DelAlltoolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (TableNode() == null)
				return;
			currentTableSchema = LoadTableSchema(TableNode().Text, false);
			DeleteAllRecords();
		}

		private void ColumnCommand(Func<string, string, bool> command)
		{
			TreeNode node = mainTreeView.SelectedNode;
			if (database == null || node == null || node.Name != KeyColumn)
				return;
			// The command receives the table name (the column node's grandparent) and then the
			// column name. Its result is not used.
			command(node.Parent.Parent.Text, node.Text);
		}

		private void setIdentityToolStripMenuItem_Click(object sender, EventArgs e) { ColumnCommand(SetIdentity); }
		private void DropIdentToolStripMenuItem2_Click(object sender, EventArgs e) { ColumnCommand(DropIdentity); }
		private void setDefaultValueToolStripMenuItem_Click(object sender, EventArgs e) { ColumnCommand(SetDefaultValue); }
		private void dropDefaultValueToolStripMenuItem_Click(object sender, EventArgs e) { ColumnCommand(DropDefaultValue); }

		private void toolStripButtonStart_Click(object sender, EventArgs e) { Transaction(d => d.BeginTransaction()); }
		private void toolStripButtonCommit_Click(object sender, EventArgs e) { Transaction(d => d.CommitTransaction()); }
		/// <summary>
		/// The tree is rebuilt after a rollback, because schema changes made in the transaction may
		/// have been undone.
		/// </summary>
		private void toolStripButtonRollBack_Click(object sender, EventArgs e) { Transaction(d => d.RollbackTransaction()); FillTreeView(); }

		private void Transaction(Action<IVistaDBDatabase> action)
		{
			if (database == null)
				return;
			try
			{
				action(database);
			}
			catch (VistaDBException ex)
			{
				VistaDBErrorBox.Show(ex, "Transaction");
			}
			// The level is refreshed even when the action failed.
			ShowTransactionLevel();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this, WindowTitle + Environment.NewLine + "Data builder for VistaDB 3 database files (" + databaseFileExtention + ").", "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}


		#endregion

		#region Script and print

		/// <summary>
		/// Writes a .vsql3 script that recreates the tables and their indexes, and shows it in the SQL window.
		/// </summary>
		private void GenerateScript()
		{
			if (database == null)
				return;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (string name in database.EnumTables())
			{
				IVistaDBTableSchema schema = database.TableSchema(name);
				List<string> columns = new List<string>();
				foreach (IVistaDBColumnAttributes column in schema)
					columns.Add("  [" + column.Name + "] " + column.Type + (column.Type == VistaDBType.NVarChar || column.Type == VistaDBType.VarChar || column.Type == VistaDBType.Char || column.Type == VistaDBType.NChar ? "(" + column.MaxLength + ")" : string.Empty) + (column.AllowNull ? string.Empty : " NOT NULL"));
				sb.AppendLine("CREATE TABLE [" + name + "] (" + Environment.NewLine + string.Join("," + Environment.NewLine, columns.ToArray()) + Environment.NewLine + ");");
				foreach (IVistaDBIndexInformation index in schema.Indexes.Values)
					sb.AppendLine("CREATE " + (index.Unique ? "UNIQUE " : string.Empty) + "INDEX [" + index.Name + "] ON [" + name + "] (" + index.KeyExpression.Replace(";", ", ") + ");");
				sb.AppendLine();
			}
			NewQuery();
			sqlForm.QueryText = sb.ToString();
			ShowSQLWnd();
		}

		/// <summary>
		/// Prints a picture of the main window.
		/// </summary>
		private void PrintMainWindow()
		{
			// The bitmap is kept in a field because the PrintPage handler draws it later.
			// CopyFromScreen copies the screen pixels at the window's position, including anything
			// lying on top of it.
			memoryImage = new System.Drawing.Bitmap(Width, Height);
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(memoryImage))
				g.CopyFromScreen(Location, System.Drawing.Point.Empty, Size);
			using (System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument())
			using (PrintDialog dlg = new PrintDialog())
			{
				doc.PrintPage += (s, e) => e.Graphics.DrawImage(memoryImage, 0, 0);
				dlg.Document = doc;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					doc.Print();
			}
		}

		#endregion
	}
}
