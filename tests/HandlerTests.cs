using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.ImportTools;
using Xunit;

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
                    ((DevExpress.XtraWizard.WizardControl)typeof(frmImportTool).GetField("wizardControl1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tool)).SelectNext(DevExpress.XtraWizard.Direction.Forward);  // -> file page
                    var settings = (DevExpress.XtraEditors.SimpleButton)typeof(frmImportTool).GetField("MLGBCLBNKIKIABHCBBAIJBNDKJPBMCBJNFBD", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tool);
                    bool shown = false, disabledMeanwhile = false;
                    Timer close = new Timer { Interval = 100 };
                    close.Tick += (s, e) =>
                    {
                        foreach (var f in Application.OpenForms.OfType<AldaVio.SettingsForm.frmSettings>().Where(f => f.Modal && f.Visible).ToArray())
                        {
                            shown = true;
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
