using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataBuilder
{
	/// <summary>
	/// The program's options: locking, how null cells look, the data cache and what opens automatically.
	/// </summary>
	public class OptionsForm : Form
	{
		private CheckBox checkBoxOptimisticLock;
		private TextBox textBoxNullText;
		private Button buttonFont;
		private NumericUpDown numericCacheSize;
		private CheckBox checkBoxAutoOpenConfig;
		private CheckBox checkBoxAutoSaveConfig;
		private CheckBox checkBoxAutoOpenDB;
		/// <summary>
		/// Font and colour are held in fields, not controls, and change only through the setters or
		/// the font dialog.
		/// </summary>
		private Font nullTextFont;
		private Color nullTextColor;

		public OptionsForm()
		{
			DialogLayout.Begin(this, "Options");
			checkBoxOptimisticLock = DialogLayout.Add(this, "Optimistic locking", new CheckBox());
			textBoxNullText = DialogLayout.Add(this, "Null cells text", new TextBox());
			buttonFont = DialogLayout.Add(this, "Null text font", new Button());
			buttonFont.Text = "Font and colour...";
			buttonFont.Click += new EventHandler(buttonFont_Click);
			numericCacheSize = DialogLayout.Add(this, "Cache size", new NumericUpDown());
			// The maximum is raised from the default 100 to 100000, and the minimum stays 0.
			numericCacheSize.Maximum = 100000;
			checkBoxAutoOpenConfig = DialogLayout.Add(this, "Open database with configuration", new CheckBox());
			checkBoxAutoSaveConfig = DialogLayout.Add(this, "Save configuration after close", new CheckBox());
			checkBoxAutoOpenDB = DialogLayout.Add(this, "Open database via SQL", new CheckBox());
			DialogLayout.End(this);
		}

		public bool OptimistickLock { get { return checkBoxOptimisticLock.Checked; } set { checkBoxOptimisticLock.Checked = value; } }
		public string NullCellsText { get { return textBoxNullText.Text; } set { textBoxNullText.Text = value; } }
		/// <summary>
		/// Negative values become 0.
		/// </summary>
		public int CacheSize { get { return (int)numericCacheSize.Value; } set { numericCacheSize.Value = Math.Max(0, value); } }
		public bool AutoOpenConfig { get { return checkBoxAutoOpenConfig.Checked; } set { checkBoxAutoOpenConfig.Checked = value; } }
		public bool AutoSaveConfig { get { return checkBoxAutoSaveConfig.Checked; } set { checkBoxAutoSaveConfig.Checked = value; } }
		public bool AutoOpenDB { get { return checkBoxAutoOpenDB.Checked; } set { checkBoxAutoOpenDB.Checked = value; } }
		public Font NullTextFont { get { return nullTextFont; } set { nullTextFont = value; } }
		public Color NullTextColor { get { return nullTextColor; } set { nullTextColor = value; } }

		private void buttonFont_Click(object sender, EventArgs e)
		{
			using (FontDialog dlg = new FontDialog())
			{
				dlg.ShowColor = true;
				// A null font leaves the dialog's own default.
				if (nullTextFont != null)
					dlg.Font = nullTextFont;
				dlg.Color = nullTextColor;
				// Cancel leaves both font and colour as they were.
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				nullTextFont = dlg.Font;
				nullTextColor = dlg.Color;
			}
		}
	}
}
