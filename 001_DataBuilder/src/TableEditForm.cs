using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VistaDB;
using VistaDB.DDA;

namespace DataBuilder
{
	/// <summary>
	/// The table designer: the table name and one grid row per column (name, type, length, allow
	/// null, primary key). In alter mode the existing columns are shown read-only and rows added
	/// below them become new columns.
	/// </summary>
	public class TableEditForm : Form
	{
		private TextBox textBoxName;
		private DataGridView dataGridViewColumns;
		private DataGridViewComboBoxColumn columnType;
		private int existingColumns;

		public TableEditForm()
		{
			DialogLayout.Begin(this, "Create Table");
			ClientSize = new System.Drawing.Size(400, 10);
			textBoxName = DialogLayout.Add(this, "Table name", new TextBox());
			textBoxName.Text = "NewTable";
			dataGridViewColumns = DialogLayout.Add(this, "Columns", new DataGridView(), 220);
			dataGridViewColumns.Left = 10;
			dataGridViewColumns.Width = 380;
			// The grid moves down 22 pixels and the form grows by 22. Keep both numbers equal.
			dataGridViewColumns.Top += 22;
			ClientSize = new System.Drawing.Size(400, ClientSize.Height + 22);
			dataGridViewColumns.Columns.Add("ColumnName", "Name");
			columnType = new DataGridViewComboBoxColumn();
			columnType.HeaderText = "Type";
			columnType.Name = "ColumnType";
			// Cells are later cast to VistaDBType, so the value member must give that type.
			columnType.ValueMember = "ValueMember";
			columnType.DisplayMember = "DisplayMember";
			List<VistaTypesEnum> types = new List<VistaTypesEnum>();
			// Unknown and Table are left out of the list of types a column can have.
			foreach (VistaDBType type in Enum.GetValues(typeof(VistaDBType)))
				if (type != VistaDBType.Unknown && type != VistaDBType.Table)
					types.Add(new VistaTypesEnum(type, type.ToString()));
			// Sort needs VistaTypesEnum to be comparable.
			types.Sort();
			columnType.DataSource = types;
			dataGridViewColumns.Columns.Add(columnType);
			dataGridViewColumns.Columns.Add("ColumnLength", "Length");
			dataGridViewColumns.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "ColumnAllowNull", HeaderText = "Allow Null" });
			dataGridViewColumns.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "ColumnPK", HeaderText = "Primary Key" });
			dataGridViewColumns.DefaultValuesNeeded += new DataGridViewRowEventHandler(dataGridViewColumns_DefaultValuesNeeded);
			DialogLayout.End(this);
		}

		public string TableName
		{
			get { return textBoxName.Text.Trim(); }
			set { textBoxName.Text = value; }
		}

		public int AddColumn(string name, VistaDBType type, int length, bool allowNull, bool primaryKey)
		{
			return dataGridViewColumns.Rows.Add(name, type, length, allowNull, primaryKey);
		}

		/// <summary>
		/// Starts the grid with the columns (and primary key) of an existing table.
		/// </summary>
		public void SetColumns(IVistaDBTableSchema schema)
		{
			List<int> primary = new List<int>();
			foreach (IVistaDBIndexInformation index in schema.Indexes.Values)
				if (index.Primary)
					foreach (IVistaDBKeyColumn key in index.KeyStructure)
						primary.Add(key.RowIndex);
			// Columns are matched to primary key columns by position: i is the column's place in
			// schema order, compared with each key's RowIndex.
			int i = 0;
			foreach (IVistaDBColumnAttributes column in schema)
				AddColumn(column.Name, column.Type, column.MaxLength, column.AllowNull, primary.Contains(i++));
		}

		public void SetAlterMode()
		{
			Text = "Alter Table";
			textBoxName.ReadOnly = true;
			// The blank new-row placeholder is not counted. For example, 3 columns plus the
			// placeholder gives 3.
			existingColumns = dataGridViewColumns.Rows.Count - (dataGridViewColumns.AllowUserToAddRows ? 1 : 0);
			for (int i = 0; i < existingColumns; i++)
				dataGridViewColumns.Rows[i].ReadOnly = true;
			// In alter mode no column can be made part of the primary key, not even a new one.
			dataGridViewColumns.Columns["ColumnPK"].ReadOnly = true;
		}

		private IEnumerable<DataGridViewRow> ColumnRows(int first)
		{
			// Skips the placeholder row and rows with a blank name. first lets alter mode skip the
			// existing columns.
			for (int i = first; i < dataGridViewColumns.Rows.Count; i++)
				if (!dataGridViewColumns.Rows[i].IsNewRow && Convert.ToString(dataGridViewColumns.Rows[i].Cells[0].Value).Trim().Length > 0)
					yield return dataGridViewColumns.Rows[i];
		}

		/// <summary>
		/// Adds the grid's columns to a new table schema, with a primary key index over the checked ones.
		/// </summary>
		public void FillSchema(IVistaDBTableSchema schema)
		{
			List<PKKeyColumn> primary = new List<PKKeyColumn>();
			List<string> keyNames = new List<string>();
			foreach (DataGridViewRow row in ColumnRows(0))
			{
				string name = Convert.ToString(row.Cells[0].Value).Trim();
				bool pk = Convert.ToBoolean(row.Cells[4].Value);
				// A primary key column is never nullable, whatever its Allow Null box says.
				schema.AddColumn(name, (VistaDBType)row.Cells[1].Value, Convert.ToInt32(row.Cells[2].Value), 0, Convert.ToBoolean(row.Cells[3].Value) && !pk);
				if (pk)
				{
					primary.Add(new PKKeyColumn(row.Index, false));
					keyNames.Add(name);
				}
			}
			if (primary.Count > 0)
				schema.DefineIndex("PrimaryKey", string.Join(";", keyNames.ToArray()), true, true);
		}

		/// <summary>
		/// The column definitions ("[name] Type(length)") of the rows added in alter mode.
		/// </summary>
		public List<string> NewColumnDefinitions()
		{
			List<string> definitions = new List<string>();
			foreach (DataGridViewRow row in ColumnRows(existingColumns))
			{
				VistaDBType type = (VistaDBType)row.Cells[1].Value;
				int length = Convert.ToInt32(row.Cells[2].Value);
				// Only these types get a length, e.g. "[Name] NVarChar(50)" but "[Age] Int".
				bool sized = type == VistaDBType.Char || type == VistaDBType.NChar || type == VistaDBType.VarChar || type == VistaDBType.NVarChar || type == VistaDBType.VarBinary;
				definitions.Add("[" + Convert.ToString(row.Cells[0].Value).Trim() + "] " + type + (sized ? "(" + length + ")" : string.Empty));
			}
			return definitions;
		}

		private void dataGridViewColumns_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			// Cell order is name, type, length, allow null, primary key, the order the grid
			// columns were added.
			e.Row.Cells[1].Value = VistaDBType.NVarChar;
			e.Row.Cells[2].Value = 50;
			e.Row.Cells[3].Value = true;
			e.Row.Cells[4].Value = false;
		}
	}
}
