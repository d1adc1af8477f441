/*
 * Picks a reader from the chosen file's extension, fills mappingTable with one row per source
 * field (an empty target beside it) and binds it to gridMapping, then loads the file's data into
 * dtImport for gridPreview. The reader methods share the form's mappingTable, dtImport and grid
 * state and replace them on each call, so Processes should run only after txtFileName holds a
 * path. Each returns false after showing a message when no data could be read.
 */
#region using

using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

namespace AldaVio.ImportTools
{
	public partial class frmImportTool : XtraForm
	{
		#region file extension select import rule

		private bool Processes()
		{
			// A path with no extension gives an empty string, not null, and falls to the default
			// case.
			string Extension = Path.GetExtension(txtFileName.Text);

			if (Extension == null)
				return false;

			// Lower-casing the extension lets ".CSV" and ".csv" take the same reader.
			switch (Extension.ToLower())
			{
				case ".mdb":
					return MdbToShowProjectItem();

				case ".accdb":
					return AccessToShowProjectItem();

				// ".txt" files take the text reader, which splits the header line with the
				// chosen delimiter.
				case ".txt":
					return TxttoShowProjectItem();

				case ".csv":
					return CsvToShowProjectItem();

				default:
					XtraMessageBox.Show(@"Dalvorix Proje Formatı Desteklenmiyor!");
					return false;
			}
		}

		#endregion

		#region Accessdb read data to datatable rule

		private bool AccessToShowProjectItem()
		{
			mappingTable = new DataTable();
			mappingTable.Columns.Add(@"Kaynak Alan");
			mappingTable.Columns.Add(@"Hedef Alan");

			dtImport = MDBSettingsBridge.Processes.ProcessDBHandler(txtFileName.Text);

			if (dtImport != null)
			{
				gridPreview.DataSource = dtImport;
				return true;
			}

			XtraMessageBox.Show(@"Veri Okunamadı!");
			return false;
		}

		#endregion

		#region Add txt file add projectitem

		private bool TxttoShowProjectItem()
		{
			string[] SData = null;
			string Data;
			string Delimiter;
			char[] DelimiterChars;
			int Index;

			mappingTable = new DataTable();
			mappingTable.Columns.Add(@"Kaynak Alan");
			mappingTable.Columns.Add(@"Hedef Alan");

			Delimiter = txtDelimiter.Text;

			if (Delimiter == @"Tab")
				Delimiter = "\t";

			// Each character of the delimiter splits on its own, so ";|" turns "a;b|c" into three
			// fields.
			DelimiterChars = Delimiter.ToCharArray();

			// The file must hold at least one line; otherwise SData stays null when the loop below
			// reads its length.
			using (StreamReader SReader = new StreamReader(txtFileName.Text))
			{
				//the first line holds the field names
				if (SReader.Peek() >= 0)
				{
					Data = SReader.ReadLine();
					SData = Data.Split(DelimiterChars);
				}
			}

			// A header "Ad,Soyad,Tel" gives three mapping rows, each with an empty target field
			// for the user to choose.
			for (Index = 0; Index <= SData.Length - 1; Index++)
			{
				mappingTable.Rows.Add(SData[Index], string.Empty);
			}

			// Clearing the data source first makes the grid rebind to the new table rather than
			// keep the old binding.
			gridMapping.DataSource = null;
			gridMapping.DataSource = mappingTable;
			// Only the target column is editable, and neither column sorts, so rows stay in the
			// file's field order.
			gridView1.Columns[0].OptionsColumn.AllowEdit = false;
			gridView1.Columns[0].OptionsColumn.AllowSort = DefaultBoolean.False;
			gridView1.Columns[1].OptionsColumn.AllowSort = DefaultBoolean.False;

			//target field editor follows the selected import type
			if (checkEdit2.Checked)
				gridView1.Columns[1].ColumnEdit = repositoryItemComboBox1;
			else if (checkEdit1.Checked)
				gridView1.Columns[1].ColumnEdit = repositoryItemComboBox3;
			else if (checkEdit3.Checked)
				gridView1.Columns[1].ColumnEdit = repositoryItemComboBox2;

			gridPreview.DataSource = null;
			// Removing the old preview columns lets the grid build new ones from the next table's
			// schema.
			gridView3.Columns.Clear();
			// The same delimiter used for the header is passed on, so header and data split alike.
			dtImport = MDBSettingsBridge.SCSOperationDB.ChangeProjectTableFormat(txtFileName.Text, checkEdit4.Checked, Delimiter);

			if (dtImport == null)
			{
				XtraMessageBox.Show(@"Veri Okunamadı!");
				return false;
			}

			gridPreview.DataSource = dtImport;
			gridPreview.RefreshDataSource();
			return true;
		}

		#endregion

		#region Add comma separated file add projectitem

		private bool CsvToShowProjectItem()
		{
			string[] SData = null;
			string Data;
			int Index;

			mappingTable = new DataTable();
			mappingTable.Columns.Add(@"Kaynak Alan");
			mappingTable.Columns.Add(@"Hedef Alan");

			using (StreamReader SReader = new StreamReader(txtFileName.Text))
			{
				//the first line holds the field names
				if (SReader.Peek() >= 0)
				{
					Data = SReader.ReadLine();
					// Only commas separate fields here, whatever txtDelimiter holds.
					SData = Data.Split(new char[] { ',' });
				}
			}

			for (Index = 0; Index <= SData.Length - 1; Index++)
			{
				mappingTable.Rows.Add(SData[Index], string.Empty);
			}

			gridMapping.DataSource = mappingTable;
			gridView1.Columns[0].OptionsColumn.AllowEdit = false;
			gridView1.Columns[0].OptionsColumn.AllowSort = DefaultBoolean.False;
			gridView1.Columns[1].OptionsColumn.AllowSort = DefaultBoolean.False;

			if (checkEdit2.Checked)
				gridView1.Columns[1].ColumnEdit = repositoryItemComboBox1;
			else if (checkEdit1.Checked)
				gridView1.Columns[1].ColumnEdit = repositoryItemComboBox3;
			else if (checkEdit3.Checked)
				gridView1.Columns[1].ColumnEdit = repositoryItemComboBox2;

			dtImport = MDBSettingsBridge.SCSOperationDB.ChangeProjectTableFormat(txtFileName.Text, checkEdit4.Checked);

			if (dtImport != null)
			{
				gridPreview.DataSource = dtImport;
				return true;
			}

			XtraMessageBox.Show(@"Veri Okunamadı!");
			return false;
		}

		#endregion

		#region mdb file add projectitem

		private bool MdbToShowProjectItem()
		{
			return true;
		}

		#endregion

		#region wizard import page rule

		private void UpdateImportPage()
		{
			// The wizard's third control is hidden while the target editor is swapped, then shown
			// again; if no option is checked, the editor stays as it was.
			wizardControl1.Controls[2].Visible = false;

			if (checkEdit2.Checked)
				SetTargetFieldEditor(repositoryItemComboBox1);
			else if (checkEdit1.Checked)
				SetTargetFieldEditor(repositoryItemComboBox3);
			else if (checkEdit3.Checked)
				SetTargetFieldEditor(repositoryItemComboBox2);

			wizardControl1.Controls[2].Visible = true;
		}

		#endregion
	}
}
