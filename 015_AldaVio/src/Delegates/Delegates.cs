/*
 * Declares the eleven delegate types behind the program's events. Each takes an object sender and
 * an args class from FormulaEventArgs.cs, so a handler's signature is fixed by the args type it
 * names.
 */
using AldaVio.Delegates;

namespace AldaVio.Delegates
{
    public delegate void WCCurrentProjectChangedDelegate(object sender, WCCurrentProjectChangedEventArgs e);
    public delegate void WCActiveDrawingChangedDelegate( object sender, WCActiveDrawingChangedEventArgs e );
    public delegate void WCProjectChangingDelegate(object sender, WCProjectChangingEventArgs e);
    public delegate void QueryProjectExplorerNodesDelegate(object sender, QueryProjectExplorerNodes e);
    public delegate void CableAddedDelegate(object sender, CableAddedEventArgs e);
    public delegate void SysNameAddedDelegate(object sender, SysNameAddedEventArgs e);
    public delegate void WCProjectExplorerNodeClickDelegate( object sender, WCProjectExplorerNodeClickEventArgs e );
    /// <summary>
    /// IUtilities uses this type for its SBMessage, Error, CommandHistory and WCGenericEvent
    /// events, and IWorkspace uses it for SelectedPagedChanged.
    /// </summary>
    public delegate void WCGenericEventHandler(object sender, WCGenericEventArgs e);
    public delegate void QueryNextNumberDelegate(object sender, QueryNextNumberEventArgs e);
    public delegate void AfterUserAddedCableDelegate(object sender, AfterUserAddedCableEventArgs e);
    public delegate void QueryReportDataSourceDelegate(object sender, QueryReportDataSourceEventArgs e);
}
