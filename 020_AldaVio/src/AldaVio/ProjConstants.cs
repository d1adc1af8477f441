namespace AldaVio
{
    /// <summary>
    /// Field names a cable-number format detail can carry besides those CableNumberHelper builds from
    /// (frmAssignCableNos looks them up, upper-cased, to fill the cable type and size into the number).
    /// </summary>
    public static class ProjConstants
    {
        public static class CableNoLookUpConstants
        {
            public const string CABLETYPE = "CABLETYPE";
            public const string CABLESIZE = "CABLESIZE";
        }
    }
}
