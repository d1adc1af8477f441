namespace AldaVio
{
    /// <summary>
    /// What the main window shows around the drawings (frmMain.SetPanelMode).
    /// </summary>
    public enum PanelMode
    {
        ShowPanels,
        HidePanels,
        HideAll
    }
}
