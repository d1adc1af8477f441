using System.Windows.Forms;

namespace DataBuilder
{
	/// <summary>
	/// Edits a check constraint: its name, expression, description and the operations it applies to.
	/// </summary>
	public class ConstraintsEditForm : Form
	{
		private TextBox textBoxName;
		private TextBox textBoxExpression;
		private TextBox textBoxDescription;
		private CheckBox checkBoxInsert;
		private CheckBox checkBoxUpdate;
		private CheckBox checkBoxDelete;

		/// <summary>
		/// Insert and update start checked and delete does not, so a new constraint covers insert
		/// and update unless changed.
		/// </summary>
		public ConstraintsEditForm()
		{
			DialogLayout.Begin(this, "Constraint");
			textBoxName = DialogLayout.Add(this, "Name", new TextBox());
			textBoxExpression = DialogLayout.Add(this, "Expression", new TextBox(), 60);
			textBoxExpression.Multiline = true;
			textBoxDescription = DialogLayout.Add(this, "Description", new TextBox());
			checkBoxInsert = DialogLayout.Add(this, "Affects insertion", new CheckBox());
			checkBoxInsert.Checked = true;
			checkBoxUpdate = DialogLayout.Add(this, "Affects update", new CheckBox());
			checkBoxUpdate.Checked = true;
			checkBoxDelete = DialogLayout.Add(this, "Affects delete", new CheckBox());
			DialogLayout.End(this);
		}

		public string ConstrName { get { return textBoxName.Text; } set { textBoxName.Text = value; } }
		public string ConstrExpression { get { return textBoxExpression.Text; } set { textBoxExpression.Text = value; } }
		public string ConstrDescription { get { return textBoxDescription.Text; } set { textBoxDescription.Text = value; } }
		/// <summary>
		/// AddIns reads the insertion box and AffDef the delete box.
		/// </summary>
		public bool AddIns { get { return checkBoxInsert.Checked; } set { checkBoxInsert.Checked = value; } }
		public bool AffUpd { get { return checkBoxUpdate.Checked; } set { checkBoxUpdate.Checked = value; } }
		public bool AffDef { get { return checkBoxDelete.Checked; } set { checkBoxDelete.Checked = value; } }
	}
}
