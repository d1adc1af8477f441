using System;
using System.Globalization;
using System.Windows.Forms;

namespace DataBuilder
{
	/// <summary>
	/// Asks for a new database's file, password, page size, culture, case sensitivity and description.
	/// In edit mode (database properties) the file and password are shown but not changed.
	/// </summary>
	public class CreateDBForm : Form
	{
		private TextBox textBoxFileName;
		private Button buttonBrowse;
		private TextBox textBoxPassword;
		private NumericUpDown numericPageSize;
		private NumericUpDown numericLCID;
		private CheckBox checkBoxCaseSensitive;
		private TextBox textBoxDescription;

		public CreateDBForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			DialogLayout.Begin(this, "Create New Database");
			textBoxFileName = DialogLayout.Add(this, "File name", new TextBox());
			textBoxFileName.Width = 190;
			buttonBrowse = new Button();
			buttonBrowse.Text = "...";
			buttonBrowse.SetBounds(315, textBoxFileName.Top, 75, 22);
			buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
			Controls.Add(buttonBrowse);
			textBoxPassword = DialogLayout.Add(this, "Password", new TextBox());
			textBoxPassword.UseSystemPasswordChar = true;
			numericPageSize = DialogLayout.Add(this, "Page size (KB)", new NumericUpDown());
			numericPageSize.Minimum = 1;
			numericPageSize.Maximum = 64;
			numericPageSize.Value = 4;
			numericLCID = DialogLayout.Add(this, "Culture (LCID)", new NumericUpDown());
			numericLCID.Maximum = 0x7fffffff;
			numericLCID.Value = CultureInfo.CurrentCulture.LCID;
			checkBoxCaseSensitive = DialogLayout.Add(this, "Case sensitive", new CheckBox());
			textBoxDescription = DialogLayout.Add(this, "Description", new TextBox(), 60);
			textBoxDescription.Multiline = true;
			DialogLayout.End(this);
		}

		public string FileName
		{
			// The name is trimmed, and an empty name stays empty.
			get { string f = textBoxFileName.Text.Trim(); return Path(f); }
			set { textBoxFileName.Text = value; }
		}

		/// <summary>
		/// A name typed without an extension gets the database extension.
		/// </summary>
		private static string Path(string f)
		{
			// "data" becomes "data" plus the database extension. "data.bak" is kept as typed.
			return f.Length > 0 && System.IO.Path.GetExtension(f) == string.Empty ? f + MainForm.databaseFileExtention : f;
		}

		public string Password
		{
			// An empty box is returned as null.
			get { return textBoxPassword.Text.Length == 0 ? null : textBoxPassword.Text; }
			set { textBoxPassword.Text = value ?? string.Empty; }
		}

		public int PageSize
		{
			get { return (int)numericPageSize.Value; }
			// The value is clamped into 1..64 because NumericUpDown.Value throws outside its
			// range.
			set { numericPageSize.Value = Math.Max(numericPageSize.Minimum, Math.Min(numericPageSize.Maximum, value)); }
		}

		public int LCID
		{
			get { return (int)numericLCID.Value; }
			set { numericLCID.Value = value; }
		}

		public bool CaseSensitive
		{
			get { return checkBoxCaseSensitive.Checked; }
			set { checkBoxCaseSensitive.Checked = value; }
		}

		public string Description
		{
			get { return textBoxDescription.Text; }
			set { textBoxDescription.Text = value ?? string.Empty; }
		}

		public void SetEditMode()
		{
			Text = "Database Properties";
			textBoxFileName.ReadOnly = true;
			buttonBrowse.Enabled = false;
			textBoxPassword.ReadOnly = true;
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "VistaDB 3 database files |*.vdb3";
				dlg.OverwritePrompt = true;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					textBoxFileName.Text = dlg.FileName;
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// OK is refused while the file name is blank. Cancel always closes.
			if (DialogResult == DialogResult.OK && textBoxFileName.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "Enter the database file name", Text);
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}
	}
}
