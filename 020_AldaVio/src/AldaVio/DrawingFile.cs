using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    /// <summary>
    /// Saving of a drawing window's document (frmDraw closing and save-as). Save returns an empty
    /// string when the file was written, otherwise the error text the caller shows.
    /// </summary>
    internal static class DrawingFile
    {
        public static string Save(Workspace ws, vdDocument doc, string fileName)
        {
            return Save(ws, doc, fileName, null);
        }

        /// <param name="fileType">The type the save dialog returned; the format follows the file's extension.</param>
        public static string Save(Workspace ws, vdDocument doc, string fileName, string fileType)
        {
            return doc.SaveAs(fileName) ? string.Empty : string.Format(AldaVio.Translation.xlate.TR("{0} was not written"), fileName);
        }
    }
}
