using System.ComponentModel;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// The main program's start: its licence check refuses when no licence is installed.
    /// </summary>
    public class MainProgramTests
    {
        // Licensed the way AldaVio.Program is, by the program's own provider.
        [LicenseProvider("Licensing.AppLicenseProvider, AldaVio")]
        class LicensedLikeProgram
        {
        }

        [Fact]
        public void LicenceValidationRefusesWithoutAnInstalledLicence()
        {
            var ex = Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicensedLikeProgram)));
            Assert.Contains("No licence", ex.Message);
            Assert.False(LicenseManager.IsValid(typeof(LicensedLikeProgram)));
        }

        [Fact]
        public void WorkspaceStartsBehindTheLicenceCheckWithTheProgramsOwnParts()
        {
            Workspace ws = WorkspaceStart.OnMainThread(() => WorkspaceStart.Get());

            Assert.Same(ws, Workspace.Current);
            Assert.IsType<frmMain>(ws.MainForm);
            Assert.IsType<Commands>(ws.Commands);
            Assert.IsType<Utilities>(ws.Utilities);
            Assert.IsType<DataAccess>(ws.DataAccess);
            Assert.IsType<Identity>(ws.Identity);
            Assert.NotEmpty(ws.Commands.CommandInfos);
        }
    }
}
