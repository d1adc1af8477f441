/*
 * Gives the equipment wizard form a flat set of static helpers. Each helper takes its targets as
 * object, casts them to one concrete WinForms, DevExpress, EntitySpaces or application type, and
 * performs a single member access: reading or setting a property, subscribing an event, or calling
 * one method. Callers route form setup (layout items, editors, tooltips, bindings), data loading
 * through workspace connections and entity collections, validation through the error provider, and
 * closing through these helpers instead of touching the members directly. No helper keeps state,
 * and results come back boxed as object (or as a value type), so the caller must cast them again.
 * A wrong argument type fails at the cast with InvalidCastException before any member is reached.
 */
namespace AldaVio
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraWizard;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using AldaVio.GlobalDataAccess;
    using AldaVio.Translation;
    using VectorDraw.ExDialogs;

    public partial class frmNewEquipmentWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// NoInlining makes the JIT keep this as a separate call at every call site rather than
        /// folding its body into the caller; the same holds for each attributed helper below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            // Runs the bootstrap and adds no guard of its own, so calling this method twice runs
            // the bootstrap twice.
            RuntimeProtection.Bootstrap.Initialize();
        }
        /// <summary>
        /// Carries no NoInlining attribute, unlike most helpers here, so the JIT may inline it, and
        /// a caller branching on it always takes the true path.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }
        /// <summary>
        /// Counterpart of AlwaysTrue: a caller testing this result always takes the false path.
        /// </summary>
        internal static bool AlwaysFalse()
        {
            return false;
        }

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetProgramIcon(object b)
{
// Casting null to a class succeeds, so a null workspace passes the cast and fails only at the
// property read, with NullReferenceException.
return (object) ((Workspace) b).ProgramIcon;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlText(object b, object c)
{
((System.Windows.Forms.Control) b).Text = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void TranslateForm(object b)
{
// The form is passed on as object with no cast, so xLateForm alone decides which kinds of object
// it accepts.
AldaVio.Translation.xlate.xLateForm(b);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object Translate(object b)
{
// A null argument passes the string cast as null, while a non-string argument throws
// InvalidCastException here, before TR is reached.
return (object) AldaVio.Translation.xlate.TR((string) b);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetFormIcon(object b, object c)
{
((System.Windows.Forms.Form) b).Icon = (System.Drawing.Icon) c;
}

/// <summary>
/// Uses += and so adds to any existing handlers; registering the same delegate twice makes it run
/// twice for each Finish click.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddFinishClick(object b, object c)
{
((WizardControl) b).FinishClick += (CancelEventHandler) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetCollectionConnection(object b)
{
return (object) ((IEntityCollection) b).Connection;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetConnectionElementName(object b)
{
return (object) ((esConnectionElement) b).Name;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetCollectionEs(object b)
{
return (object) ((esEntityCollection) b).es;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetGlobalEquipmentConnection(object b)
{
// Returns the workspace's connection object boxed; callers cast it to whatever connection type
// they expect.
return (object) ((Workspace) b).GlobalEquipmentConnection;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetConnectionName(object b, object c)
{
((esConnection) b).Name = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetDataAccess(object b)
{
return (object) ((Workspace) b).DataAccess;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool LoadAllEntities(object b)
{
// The bool that LoadAll returns is passed back unchanged, so the caller decides what an empty load
// means.
return ((esEntityCollection) b).LoadAll();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBindingDataSource(object b, object c)
{
((System.Windows.Forms.BindingSource) b).DataSource = (object) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetLookUpProperties(object b)
{
return (object) ((LookUpEdit) b).Properties;
}

/// <summary>
/// The cast targets the lookup base repository type, so this works on the Properties object
/// returned by GetLookUpProperties and on any other lookup-derived repository item.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLookUpDataSource(object b, object c)
{
((RepositoryItemLookUpEditBase) b).DataSource = (object) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ShowEditorPopup(object b)
{
((PopupBaseEdit) b).ShowPopup();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool GuidEquals(Guid b, Guid c)
{
// Both parameters are typed Guid, so no boxing occurs, and the comparison uses Guid's value
// equality over all sixteen bytes.
return (b == c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetEditValue(object b, object c)
{
((DevExpress.XtraEditors.BaseEdit) b).EditValue = (object) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetEditorButtons(object b)
{
return (object) ((RepositoryItemButtonEdit) b).Buttons;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetEditorButton(object b, int c)
{
// c is a zero-based position in the editor's button collection; for example, 0 selects the first
// button, whose Enabled flag SetEditorButtonEnabled can then change.
return (object) ((EditorButtonCollection) b)[c];
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetEditorButtonEnabled(object b, bool c)
{
((EditorButton) b).Enabled = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlEnabled(object b, bool c)
{
((System.Windows.Forms.Control) b).Enabled = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStartPosition(object b, FormStartPosition c)
{
((System.Windows.Forms.Form) b).StartPosition = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNullValuePrompt(object b, object c)
{
((RepositoryItemTextEdit) b).NullValuePrompt = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetPrevPage(object b)
{
// PrevPage is the page the wizard has just left, which lets a page-changed handler act on the
// direction of travel.
return (object) ((WizardPageChangedEventArgs) b).PrevPage;
}

/// <summary>
/// On a form shown with ShowDialog, assigning any value other than None already ends the modal
/// loop, so a later CloseForm is not needed in that case.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetDialogResult(object b, System.Windows.Forms.DialogResult c)
{
((System.Windows.Forms.Form) b).DialogResult = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void CloseForm(object b)
{
((System.Windows.Forms.Form) b).Close();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetManufacturersQuery(object b)
{
return (object) ((ManufacturersCollection) b).Query;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetManuGuidColumn(object b)
{
return (object) ((esManufacturersQuery) b).ManuGUID;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ApplyWhere(object b, object c)
{
// c must be an actual object[] array; passing a single condition object without wrapping it in an
// array throws InvalidCastException. Where returns the query so that calls can be chained.
return (object) ((esDynamicQuery) b).Where((object[]) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetManufacturerAt(object b, int c)
{
// Indexes the manufacturers collection by position, so it is normally used after a load has filled
// it; an index past the end fails inside the indexer.
return (object) ((esManufacturersCollection) b)[c];
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetEditValue(object b)
{
return (object) ((DevExpress.XtraEditors.BaseEdit) b).EditValue;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void EndBindingEdit(object b)
{
((System.Windows.Forms.BindingSource) b).EndEdit();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void EndEntityEdit(object b)
{
((esEntity) b).EndEdit();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object AttachEquipment(object b, object c)
{
// AttachEntity's return value, the attached equipment entity, is returned boxed to the caller.
return (object) ((esEquipmentCollection) b).AttachEntity((Equipment) c);
}

/// <summary>
/// Exceptions thrown by Save are not caught here and reach the caller unchanged.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SaveCollection(object b)
{
((esEntityCollection) b).Save();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetExceptionMessage(object b)
{
return (object) ((Exception) b).Message;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetFKManufacturerColumn(object b)
{
return (object) ((esEquipmentQuery) b).FKManufacturer;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool LoadQuery(object b)
{
// Passes back the bool result of the dynamic query's Load without interpreting it.
return ((esDynamicQuery) b).Load();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetControlText(object b)
{
return (object) ((System.Windows.Forms.Control) b).Text;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object TrimString(object b)
{
// Example: "  Pump A " becomes "Pump A". A null string throws NullReferenceException at Trim.
return (object) ((string) b).Trim();
}

/// <summary>
/// This overload forwards an explicit ErrorType; the three-argument SetError below leaves the error
/// type to the provider's default.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetError(object b, object c, object e, DevExpress.XtraEditors.DXErrorProvider.ErrorType f)
{
((DXErrorProvider) b).SetError((System.Windows.Forms.Control) c, (string) e, f);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static int GetStringLength(object b)
{
// Reads the length of the string as given, so a caller that wants the trimmed length must first
// pass the text through TrimString.
return ((string) b).Length;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object QueryItemEquals(object b, object c)
{
// esQueryItem overloads == against a string to build a query comparison, not a bool; that is why
// the result is boxed as object and can be put into the object[] passed to ApplyWhere.
return (object) (((esQueryItem) b) == ((string) c));
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetEquipmentQuery(object b)
{
return (object) ((EquipmentCollection) b).Query;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetError(object b, object c, object e)
{
((DXErrorProvider) b).SetError((System.Windows.Forms.Control) c, (string) e);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object FormatString(object b, object c)
{
// Supplies exactly one format argument. For example, "Name {0} exists" with "X" gives "Name X
// exists", while a format that uses {1} throws FormatException.
return (object) string.Format((string) b, c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object CombinePath(object b, object c)
{
// If c is rooted, b is discarded, so Combine("C:\\data", "D:\\x.dwg") returns "D:\\x.dwg". A null
// in either argument throws ArgumentNullException.
return (object) Path.Combine((string) b, (string) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static IntPtr GetControlHandle(object b)
{
// Reading Handle creates the native window if it does not exist yet, so calling this on a control
// that has not been shown forces handle creation.
return ((System.Windows.Forms.Control) b).Handle;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetSelectedPath(object b)
{
return (object) ((OpenPreviewDialog) b).SelectedPath;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ReplaceString(object b, object c, object e)
{
// An empty search string throws ArgumentException. Example: "a\\b".Replace("\\", "/") gives "a/b".
return (object) ((string) b).Replace((string) c, (string) e);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetPressedButton(object b)
{
// Returns the EditorButton that was pressed, which the caller can compare against a button
// obtained through GetEditorButton.
return (object) ((ButtonPressedEventArgs) b).Button;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetGlobalManufacturersCollection(object b)
{
return (object) ((DataAccess) b).GlobalManufacturersCollection;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object AddNewManufacturer(object b)
{
// AddNew appends a new entity to the collection and returns it, so the row remains part of the
// collection until it is saved or removed.
return (object) ((ManufacturersCollection) b).AddNew();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Windows.Forms.DialogResult ShowFormDialog(object b)
{
// Blocks until the dialog closes. A form closed from ShowDialog is hidden rather than disposed, so
// its owner has to dispose it, for example through DisposeObject.
return ((System.Windows.Forms.Form) b).ShowDialog();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void DisposeObject(object b)
{
((IDisposable) b).Dispose();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void DisposeForm(object b, bool c)
{
((frmNewEquipmentWizard) b).Dispose(c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void BeginInitComponent(object b)
{
((ISupportInitialize) b).BeginInit();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SuspendControlLayout(object b)
{
((System.Windows.Forms.Control) b).SuspendLayout();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetTextEditProperties(object b)
{
return (object) ((TextEdit) b).Properties;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetPictureEditProperties(object b)
{
return (object) ((PictureEdit) b).Properties;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetButtonEditProperties(object b)
{
return (object) ((ButtonEdit) b).Properties;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SuspendFormLayout(object b)
{
((XtraForm) b).SuspendLayout();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetControls(object b)
{
return (object) ((System.Windows.Forms.Control) b).Controls;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetWizardPages(object b)
{
return (object) ((WizardControl) b).Pages;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddWizardPages(object b, object c)
{
((WizardPageCollection) b).AddRange((BaseWizardPage[]) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlName(object b, object c)
{
((System.Windows.Forms.Control) b).Name = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddControl(object b, object c)
{
((System.Windows.Forms.Control.ControlCollection) b).Add((System.Windows.Forms.Control) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetHiddenItems(object b)
{
return (object) ((LayoutControl) b).HiddenItems;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlLocation(object b, Point c)
{
((System.Windows.Forms.Control) b).Location = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlSize(object b, System.Drawing.Size c)
{
((System.Windows.Forms.Control) b).Size = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTabIndex(object b, int c)
{
((System.Windows.Forms.Control) b).TabIndex = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleController(object b, object c)
{
((DevExpress.XtraEditors.BaseControl) b).StyleController = (IStyleController) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolTipLeftIndent(object b, int c)
{
((ToolTipItem) b).LeftIndent = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolTipText(object b, object c)
{
((ToolTipItem) b).Text = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static int AddToolTipItem(object b, object c)
{
// Returns the index at which the tooltip item was inserted.
return ((ToolTipItemCollection) b).Add((BaseToolTipItem) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddEditValueChanged(object b, object c)
{
((DevExpress.XtraEditors.BaseEdit) b).EditValueChanged += (EventHandler) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBindingDataMember(object b, object c)
{
((System.Windows.Forms.BindingSource) b).DataMember = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static RuntimeTypeHandle ResolveTypeHandle(int token)
{
// Passes the integer token through unchanged; GetTypeFromHandle then turns the returned handle
// into a Type.
return KOLHEJEHGBGBLLGNCOCKDHCFPFLLMIIJHBFF.DCBAEKDMPIHBEBAMOFAFGKBAGPHGOGPLHOFD.e53w34m968awCm9P85taUZe(token);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static Type GetTypeFromHandle(RuntimeTypeHandle b)
{
return System.Type.GetTypeFromHandle(b);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetDataBindings(object b)
{
return (object) ((System.Windows.Forms.Control) b).DataBindings;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddBinding(object b, object c)
{
((ControlBindingsCollection) b).Add((System.Windows.Forms.Binding) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetSuperToolTipItems(object b)
{
return (object) ((SuperToolTip) b).Items;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetSuperTip(object b, object c)
{
((DevExpress.XtraEditors.BaseControl) b).SuperTip = (SuperToolTip) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddValidating(object b, object c)
{
((System.Windows.Forms.Control) b).Validating += (CancelEventHandler) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetLookUpColumns(object b)
{
return (object) ((RepositoryItemLookUpEdit) b).Columns;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddLookUpColumns(object b, object c)
{
((LookUpColumnInfoCollection) b).AddRange((LookUpColumnInfo[]) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetDisplayMember(object b, object c)
{
((RepositoryItemLookUpEditBase) b).DisplayMember = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetValueMember(object b, object c)
{
((RepositoryItemLookUpEditBase) b).ValueMember = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutItemControl(object b, object c)
{
((LayoutControlItem) b).Control = (System.Windows.Forms.Control) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCustomizationFormText(object b, object c)
{
((BaseLayoutItem) b).CustomizationFormText = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutItemLocation(object b, Point c)
{
((BaseLayoutItem) b).Location = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutItemTextSize(object b, System.Drawing.Size c)
{
((BaseLayoutItem) b).TextSize = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTextToControlDistance(object b, int c)
{
((BaseLayoutItem) b).TextToControlDistance = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutItemName(object b, object c)
{
((BaseLayoutItem) b).Name = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutItemSize(object b, System.Drawing.Size c)
{
((BaseLayoutItem) b).Size = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutItemText(object b, object c)
{
((BaseLayoutItem) b).Text = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddLayoutItems(object b, object c)
{
((BaseItemCollection) b).AddRange((BaseLayoutItem[]) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutItemTextVisible(object b, bool c)
{
((BaseLayoutItem) b).TextVisible = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLayoutRoot(object b, object c)
{
((LayoutControl) b).Root = (LayoutControlGroup) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddEditorButtons(object b, object c)
{
((EditorButtonCollection) b).AddRange((EditorButton[]) c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddButtonClick(object b, object c)
{
((ButtonEdit) b).ButtonClick += (ButtonPressedEventHandler) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetErrorProviderContainer(object b, object c)
{
((DXErrorProvider) b).ContainerControl = (System.Windows.Forms.ContainerControl) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetAutoScaleDimensions(object b, System.Drawing.SizeF c)
{
((System.Windows.Forms.ContainerControl) b).AutoScaleDimensions = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetFormControls(object b)
{
// Has the same body as GetControls and returns the same collection for the same control.
return (object) ((System.Windows.Forms.Control) b).Controls;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetFormBorderStyle(object b, FormBorderStyle c)
{
((System.Windows.Forms.Form) b).FormBorderStyle = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetMaximizeBox(object b, bool c)
{
((System.Windows.Forms.Form) b).MaximizeBox = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetFormName(object b, object c)
{
((System.Windows.Forms.Control) b).Name = (string) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddFormLoad(object b, object c)
{
((System.Windows.Forms.Form) b).Load += (EventHandler) c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void EndInitComponent(object b)
{
((ISupportInitialize) b).EndInit();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ResumeControlLayout(object b, bool c)
{
((System.Windows.Forms.Control) b).ResumeLayout(c);
}
    }
}
