/*
 * Provides one message: a table string fetched by a fixed key, passed to xlate.TR with a null
 * culture.
 */
namespace AldaVio.Messages
{
    internal class TranslatedMessage
    {
        public static string GetMessage()
        {
            return AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(791286), (System.Globalization.CultureInfo)null, (string)null);
        }

        public TranslatedMessage()
        {
        }
    }
}
