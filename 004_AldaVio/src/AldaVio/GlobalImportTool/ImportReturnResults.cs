/*
 * Holds the number of rows written for each imported table. ImportMelveLio fills it section by
 * section, so after a cancel the later counts stay at 0. ToString formats all eleven counts as one
 * line each.
 */
using System.Text;

namespace AldaVio.GlobalImportTool
{
    public class ImportReturnResults
    {
        public int ManufacturersImported { get; set; }
        public int EquipmentImported { get; set; }
        public int InputsImported { get; set; }
        public int OutputsImported { get; set; }
        public int CableTypesImported { get; set; }
        public int CablePairsImported { get; set; }
        public int ConnectorsImported { get; set; }
        public int PinsImported { get; set; }
        public int PinOutProfilesImported { get; set; }
        public int SignalTypesImported { get; set; }
        public int ColorCodesImported { get; set; }

        /// <summary>
        /// Builds one "Name = count" line per property, in import order, each ending with
        /// Environment.NewLine through AppendLine.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Manufacturers Imported = " + ManufacturersImported.ToString());
            sb.AppendLine("EquipmentImported = " + EquipmentImported.ToString());
            sb.AppendLine("InputsImported = " + InputsImported.ToString());
            sb.AppendLine("OutputImported  = " + OutputsImported.ToString());
            sb.AppendLine("CableTypesImported = " + CableTypesImported.ToString());
            sb.AppendLine("CablePairsImported = " + CablePairsImported.ToString());
            sb.AppendLine("ConnectorsImported = " + ConnectorsImported.ToString());
            sb.AppendLine("PinsImported = " + PinsImported.ToString());
            sb.AppendLine("PinOutProfilesImported = " + PinOutProfilesImported.ToString());            
            sb.AppendLine("SignalTypesImported = " + SignalTypesImported.ToString());
            sb.AppendLine("ColorCodesImported = " + ColorCodesImported.ToString());
            return sb.ToString();
        }
    }
}
