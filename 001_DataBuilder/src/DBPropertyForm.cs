using System;
using System.IO;
using System.Windows.Forms;

namespace DataBuilder
{
	/// <summary>
	/// The right panel for the database node: the open database's properties, and the progress of a
	/// pack while one runs.
	/// </summary>
	public class DBPropertyForm : Form
	{
		private readonly MainForm parent;
		private ListView listViewProperties;
		private Panel panelPacking;
		private Label labelPacking;
		private ProgressBar progressBarPacking;

		public DBPropertyForm(MainForm parent)
		{
			this.parent = parent;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			FormBorderStyle = FormBorderStyle.None;
			Text = "Database";
			listViewProperties = new ListView();
			listViewProperties.View = View.Details;
			listViewProperties.FullRowSelect = true;
			listViewProperties.Dock = DockStyle.Fill;
			listViewProperties.Columns.Add("Property", 180);
			listViewProperties.Columns.Add("Value", 400);
			panelPacking = new Panel();
			panelPacking.Dock = DockStyle.Bottom;
			panelPacking.Height = 50;
			panelPacking.Visible = false;
			labelPacking = new Label();
			labelPacking.Text = "Packing database...";
			labelPacking.Dock = DockStyle.Top;
			progressBarPacking = new ProgressBar();
			progressBarPacking.Dock = DockStyle.Bottom;
			panelPacking.Controls.Add(progressBarPacking);
			panelPacking.Controls.Add(labelPacking);
			Controls.Add(listViewProperties);
			Controls.Add(panelPacking);
		}

		public void UpdateInfo()
		{
			// The list is cleared before the check, so a closed or missing database leaves it
			// empty instead of showing the last database's values.
			listViewProperties.Items.Clear();
			VistaDB.DDA.IVistaDBDatabase db = parent.database;
			if (db == null || db.IsClosed)
				return;
			Add("File name", db.Name);
			// Size in bytes; left blank when the name does not point to an existing file.
			Add("File size", File.Exists(db.Name) ? new FileInfo(db.Name).Length.ToString() : string.Empty);
			Add("Access mode", db.Mode.ToString());
			Add("Page size", db.PageSize.ToString());
			Add("Culture", db.Culture.DisplayName + " (" + db.Culture.LCID + ")");
			Add("Case sensitive", db.CaseSensitive ? "Yes" : "No");
			Add("Encrypted", parent.IsDbEncrypted ? "Yes" : "No");
			Add("Tables", db.EnumTables().Count.ToString());
			Add("Relationships", db.Relationships.Count.ToString());
			Add("Transaction level", db.NestedTransactionLevel.ToString());
			Add("Description", db.Description);
		}

		private void Add(string name, string value)
		{
			listViewProperties.Items.Add(name).SubItems.Add(value);
		}

		public void ShowPackingStatus()
		{
			progressBarPacking.Value = 0;
			panelPacking.Visible = true;
			// DoEvents lets the panel paint before control goes back to the caller.
			Application.DoEvents();
		}

		public void HidePackingStatus()
		{
			panelPacking.Visible = false;
		}

		public void OnPackInfo(string operation, int percent)
		{
			labelPacking.Text = operation + "...";
			// ProgressBar.Value throws outside 0..100, so the percent is clamped first: 120 shows
			// as 100, -5 as 0.
			progressBarPacking.Value = Math.Max(0, Math.Min(100, percent));
			Application.DoEvents();
		}
	}
}
