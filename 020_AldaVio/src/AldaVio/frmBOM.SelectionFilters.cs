namespace AldaVio
{
    // The filter members GenerateBom's handler and the constructor call (written from those callers).
    public partial class frmBOM
    {
        /// <summary>Shows only the system rows that meet the selection filter's criteria.</summary>
        private void ApplySystemsFilter()
        {
            this.SystemsCollection.Filter = this.m_frmfilterFilterSelectedControl.filterControl1.FilterString;
        }

        /// <summary>Shows only the cable rows that meet the selection filter's criteria.</summary>
        private void ApplyCablesFilter()
        {
            this.CablesCollection.Filter = this.m_frmfilterFilterSelectedControl.filterControl1.FilterString;
        }

        // Both filter controls keep their own menu; nothing is added to it.
        private void filterControl1_ShowFilterControlMenu(object sender, DevExpress.XtraEditors.Filtering.ShowFilterControlMenuEventArgs e)
        {
        }
    }
}
