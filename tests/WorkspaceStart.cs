using System;
using System.IO;
using AldaVio.Translation;
using StringProtection;

namespace AldaVio.Tests
{
    /// <summary>
    /// The main program's start behind its licence check, step by step as Program.Run takes it:
    /// the common folder (with what the installation puts there), the translation database,
    /// the user settings, the provider factory, then the workspace. One workspace serves the
    /// tests that need it (the program has one).
    /// </summary>
    public static class WorkspaceStart
    {
        static Workspace workspace;

        public static string CommonFolder
        {
            get { return ApplicationPaths.GetCommonAldaVioFolderPath(AldaVioVersionNumber.NorviLix); }
        }

        public static Workspace Get()
        {
            if (workspace != null)
                return workspace;
            // What the installation puts in the common folder: the translation database under the
            // name the start opens.
            Directory.CreateDirectory(CommonFolder);
            string translationPath = Path.Combine(CommonFolder, StringTable.Get(628158));
            if (!File.Exists(translationPath))
                File.Copy(GlobalDalTests.RepoFile("020_AldaVio", "Support", "Database", "Languages.vdb3"), translationPath);
            xlate.Initialize(translationPath);
            if (!SettingsUtilities.CreatePathsAndFilesIfNotFound() || !SettingsUtilities.CreateSupportPathsFile())
                throw new InvalidOperationException("the user settings could not be made");
            EntitySpaces.Interfaces.esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();
            workspace = new Workspace(new string[0]);
            return workspace;
        }
    }
}
