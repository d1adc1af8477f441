using System.Text;

namespace AldaVio.ProjectFileFunctions
{
    /// <summary>
    /// Holds the number of rows imported per table of an old project. Any table not reached
    /// before cancellation keeps its default of 0.
    /// </summary>
    public class ImportReturnResults
    {
        /// <summary>
        /// Each count is a plain auto-property that starts at 0, declared in table import order.
        /// </summary>
        public int ProjectInfoImported { get; set; }
        public int AccountInfoImported { get; set; }
        public int RevisionsImported { get; set; }
        public int DrawingsImported { get; set; }
        public int SystemsImported { get; set; }
        public int CircuitsImported { get; set; }
        public int CablesImported { get; set; }
        public int CableConductorsImported { get; set; }
        public int NamedPathsImported { get; set; }
        public int CableNoFormatsImported { get; set; }
        public int CableNoFormatDetailsImported { get; set; }
        public int SignalTypesImported { get; set; }
        public int TodoImported { get; set; }
        public int BOMMastersImported { get; set; }
        public int BOMDetailsImported { get; set; }
        public int SalesImported { get; set; }
        public int SalesRowsImported { get; set; }
        public int DiscrepanciesImported { get; set; }
        public int SettingsImported { get; set; }
        public int LocksImported { get; set; }

        /// <summary>Returns one line per table, in import order.</summary>
        public override string ToString()
        {
            // Each table gives a line such as "ProjectInfoImported = 3", and the last entry is
            // also followed by a line break. The labels are literal text, so renaming a property
            // leaves its label unchanged, and a new table needs its own line added here.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ProjectInfoImported = " + ProjectInfoImported);
            sb.AppendLine("AccountInfoImported = " + AccountInfoImported);
            sb.AppendLine("RevisionsImported = " + RevisionsImported);
            sb.AppendLine("DrawingsImported = " + DrawingsImported);
            sb.AppendLine("SystemsImported = " + SystemsImported);
            sb.AppendLine("CircuitsImported = " + CircuitsImported);
            sb.AppendLine("CablesImported = " + CablesImported);
            sb.AppendLine("CableConductorsImported = " + CableConductorsImported);
            sb.AppendLine("NamedPathsImported = " + NamedPathsImported);
            sb.AppendLine("CableNoFormatsImported = " + CableNoFormatsImported);
            sb.AppendLine("CableNoFormatDetailsImported = " + CableNoFormatDetailsImported);
            sb.AppendLine("SignalTypesImported = " + SignalTypesImported);
            sb.AppendLine("TodoImported = " + TodoImported);
            sb.AppendLine("BOMMastersImported = " + BOMMastersImported);
            sb.AppendLine("BOMDetailsImported = " + BOMDetailsImported);
            sb.AppendLine("SalesImported = " + SalesImported);
            sb.AppendLine("SalesRowsImported = " + SalesRowsImported);
            sb.AppendLine("DiscrepanciesImported = " + DiscrepanciesImported);
            sb.AppendLine("SettingsImported = " + SettingsImported);
            sb.AppendLine("LocksImported = " + LocksImported);
            return sb.ToString();
        }
    }
}
