namespace AldaVio
{
    /// <summary>
    /// Names and messages the rack placement of mechanical systems (Utilities.MoveMechSysInDwg) uses:
    /// layer/tag names of the rack drawings, the slot delimiter setting and the result texts.
    /// </summary>
    public static class ConstantData
    {
        public const string EquipmentPlacementTag = "C-EQPM"; // the equipment layer Utilities.GetLocationBasePtFromDWG reads
        public const string SystemsTag = "SYSTEMS";
        public const string BlockDrawing = "BLOCKDRAWING";
        public const string XData_DwgObject = "DWGOBJECT";
        public const string ShowAll = "ShowAll";
        public const string LayoutModelTab = "Model";
        public const string RegenCommand = "regen";
        public const string SlotDelimiterSetting = "SlotDelimiter";
        public const string SlotDelimiter = "-";

        public const string EquipmentPlacement = "The equipment placement layer does not exist in this drawing.";
        public const string SelectionNotFound = "No systems or equipment placements were found in this drawing.";
        public const string SystemLabelNotFound = "System label not found: ";
        public const string SlotValuesNotDelimitedCorrectlyInDWG = "Slot values are not delimited correctly.";
        public const string SlotRowNotNumeric = "Slot row is not numeric: ";
        public const string SlotColumnNotNumeric = "Slot column is not numeric: ";
        public const string SystemMoved = "System moved: ";
    }
}
