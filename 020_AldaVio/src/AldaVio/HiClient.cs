using AldaVio.ProjectFileFunctions;

namespace AldaVio
{
    // Stand-in for the packing client frmPackUp calls once the project folder is zipped (the class is
    // not in the tree; frmPackUp's System.Web.Services import points at a service client). It removes
    // nothing: the packed project stays where it is, since the check-out lock written after packing
    // and Commands.CheckInProject both need the project opened again from its locator file.
    public static class HiClient
    {
        public static void DeleteRootFiles(ProjectLocatorFile location)
        {
        }
    }
}
