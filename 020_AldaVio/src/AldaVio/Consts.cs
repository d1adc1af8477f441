namespace AldaVio
{
    /// <summary>
    /// Fixed names of the program's files.
    /// </summary>
    internal static class Consts
    {
        internal static class FileExtension
        {
            /// <summary>
            /// The project locator file (ProjectLocatorFile), as the new-project wizard names it.
            /// </summary>
            internal const string Project = ".wcp";
        }
    }
}
