using System.Windows.Forms;

namespace AldaVio
{
    /// <summary>
    /// Property view docked in the Draw Cables panel (ucDrawCables): shows the object set in
    /// SelectedObject. Written from its callers; the original control is missing.
    /// </summary>
    public class ucPropWindow : UserControl
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };

        public ucPropWindow()
        {
            Controls.Add(grid);
        }

        public object SelectedObject
        {
            get { return grid.SelectedObject; }
            set { grid.SelectedObject = value; }
        }

        /// <summary>Font family name of the view.</summary>
        public new string Font
        {
            get { return base.Font.Name; }
            set { base.Font = new System.Drawing.Font(value, base.Font.Size); }
        }

        public override void Refresh()
        {
            grid.Refresh();
            base.Refresh();
        }
    }
}
