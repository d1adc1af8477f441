namespace AldaVio
{
    using System.IO;
    using System.Text;
    using vdxFcnv;
    using VectorDraw.Professional.Components;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.ProjectFileFunctions;

    public partial class Utilities
    {
        /// <summary>
        /// Reads the system names stored in every drawing of the project into the project database
        /// (SlurpSysNames on each drawing file that exists and is not excluded).
        /// Returns null on success; otherwise the messages of the drawings that failed.
        /// </summary>
        public string PushStoredSystemNamesToProject(ProjectLocatorFile plf)
        {
            StringBuilder errors = new StringBuilder();
            DrawingsCollection drawings = workspace.DataAccess.DrawingsCollection;
            drawings.QueryReset();
            drawings.LoadAll();
            for (int i = 0; i < drawings.Count && !bCancelCurrentOperation; i++)
            {
                if (Progress != null) Progress(this, new ProgressEventArgs(drawings.Count - 1, i, null));
                if (drawings[i].ExcludeFromProject == true || !File.Exists(drawings[i].DrawingPath)) continue;
                vdDocumentComponent component = new vdDocumentComponent();
                component.Document.EnsureDefaults();
                if (!ConversionUtilities.OpenDwg(component.Document, drawings[i].DrawingPath))
                {
                    errors.AppendLine(string.Format(AldaVio.Translation.xlate.TR("Unable to open drawing {0}"), drawings[i].DrawingName));
                    continue;
                }
                string result = SlurpSysNames(component.Document);
                if (result != null) errors.AppendLine(drawings[i].DrawingName + ": " + result);
            }
            return errors.Length == 0 ? null : errors.ToString();
        }
    }
}
