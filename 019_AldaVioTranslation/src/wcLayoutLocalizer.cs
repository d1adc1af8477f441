/*
 * Replaces the DevExpress layout control strings by passing each built-in default text through
 * xlate.TR.
 */
namespace AldaVio.Translation
{
    public class wcLayoutLocalizer : DevExpress.XtraLayout.Localization.LayoutLocalizer 
    {
        public override string GetLocalizedString(DevExpress.XtraLayout.Localization.LayoutStringId id)
        {
            return xlate.TR(base.GetLocalizedString(id));
        }
    }
}
