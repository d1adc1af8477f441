using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VistaDB.DDA;

namespace DataBuilder
{
	/// <summary>
	/// Edits an index: name, kind, primary and unique flags and the key expression, which is built from
	/// the checked columns ("col1;DESC(col2)") or typed, and can be tested against the table.
	/// </summary>
	public class IndexEditForm : Form
	{
		private TextBox textBoxName;
		private ComboBox comboBoxType;
		private CheckBox checkBoxPK;
		private CheckBox checkBoxUnique;
		private CheckedListBox listColumns;
		private TextBox textBoxKey;
		private Button buttonTest;
		private readonly TestSQLExpressionDelegate testExpression;

		public IndexEditForm(TestSQLExpressionDelegate testExpression)
		{
			this.testExpression = testExpression;
			DialogLayout.Begin(this, "Index");
			textBoxName = DialogLayout.Add(this, "Name", new TextBox());
			comboBoxType = DialogLayout.Add(this, "Type", new ComboBox());
			comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
			// The list holds IndexType values, so the IndexType getter casts SelectedItem straight
			// back.
			comboBoxType.Items.AddRange(new object[] { IndexType.Sql, IndexType.Fts });
			comboBoxType.SelectedIndex = 0;
			checkBoxPK = DialogLayout.Add(this, "Primary key", new CheckBox());
			checkBoxUnique = DialogLayout.Add(this, "Unique", new CheckBox());
			listColumns = DialogLayout.Add(this, "Columns", new CheckedListBox(), 100);
			listColumns.CheckOnClick = true;
			listColumns.ItemCheck += new ItemCheckEventHandler(listColumns_ItemCheck);
			textBoxKey = DialogLayout.Add(this, "Key expression", new TextBox());
			// The empty label lines the button up with the other controls.
			buttonTest = DialogLayout.Add(this, "", new Button());
			buttonTest.Text = "Test expression";
			buttonTest.Click += new EventHandler(buttonTest_Click);
			DialogLayout.End(this);
		}

		public IVistaDBTableSchema TableColumns
		{
			set
			{
				// Setting the schema replaces the columns and so clears every check.
				listColumns.Items.Clear();
				foreach (IVistaDBColumnAttributes column in value)
					listColumns.Items.Add(column.Name);
			}
		}

		public string IndexName { get { return textBoxName.Text; } set { textBoxName.Text = value; } }
		public string KeyExpression { get { return textBoxKey.Text; } set { textBoxKey.Text = value; } }
		public bool PK { get { return checkBoxPK.Checked; } set { checkBoxPK.Checked = value; } }
		public bool Unique { get { return checkBoxUnique.Checked; } set { checkBoxUnique.Checked = value; } }
		public IndexType IndexType { get { return (IndexType)comboBoxType.SelectedItem; } set { comboBoxType.SelectedItem = value; } }

		/// <summary>
		/// Shows an existing key: its columns are checked and its expression written out.
		/// </summary>
		public void SetKeyExpression(IVistaDBKeyColumn[] keyStructure, IVistaDBTableSchema schema)
		{
			List<string> parts = new List<string>();
			foreach (IVistaDBKeyColumn key in keyStructure)
			{
				// Each SetItemChecked raises ItemCheck, which rewrites the key text from the
				// checked columns. That is why the text is written after the loop, keeping DESC
				// and the key's column order.
				string name = schema[key.RowIndex].Name;
				listColumns.SetItemChecked(listColumns.Items.IndexOf(name), true);
				parts.Add(key.Descending ? "DESC(" + name + ")" : name);
			}
			textBoxKey.Text = string.Join(";", parts.ToArray());
		}

		private void listColumns_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			List<string> parts = new List<string>();
			for (int i = 0; i < listColumns.Items.Count; i++)
				if (i == e.Index ? e.NewValue == CheckState.Checked : listColumns.GetItemChecked(i))
					parts.Add(listColumns.Items[i].ToString());
			textBoxKey.Text = string.Join(";", parts.ToArray());
		}

		private void buttonTest_Click(object sender, EventArgs e)
		{
			// A message appears only on success. Nothing is shown here on false.
			if (testExpression(textBoxKey.Text))
				MessageBox.Show(this, "The key expression is valid", Text);
		}
	}
}
