using System.Drawing;
using System.Windows.Forms;

namespace AldaVio.EquipmentLibraryUI
{
    /// <summary>
    /// One tile of the equipment library: a picture with a title, a subtitle and a description
    /// beside it.
    /// </summary>
    public class LibraryTile : Panel
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 64, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label title = new Label { Dock = DockStyle.Top, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label subtitle = new Label { Dock = DockStyle.Top };
        private readonly Label description = new Label { Dock = DockStyle.Fill };

        public LibraryTile()
        {
            // Docking is laid out in reverse order of adding: the picture takes the left edge
            // first, the title and subtitle stack at the top, and the description fills the rest.
            Controls.Add(description);
            Controls.Add(subtitle);
            Controls.Add(title);
            Controls.Add(picture);
        }

        public void SetTitle(string text) { title.Text = text; }

        public void SetSubtitle(string text) { subtitle.Text = text; }

        /// <summary>
        /// The bitmap is neither copied nor disposed here; the caller keeps it.
        /// </summary>
        public void SetImage(Bitmap image) { picture.Image = image; }

        public void SetDescription(string text) { description.Text = text; }
    }
}
