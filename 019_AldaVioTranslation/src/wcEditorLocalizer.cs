/*
 * Replaces the DevExpress editor strings by passing each built-in default text through xlate.TR.
 */
using DevExpress.XtraEditors.Controls;

namespace AldaVio.Translation
{
    public class wcEditorLocalizer : Localizer 
    {
        public override string GetLocalizedString(StringId id)
        {
            return xlate.TR ( base.GetLocalizedString(id));
        }
    }
}
