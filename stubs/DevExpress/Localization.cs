// Stand-in for the DevExpress localizer classes: each control family asks its Active localizer for its
// built-in texts; a derived localizer (AldaVio.Translation's wc*Localizer) overrides GetLocalizedString.
using System.Collections.Generic;

namespace DevExpress.Utils.Localization
{
    public abstract class XtraLocalizer<T> where T : struct
    {
        readonly Dictionary<T, string> texts = new Dictionary<T, string>();

        protected XtraLocalizer() { PopulateStringTable(); }

        protected virtual void PopulateStringTable() { }

        protected void AddString(T id, string text) { texts[id] = text; }

        // The built-in text of the id; an id without one is shown by its name.
        public virtual string GetLocalizedString(T id)
        {
            string s;
            return texts.TryGetValue(id, out s) ? s : id.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// These enums list only a few of the ids DevExpress defines for each localizer, so text for
    /// any other id cannot be requested here.
    /// </summary>
    public enum StringId { XtraMessageBoxOkButtonText, XtraMessageBoxCancelButtonText, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText, XtraMessageBoxAbortButtonText, XtraMessageBoxRetryButtonText, XtraMessageBoxIgnoreButtonText }

    public class Localizer : DevExpress.Utils.Localization.XtraLocalizer<StringId>
    {
        static Localizer active = new Localizer();
        public static Localizer Active { get { return active; } set { active = value ?? new Localizer(); } }
        protected override void PopulateStringTable()
        {
            AddString(StringId.XtraMessageBoxOkButtonText, "&OK");
            AddString(StringId.XtraMessageBoxCancelButtonText, "&Cancel");
            AddString(StringId.XtraMessageBoxYesButtonText, "&Yes");
            AddString(StringId.XtraMessageBoxNoButtonText, "&No");
            AddString(StringId.XtraMessageBoxAbortButtonText, "&Abort");
            AddString(StringId.XtraMessageBoxRetryButtonText, "&Retry");
            AddString(StringId.XtraMessageBoxIgnoreButtonText, "&Ignore");
        }
    }
}

namespace DevExpress.XtraBars.Localization
{
    public enum BarString { None, CustomizeButton }

    public class BarLocalizer : DevExpress.Utils.Localization.XtraLocalizer<BarString>
    {
        static BarLocalizer active = new BarLocalizer();
        public static BarLocalizer Active { get { return active; } set { active = value ?? new BarLocalizer(); } }
        protected override void PopulateStringTable() { AddString(BarString.None, ""); AddString(BarString.CustomizeButton, "Customize..."); }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { GridNewRowText, CheckboxSelectorColumnCaption }

    public class GridLocalizer : DevExpress.Utils.Localization.XtraLocalizer<GridStringId>
    {
        static GridLocalizer active = new GridLocalizer();
        public static GridLocalizer Active { get { return active; } set { active = value ?? new GridLocalizer(); } }
        protected override void PopulateStringTable() { AddString(GridStringId.GridNewRowText, "Click here to add a new row"); AddString(GridStringId.CheckboxSelectorColumnCaption, "Selection"); }
    }
}

namespace DevExpress.XtraLayout.Localization
{
    public enum LayoutStringId { CustomizationFormText, DefaultItemText }

    public class LayoutLocalizer : DevExpress.Utils.Localization.XtraLocalizer<LayoutStringId>
    {
        static LayoutLocalizer active = new LayoutLocalizer();
        public static LayoutLocalizer Active { get { return active; } set { active = value ?? new LayoutLocalizer(); } }
        protected override void PopulateStringTable() { AddString(LayoutStringId.CustomizationFormText, "Customization"); AddString(LayoutStringId.DefaultItemText, "Item"); }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId { PreviewForm_Caption }

    public class PreviewLocalizer : DevExpress.Utils.Localization.XtraLocalizer<PreviewStringId>
    {
        static PreviewLocalizer active = new PreviewLocalizer();
        public static PreviewLocalizer Active { get { return active; } set { active = value ?? new PreviewLocalizer(); } }
        protected override void PopulateStringTable() { AddString(PreviewStringId.PreviewForm_Caption, "Preview"); }
    }
}

namespace DevExpress.XtraReports.Localization
{
    public enum ReportStringId { UD_ReportDesigner }

    public class ReportLocalizer : DevExpress.Utils.Localization.XtraLocalizer<ReportStringId>
    {
        static ReportLocalizer active = new ReportLocalizer();
        public static ReportLocalizer Active { get { return active; } set { active = value ?? new ReportLocalizer(); } }
        protected override void PopulateStringTable() { AddString(ReportStringId.UD_ReportDesigner, "Report Designer"); }
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId { MenuColumnSortAscending, MenuColumnSortDescending }

    public class TreeListLocalizer : DevExpress.Utils.Localization.XtraLocalizer<TreeListStringId>
    {
        static TreeListLocalizer active = new TreeListLocalizer();
        public static TreeListLocalizer Active { get { return active; } set { active = value ?? new TreeListLocalizer(); } }
        protected override void PopulateStringTable() { AddString(TreeListStringId.MenuColumnSortAscending, "Sort Ascending"); AddString(TreeListStringId.MenuColumnSortDescending, "Sort Descending"); }
    }
}

namespace DevExpress.XtraVerticalGrid.Localization
{
    public enum VGridStringId { InvalidValueException }

    public class VGridLocalizer : DevExpress.Utils.Localization.XtraLocalizer<VGridStringId>
    {
        static VGridLocalizer active = new VGridLocalizer();
        public static VGridLocalizer Active { get { return active; } set { active = value ?? new VGridLocalizer(); } }
        protected override void PopulateStringTable() { AddString(VGridStringId.InvalidValueException, "Invalid value"); }
    }
}
