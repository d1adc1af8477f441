using System.Windows.Forms;

namespace DataBuilder
{
	/// <summary>
	/// Lays out the small dialogs: one labelled control per row, then OK and Cancel.
	/// </summary>
	internal static class DialogLayout
	{
		internal static void Begin(Form form, string text)
		{
			form.Text = text;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			// The height starts at 10 and grows with each Add. It is always the top of the next
			// row.
			form.ClientSize = new System.Drawing.Size(400, 10);
		}

		internal static T Add<T>(Form form, string label, T control, int height = 0) where T : Control
		{
			int y = form.ClientSize.Height;
			// A check box shows its own label text, so it gets no Label and starts in the control
			// column.
			if (control is CheckBox)
			{
				control.Text = label;
				control.SetBounds(120, y, 270, 22);
			}
			else
			{
				Label l = new Label();
				l.Text = label;
				l.SetBounds(10, y + 3, 110, 20);
				form.Controls.Add(l);
				control.SetBounds(120, y, 270, height > 0 ? height : 22);
			}
			form.Controls.Add(control);
			// The next row starts 6 px below this control: a 22-px box at 10 moves the next row to
			// 38.
			form.ClientSize = new System.Drawing.Size(400, y + control.Height + 6);
			return control;
		}

		internal static void End(Form form)
		{
			// The buttons go 6 px below the last row, and the form ends 35 px below them.
			int y = form.ClientSize.Height + 6;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(230, y, 75, 25);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(315, y, 75, 25);
			form.Controls.Add(ok);
			form.Controls.Add(cancel);
			// Enter presses OK and Esc presses Cancel.
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			form.ClientSize = new System.Drawing.Size(400, y + 35);
		}
	}
}
