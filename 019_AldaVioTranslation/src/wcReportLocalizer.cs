/*
 * Replaces the DevExpress reporting strings by passing each built-in default text through xlate.TR
 * for translation.
 */
namespace AldaVio.Translation
{
    public class wcReportLocalizer: DevExpress.XtraReports.Localization.ReportLocalizer
    {
        public override string GetLocalizedString(DevExpress.XtraReports.Localization.ReportStringId id)
        {
            return xlate.TR(base.GetLocalizedString(id));
        }
    }
}
