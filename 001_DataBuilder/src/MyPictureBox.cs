using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DataBuilder
{
    /// <summary>
    /// A picturebox for viewing image thumbnails in datagrid view. Takes
    /// a Blob as input.
    /// </summary>
    public class MyPictureBox : PictureBox
    {
        /// <summary>
        /// Blob holding the image.
        /// </summary>
        byte[] blob = null;

        /// <summary>
        /// Textbox for displaying other kinds of data
        /// </summary>
        TextBox txtBox = null;

        /// <summary>
        /// Public accessor for the image blob.
        /// </summary>
        public object ImageFromByteArray
        {
            get
            {
                if (blob == null)
                    return DBNull.Value;
                else
                    return blob;
            }
            set
            {
                try
                {
                    // Null and DBNull both clear the blob and show "Null", so the getter then
                    // returns DBNull.Value.
                    if (value == DBNull.Value || value == null)
                    {
                        blob = null;
                        ShowTextBox("Null");
                        return;
                    }
                    blob = value as byte[];
                    MemoryStream ms = new MemoryStream(blob);

                    // The second argument asks GDI+ to use embedded color management; any bytes
                    // that are not a readable image throw here and fall to the catch, which shows
                    // the byte count instead.
                    Image i = Image.FromStream(ms, true);
                    Image = i;

                    //Hide the textbox
                    if (txtBox != null)
                        txtBox.Visible = false;

                    //Set size to real size of image
                    Size = i.Size;
                }
                catch 
                {
                    // blob was already assigned before the failing call, so its length here is the
                    // size of the rejected value; a value that is not a byte array shows its text.
                    if (blob == null)
                        ShowTextBox(value.ToString());
                    else
                        ShowTextBox("Binary data (" + blob.Length.ToString("N0")
                            + " bytes)");
                }
            }
        }

        private void ShowTextBox(string text)
        {
            Image = null;

            // The textbox is created once and reused, so repeated values never add more child
            // controls.
            if (txtBox == null)
            {
                txtBox = new TextBox();
                txtBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // The child is placed at the origin of the parent's client area.
                txtBox.Left = 0;
                txtBox.Top = 0;
                txtBox.Width = 200;
                txtBox.Height = 20;
                Controls.Add(txtBox);
                txtBox.ReadOnly = true;
                txtBox.BorderStyle = BorderStyle.None;
            }
            txtBox.Text = text;
            txtBox.Show();
        }
    }
}
