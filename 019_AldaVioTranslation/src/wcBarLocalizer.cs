/*
 * Replaces the DevExpress bar strings by passing each built-in default text through xlate.TR.
 */
using DevExpress.XtraBars.Localization;

namespace AldaVio.Translation
{
    public class wcBarLocalizer : BarLocalizer
    {
        public override string GetLocalizedString(BarString id)
        {
            return xlate.TR ( base.GetLocalizedString(id));
        }
    }
}
