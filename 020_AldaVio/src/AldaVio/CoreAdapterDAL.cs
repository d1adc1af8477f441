namespace AldaVio
{
    /// <summary>
    /// Field names of the detail rows (lines, symbols, harnesses, legends) the drawings grid shows
    /// under each drawing. Written from frmDrawingsGrid's calls: each name is the field it binds.
    /// </summary>
    public static class CoreAdapterDAL
    {
        public static class cColumnNames
        {
            public const string Element_Name = "Element_Name";
            public const string DrawingName = "DrawingName";
            public const string User_Instance_ID_01 = "User_Instance_ID_01";
            public const string User_Instance_ID_02 = "User_Instance_ID_02";
            public const string Connection_Point_Name = "Connection_Point_Name";
            public const string Connector_Ref_Des = "Connector_Ref_Des";
            public const string Equipment_Ref_Des = "Equipment_Ref_Des";
            public const string Harness_Name = "Harness_Name";
            public const string Location_Name = "Location_Name";
        }
    }
}
