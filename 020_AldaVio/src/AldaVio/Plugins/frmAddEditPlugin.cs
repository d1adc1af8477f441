using System;
using System.IO;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;

namespace AldaVio.Plugins
{
    /// <summary>
    /// Edits a plug-in descriptor (PluginInfo) in a property grid: Open reads a *.plugin.dll
    /// descriptor, Save writes it (by default into the plug-ins folder).
    /// </summary>
    public class frmAddEditPlugin : Form
    {
        public Workspace main;
        public vdDocument Document;
        private PluginInfo plugin = new PluginInfo();
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };

        public frmAddEditPlugin()
        {
            Text = AldaVio.Translation.xlate.TR("Add / Edit Plugin");
            Width = 480; Height = 560;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button close = new Button { Text = AldaVio.Translation.xlate.TR("Close"), DialogResult = DialogResult.Cancel };
            Button save = new Button { Text = AldaVio.Translation.xlate.TR("Save...") };
            Button open = new Button { Text = AldaVio.Translation.xlate.TR("Open...") };
            save.Click += Save_Click;
            open.Click += Open_Click;
            buttons.Controls.AddRange(new Control[] { close, save, open });
            Controls.Add(grid);
            Controls.Add(buttons);
            // Escape presses Close, whose DialogResult is Cancel.
            CancelButton = close;
            grid.SelectedObject = plugin;
        }

        /// <summary>
        /// Uses main's plug-ins path when main is set, otherwise the path of Workspace.Current.
        /// </summary>
        private string Folder => main != null ? main.PluginsPath : (Workspace.Current != null ? Workspace.Current.PluginsPath : "");

        private void Open_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog { Filter = "Plugin (*.plugin.dll)|*.plugin.dll", InitialDirectory = Folder })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                // Replaces the descriptor being edited, so unsaved changes to the previous one are
                // dropped. The grid must be pointed at the new object or it would keep showing the
                // old one.
                plugin = PluginSerializer.LoadFromFile(d.FileName);
                grid.SelectedObject = plugin;
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // The suggested name comes from the assembly name without its extension, or else from
            // Name. For example, an AssemblyName of "Foo.dll" gives "Foo.plugin.dll".
            string name = string.IsNullOrEmpty(plugin.AssemblyName) ? plugin.Name : Path.GetFileNameWithoutExtension(plugin.AssemblyName);
            using (SaveFileDialog d = new SaveFileDialog { Filter = "Plugin (*.plugin.dll)|*.plugin.dll", InitialDirectory = Folder, FileName = name + ".plugin.dll" })
            {
                if (d.ShowDialog(this) != DialogResult.OK) return;
                PluginSerializer.SaveAs(d.FileName, plugin);
            }
        }
    }
}
