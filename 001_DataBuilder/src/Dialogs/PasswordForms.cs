using System.Windows.Forms;

namespace DataBuilder
{
	/// <summary>
	/// Asks for the password of an encrypted database.
	/// </summary>
	public class PasswordInputForm : Form
	{
		private TextBox textBoxPassword;

		public PasswordInputForm()
		{
			DialogLayout.Begin(this, "Database Password");
			textBoxPassword = DialogLayout.Add(this, "Password", new TextBox());
			textBoxPassword.UseSystemPasswordChar = true;
			DialogLayout.End(this);
		}

		public string Password
		{
			// Unlike the other password boxes, an empty password comes back as "", not null.
			get { return textBoxPassword.Text; }
			set { textBoxPassword.Text = value; }
		}
	}

	/// <summary>
	/// Asks for the new password (twice); an empty one removes the encryption.
	/// </summary>
	public class EncryptionForm : Form
	{
		private TextBox textBoxOld;
		private TextBox textBoxNew;
		private TextBox textBoxConfirm;

		public EncryptionForm(string password)
		{
			DialogLayout.Begin(this, "Encryption Settings");
			textBoxOld = DialogLayout.Add(this, "Current password", new TextBox());
			textBoxOld.UseSystemPasswordChar = true;
			// The current password is shown masked and read-only, and null shows as empty.
			textBoxOld.Text = password ?? string.Empty;
			textBoxOld.ReadOnly = true;
			textBoxNew = DialogLayout.Add(this, "New password", new TextBox());
			textBoxNew.UseSystemPasswordChar = true;
			textBoxConfirm = DialogLayout.Add(this, "Confirm", new TextBox());
			textBoxConfirm.UseSystemPasswordChar = true;
			DialogLayout.End(this);
		}

		public string NewPwd
		{
			// An empty new password is returned as null, which removes the encryption.
			get { return textBoxNew.Text.Length == 0 ? null : textBoxNew.Text; }
			// Both boxes are filled so a set value passes the match check on OK.
			set { textBoxNew.Text = textBoxConfirm.Text = value ?? string.Empty; }
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// A mismatch keeps the dialog open. It is checked only when closing with OK.
			if (DialogResult == DialogResult.OK && textBoxNew.Text != textBoxConfirm.Text)
			{
				MessageBox.Show(this, "The passwords do not match", Text);
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}
	}

	/// <summary>
	/// Shows the progress of a pack or repair.
	/// </summary>
	public class PackingProcessForm : Form
	{
		private Label labelInfo;
		private ProgressBar progressBar;

		public PackingProcessForm()
		{
			// This form gets no OK or Cancel buttons and no control box, so the user cannot close
			// it. Whoever shows it must close it.
			DialogLayout.Begin(this, "VistaDB 3 Pack Database Progress...");
			ControlBox = false;
			labelInfo = DialogLayout.Add(this, "", new Label());
			labelInfo.Text = "Packing in progress...";
			progressBar = DialogLayout.Add(this, "", new ProgressBar());
		}

		public void SetInformation(string caption, string text)
		{
			Text = caption;
			labelInfo.Text = text;
		}

		public void SetStatusValue(string operation, int percent)
		{
			// The percent is clamped to 0..100, where ProgressBar.Value accepts it. DoEvents lets
			// the bar repaint.
			progressBar.Value = System.Math.Max(0, System.Math.Min(100, percent));
			Application.DoEvents();
		}
	}
}
