/*
 * Declares the callback signature for DAL sync progress, taking a sender and a
 * DALProgressEventArgs.
 */
namespace AldaVio.ProjectFile.DAL
{
    public delegate void DALSyncProgressHandler(object sender, DALProgressEventArgs e);
}
