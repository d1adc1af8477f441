namespace AldaVio
{
    /// <summary>
    /// Attribute tags, extended-property names and manufacturer names shared by the drawing code
    /// (input/output icons, system tag, sheet pointer tags, cable bubbles).
    /// </summary>
    public static class Constants
    {
        public const string ICON_INPUT_TAG = "ICON_IN";
        public const string ICON_OUTPUT_TAG = "ICON_OUT";
        public const string ICON_IO_TAG = "ICON_IO";
        public const string ICON_PO_TAG = "ICON_PO";
        public const string SYSTEM_TAG = "SYSNAME";
        public const string AttributeTag_Drawing = "DRAWING";
        public const string Cable_EquipmentBubbleNames = "Cable_EquipmentBubbleNames";
        // compared with a lower-cased manufacturer name
        public const string AMPGLOBAL = "amp global";
        // connection point attributes hold their pins separated by '|'
        public static readonly bool AttributesOnBlocksUseBars = true;

        public static class XDataTags
        {
            public static class AttribTags
            {
                public const string DOD_TAG1 = "dod_tag1";
                public const string DOD_TAG2 = "dod_tag2";
            }
        }
    }
}
