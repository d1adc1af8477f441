using System.IO;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    /// <summary>
    /// Keeps the project's drawing records in step with the drawing folders on disk.
    /// </summary>
    public static class DrawingFolderFunctions
    {
        /// <summary>
        /// After a folder was moved or renamed: every drawing file under it whose record still
        /// points elsewhere (matched by file name) gets its stored path set to where it is now.
        /// </summary>
        public static void UpdateFolderDrawings(string folderPath, Workspace ws)
        {
            DrawingsCollection drawings = ws.DataAccess.DrawingsCollection;
            foreach (string file in Directory.GetFiles(folderPath, "*.swp", SearchOption.AllDirectories))
            {
                foreach (Drawings drawing in drawings)
                {
                    if (drawing.DrawingPath != file && !File.Exists(drawing.DrawingPath) && Path.GetFileName(drawing.DrawingPath) == Path.GetFileName(file))
                        drawing.DrawingPath = file;
                }
            }
            drawings.Save();
        }
    }
}
