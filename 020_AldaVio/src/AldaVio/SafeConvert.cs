/*
 * Turns text into a double under the current culture, accepting any number style. When parsing
 * fails it logs the input and returns the caller's default.
 */
using System.Linq;




namespace AldaVio

{
    public static class SafeConvert

    {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double ConvertToDouble(string value, double defaultValue)

        {

            // Null or empty input fails TryParse, so it falls through to the default.
            if (double.TryParse(value,

                               System.Globalization.NumberStyles.Any,

                               System.Globalization.NumberFormatInfo.CurrentInfo,

                               out double result))

                return result;



            Program.Log("FIX me - defaultValue should be configurable from global settings" + value);

            return defaultValue;

        }
    }

}
