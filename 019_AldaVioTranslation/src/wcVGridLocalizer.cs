/*
 * Replaces the DevExpress vertical grid strings by passing each built-in default text through
 * xlate.TR for translation.
 */
namespace AldaVio.Translation
{
    public class wcVGridLocalizer :DevExpress.XtraVerticalGrid.Localization.VGridLocalizer
    {
        public override string GetLocalizedString(DevExpress.XtraVerticalGrid.Localization.VGridStringId id)
        {
            return xlate.TR(base.GetLocalizedString(id));
        }
    }
}
