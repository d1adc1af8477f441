using System.IO;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// The project jobs behind the licence check: new, close and open, save as, pack up and
    /// unpack, convert, the project explorer and the project info forms.
    /// </summary>
    public class ProjectTests
    {
        [Fact]
        public void ANewProjectMadeThroughTheWizardIsOpen()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();

                string wcp = ProjectStart.NewProject("Alpha");

                Assert.True(File.Exists(wcp));
                Assert.Equal("Alpha", ws.CurrentProjectLocation.ProjectName);
                ws.DataAccess.DrawingsCollection.LoadAll();
                Assert.Equal("Alpha", ws.DataAccess.ProjectInfoCollection[0].Name);
                ProjectStart.Close();
                Assert.Null(ws.CurrentProjectLocation);
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    }
}
