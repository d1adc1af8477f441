using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// Rules the project jobs rest on: a project command run with no project open.
    /// </summary>
    public class MendsTests
    {
        [Fact]
        public void NewCircuitWithNoProjectOpenWarnsInsteadOfFailing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                Assert.Null(ws.CurrentProjectLocation);
                ProjectStart.Answering(() => Assert.True(ws.Commands.CommandRouter("NewCircuit")));
                Assert.Empty(Application.OpenForms.OfType<frmAddCircuit>());
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    }
}
