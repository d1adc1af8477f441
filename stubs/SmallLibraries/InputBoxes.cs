// Stand-in for the InputBoxes library: modal boxes that ask the user for a line of text or a choice
// from a list. Only what the main program calls; a cancelled box gives null.
using System.Drawing;
using System.Windows.Forms;

namespace InputBoxes
{
    public class InputBoxes
    {
        /// <summary>
        /// The list offered by GetUserListInput; callers fill its Items.
        /// </summary>
        public ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        public string Description { get; set; }
        public string Caption { get; set; }
        public SelectionMode SelectionMode { get; set; } = SelectionMode.One;

        public string GetUserStringInput(string prompt, string title)
        {
            return GetUserStringInput(title, prompt, "");
        }

        public string GetUserStringInput(string title, string prompt, string defaultValue)
        {
            return Ask(title, prompt, defaultValue, 0);
        }

        public string GetUserStringInput(string defaultValue, string prompt, string title, int maxLength)
        {
            return Ask(title, prompt, defaultValue, maxLength);
        }

        public string InputBox(string prompt, string title)
        {
            return Ask(title, prompt, "", 0);
        }

        public object ShowInputBox(string prompt, string title, string defaultValue)
        {
            return Ask(title, prompt, defaultValue, 0);
        }

        /// <summary>
        /// The selected items of the list, or null when cancelled or nothing is selected.
        /// </summary>
        public object GetUserListInput()
        {
            list.SelectionMode = SelectionMode;
            using (Form form = NewForm(Caption, Description, list))
                return form.ShowDialog() == DialogResult.OK && list.SelectedItems.Count > 0 ? list.SelectedItems : null;
        }

        static string Ask(string title, string prompt, string value, int maxLength)
        {
            TextBox text = new TextBox { Dock = DockStyle.Top, Text = value ?? "" };
            if (maxLength > 0) text.MaxLength = maxLength;
            using (Form form = NewForm(title, prompt, text))
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
        }

        static Form NewForm(string title, string prompt, Control input)
        {
            Form form = new Form { Text = title ?? "", StartPosition = FormStartPosition.CenterParent, Size = new Size(400, input is ListBox ? 300 : 150), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            form.Controls.Add(input);
            form.Controls.Add(new Label { Text = prompt ?? "", Dock = DockStyle.Top, AutoSize = false, Height = 36 });
            form.Controls.Add(buttons);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return form;
        }
    }
}
