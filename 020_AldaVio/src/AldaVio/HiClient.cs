using System.IO;
using AldaVio.ProjectFileFunctions;

namespace AldaVio
{
    // Packing helper called by frmPackUp: once the project folder is zipped, the files lying in the
    // project's root folder are removed; the sub-folders (drawings, database) stay.
    public static class HiClient
    {
        public static void DeleteRootFiles(ProjectLocatorFile location)
        {
            foreach (string file in Directory.GetFiles(location.ProjectPath))
                File.Delete(file);
        }
    }
}
