using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Provider;
using DataBuilder.Extra;

namespace DataBuilder
{
	/// <summary>
	/// The right panel for a table's data node: the rows in a grid. Unless the database or the table is
	/// read-only, edited cells, new rows and deleted rows are written back at once, each row found by
	/// its rowid.
	/// </summary>
	public class DataForm : Form
	{
		/// <summary>
		/// Every table query selects rowid under this alias. A row with no value here has not been
		/// stored yet. Edits, inserts and deletes tell rows apart by it.
		/// </summary>
		private const string RowIdColumn = "__rowid";
		private readonly MainForm parent;
		private IVistaDBDatabase database;
		private string tableName;
		private DataGridView dataGridView;
		private Panel panelBlob;
		private MyPictureBox pictureBoxBlob;
		private string nullText;

		public DataForm(MainForm parent)
		{
			this.parent = parent;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			FormBorderStyle = FormBorderStyle.None;
			Text = "Data";
			dataGridView = new DataGridView();
			dataGridView.Dock = DockStyle.Fill;
			dataGridView.CellValueChanged += new DataGridViewCellEventHandler(dataGridView_CellValueChanged);
			dataGridView.RowValidated += new DataGridViewCellEventHandler(dataGridView_RowValidated);
			dataGridView.UserDeletingRow += new DataGridViewRowCancelEventHandler(dataGridView_UserDeletingRow);
			dataGridView.DataError += new DataGridViewDataErrorEventHandler(dataGridView_DataError);
			dataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dataGridView_DataBindingComplete);
			dataGridView.CurrentCellChanged += new EventHandler(dataGridView_CurrentCellChanged);
			pictureBoxBlob = new MyPictureBox();
			pictureBoxBlob.SizeMode = PictureBoxSizeMode.AutoSize;
			panelBlob = new Panel();
			panelBlob.Dock = DockStyle.Bottom;
			panelBlob.Height = 150;
			panelBlob.AutoScroll = true;
			panelBlob.Visible = false;
			panelBlob.Controls.Add(pictureBoxBlob);
			Controls.Add(dataGridView);
			Controls.Add(panelBlob);
		}

		/// <summary>
		/// A binary cell (an image or other blob) is shown below the grid.
		/// </summary>
		private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
		{
			DataGridViewCell cell = dataGridView.CurrentCell;
			// The blob panel shows only for byte[] columns and hides again for any other cell.
			bool binary = cell != null && dataGridView.Columns[cell.ColumnIndex].ValueType == typeof(byte[]);
			if (binary)
				pictureBoxBlob.ImageFromByteArray = cell.Value;
			panelBlob.Visible = binary;
		}

		public DataTable Data
		{
			get { return dataGridView.DataSource as DataTable; }
		}

		public void ClearDataBinding()
		{
			dataGridView.DataSource = null;
			database = null;
			tableName = null;
		}

		public void SetDataSource(IVistaDBDatabase database, string tableName, bool isView, bool readOnly, bool optimisticLock,
			string nullText, Font nullFont, Color nullColor, int cacheSize, DataBaseConfiguration config)
		{
			this.database = database;
			this.tableName = tableName;
			this.nullText = nullText;
			try
			{
				DataTable table = new DataTable(tableName);
				using (VistaDBConnection conn = new VistaDBConnection(database))
				using (VistaDBDataAdapter adapter = new VistaDBDataAdapter(
					isView ? "SELECT * FROM [" + tableName + "]" : "SELECT rowid AS " + RowIdColumn + ", * FROM [" + tableName + "]", conn))
					adapter.Fill(table);
				// The grid is bound before the flags are set. Views and read-only tables get no
				// editing, adding or deleting.
				dataGridView.DataSource = table;
				dataGridView.ReadOnly = readOnly || isView;
				dataGridView.AllowUserToAddRows = dataGridView.AllowUserToDeleteRows = !(readOnly || isView);
				dataGridView.DefaultCellStyle.NullValue = nullText;
				if (nullFont != null)
					dataGridView.DefaultCellStyle.Font = nullFont;
				dataGridView.DefaultCellStyle.ForeColor = nullColor;
			}
			catch (VistaDBException e)
			{
				// The error is shown and the form is still displayed below.
				VistaDBErrorBox.Show(e, "Load table data");
			}
			Show();
		}

