/*
 * Replaces the DevExpress tree list strings by passing each built-in default text through xlate.TR
 * for translation.
 */
namespace AldaVio.Translation
{
    public class wcTreeListLocalizer : DevExpress.XtraTreeList.Localization.TreeListLocalizer
    {
        public override string GetLocalizedString(DevExpress.XtraTreeList.Localization.TreeListStringId id)
        {
            return xlate.TR(base.GetLocalizedString(id));
        }
    }
}
