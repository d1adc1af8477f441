/*
 * Registers the .oet extension with the Windows shell through the FileAssociation helper library.
 * The extension entry is created under a ProgID only when it is absent, and the Open verb and icon
 * are added only when that ProgID has no program association yet, so repeat calls change nothing.
 */
using BrendanGrant.Helpers.FileAssociation;
using AldaVio.CommonPaths;

namespace AldaVio.Equipment_Library
{
    class EquipmentLibraryFileAssociation
    {
        public void Register()
        {
            FileAssociationInfo assOpenTblAssistant;
            ProgramAssociationInfo paOpenTblAssistant;
            string appDir, openTabsEXE;

            assOpenTblAssistant = new FileAssociationInfo(".oet");

            if (!assOpenTblAssistant.Exists)
            {
                assOpenTblAssistant.Create("ALDAVIOOPENTABLES");
                assOpenTblAssistant.OpenWithList = new string[] { "EQUIPMENTLIBRARY.exe" };
            }

            paOpenTblAssistant = new ProgramAssociationInfo(assOpenTblAssistant.ProgID);

            if (paOpenTblAssistant.Exists)
                return;

            appDir = Paths.AppDir();
            // The shell replaces %1 with the opened file's path, and the quotes keep paths with
            // spaces intact.
            openTabsEXE = string.Format("\"{0}\\EQUIPMENTLIBRARY.exe\" \"%1\"", appDir);
            string appPath = string.Format("{0}\\icons\\speed.ico", appDir);

            paOpenTblAssistant.Create("AldaVio.OpenTables.EquipmentLibrary", new ProgramVerb("Open", openTabsEXE));
            paOpenTblAssistant.DefaultIcon = new ProgramIcon(appPath);
        }
    }
}
