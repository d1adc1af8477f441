/*
 * Static adapters that let callers holding controls, options and collections as plain object
 * values act on them. Each one casts its argument to one concrete WinForms or DevExpress type and
 * then does a single thing: reads a property, assigns one, adds a column range, subscribes a
 * handler or finishes initialization. The helpers keep no state and do not call each other, so
 * they can run in any order, though the two initialization helpers follow the usual Begin/Suspend
 * pairing. A value of the wrong type makes the cast throw InvalidCastException, and a null target
 * throws NullReferenceException when its member is touched.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using System.Drawing;
using AldaVio.Interfaces;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;

namespace AldaVio
{
  public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
  {
    /// <summary>
    /// Three edit modes for the form. Standard is the first member, so it is the default value of
    /// any field of this type.
    /// </summary>
    public enum EquipmentLibraryEditModes
    {
      Standard,
      EditBlockInPlace,
      EditBlockReference
    }

    /// <summary>
    /// Delegate signatures for callbacks that take either one string, or a flag together with an
    /// index.
    /// </summary>
    private delegate void StringActionDelegate(string value);
    private delegate void TextActionDelegate(string value);
    private delegate void FlagIndexActionDelegate(bool flag, int index);

    /*************************************************************************************/
    #region control helpers

    internal static object GetLayoutViewColumns(object view)
    {
      // Returns the view's live column collection, which can then be passed as the columns
      // argument of AddLayoutViewColumns.
      return ((LayoutView)view).Columns;
    }

    internal static void SetCardsAlignment(object options, CardsAlignment value)
    {
      ((LayoutViewOptionsView)options).CardsAlignment = value;
    }

    internal static void SetViewMode(object options, LayoutViewMode value)
    {
      ((LayoutViewOptionsView)options).ViewMode = value;
    }

    /// <summary>
    /// The field argument must be a LayoutViewField, or the cast throws before the column is
    /// touched.
    /// </summary>
    internal static void SetLayoutViewField(object column, object field)
    {
      ((LayoutViewColumn)column).LayoutViewField = (LayoutViewField)field;
    }


    internal static object GetTreeListColumns(object treeList)
    {
      return ((TreeList)treeList).Columns;
    }

    /// <summary>
    /// The range must be a TreeListColumn array. An object array holding only columns still fails
    /// the cast, because array casts check the array's own runtime type.
    /// </summary>
    internal static void AddTreeListColumns(object columns, object range)
    {
      ((TreeListColumnCollection)columns).AddRange((TreeListColumn[])range);
    }

    internal static void SetEditable(object options, bool value)
    {
      ((TreeListOptionsBehavior)options).Editable = value;
    }

    internal static object GetTreeListOptionsView(object treeList)
    {
      return ((TreeList)treeList).OptionsView;
    }

    internal static void SetShowVertLines(object options, bool value)
    {
      ((TreeListOptionsView)options).ShowVertLines = value;
    }

    /// <summary>
    /// A null caption passes the string cast, but a non-string value such as a number throws
    /// instead of being converted.
    /// </summary>
    internal static void SetTreeListColumnCaption(object column, object caption)
    {
      ((TreeListColumn)column).Caption = (string)caption;
    }

    internal static void SetTreeListColumnName(object column, object name)
    {
      ((TreeListColumn)column).Name = (string)name;
    }

    internal static void SetTreeListColumnVisible(object column, bool value)
    {
      ((TreeListColumn)column).Visible = value;
    }

    internal static void SetTreeListColumnVisibleIndex(object column, int value)
    {
      ((TreeListColumn)column).VisibleIndex = value;
    }

    internal static void SetTabPageTooltip(object page, object tooltip)
    {
      ((XtraTabPage)page).Tooltip = (string)tooltip;
    }

    internal static void AddLayoutViewColumns(object columns, object range)
    {
      ((LayoutViewColumnCollection)columns).AddRange((LayoutViewColumn[])range);
    }

    internal static void SetShowHorzLines(object options, bool value)
    {
      ((TreeListOptionsView)options).ShowHorzLines = value;
    }

    internal static void SetTextLocation(object item, DevExpress.Utils.Locations value)
    {
      ((DevExpress.XtraLayout.BaseLayoutItem)item).TextLocation = value;
    }

    internal static object GetAppearanceItemCaption(object item)
    {
      return ((DevExpress.XtraLayout.BaseLayoutItem)item).AppearanceItemCaption;
    }

    internal static void SetTrimming(object options, DevExpress.Utils.Trimming value)
    {
      ((DevExpress.Utils.TextOptions)options).Trimming = value;
    }

    internal static void SetTemplateCard(object view, object card)
    {
      ((LayoutView)view).TemplateCard = (LayoutViewCard)card;
    }

    internal static void SetFillControlToClientArea(object item, bool value)
    {
      ((DevExpress.XtraLayout.LayoutControlItem)item).FillControlToClientArea = value;
    }

    internal static void SetAppearanceFont(object appearance, object font)
    {
      ((DevExpress.Utils.AppearanceObject)appearance).Font = (Font)font;
    }

    /// <summary>
    /// Color is a struct, so each caller gets its own copy of this fixed value.
    /// </summary>
    internal static Color GetRedColor()
    {
      return Color.Red;
    }

    /// <summary>
    /// In DevExpress appearances, a Font assigned through SetAppearanceFont takes effect only while
    /// UseFont is true, so both helpers are needed for a new font to show.
    /// </summary>
    internal static void SetUseFont(object options, bool value)
    {
      ((DevExpress.Utils.AppearanceOptions)options).UseFont = value;
    }

    internal static void SetColorDepth(object imageList, ColorDepth value)
    {
      ((ImageList)imageList).ColorDepth = value;
    }

    internal static void SetImageSize(object imageList, Size value)
    {
      ((ImageList)imageList).ImageSize = value;
    }

    internal static Color GetTransparentColor()
    {
      return Color.Transparent;
    }

    /// <summary>
    /// The handler must already be an EventHandler instance. Each call adds another subscription,
    /// so calling twice with the same timer and handler runs it twice per tick.
    /// </summary>
    internal static void AddTimerTick(object timer, object handler)
    {
      ((System.Windows.Forms.Timer)timer).Tick += (EventHandler)handler;
    }

    internal static void SetAutoScaleMode(object container, AutoScaleMode value)
    {
      ((ContainerControl)container).AutoScaleMode = value;
    }

    /// <summary>
    /// ClientSize covers only the area inside the borders and title bar, so the outer form ends up
    /// larger than this value.
    /// </summary>
    internal static void SetClientSize(object form, Size value)
    {
      ((Form)form).ClientSize = value;
    }




    internal static void SetWindowState(object form, FormWindowState value)
    {
      ((Form)form).WindowState = value;
    }

    internal static void AddVisibleChanged(object control, object handler)
    {
      ((Control)control).VisibleChanged += (EventHandler)handler;
    }

    /// <summary>
    /// Must follow a BeginInit on the same component; it ends the batch of settings made since
    /// then.
    /// </summary>
    internal static void EndComponentInit(object component)
    {
      ((System.ComponentModel.ISupportInitialize)component).EndInit();
    }

    /// <summary>
    /// Pairs with an earlier SuspendLayout; passing true also runs the layout that was held back
    /// while suspended.
    /// </summary>
    internal static void ResumeControlLayout(object control, bool performLayout)
    {
      ((Control)control).ResumeLayout(performLayout);
    }

    /// <summary>
    /// Returns the editor's properties object, through which its formatting and other editor
    /// options are changed.
    /// </summary>
    internal static object GetTextEditProperties(object edit)
    {
      return ((TextEdit)edit).Properties;
    }

    #endregion
    /*************************************************************************************/
  }
}
