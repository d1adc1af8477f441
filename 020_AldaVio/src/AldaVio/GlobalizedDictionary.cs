namespace AldaVio
{
    /// <summary>
    /// Translated texts by key (frmPrintManager2 captions): the indexer returns the text in the
    /// current language. Written from its callers; the original class is missing.
    /// </summary>
    public class GlobalizedDictionary
    {
        public static GlobalizedDictionary Dictionary { get; } = new GlobalizedDictionary();

        public string this[string key]
        {
            get { return AldaVio.Translation.xlate.TR(key); }
        }
    }
}
