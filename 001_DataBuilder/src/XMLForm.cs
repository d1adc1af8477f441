using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using VistaDB.DDA;
using VistaDB.Diagnostic;
using VistaDB.Provider;
using DataBuilder.Extra;

namespace DataBuilder
{
	/// <summary>
	/// XML import and export: the checked tables are written to one XML file with their schema, or
	/// the rows of an XML file are added to the tables of the same names.
	/// </summary>
	public class XMLForm : Form
	{
		private readonly IVistaDBDatabase database;
		private CheckedListBox listTables;
		private TextBox textBoxFile;
		private Button buttonExport;
		private Button buttonImport;

		public XMLForm(IVistaDBDatabase database)
		{
			this.database = database;
			DialogLayout.Begin(this, "XML Import and Export");
			listTables = DialogLayout.Add(this, "Tables", new CheckedListBox(), 150);
			listTables.CheckOnClick = true;
			textBoxFile = DialogLayout.Add(this, "XML file", new TextBox());
			buttonExport = DialogLayout.Add(this, "", new Button());
			buttonExport.Text = "Export";
			buttonExport.Click += new EventHandler(buttonExport_Click);
			buttonImport = DialogLayout.Add(this, "", new Button());
			buttonImport.Text = "Import";
			buttonImport.Click += new EventHandler(buttonImport_Click);
			DialogLayout.End(this);
		}

		public ArrayList AvailableTables
		{
			set
			{
				listTables.Items.Clear();
				// Every table starts checked.
				foreach (object table in value)
					listTables.Items.Add(table, true);
			}
		}

		public string FileName
		{
			get { return textBoxFile.Text; }
			set { textBoxFile.Text = value; }
		}

		public void Export()
		{
			// The DataSet name is the root element of the written XML.
			DataSet data = new DataSet("VistaDB");
			using (VistaDBConnection conn = new VistaDBConnection(database))
				foreach (object table in listTables.CheckedItems)
				{
					DataTable t = new DataTable(table.ToString());
					using (VistaDBDataAdapter adapter = new VistaDBDataAdapter("SELECT * FROM [" + table + "]", conn))
						adapter.Fill(t);
					data.Tables.Add(t);
				}
			// The schema is written with the data so column types can be read back on import.
			data.WriteXml(textBoxFile.Text, XmlWriteMode.WriteSchema);
		}

		public int Import()
		{
			DataSet data = new DataSet();
			data.ReadXml(textBoxFile.Text);
			int count = 0;
			foreach (DataTable t in data.Tables)
			{
				// Only tables named in the list are imported, checked or not. Other tables in the
				// file are skipped.
				if (listTables.Items.IndexOf(t.TableName) < 0)
					continue;
				using (IVistaDBTable table = database.OpenTable(t.TableName, false, false))
					foreach (DataRow row in t.Rows)
					{
						table.Insert();
						foreach (DataColumn c in t.Columns)
							if (row[c] != DBNull.Value)
								table.PutValue(c.ColumnName, row[c]);
						// Each row is posted on its own. If one fails, the import stops and the
						// rows already posted stay.
						table.Post();
						count++;
					}
			}
			return count;
		}

		private void buttonExport_Click(object sender, EventArgs e)
		{
			if (!PickFile(true))
				return;
			try
			{
				Export();
				MessageBox.Show(this, "Export finished", Text);
			}
			catch (VistaDBException ex)
			{
				VistaDBErrorBox.Show(ex, this, "XML export");
			}
		}

		private void buttonImport_Click(object sender, EventArgs e)
		{
			if (!PickFile(false))
				return;
			try
			{
				MessageBox.Show(this, Import() + " row(s) imported", Text);
			}
			catch (VistaDBException ex)
			{
				VistaDBErrorBox.Show(ex, this, "XML import");
			}
		}

		private bool PickFile(bool save)
		{
			// A file name already typed is used without showing the dialog.
			if (textBoxFile.Text.Length > 0)
				return true;
			using (FileDialog dlg = save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
			{
				dlg.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return false;
				textBoxFile.Text = dlg.FileName;
				return true;
			}
		}
	}
}
