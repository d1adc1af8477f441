using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Provider;

namespace DataBuilder
{
	/// <summary>
	/// The SQL window: a query text, run against the open database, with the result in a grid and the
	/// messages below. Queries are loaded from and saved to .vsql3 files; the last query is kept in the
	/// database configuration.
	/// </summary>
	public class SQLForm : Form
	{
		/// <summary>
		/// The query text is saved in the database configuration under this key when the form is
		/// cleared.
		/// </summary>
		private const string QueryKey = "SQLForm.Query";
		private readonly MainForm parent;
		private IVistaDBDatabase database;
		private DataBaseConfiguration config;
		private string queryFileName;
		private ToolStrip toolStrip;
		private ToolStripButton toolStripButtonRun;
		private SplitContainer splitContainer;
		private TextBox textBoxQuery;
		private DataGridView dataGridViewResult;
		private TextBox textBoxMessages;

		public SQLForm(MainForm parent)
		{
			this.parent = parent;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			FormBorderStyle = FormBorderStyle.None;
			Text = "SQL Query";
			toolStrip = new ToolStrip();
			toolStripButtonRun = new ToolStripButton("Run query (F5)");
			toolStripButtonRun.Click += new EventHandler(toolStripButtonRun_Click);
			toolStrip.Items.Add(toolStripButtonRun);
			splitContainer = new SplitContainer();
			splitContainer.Orientation = Orientation.Horizontal;
			splitContainer.Dock = DockStyle.Fill;
			textBoxQuery = new TextBox();
			textBoxQuery.Multiline = true;
			textBoxQuery.ScrollBars = ScrollBars.Both;
			textBoxQuery.AcceptsReturn = true;
			textBoxQuery.AcceptsTab = true;
			textBoxQuery.Dock = DockStyle.Fill;
			textBoxQuery.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10);
			textBoxQuery.KeyDown += new KeyEventHandler(textBoxQuery_KeyDown);
			dataGridViewResult = new DataGridView();
			dataGridViewResult.Dock = DockStyle.Fill;
			dataGridViewResult.ReadOnly = true;
			dataGridViewResult.AllowUserToAddRows = false;
			textBoxMessages = new TextBox();
			textBoxMessages.Multiline = true;
			textBoxMessages.ReadOnly = true;
			textBoxMessages.Dock = DockStyle.Bottom;
			textBoxMessages.Height = 60;
			splitContainer.Panel1.Controls.Add(textBoxQuery);
			splitContainer.Panel2.Controls.Add(dataGridViewResult);
			splitContainer.Panel2.Controls.Add(textBoxMessages);
			Controls.Add(splitContainer);
			Controls.Add(toolStrip);
		}

		public string QueryText
		{
			get { return textBoxQuery.Text; }
			set { textBoxQuery.Text = value; }
		}

		public DataTable Result
		{
			get { return dataGridViewResult.DataSource as DataTable; }
		}

		public string Messages
		{
			get { return textBoxMessages.Text; }
		}

		public void SetConnection(IVistaDBDatabase database, DataBaseConfiguration config)
		{
			this.database = database;
			this.config = config;
			// Fills in the saved query only when the box is empty, so text already typed is kept
			// when the connection changes.
			if (textBoxQuery.Text.Length == 0 && config != null && config[QueryKey] != null)
				textBoxQuery.Text = config[QueryKey];
		}

		public void NewQuery()
		{
			queryFileName = null;
			textBoxQuery.Text = string.Empty;
			textBoxMessages.Text = string.Empty;
			dataGridViewResult.DataSource = null;
		}

		public void ClearForm()
		{
			// The query is saved before the database is dropped, so the next SetConnection can
			// bring it back.
			if (config != null)
				config[QueryKey] = textBoxQuery.Text;
			database = null;
			dataGridViewResult.DataSource = null;
			textBoxMessages.Text = string.Empty;
		}

		public void LoadQueryFromFile(string fileName)
		{
			textBoxQuery.Text = File.ReadAllText(fileName);
			queryFileName = fileName;
		}

		public void SaveQuery(bool saveAs)
		{
			// The dialog appears only for Save As or a query never saved. Cancelling keeps the old
			// file name and writes nothing.
			if (saveAs || queryFileName == null)
			{
				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					dlg.DefaultExt = MainForm.sqlScriptFileExtention;
					dlg.Filter = "VistaDB SQL scripts (*.vsql3)|*.vsql3|All files (*.*)|*.*";
					if (dlg.ShowDialog(this) != DialogResult.OK)
						return;
					queryFileName = dlg.FileName;
				}
			}
			File.WriteAllText(queryFileName, textBoxQuery.Text);
		}

		/// <summary>
		/// Runs the query text. A statement that returns columns fills the grid; the others report the
		/// rows they changed, and the tree is refreshed since they may have changed the schema.
		/// </summary>
		public void RunQuery()
		{
			if (database == null || database.IsClosed)
			{
				textBoxMessages.Text = "No database is open";
				return;
			}
			// When text is selected, only the selection runs.
			string sql = textBoxQuery.SelectionLength > 0 ? textBoxQuery.SelectedText : textBoxQuery.Text;
			try
			{
				using (VistaDBConnection conn = new VistaDBConnection(database))
				using (VistaDBCommand cmd = new VistaDBCommand(sql, conn))
				using (VistaDBDataReader r = cmd.ExecuteReader())
				{
					// A statement that returns no columns is treated as a change, not a result.
					if (r.FieldCount > 0)
					{
						DataTable table = ReadAll(r);
						dataGridViewResult.DataSource = table;
						textBoxMessages.Text = table.Rows.Count + " row(s) returned";
					}
					else
					{
						dataGridViewResult.DataSource = null;
						textBoxMessages.Text = r.RecordsAffected + " row(s) affected";
						// The statement may have changed tables, so the tree is rebuilt before the
						// SQL window is shown again.
						parent.FillTreeView();
						parent.ShowSQLWnd();
					}
				}
			}
			catch (VistaDBException e)
			{
				textBoxMessages.Text = "Error " + e.ErrorId + ": " + e.Message;
			}
		}

		private void toolStripButtonRun_Click(object sender, EventArgs e)
		{
			RunQuery();
		}

		private void textBoxQuery_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
				RunQuery();
		}

		/// <summary>
		/// The reader's rows as a table; repeated column names get an underscore.
		/// </summary>
		private static DataTable ReadAll(VistaDBDataReader r)
		{
			DataTable t = new DataTable();
			for (int i = 0; i < r.FieldCount; i++)
			{
				string name = r.GetName(i);
				// Repeated names get more underscores, e.g. three "ID" columns become "ID", "ID_"
				// and "ID__".
				while (t.Columns.Contains(name))
					name += "_";
				// Typed as object, so any value the reader returns fits.
				t.Columns.Add(name, typeof(object));
			}
			// One array serves every row, because each Rows.Add copies the values into a new row.
			object[] values = new object[r.FieldCount];
			while (r.Read())
			{
				for (int i = 0; i < values.Length; i++)
					values[i] = r.GetValue(i);
				t.Rows.Add(values);
			}
			return t;
		}
	}
}
