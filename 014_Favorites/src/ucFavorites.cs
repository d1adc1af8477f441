using System;
using System.IO;
using System.Windows.Forms;
using AldaVio;
using DevExpress.XtraEditors;

namespace Favorites
{
    /// <summary>
    /// The Favorites panel: a tree of the Global, User and Project favourites folders and the
    /// drawings (*.dwg) saved in each. PluginCore refreshes it after a save and when the project
    /// changes.
    /// </summary>
    public class ucFavorites : XtraUserControl
    {
        private TreeView tvFavorites;

        public Workspace WorkSpace { get; set; }

        public ucFavorites()
        {
            tvFavorites = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            Controls.Add(tvFavorites);
        }

        public void InitializeControl()
        {
            UpdateTree();
        }

        /// <summary>
        /// Rebuilds the tree from the folders on disk; a folder that does not exist yet shows empty.
        /// </summary>
        public void UpdateTree()
        {
            tvFavorites.BeginUpdate();
            tvFavorites.Nodes.Clear();
            AddFolder("Global Favorites", GlobalPath(WorkSpace));
            AddFolder("User Favorites", UserPath(WorkSpace));
            if (WorkSpace.CurrentProjectLocation != null)
                AddFolder("Project Favorites", ProjectPath(WorkSpace));
            tvFavorites.ExpandAll();
            tvFavorites.EndUpdate();
        }

        private void AddFolder(string caption, string folder)
        {
            TreeNode root = tvFavorites.Nodes.Add(caption);
            root.Tag = folder;
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.dwg"))
                root.Nodes.Add(Path.GetFileNameWithoutExtension(file)).Tag = file;
        }

        /// <summary>The favourites folder shared by every user of this machine.</summary>
        public static string GlobalPath(Workspace ws)
        {
            return Path.Combine(ws.GetApplicationDataDirectory(), "Favorites");
        }

        /// <summary>The current user's own favourites folder.</summary>
        public static string UserPath(Workspace ws)
        {
            return Path.Combine(ws.GetUserDataDirectory(), "Favorites");
        }

        /// <summary>The favourites folder of the open project.</summary>
        public static string ProjectPath(Workspace ws)
        {
            return Path.Combine(ws.CurrentProjectLocation.ProjectPath, "Favorites");
        }
    }
}
