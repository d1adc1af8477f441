using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    /// <summary>
    /// Text the drawing commands put on the command line before they read the user's answer.
    /// </summary>
    public static class DrawingCommandLine
    {
        /// <summary>
        /// Presets the input line of the command line the drawing's form types into (its main
        /// form's), so the user string read next starts from <paramref name="text"/>.
        /// </summary>
        public static void SetUserStringText(this vdDocument doc, frmDraw form, string text)
        {
            ((frmMain)form.MdiParent).CommandLine.Text = text;
        }
    }
}
