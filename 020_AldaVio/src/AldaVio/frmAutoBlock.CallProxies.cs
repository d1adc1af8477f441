/*
 * Gathers static wrappers for frmAutoBlock that, except for InitializeRuntime, AlwaysTrue,
 * AlwaysFalse and GetCurrentNumberFormat, take their targets as object, cast them to a concrete
 * WinForms, DevExpress, EntitySpaces or project type, and make one member access, call or event
 * subscription. They keep no state of their own, so any required call order comes from the wrapped
 * API: BeginInit before EndInit, SuspendLayout before ResumeLayout, MoveNext before Current. A
 * value of the wrong runtime type fails at the cast with InvalidCastException. Null passes every
 * cast, so the outcome depends on the member: a member access throws NullReferenceException, while
 * IsNullOrEmptyString and ToInt32 accept null.
 */
namespace AldaVio
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using GlobalDataAccess;
    using InputBoxes;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using VectorDraw.Actions;
    using VectorDraw.Generics;
    using VectorDraw.Professional.ActionUtilities;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdPrimaries;
    using AldaVio.Interfaces;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.Translation;

    public partial class frmAutoBlock : Form
    {
        /// <summary>
        /// Takes no arguments and only forwards to RuntimeProtection.Bootstrap.Initialize;
        /// NoInlining, which nearly every wrapper here carries, keeps the JIT from folding the body
        /// into the caller, so each wrapper stays its own call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            global::RuntimeProtection.Bootstrap.Initialize();
        }

        /// <summary>
        /// Reads the ProgramIcon property of a Workspace and returns it untyped, so it fits
        /// SetFormIcon's second parameter, which casts it back to Icon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProgramIcon(object b) => 
            ((Workspace) b).ProgramIcon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object b, object c)
        {
            ((Form) b).Icon = (Icon) c;
        }

        /// <summary>
        /// The argument must be a string or null; the result of xlate.TR comes back as object, and
        /// callers such as SetControlText cast it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Translate(object b)
        {
            return xlate.TR((string) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object obj, object obj2) => 
            ((Control) obj).Text = (string) obj2;

        /// <summary>
        /// Unlike the other wrappers, this one and AlwaysFalse carry no NoInlining attribute, so
        /// the JIT may inline their constant result.
        /// </summary>
        internal static bool AlwaysTrue() => 
            true;

        internal static bool AlwaysFalse() => 
            false;

        /// <summary>
        /// Returns the SelectedItems property of a DevExpress list box as object. Walking it with
        /// GetEnumeratorCurrent and MoveNextItem needs an IEnumerator obtained elsewhere, because
        /// no wrapper here calls GetEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItems(object b) => 
            ((BaseListBoxControl) b).SelectedItems;

        /// <summary>
        /// Per the IEnumerator contract, Current is meaningful only after MoveNextItem has returned
        /// true; reading it before the first MoveNext or after MoveNext returned false does not
        /// give a valid element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object b) => 
            ((IEnumerator) b).Current;

        /// <summary>
        /// Contains works on the list box's own item collection, which GetListBoxItems returns, so
        /// the result says whether an equal item is already listed; a caller can test it before
        /// AddListBoxItem to avoid a duplicate entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ListBoxItemsContains(object b, object c) => 
            ((ListBoxItemCollection) b).Contains(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListBoxItems(object b) => 
            ((ListBoxControl) b).Items;

        /// <summary>
        /// Any object that implements IDisposable can be passed, for example an enumerator once a
        /// MoveNextItem loop ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object b)
        {
            ((IDisposable) b).Dispose();
        }

        /// <summary>
        /// Assigns the string as the Filter of an EntitySpaces collection, and SetCollectionSort
        /// does the same for Sort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCollectionFilter(object obj, object obj2) => 
            ((esEntityCollection) obj).Filter = (string) obj2;

        /// <summary>
        /// Because c is typed object, overload resolution picks string.Format(string, object), so c
        /// fills only {0}; with format "Block {0}" and c = 3 the result is "Block 3". An object[]
        /// passed as c is not spread over {0}, {1} and so on; the array as a whole becomes {0}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object b, object c)
        {
            return string.Format((string) b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object b) => 
            ((IEnumerator) b).MoveNext();

        /// <summary>
        /// Returns -1 when c does not occur. With the string overload the search is
        /// culture-sensitive. Together with StringRemove it can cut off a trailing part: for
        /// "A.B.C" and "." the index is 3, and StringRemove("A.B.C", 3) returns "A.B".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringLastIndexOf(object b, object c) => 
            ((string) b).LastIndexOf((string) c);

        /// <summary>
        /// Remove(c) keeps characters 0 to c-1; a negative c, such as -1 from a failed
        /// StringLastIndexOf, or a c beyond the length throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StringRemove(object b, int c)
        {
            return ((string) b).Remove(c);
        }

        /// <summary>
        /// Returns -1 when no item of the radio group is selected; otherwise the zero-based
        /// position among the group's items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRadioSelectedIndex(object b) => 
            ((RadioGroup) b).SelectedIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutGroupEnabled(object b, bool c)
        {
            ((LayoutGroup) b).Enabled = c;
        }

        /// <summary>
        /// GetCollectionEs reads the collection's es property and GetCollectionConnection reads
        /// Connection through the IEntityCollection interface; SetConnectionName then assigns a
        /// Name to the esConnection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEs(object b) => 
            ((esEntityCollection) b).es;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionConnection(object b) => 
            ((IEntityCollection) b).Connection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectionName(object obj, object obj2) => 
            ((esConnection) obj).Name = (string) obj2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCollectionSort(object obj, object obj2) => 
            ((esEntityCollection) obj).Sort = (string) obj2;

        /// <summary>
        /// Reads Name from an esConnectionElement, the type of a configured EntitySpaces connection
        /// entry, so it can be passed on to SetConnectionName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectionElementName(object b) => 
            ((esConnectionElement) b).Name;

        /// <summary>
        /// The target is the DynamicQueryProps object of an esDynamicQuery, not the query itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQueryDistinct(object b, bool c)
        {
            ((esDynamicQuery.DynamicQueryProps) b).Distinct = c;
        }

        /// <summary>
        /// Query on a SystemsCollection supplies the esDynamicQuery that LoadQuery runs; LoadQuery
        /// returns the bool result of esDynamicQuery.Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemsQuery(object b) => 
            ((AldaVio.ProjectFile.DAL.SystemsCollection) b).Query;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadQuery(object b) => 
            ((esDynamicQuery) b).Load();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object b) => 
            ((RepositoryItemComboBox) b).Items;

        /// <summary>
        /// Location is read from an esSystems entity and returned as object, ready to be passed to
        /// AddComboItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemLocation(object b) => 
            ((AldaVio.ProjectFile.DAL.esSystems) b).Location;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboProperties(object b) => 
            ((ComboBoxEdit) b).Properties;

        /// <summary>
        /// AddComboItem and AddListBoxItem return the int result of the collection's Add, and
        /// adding the same value twice stores it twice; ListBoxItemsContains offers a check for the
        /// list box case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object b, object c) => 
            ((ComboBoxItemCollection) b).Add(c);

        /// <summary>
        /// Any CollectionBase can be cleared this way, for instance the combo items returned by
        /// GetComboItems before they are refilled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearCollection(object b)
        {
            ((CollectionBase) b).Clear();
        }

        /// <summary>
        /// Assigns a data source to a DevExpress list box; the items then come from that source
        /// rather than from the AddListBoxItem path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListDataSource(object b, object c)
        {
            ((BaseListBoxControl) b).DataSource = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddListBoxItem(object b, object c) => 
            ((ListBoxItemCollection) b).Add(c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object b) => 
            ((Control) b).Text;

        /// <summary>
        /// The cast accepts null, so null as well as "" yields true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object b)
        {
            return string.IsNullOrEmpty((string) b);
        }

        /// <summary>
        /// The comparison uses the == operator that esQueryItem defines for a string operand, and
        /// its result is returned as object rather than converted to bool, so it can be placed in
        /// the object[] that QueryWhere expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryItemEquals(object b, object c)
        {
            return ((esQueryItem) b) == ((string) c);
        }

        /// <summary>
        /// c must be an object[]; a single condition from QueryItemEquals has to be wrapped in a
        /// one-element array. The return value is whatever esDynamicQuery.Where returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryWhere(object b, object c) => 
            ((esDynamicQuery) b).Where((object[]) c);

        /// <summary>
        /// Uses += on a multicast event, so every call adds a further subscription and the same
        /// handler added twice runs twice per Progress event; nothing in this class removes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProgressHandler(object b, object c)
        {
            ((Utilities) b).Progress += (ProgressHandler) c;
        }

        /// <summary>
        /// The char[] holds the separators. Empty pieces are kept: "a,,b" split on ',' gives "a",
        /// "" and "b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object obj, object obj2) => 
            ((string) obj).Split((char[]) obj2);

        /// <summary>
        /// Blocks until the DevExpress message box is closed and returns the button the user chose
        /// as a DialogResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object b)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((string) b);
        }

        /// <summary>
        /// The SettingsPaths value is passed through unchanged; b and c must be strings and e a
        /// Workspace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectSetting(SettingsPaths sp, object b, object c, object e)
        {
            return SettingsUtilities.GetProjectSetting(sp, (string) b, (string) c, (Workspace) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreationMode(object b, CreationModes c)
        {
            ((DisplayPropertyInfo) b).CreationMode = c;
        }

        /// <summary>
        /// Returns the number format of the current culture, suitable as the provider argument of
        /// ParseDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentNumberFormat()
        {
            return NumberFormatInfo.CurrentInfo;
        }

        /// <summary>
        /// The NumberStyles value and the provider decide the accepted form: under a culture with a
        /// comma decimal separator, "1,5" parses as 1.5. Text that is not a number throws
        /// FormatException, and a null string throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object b, NumberStyles d, object e)
        {
            return double.Parse((string) b, d, (IFormatProvider) e);
        }

        /// <summary>
        /// SetBodyWidth, SetPinSpacing and SetPinWidth each assign a double to one
        /// DisplayPropertyInfo property; parsed values such as those from ParseDouble fit here
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBodyWidth(object b, double c)
        {
            ((DisplayPropertyInfo) b).BodyWidth = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPinSpacing(object b, double c)
        {
            ((DisplayPropertyInfo) b).PinSpacing = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPinWidth(object b, double c)
        {
            ((DisplayPropertyInfo) b).PinWidth = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckedListItems(object b) => 
            ((BaseCheckedListBoxControl) b).Items;

        /// <summary>
        /// Forwards a SignalTypes entity to AttachEntity on an esSignalTypesCollection and returns
        /// that call's result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AttachSignalType(object b, object c) => 
            ((AldaVio.GlobalDataAccess.esSignalTypesCollection) b).AttachEntity((AldaVio.GlobalDataAccess.SignalTypes) c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDrawing(object b) => 
            ((Workspace) b).ActiveDrawing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditValue(object b) => 
            ((BaseEdit) b).EditValue;

        /// <summary>
        /// Convert.ToInt32 returns 0 for null, parses strings with the current culture, and rounds
        /// doubles to the nearest even integer at a half, so 2.5 gives 2 and 3.5 gives 4. A value
        /// outside the Int32 range throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(object b)
        {
            return Convert.ToInt32(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object b) => 
            ((CheckEdit) b).Checked;

        /// <summary>
        /// The val and max fields of ProgressEventArgs belong together: val 25 with max 200 means
        /// one eighth of the work is done.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressValue(object b) => 
            ((ProgressEventArgs) b).val;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProgressMax(object b) => 
            ((ProgressEventArgs) b).max;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProgressBarProperties(object b) => 
            ((ProgressBarControl) b).Properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object b)
        {
            ((Control) b).Refresh();
        }

        /// <summary>
        /// Reads one entry of a checked list box's item collection by zero-based position;
        /// GetItemCount on the same control gives the count, so valid positions run from 0 to count
        /// - 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckedListItem(object b, int c) => 
            ((CheckedListBoxItemCollection) b)[c];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object b) => 
            ((BaseListBoxControl) b).ItemCount;

        /// <summary>
        /// Assigning DialogResult to a form shown with ShowDialog closes it and makes ShowDialog
        /// return that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object b, DialogResult c)
        {
            ((Form) b).DialogResult = c;
        }

        /// <summary>
        /// Calls the form's Dispose(bool), which this wrapper can reach because it belongs to the
        /// same class; true means managed resources are released as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object b, bool c)
        {
            ((frmAutoBlock) b).Dispose(c);
        }

        /// <summary>
        /// Each BeginInitialize must be paired with a later EndInitialize on the same object, with
        /// the component's properties set in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object b)
        {
            ((ISupportInitialize) b).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object b) => 
            ((CheckEdit) b).Properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonEditProperties(object b) => 
            ((ButtonEdit) b).Properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpinEditProperties(object b) => 
            ((SpinEdit) b).Properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRadioGroupProperties(object b) => 
            ((RadioGroup) b).Properties;

        /// <summary>
        /// Pairs with ResumeControlLayout; layout requests raised while suspended wait until layout
        /// is resumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object b)
        {
            ((Control) b).SuspendLayout();
        }

        /// <summary>
        /// GetControls supplies the collection for the first argument; the second must be a
        /// Control, and adding it makes it a child of the collection's owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object b, object c)
        {
            ((Control.ControlCollection) b).Add((Control) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object b) => 
            ((Control) b).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object b, Point c)
        {
            ((Control) b).Location = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object b, Size c)
        {
            ((Control) b).Size = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object b, int c)
        {
            ((Control) b).TabIndex = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object b, object c)
        {
            ((RepositoryItemCheckEdit) b).Caption = (string) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleController(object b, object c)
        {
            ((BaseControl) b).StyleController = (IStyleController) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object b, object c)
        {
            ((Control) b).Name = (string) c;
        }

        /// <summary>
        /// GetEditValue and SetEditValue work on the same untyped value; ToInt32 or IsChecked turn
        /// a read value into a number or a check state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object b, object c)
        {
            ((BaseEdit) b).EditValue = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object b) => 
            ((RepositoryItemButtonEdit) b).Buttons;

        /// <summary>
        /// AddEditorButtons and AddRadioGroupItems need a full array even for a single entry,
        /// matching what GetEditorButtons and GetRadioGroupItems return as the target collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object b, object c)
        {
            ((EditorButtonCollection) b).AddRange((EditorButton[]) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRadioGroupItems(object b) => 
            ((RepositoryItemRadioGroup) b).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRadioGroupItems(object b, object c)
        {
            ((RadioGroupItemCollection) b).AddRange((RadioGroupItem[]) c);
        }

        /// <summary>
        /// As with AddProgressHandler, each call adds another subscription, so adding the same
        /// handler twice makes it run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object b, object c)
        {
            ((Control) b).Click += (EventHandler) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object b, object c)
        {
            ((ComboBoxEdit) b).SelectedIndexChanged += (EventHandler) c;
        }

        /// <summary>
        /// Uses System.Windows.Forms.SelectionMode fully qualified, so the value comes from the
        /// WinForms enumeration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionMode(object b, System.Windows.Forms.SelectionMode c)
        {
            ((BaseListBoxControl) b).SelectionMode = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormText(object b, object c)
        {
            ((BaseLayoutItem) b).CustomizationFormText = (string) c;
        }

        /// <summary>
        /// Sets a DefaultBoolean rather than a bool, so besides True and False the group can be
        /// left at Default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableIndentsWithoutBorders(object b, DevExpress.Utils.DefaultBoolean c)
        {
            ((LayoutGroup) b).EnableIndentsWithoutBorders = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBordersVisible(object b, bool c)
        {
            ((LayoutGroup) b).GroupBordersVisible = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemLocation(object b, Point c)
        {
            ((BaseLayoutItem) b).Location = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemSize(object b, Size c)
        {
            ((BaseLayoutItem) b).Size = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextVisible(object b, bool c)
        {
            ((BaseLayoutItem) b).TextVisible = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemName(object b, object c)
        {
            ((BaseLayoutItem) b).Name = (string) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPages(object b) => 
            ((TabbedControlGroup) b).TabPages;

        /// <summary>
        /// The items are added as one array to a BaseItemCollection, for example the one
        /// GetGroupItems or GetTabPages returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLayoutItems(object b, object c)
        {
            ((BaseItemCollection) b).AddRange((BaseLayoutItem[]) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemText(object b, object c)
        {
            ((BaseLayoutItem) b).Text = (string) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupItems(object b) => 
            ((LayoutControlGroup) b).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemPadding(object b, DevExpress.XtraLayout.Utils.Padding c)
        {
            ((BaseLayoutItem) b).Padding = c;
        }

        /// <summary>
        /// Puts a WinForms control into a LayoutControlItem; the text settings below then control
        /// the caption beside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemControl(object b, object c)
        {
            ((LayoutControlItem) b).Control = (Control) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextToControlDistance(object b, int c)
        {
            ((BaseLayoutItem) b).TextToControlDistance = c;
        }

        /// <summary>
        /// SetTextSize, SetTextLocation and SetTextToControlDistance give the caption's size, its
        /// side relative to the control and its gap in pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextSize(object b, Size c)
        {
            ((BaseLayoutItem) b).TextSize = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextLocation(object b, DevExpress.Utils.Locations c)
        {
            ((BaseLayoutItem) b).TextLocation = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlignMode(object b, TextAlignModeItem c)
        {
            ((LayoutControlItem) b).TextAlignMode = c;
        }

        /// <summary>
        /// AutoScaleDimensions holds the dimensions the layout was designed for, and AutoScaleMode
        /// decides whether font or DPI is compared with them when scaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object b, SizeF c)
        {
            ((ContainerControl) b).AutoScaleDimensions = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object b, AutoScaleMode c)
        {
            ((ContainerControl) b).AutoScaleMode = c;
        }

        /// <summary>
        /// Has the same body as GetControls, and SetFormName matches SetControlName; the two names
        /// differ only in what target is meant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object b) => 
            ((Control) b).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object b, object c)
        {
            ((Control) b).Name = (string) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object b, FormStartPosition c)
        {
            ((Form) b).StartPosition = c;
        }

        /// <summary>
        /// Ends an initialization started by BeginInitialize on the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object b)
        {
            ((ISupportInitialize) b).EndInit();
        }

        /// <summary>
        /// With true, layout work held back since SuspendControlLayout runs at once; with false it
        /// waits for the next layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object b, bool c)
        {
            ((Control) b).ResumeLayout(c);
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout and follows the same rule for its bool
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object b, bool c)
        {
            ((Control) b).ResumeLayout(c);
        }
    }
}
