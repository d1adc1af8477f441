/*
 * Replaces the DevExpress print preview strings by passing each built-in default text through
 * xlate.TR for translation.
 */
namespace AldaVio.Translation
{
    public class wcPrintingLocalizer : DevExpress.XtraPrinting.Localization.PreviewLocalizer
    {
        public override string GetLocalizedString(DevExpress.XtraPrinting.Localization.PreviewStringId id)
        {
            return xlate.TR(base.GetLocalizedString(id));
        }
    }
}
