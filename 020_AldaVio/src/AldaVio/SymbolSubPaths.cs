namespace AldaVio
{
    /// <summary>
    /// IDs of the symbol folders in SupportPaths.xml (CommonPaths.Paths.GetSupportPath). Written from
    /// its caller ucDrawCables.SearchSymbols; the original class is missing.
    /// </summary>
    public static class SymbolSubPaths
    {
        public const string Cabcnec = "Cabcnec";
    }
}
