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
			string Extension = Path.GetExtension(BAADLHJIAKONMKCANMHNOLJHMICDNPOMCHBI.Text);

			// GetExtension returns null only for a null path; a name with no extension gives an
			// empty string and reaches the default case.
			if (Extension == null)
				return false;

			// The extension is compared in lower case, so ".TXT" and ".txt" take the same path.
			switch (Extension.ToLower())
			{
				case ".mdb":
					return MdbToShowProjectItem();

				case ".accdb":
				// ".accdb" files also take the text reader, which splits the header line with the
				// chosen delimiter.
				case ".txt":
					return TxttoShowProjectItem();

				default:
					XtraMessageBox.Show(@"Dalvorix Proje Formatı Desteklenmiyor!");
					return false;
			}
		}

		#endregion

		#region Accessdb read data to datatable rule

		private bool AccessToShowProjectItem()
		{
			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG = new DataTable();
			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG.Columns.Add(@"Kaynak Alan");
			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG.Columns.Add(@"Hedef Alan");

			OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI = MDBSettingsBridge.Processes.ProcessDBHandler(BAADLHJIAKONMKCANMHNOLJHMICDNPOMCHBI.Text);

			if (OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI != null)
			{
				FBOADIEDAEGICGHMMOJMHACEFBFPEODAHFKK.DataSource = OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI;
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

			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG = new DataTable();
			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG.Columns.Add(@"Kaynak Alan");
			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG.Columns.Add(@"Hedef Alan");

			Delimiter = LCDGFPOENEFDOIPFMMELNGEJGOKJNMNKMLDB.Text;

			// The delimiter box can hold the word "Tab", which stands for the tab character here.
			if (Delimiter == @"Tab")
				Delimiter = "\t";

			// Each character of the delimiter text splits on its own, so a two-character entry
			// splits on either character, not on the pair.
			DelimiterChars = Delimiter.ToCharArray();

			// Only the first line is read, to list the source field names; data rows are left for
			// ChangeProjectTableFormat.
			using (StreamReader SReader = new StreamReader(BAADLHJIAKONMKCANMHNOLJHMICDNPOMCHBI.Text))
			{
				//the first line holds the field names
				if (SReader.Peek() >= 0)
				{
					Data = SReader.ReadLine();
					SData = Data.Split(DelimiterChars);
				}
			}

			// If the file is empty, SData stays null and this loop throws; a header with no
			// delimiter gives one field.
			for (Index = 0; Index <= SData.Length - 1; Index++)
			{
				// Each source field starts with an empty target, which the user fills in through
				// the column editor chosen below.
				GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG.Rows.Add(SData[Index], string.Empty);
			}

			// The source is set to null first so the grid drops the columns of the earlier table
			// before it binds the new one.
			CHCHDKKJIPMGHFODAPDLDFFCLKOAIKKGMEHL.DataSource = null;
			CHCHDKKJIPMGHFODAPDLDFFCLKOAIKKGMEHL.DataSource = GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG;
			// Columns[0] and Columns[1] exist only after the new table is bound, so these settings
			// must follow the binding.
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[0].OptionsColumn.AllowEdit = false;
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[0].OptionsColumn.AllowSort = DefaultBoolean.False;
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[1].OptionsColumn.AllowSort = DefaultBoolean.False;

			//target field editor follows the selected import type
			if (HBKKGCKHICHDGILKFPKKECDAAJHGNDCGDKGK.Checked)
				JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[1].ColumnEdit = NDKDLLCMFIEALBKDOLOBFFGPIJFAINNCPMDE;
			else if (COFMMBFHCEKKJLCJBBMJDFDIJCPMOFBNPOMD.Checked)
				JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[1].ColumnEdit = PFHMIBOEFOJDKEOIGGHCICBIBDLNGLGLMIIA;
			else if (GHHDENIMGFLLEABHFANFCCBCJIFHHPOLCBOF.Checked)
				JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[1].ColumnEdit = HCGCLONNCCABGFGPDGOJBKGKCIALLNMJFAAI;

			// The old preview is cleared before the new conversion, so a failed read leaves an
			// empty preview.
			FBOADIEDAEGICGHMMOJMHACEFBFPEODAHFKK.DataSource = null;
			FGPBKJDAFMHKCILNIHNEJFFGEOMAEAEACKJE.Columns.Clear();
			// The same delimiter used for the header goes to the conversion, so the preview and
			// the field list split alike.
			OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI = MDBSettingsBridge.SCSOperationDB.ChangeProjectTableFormat(BAADLHJIAKONMKCANMHNOLJHMICDNPOMCHBI.Text, KBGPLGPBGHIJHNNIAACGCKEDLEFJOCGBKEBA.Checked, Delimiter);

			if (OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI == null)
			{
				XtraMessageBox.Show(@"Veri Okunamadı!");
				return false;
			}

			FBOADIEDAEGICGHMMOJMHACEFBFPEODAHFKK.DataSource = OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI;
			FBOADIEDAEGICGHMMOJMHACEFBFPEODAHFKK.RefreshDataSource();
			return true;
		}

		#endregion

		#region Add comma separated file add projectitem

		private bool CsvToShowProjectItem()
		{
			string[] SData = null;
			string Data;
			int Index;

			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG = new DataTable();
			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG.Columns.Add(@"Kaynak Alan");
			GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG.Columns.Add(@"Hedef Alan");

			using (StreamReader SReader = new StreamReader(BAADLHJIAKONMKCANMHNOLJHMICDNPOMCHBI.Text))
			{
				//the first line holds the field names
				if (SReader.Peek() >= 0)
				{
					Data = SReader.ReadLine();
					// The delimiter is always a comma here and is not passed to the conversion.
					SData = Data.Split(new char[] { ',' });
				}
			}

			for (Index = 0; Index <= SData.Length - 1; Index++)
			{
				GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG.Rows.Add(SData[Index], string.Empty);
			}

			CHCHDKKJIPMGHFODAPDLDFFCLKOAIKKGMEHL.DataSource = GDKDMDMPJPCDIOKANEIMLHOBOCAMNHKCPJEG;
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[0].OptionsColumn.AllowEdit = false;
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[0].OptionsColumn.AllowSort = DefaultBoolean.False;
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[1].OptionsColumn.AllowSort = DefaultBoolean.False;

			if (HBKKGCKHICHDGILKFPKKECDAAJHGNDCGDKGK.Checked)
				JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[1].ColumnEdit = NDKDLLCMFIEALBKDOLOBFFGPIJFAINNCPMDE;
			else if (COFMMBFHCEKKJLCJBBMJDFDIJCPMOFBNPOMD.Checked)
				JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[1].ColumnEdit = PFHMIBOEFOJDKEOIGGHCICBIBDLNGLGLMIIA;
			else if (GHHDENIMGFLLEABHFANFCCBCJIFHHPOLCBOF.Checked)
				JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Columns[1].ColumnEdit = HCGCLONNCCABGFGPDGOJBKGKCIALLNMJFAAI;

			OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI = MDBSettingsBridge.SCSOperationDB.ChangeProjectTableFormat(BAADLHJIAKONMKCANMHNOLJHMICDNPOMCHBI.Text, KBGPLGPBGHIJHNNIAACGCKEDLEFJOCGBKEBA.Checked);

			if (OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI != null)
			{
				FBOADIEDAEGICGHMMOJMHACEFBFPEODAHFKK.DataSource = OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI;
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
			// This control is hidden while the page is rebuilt and shown again at the end, even if
			// no import type is checked.
			BOFPMCHEHFEAEEBPIKFIMPOGBHFNMCPCLDMN.Controls[2].Visible = false;

			if (HBKKGCKHICHDGILKFPKKECDAAJHGNDCGDKGK.Checked)
				HEPNDHMKAKHAACILHBIHIFMOJMEOAPJAPKHD();
			else if (COFMMBFHCEKKJLCJBBMJDFDIJCPMOFBNPOMD.Checked)
				APFLCFPLHHHNBDBNGFDGFHNNNMNDEINLNJAN();
			else if (GHHDENIMGFLLEABHFANFCCBCJIFHHPOLCBOF.Checked)
				AEDCHDLPBDDDCHAMHBKKDOPCOBNNEKIDOBPM();

			BOFPMCHEHFEAEEBPIKFIMPOGBHFNMCPCLDMN.Controls[2].Visible = true;
		}

		#endregion
	}
}
