using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VectorDraw.Professional.vdPrimaries;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>010 wcControls: the scrollable drawing control of the main program, on the VectorDraw stand-in.</summary>
    public class WcScrollableControlTests
    {
        /// <summary>
        /// Reads a private field by name; if the field is renamed, GetField returns null and the
        /// call throws.
        /// </summary>
        private static T Part<T>(wcControls.wcScrollableControl c, string field) =>
            (T)typeof(wcControls.wcScrollableControl).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);

        [Fact]
        public void LayoutTabsFollowTheDocumentAndPickTheActiveLayout()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (var form = new Form())
                {
                    var control = new wcControls.wcScrollableControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var doc = control.BaseControl.ActiveDocument;
                    var sheet = new vdLayout { Name = "Sheet1" };
                    sheet.SetUnRegisterDocument(doc);

                    // Adding the layout to the document alone must make its tab appear.
                    doc.LayOuts.AddItem(sheet);

                    var tabs = Part<wcControls.ucLayouts>(control, "ucLayouts").xtraTabControl1;
                    Assert.Equal(new[] { "Model", "Sheet1" }, tabs.TabPages.Select(t => t.Text).ToArray());
                    // Tabs follow the layout order with Model first, so tab 1 is Sheet1.
                    tabs.SelectedTabPage = tabs.TabPages[1];
                    Assert.Same(sheet, doc.ActiveLayOut);
                }
            });
        }

        [Fact]
        public void NewDocumentShowsOnlyTheModelTab()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (var form = new Form())
                {
                    var control = new wcControls.wcScrollableControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var doc = control.BaseControl.ActiveDocument;
                    var sheet = new vdLayout { Name = "Sheet1" };
                    sheet.SetUnRegisterDocument(doc);
                    doc.LayOuts.AddItem(sheet);

                    // New drops the added layout, and the tabs must be rebuilt to match.
                    doc.New();

                    var tabs = Part<wcControls.ucLayouts>(control, "ucLayouts").xtraTabControl1;
                    Assert.Equal(new[] { "Model" }, tabs.TabPages.Select(t => t.Text).ToArray());
                }
            });
        }

        [Fact]
        public void DrawingLeavesRoomForTheScrollBarAndTheLayoutTabs()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (var form = new Form())
                {
                    var control = new wcControls.wcScrollableControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var tabs = Part<wcControls.ucLayouts>(control, "ucLayouts");

                    // The resize comes after Show, so the layout is worked out for a real size
                    // change.
                    form.Size = new System.Drawing.Size(700, 500);

                    // The drawing ends exactly where the scroll bar begins on the right and where
                    // the tabs begin below.
                    Assert.Equal(Part<wcControls.vScroll>(control, "vScroll1").Left, control.BaseControl.Right);
                    Assert.Equal(tabs.Top, control.BaseControl.Bottom);
                    // Hidden tabs leave their strip to the drawing.
                    control.ShowLayoutTabs = false;
                    Assert.Equal(control.ClientSize.Height, control.BaseControl.Bottom);
                }
            });
        }

        [Fact]
        public void ZoomButtonsScaleTheView()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (var form = new Form())
                {
                    var control = new wcControls.wcScrollableControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var lay = control.BaseControl.ActiveDocument.ActiveLayOut;
                    lay.ViewSize = 120;

                    Part<wcControls.vScroll>(control, "vScroll1").sbPlus.PerformClick();

                    // Plus takes the view size from 120 to 100, compared to nine decimal places.
                    Assert.Equal(100, lay.ViewSize, 9);
                }
            });
        }
    }
}