		private int Execute(string sql, params object[] values)
		{
			using (VistaDBConnection conn = new VistaDBConnection(database))
			using (VistaDBCommand cmd = new VistaDBCommand(sql, conn))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				return cmd.ExecuteNonQuery();
			}
		}

		private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for the header row. database is null after ClearDataBinding.
			if (database == null || e.RowIndex < 0)
				return;
			DataRowView row = dataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
			// A row with no rowid is new and is written whole by RowValidated, not cell by cell.
			if (row == null || row[RowIdColumn] == DBNull.Value)
				return;
			string column = dataGridView.Columns[e.ColumnIndex].DataPropertyName;
			try
			{
				// Only the changed column is written, with the value read back from the bound row.
				Execute("UPDATE [" + tableName + "] SET [" + column + "] = @p0 WHERE rowid = @p1", row[column], row[RowIdColumn]);
			}
			catch (VistaDBException ex)
			{
				VistaDBErrorBox.Show(ex, "Update row");
			}
		}

		/// <summary>
		/// A new row is inserted when the user leaves it; the columns given are written, the others are
		/// left to their defaults.
		/// </summary>
		private void dataGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
			if (database == null || e.RowIndex < 0)
				return;
			DataRowView row = dataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
			// Rows that already have a rowid were written as each cell changed.
			if (row == null || row[RowIdColumn] != DBNull.Value)
				return;
			System.Collections.Generic.List<string> columns = new System.Collections.Generic.List<string>();
			System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();
			foreach (DataColumn c in row.Row.Table.Columns)
				if (c.ColumnName != RowIdColumn && row[c.ColumnName] != DBNull.Value)
				{
					columns.Add("[" + c.ColumnName + "]");
					values.Add(row[c.ColumnName]);
				}
			// A new row left entirely empty inserts nothing.
			if (columns.Count == 0)
				return;
			string[] names = new string[columns.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = "@p" + i;
			try
			{
				Execute("INSERT INTO [" + tableName + "] (" + string.Join(", ", columns.ToArray()) + ") VALUES (" + string.Join(", ", names) + ")", values.ToArray());
				// Storing the new rowid makes later edits update this row, and a second validation
				// will not insert it again.
				using (VistaDBConnection conn = new VistaDBConnection(database))
				using (VistaDBCommand cmd = new VistaDBCommand("SELECT last_insert_rowid()", conn))
					row[RowIdColumn] = cmd.ExecuteScalar();
			}
			catch (VistaDBException ex)
			{
				VistaDBErrorBox.Show(ex, "Insert row");
			}
		}

		private void dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			DataRowView row = e.Row.DataBoundItem as DataRowView;
			// A row without a rowid was never stored, so it only leaves the grid.
			if (database == null || row == null || row[RowIdColumn] == DBNull.Value)
				return;
			try
			{
				Execute("DELETE FROM [" + tableName + "] WHERE rowid = @p0", row[RowIdColumn]);
			}
			catch (VistaDBException ex)
			{
				VistaDBErrorBox.Show(ex, "Delete row");
				// Cancelling keeps the row in the grid when the delete fails, so grid and table
				// still match.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The rowid only finds the row again; it is not shown.
		/// </summary>
		private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			if (dataGridView.Columns.Contains(RowIdColumn))
				dataGridView.Columns[RowIdColumn].Visible = false;
		}

		private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Errors from formatting or committing cell values are not rethrown.
			e.ThrowException = false;
		}
	}
}
