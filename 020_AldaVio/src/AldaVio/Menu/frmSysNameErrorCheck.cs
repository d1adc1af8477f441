using System;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio.Menu
{
    /// <summary>
    /// System name error check of the active drawing: lists the system names used in the drawing
    /// that the project has no system for, or more than one.
    /// </summary>
    public class frmSysNameErrorCheck : Form
    {
        private readonly Workspace workspace;
        private readonly SysNameErrorObjects errors = new SysNameErrorObjects();
        private readonly ListBox lstErrors = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };

        public frmSysNameErrorCheck(Workspace ws)
        {
            workspace = ws;
            Text = xlate.TR("System Name Error Check");
            Width = 420; Height = 400;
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

        /// <summary>
        /// Clears the previous results first, so Check can be pressed again without entries piling
        /// up. With no active drawing it returns before the fallback message, which leaves the list
        /// empty.
        /// </summary>
        private void RunCheck()
        {
            errors.Clear();
            lstErrors.Items.Clear();
            if (workspace.ActiveDrawing == null) return;
            SystemsCollection drawn = workspace.Utilities.GetSystemsFromDrawing(workspace.ActiveDrawing, true);
            if (drawn != null)
            {
                foreach (Systems sys in drawn)
                {
                    SystemsCollection matches = new SystemsCollection();
                    // The lookup runs against the current project's database connection.
                    matches.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                    matches.Query.Where(matches.Query.Sysname == sys.Sysname);
                    matches.Query.Load();
                    // Only a name matching exactly one project system is accepted; none and
                    // several both count as errors.
                    if (matches.Count == 1) continue;
                    errors.Add(new SysNameErrorObject { SysName = sys.Sysname, Systems = matches });
                    lstErrors.Items.Add(matches.Count == 0
                        ? string.Format(xlate.TR("{0}: not in the project"), sys.Sysname)
                        : string.Format(xlate.TR("{0}: {1} systems in the project"), sys.Sysname, matches.Count));
                }
            }
            // This also shows when the drawing yields no systems at all.
            if (lstErrors.Items.Count == 0)
                lstErrors.Items.Add(xlate.TR("No errors found."));
        }
    }
}
