using System.Windows.Forms;

namespace DataBuilder
{
	/// <summary>
	/// Edits a column's identity (seed and step) or, after DefValueEdit, its default value.
	/// </summary>
	public class IdentDefaultEditForm : Form
	{
		private TextBox textBoxColumn;
		private TextBox textBoxSeed;
		private TextBox textBoxStep;
		private TextBox textBoxValue;
		private CheckBox checkBoxUseInUpdate;
		private TextBox textBoxDescription;

		/// <summary>
		/// The dialog opens in identity mode. Seed and step start at "1", and the default-value
		/// fields stay disabled until DefValueEdit.
		/// </summary>
		public IdentDefaultEditForm()
		{
			DialogLayout.Begin(this, "Set Identity");
			textBoxColumn = DialogLayout.Add(this, "Column", new TextBox());
			textBoxColumn.ReadOnly = true;
			textBoxSeed = DialogLayout.Add(this, "Seed", new TextBox());
			textBoxSeed.Text = "1";
			textBoxStep = DialogLayout.Add(this, "Step", new TextBox());
			textBoxStep.Text = "1";
			textBoxValue = DialogLayout.Add(this, "Default value", new TextBox());
			checkBoxUseInUpdate = DialogLayout.Add(this, "Use in update", new CheckBox());
			textBoxDescription = DialogLayout.Add(this, "Description", new TextBox());
			textBoxValue.Enabled = checkBoxUseInUpdate.Enabled = textBoxDescription.Enabled = false;
			DialogLayout.End(this);
		}

		/// <summary>
		/// Switches the dialog from identity to default value.
		/// </summary>
		public void DefValueEdit()
		{
			Text = "Set Default Value";
			// Seed and step are only disabled, so SeedExpression and StepExpression still return
			// their text.
			textBoxSeed.Enabled = textBoxStep.Enabled = false;
			textBoxValue.Enabled = checkBoxUseInUpdate.Enabled = textBoxDescription.Enabled = true;
		}

		public string ColumnName { get { return textBoxColumn.Text; } set { textBoxColumn.Text = value; } }
		public string SeedExpression { get { return textBoxSeed.Text; } set { textBoxSeed.Text = value; } }
		public string StepExpression { get { return textBoxStep.Text; } set { textBoxStep.Text = value; } }
		/// <summary>
		/// Vexpression is the default value box.
		/// </summary>
		public string Vexpression { get { return textBoxValue.Text; } set { textBoxValue.Text = value; } }
		public bool UseInUpdate { get { return checkBoxUseInUpdate.Checked; } set { checkBoxUseInUpdate.Checked = value; } }
		public string DefaultDescription { get { return textBoxDescription.Text; } set { textBoxDescription.Text = value; } }
	}
}
