using System;
using System.Linq;
using System.Windows.Forms;
using AldaVio.ImportTools;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// Jobs that work once a form's handler is attached to its control.
    /// </summary>
    public class HandlerTests
    {
        [Fact]
        public void TheImportToolsSettingsButtonOpensTheSettingsAndIsUsableAgain()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("ImportSettings");
                try
                {
                    ProjectStart.Answering(() => ws.Commands.CommandRouter("ShowImportTool"));
                    frmImportTool tool = Application.OpenForms.OfType<frmImportTool>().Last();
                    // The Settings button is on the page after the first.
                    Field<Button>(Field<DevExpress.XtraWizard.WizardControl>(tool, "wizardControl1"), "next").PerformClick();  // -> file page
                    var settings = Field<DevExpress.XtraEditors.SimpleButton>(tool, "btnSettings");
                    // Both flags are set by the timer while the settings form is modal.
                    bool shown = false, disabledMeanwhile = false;
                    Timer close = new Timer { Interval = 100 };
                    close.Tick += (s, e) =>
                    {
                        // Snapshot, because Close changes Application.OpenForms during the loop.
                        foreach (var f in Application.OpenForms.OfType<AldaVio.SettingsForm.frmSettings>().Where(f => f.Modal && f.Visible).ToArray())
                        {
                            shown = true;
                            // The button must be disabled while its form is open and enabled again
                            // after, as the asserts below require.
                            disabledMeanwhile = !settings.Enabled;
                            f.Close();
                        }
                    };
                    close.Start();
                    try { settings.PerformClick(); } finally { close.Stop(); }
                    Assert.True(shown && disabledMeanwhile);
                    Assert.True(settings.Enabled);
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    ProjectStart.Answering(tool.Close);
                }
                finally { ProjectStart.Close(); }
            });
        }
    }
}
