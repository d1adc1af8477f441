namespace AldaVio
{
    /// <summary>
    /// The shift the hidden-string keys of CreateBlock.BlockShape are written with: each key is
    /// Convert.ToString(number &lt;&lt; dsitwe). Its value is not in the repository; 0 keeps every key
    /// as written, so keys stay distinct.
    /// </summary>
    internal static class HandlingUtilities
    {
        internal static int dsitwe;
    }

    public partial class CreateBlock
    {
        /// <summary>
        /// Hidden string by its key (see HandlingUtilities): the string table's marker for the key.
        /// </summary>
        private static string GetLocalResourceObject(string key)
        {
            return StringProtection.StringTable.Get(key);
        }
    }
}
