using System;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio.Menu
{
    /// <summary>
    /// Cable error check of the active drawing: lists the cables drawn (source/destination system
    /// and pin read from the wires) that have no matching cable in the project database.
    /// </summary>
    public class frmDrawingErrorCheck : Form
    {
        private readonly Workspace workspace;
        private readonly ListBox lstErrors = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };

        public frmDrawingErrorCheck(Workspace ws)
        {
            workspace = ws;
            Text = xlate.TR("Drawing Cable Error Check");
            Width = 520; Height = 400;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button close = new Button { Text = xlate.TR("Close") };
            Button check = new Button { Text = xlate.TR("Check") };
            close.Click += (s, e) => Close();
            check.Click += (s, e) => RunCheck();
            buttons.Controls.AddRange(new Control[] { close, check });
            Controls.Add(lstErrors);
            Controls.Add(buttons);
            Load += (s, e) => RunCheck();
        }

        private void RunCheck()
        {
            lstErrors.Items.Clear();
            if (workspace.ActiveDrawing == null) return;
            CablesCollection drawn = workspace.Utilities.GetCablesFromDrawing(workspace.ActiveDrawing);
            if (drawn == null)
            {
                lstErrors.Items.Add(xlate.TR("No cables found in this drawing."));
                return;
            }
            // the set difference: drawn cables whose source/destination key is not in the project
            CablesCollection missing = workspace.Utilities.CablesInDBNotInDwg(drawn, workspace.DataAccess.CablesCollection);
            foreach (Cables c in missing)
                lstErrors.Items.Add(string.Format(xlate.TR("Not in project: {0} {1} -> {2} {3}"), c.SRCSys, c.SRCPin, c.DestSys, c.DestPin));
            if (lstErrors.Items.Count == 0)
                lstErrors.Items.Add(xlate.TR("No errors found."));
        }
    }
}
