/*
 * Replaces the DevExpress grid strings by passing each built-in default text through xlate.TR.
 */
using DevExpress.XtraGrid.Localization;

namespace AldaVio.Translation
{
    public class wcGridLocalizer : GridLocalizer
    {
        public override string GetLocalizedString(GridStringId id)
        {
            return xlate.TR(base.GetLocalizedString(id));
        }
    }
}
