using System.IO;

namespace AldaVio
{
    /// <summary>
    /// Where the project explorer keeps its files for the open project (a folder in the project).
    /// </summary>
    public static class ProjectExplorerSettings
    {
        public static string Folder { get; private set; }

        /// <summary>
        /// Takes the project explorer folder of the project, making it when it is missing.
        /// </summary>
        public static void Load(string folder, Workspace ws)
        {
            Directory.CreateDirectory(folder);
            Folder = folder;
        }
    }
}
