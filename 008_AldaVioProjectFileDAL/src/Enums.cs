/*
 * Enumerations for sync outcome, sync direction and conflict handling. No explicit values are
 * assigned, so members number 0, 1, 2 in declaration order.
 */
namespace AldaVio.ProjectFile.DAL
{
    #region Enumerations

    public enum SyncResults
    {
        Success,
        Conflicts,
        Failed
    }

    public enum SyncDirection
    {
        Import,
        Export,
        Bidirectional
    }

    public enum ConflictDirective
    {
        CopyToCoflictdb,
        Fail
    }
    
    #endregion

}
