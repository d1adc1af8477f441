using System;
using System.Windows.Forms;
using AldaVio.Translation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace AldaVio.Search
{
    /// <summary>
    /// The Search panel: a text box, a Find button and a grid of the hits. Every provider
    /// (project cables, systems, drawings) adds its matches to one result list.
    /// </summary>
    class ucSearch : XtraUserControl
    {
        private TextEdit txtSearch;
        private SimpleButton btnFind;
        private GridControl gridResults;
        private GridView gridViewResults;

        public Workspace WorkSpace { get; set; }

        public ucSearch()
        {
            txtSearch = new TextEdit { Dock = DockStyle.Top };
            btnFind = new SimpleButton { Dock = DockStyle.Top, Text = xlate.TR("Find") };
            gridResults = new GridControl { Dock = DockStyle.Fill };
            gridViewResults = new GridView();
            gridResults.MainView = gridViewResults;
            btnFind.Click += new EventHandler(btnFind_Click);
            txtSearch.KeyDown += new KeyEventHandler(txtSearch_KeyDown);
            Controls.Add(gridResults);
            Controls.Add(btnFind);
            Controls.Add(txtSearch);
        }

        /// <summary>
        /// Runs every provider over the open project and shows what they found.
        /// </summary>
        public SearchResults Search(string searchText)
        {
            SearchResults results = new SearchResults();
            IGetSearchResults[] providers = { new SearchProjectCables(WorkSpace), new SearchProjectSystems(WorkSpace), new SearchProjectDrawings(WorkSpace) };
            foreach (IGetSearchResults provider in providers)
                results = provider.GetSearchResults(searchText, results);
            gridResults.DataSource = results;
            return results;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The providers query the project database, so a project must be open.
            if (!Commands.IsActiveProject(WorkSpace, true)) return;
            Search(txtSearch.Text);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnFind_Click(sender, e);
        }
    }
}
