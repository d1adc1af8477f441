/*
 * Wraps the form's calls to the workspace, data layer, translation, permission checks and
 * DevExpress/WinForms members in static one-line methods with no state of their own. Each method
 * takes loosely typed object arguments and casts them back to the concrete type just before the
 * member access, so passing the wrong type throws InvalidCastException inside the wrapper. Data
 * flows from the workspace getters through GetDataAccess to the collection getters, then into
 * LoadAllEntities or AddNew*, then the entity setters, EndEntityEdit and SaveCollection. The UI
 * setters build up controls, editors, tooltips and layout items. Every method except the two
 * constant helpers is marked NoInlining, so each stays its own stack frame.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace AldaVio
{
    public partial class frmAddPorts : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns the constant true and has no side effects, so a call can stand wherever a bool
        /// literal could.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        /// <summary>
        /// Counterpart of AlwaysTrue. It carries no NoInlining attribute, so the JIT may inline it.
        /// </summary>
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Forwards to Bootstrap.Initialize with no arguments. The wrapper passes no result back,
        /// so the caller learns of a failure only through an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            RuntimeProtection.Bootstrap.Initialize();
        }

        /// <summary>
        /// Reads ProgramIcon from a Workspace as object. SetFormIcon casts its second argument to
        /// Icon, so this result can be passed straight on only if it is an Icon or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProgramIcon(object b)
        {
            return ((AldaVio.Workspace)b).ProgramIcon;
        }

        /// <summary>
        /// Assigns an icon to any WinForms Form. The first argument is cast to Form and the second
        /// to Icon, and a null second argument passes the cast unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object b, object c)
        {
            ((System.Windows.Forms.Form)b).Icon = (System.Drawing.Icon)c;
        }

        /// <summary>
        /// Looks up text through xlate.TR. The argument must be a string or null, otherwise the
        /// cast throws before TR runs, and the result comes back typed object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Translate(object b)
        {
            return AldaVio.Translation.xlate.TR((string)b);
        }

        /// <summary>
        /// Passes the object to xLateForm without any cast, so any type check is left to that
        /// method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TranslateForm(object b)
        {
            AldaVio.Translation.xlate.xLateForm(b);
        }

        /// <summary>
        /// First step into the data layer. GetPermissionsFunctions, GetGlobalConnectorsCollection,
        /// GetGlobalSignalTypesCollection and GetPermsCollection all cast their argument to the
        /// DataAccess returned here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataAccess(object b)
        {
            return ((AldaVio.Workspace)b).DataAccess;
        }

        /// <summary>
        /// Reads PermissionsFunctions from a DataAccess. SetPermissionsOnCollection takes this
        /// object as its first argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPermissionsFunctions(object b)
        {
            return ((AldaVio.DataAccess)b).PermissionsFunctions;
        }

        /// <summary>
        /// Returns the Workspace's Identity, which GetMyGroup casts back to Identity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetIdentity(object b)
        {
            return ((AldaVio.Workspace)b).Identity;
        }

        /// <summary>
        /// Reads MyGroup from an Identity, completing the chain workspace, then identity, then
        /// group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMyGroup(object b)
        {
            return ((AldaVio.Identity)b).MyGroup;
        }

        /// <summary>
        /// Sets Text on any Control, including the form itself. A null value passes the string
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object b, object c)
        {
            ((System.Windows.Forms.Control)b).Text = (string)c;
        }

        /// <summary>
        /// Unlike most wrappers here, the first parameter is already typed SettingsPaths, so only
        /// the two key strings are cast before the settings lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProjectSetting(AldaVio.SettingsPaths sp, object b, object c)
        {
            return SettingsUtilities.GetProjectSetting(sp, (string)b, (string)c);
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice with the same delegate makes the handler run
        /// twice on each close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object b, object c)
        {
            ((System.Windows.Forms.Form)b).FormClosing += (System.Windows.Forms.FormClosingEventHandler)c;
        }

        /// <summary>
        /// Returns GlobalEquipmentConnection from a Workspace, untyped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGlobalEquipmentConnection(object b)
        {
            return ((AldaVio.Workspace)b).GlobalEquipmentConnection;
        }

        /// <summary>
        /// Returns the connectors collection held by DataAccess. ResetConnectorsQuery,
        /// LoadAllEntities, SetCollectionSort, SaveCollection and AddNewConnector all accept it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGlobalConnectorsCollection(object b)
        {
            return ((AldaVio.DataAccess)b).GlobalConnectorsCollection;
        }

        /// <summary>
        /// Casts to the concrete ConnectorsCollection, so a signal-types collection must go through
        /// ResetSignalTypesQuery instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetConnectorsQuery(object b)
        {
            ((AldaVio.GlobalDataAccess.ConnectorsCollection)b).QueryReset();
        }

        /// <summary>
        /// Returns the signal-types collection from DataAccess, the partner of
        /// GetGlobalConnectorsCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGlobalSignalTypesCollection(object b)
        {
            return ((AldaVio.DataAccess)b).GlobalSignalTypesCollection;
        }

        /// <summary>
        /// Same as ResetConnectorsQuery, but the cast is to SignalTypesCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetSignalTypesQuery(object b)
        {
            ((AldaVio.GlobalDataAccess.SignalTypesCollection)b).QueryReset();
        }

        /// <summary>
        /// Casts to the EntitySpaces base collection, so this one wrapper loads any typed
        /// collection here. LoadAll's bool is returned unchanged for the caller to test.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LoadAllEntities(object b)
        {
            return ((EntitySpaces.Core.esEntityCollection)b).LoadAll();
        }

        /// <summary>
        /// Sets the Sort string. The cast is to the base collection type, so every collection here
        /// shares this wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCollectionSort(object b, object c)
        {
            ((EntitySpaces.Core.esEntityCollection)b).Sort = (string)c;
        }

        /// <summary>
        /// Assigns the data source without a cast, so a loaded collection, any other object or null
        /// is handed to the BindingSource as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBindingDataSource(object b, object c)
        {
            ((System.Windows.Forms.BindingSource)b).DataSource = c;
        }

        /// <summary>
        /// First link of the chain editor, Properties, Items, Add, which GetComboBoxItems and
        /// AddComboBoxItem continue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxProperties(object b)
        {
            return ((DevExpress.XtraEditors.ComboBoxEdit)b).Properties;
        }

        /// <summary>
        /// Expects the RepositoryItemComboBox returned by GetComboBoxProperties, not the
        /// ComboBoxEdit itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object b)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)b).Items;
        }

        /// <summary>
        /// Adds one item and returns the index Add reports, such as 0 for the first item in an
        /// empty list. That index can go straight to SetComboSelectedIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboBoxItem(object b, object c)
        {
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)b).Add(c);
        }

        /// <summary>
        /// Selects an item by position on a ComboBoxEdit, pairing with the index from
        /// AddComboBoxItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboSelectedIndex(object b, int c)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)b).SelectedIndex = c;
        }

        /// <summary>
        /// Because c is typed object, the single-argument overload of string.Format is chosen and c
        /// fills {0}, even if it is an array. With "{0} ports" and 3 the result is "3 ports", while
        /// a format using {1} throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatString(object b, object c)
        {
            return string.Format((string)b, c);
        }

        /// <summary>
        /// Layout items are not Controls, so their caption needs this wrapper rather than
        /// SetControlText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemText(object b, object c)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)b).Text = (string)c;
        }

        /// <summary>
        /// Enables or disables any Control. The bool needs no cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object b, bool c)
        {
            ((System.Windows.Forms.Control)b).Enabled = c;
        }

        /// <summary>
        /// Closing the form raises FormClosing, so any handler added through AddFormClosing runs as
        /// part of this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object b)
        {
            ((System.Windows.Forms.Form)b).Close();
        }

        /// <summary>
        /// Reads Checked from a DevExpress CheckEdit as a plain bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object b)
        {
            return ((DevExpress.XtraEditors.CheckEdit)b).Checked;
        }

        /// <summary>
        /// Returns EditValue from any DevExpress editor uncast. ToInt32, TrimString or a string
        /// cast then turn it into the needed type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditValue(object b)
        {
            return ((DevExpress.XtraEditors.BaseEdit)b).EditValue;
        }

        /// <summary>
        /// Creates a new entity in an InputsCollection. SetInputConn, SetInputName, SetInputPinType
        /// and SetInputType cast this result to esInputs, and EndEntityEdit and GetEntityCollection
        /// accept it too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddNewInput(object b)
        {
            return ((AldaVio.GlobalDataAccess.InputsCollection)b).AddNew();
        }

        /// <summary>
        /// Sets Conn on an esInputs entity. The value must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputConn(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esInputs)b).Conn = (string)c;
        }

        /// <summary>
        /// Sets Name on an esInputs entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputName(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esInputs)b).Name = (string)c;
        }

        /// <summary>
        /// Sets PinType on an esInputs entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputPinType(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esInputs)b).PinType = (string)c;
        }

        /// <summary>
        /// Casts to the base esEntity, so one wrapper ends edits on input, output, connector and
        /// signal-type entities alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndEntityEdit(object b)
        {
            ((EntitySpaces.Core.esEntity)b).EndEdit();
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 for null and parses "12" to 12, but throws FormatException for
        /// "abc". A double 2.5 rounds to even, giving 2, while 3.5 gives 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(object b)
        {
            return System.Convert.ToInt32(b);
        }

        /// <summary>
        /// Sets Type on an esInputs entity. SetOutputType is the output-side counterpart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputType(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esInputs)b).Type = (string)c;
        }

        /// <summary>
        /// Calls Save on the whole collection rather than on one entity, through the base type
        /// shared by every collection here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveCollection(object b)
        {
            ((EntitySpaces.Core.esEntityCollection)b).Save();
        }

        /// <summary>
        /// Sets Type on an esOutputs entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOutputType(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esOutputs)b).Type = (string)c;
        }

        /// <summary>
        /// Reads a Control's Text as object. TrimString and GetStringLength cast it back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object b)
        {
            return ((System.Windows.Forms.Control)b).Text;
        }

        /// <summary>
        /// Output-side counterpart of AddNewInput. Its result feeds SetOutputConn, SetOutputName
        /// and SetOutputType, which cast it to esOutputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddNewOutput(object b)
        {
            return ((AldaVio.GlobalDataAccess.OutputsCollection)b).AddNew();
        }

        /// <summary>
        /// Sets Conn on an esOutputs entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOutputConn(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esOutputs)b).Conn = (string)c;
        }

        /// <summary>
        /// Sets Name on an esOutputs entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOutputName(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esOutputs)b).Name = (string)c;
        }

        /// <summary>
        /// Returns the Control's Name, its identifier rather than its displayed Text, ready for
        /// comparison with StringEquals.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlName(object b)
        {
            return ((System.Windows.Forms.Control)b).Name;
        }

        /// <summary>
        /// Both sides are cast to string, so == compares contents ordinally rather than references.
        /// Two equal strings built separately give true, null equals null, and a non-string
        /// argument throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object b, object c)
        {
            return (string)b == (string)c;
        }

        /// <summary>
        /// The owner is cast to IWin32Window, which any Form satisfies. The button the user clicks
        /// comes back as the DialogResult.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object b, object c, object e, System.Windows.Forms.MessageBoxButtons f, System.Windows.Forms.MessageBoxIcon m)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((System.Windows.Forms.IWin32Window)b, (string)c, (string)e, f, m);
        }

        /// <summary>
        /// Assigns EditValue with no cast, so any value or null reaches the editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object b, object c)
        {
            ((DevExpress.XtraEditors.BaseEdit)b).EditValue = c;
        }

        /// <summary>
        /// Casts the three arguments to PermissionsCollection, Workspace and string. It forwards
        /// them to JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE and returns that bool unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UserHasAccess(object b, object c, object e)
        {
            return KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM.JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE((AldaVio.Permissions.DAL.PermissionsCollection)b, (AldaVio.Workspace)c, (string)e);
        }

        /// <summary>
        /// Text-only message box with no owner, caption, button or icon choice, unlike ShowMessage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowSimpleMessage(object b)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((string)b);
        }

        /// <summary>
        /// A handler added through AddButtonClick can compare this ButtonPredefines value to tell
        /// the editor's buttons apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DevExpress.XtraEditors.Controls.ButtonPredefines GetButtonKind(object b)
        {
            return ((DevExpress.XtraEditors.Controls.EditorButton)b).Kind;
        }

        /// <summary>
        /// Expects the PermissionsFunctions from GetPermissionsFunctions and a key string. The
        /// collection is cast to the base type, so any typed collection can be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPermissionsOnCollection(object b, object c, object e)
        {
            ((AldaVio.Permissions.DAL.PermissionsFunctions)b).SetPermissionsOnCollection((string)c, (EntitySpaces.Core.esEntityCollection)e);
        }

        /// <summary>
        /// Connector counterpart of AddNewInput. SetConnectorName and SetConnectorDescription cast
        /// its result to esConnectors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddNewConnector(object b)
        {
            return ((AldaVio.GlobalDataAccess.ConnectorsCollection)b).AddNew();
        }

        /// <summary>
        /// Despite the wrapper's name, the value is written to the Connector property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectorName(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esConnectors)b).Connector = (string)c;
        }

        /// <summary>
        /// Sets Description on an esConnectors entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConnectorDescription(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esConnectors)b).Description = (string)c;
        }

        /// <summary>
        /// Returns PermsCollection from DataAccess uncast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPermsCollection(object b)
        {
            return ((AldaVio.DataAccess)b).PermsCollection;
        }

        /// <summary>
        /// Shows the frmNameAndDesc instance with two strings and returns its DialogResult.
        /// GetItemName and GetItemDesc read ItemName and ItemDesc from that same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowNameAndDesc(object b, object c, object e)
        {
            return ((AldaVio.frmNameAndDesc)b).ShowNameAndDesc((string)c, (string)e);
        }

        /// <summary>
        /// Signal-type counterpart of AddNewInput. Its result feeds SetSignalTypeColor and
        /// SetSignalTypeName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddNewSignalType(object b)
        {
            return ((AldaVio.GlobalDataAccess.SignalTypesCollection)b).AddNew();
        }

        /// <summary>
        /// Stores the color as a string. The wrapper neither converts nor checks its format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSignalTypeColor(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esSignalTypes)b).Color = (string)c;
        }

        /// <summary>
        /// Reads ItemName from the frmNameAndDesc instance shown by ShowNameAndDesc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemName(object b)
        {
            return ((AldaVio.frmNameAndDesc)b).ItemName;
        }

        /// <summary>
        /// Reads ItemDesc from the same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemDesc(object b)
        {
            return ((AldaVio.frmNameAndDesc)b).ItemDesc;
        }

        /// <summary>
        /// The value is written to the SignalType property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSignalTypeName(object b, object c)
        {
            ((AldaVio.GlobalDataAccess.esSignalTypes)b).SignalType = (string)c;
        }

        /// <summary>
        /// Lets code holding only an entity from an AddNew* wrapper reach its collection, for
        /// example to pass it to SaveCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntityCollection(object b)
        {
            return ((EntitySpaces.Core.esEntity)b).Collection;
        }

        /// <summary>
        /// Trims leading and trailing white space, so "  A1 " becomes "A1". A null argument passes
        /// the cast but throws NullReferenceException on Trim.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object b)
        {
            return ((string)b).Trim();
        }

        /// <summary>
        /// Returns the character count, e.g. 0 for an all-space entry after TrimString. Null throws
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object b)
        {
            return ((string)b).Length;
        }

        /// <summary>
        /// Sets error text on a control with an explicit ErrorType, so a warning or information
        /// icon can replace the default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetErrorWithType(object b, object c, object e, DevExpress.XtraEditors.DXErrorProvider.ErrorType f)
        {
            ((DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)b).SetError((System.Windows.Forms.Control)c, (string)e, f);
        }

        /// <summary>
        /// Two-argument SetError, which leaves the error type at the provider's default. Its
        /// counterpart SetErrorWithType takes the type explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetError(object b, object c, object e)
        {
            ((DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider)b).SetError((System.Windows.Forms.Control)c, (string)e);
        }

        /// <summary>
        /// Logical inverse of StringEquals, with the same casting rules and null handling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object b, object c)
        {
            return (string)b != (string)c;
        }

        /// <summary>
        /// An object that does not implement IDisposable throws InvalidCastException here rather
        /// than being skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object b)
        {
            ((System.IDisposable)b).Dispose();
        }

        /// <summary>
        /// Returns the TextEdit's repository item. Editors derived from TextEdit, such as
        /// ButtonEdit or SpinEdit, also pass this cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object b)
        {
            return ((DevExpress.XtraEditors.TextEdit)b).Properties;
        }

        /// <summary>
        /// Casts to SpinEdit exactly, so a plain TextEdit passed here throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpinEditProperties(object b)
        {
            return ((DevExpress.XtraEditors.SpinEdit)b).Properties;
        }

        /// <summary>
        /// Starts batch initialization on any component implementing ISupportInitialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInit(object b)
        {
            ((System.ComponentModel.ISupportInitialize)b).BeginInit();
        }

        /// <summary>
        /// Returns the CheckEdit's repository item, the target of SetCheckCaption, SetCheckStyle
        /// and SetRadioGroupIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object b)
        {
            return ((DevExpress.XtraEditors.CheckEdit)b).Properties;
        }

        /// <summary>
        /// Returns the LookUpEdit's repository item, used by GetLookUpColumns and the SetLookUp*
        /// wrappers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookUpEditProperties(object b)
        {
            return ((DevExpress.XtraEditors.LookUpEdit)b).Properties;
        }

        /// <summary>
        /// Returns the ButtonEdit's repository item, which GetButtons and SetTextEditStyle expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonEditProperties(object b)
        {
            return ((DevExpress.XtraEditors.ButtonEdit)b).Properties;
        }

        /// <summary>
        /// Defers layout of the form's child controls until layout is resumed, so many size and
        /// location changes are applied in one pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object b)
        {
            ((DevExpress.XtraEditors.XtraForm)b).SuspendLayout();
        }

        /// <summary>
        /// Takes the ControlCollection from GetControls, not the parent control itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object b, object c)
        {
            ((System.Windows.Forms.Control.ControlCollection)b).Add((System.Windows.Forms.Control)c);
        }

        /// <summary>
        /// Returns the child collection that AddControl adds to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object b)
        {
            return ((System.Windows.Forms.Control)b).Controls;
        }

        /// <summary>
        /// Sets docking on any Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object b, System.Windows.Forms.DockStyle c)
        {
            ((System.Windows.Forms.Control)b).Dock = c;
        }

        /// <summary>
        /// Sets the control's size in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object b, System.Drawing.Size c)
        {
            ((System.Windows.Forms.Control)b).Size = c;
        }

        /// <summary>
        /// Sets the control's position in tab order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object b, int c)
        {
            ((System.Windows.Forms.Control)b).TabIndex = c;
        }

        /// <summary>
        /// Sets the control's location relative to its parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object b, System.Drawing.Point c)
        {
            ((System.Windows.Forms.Control)b).Location = c;
        }

        /// <summary>
        /// Uses +=, so adding the same handler twice makes it run twice for each value change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object b, object c)
        {
            ((DevExpress.XtraEditors.BaseEdit)b).EditValueChanged += (System.EventHandler)c;
        }

        /// <summary>
        /// Assigns the shared style source. The second argument must implement IStyleController.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleController(object b, object c)
        {
            ((DevExpress.XtraEditors.BaseControl)b).StyleController = (DevExpress.XtraEditors.IStyleController)c;
        }

        /// <summary>
        /// Sets the control's Name, the identifier later read by GetControlName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object b, object c)
        {
            ((System.Windows.Forms.Control)b).Name = (string)c;
        }

        /// <summary>
        /// Expects the collection from GetButtons and an EditorButton[] array. Other collection
        /// types fail the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object b, object c)
        {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection)b).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])c);
        }

        /// <summary>
        /// Returns the button collection of a RepositoryItemButtonEdit, the input for
        /// AddEditorButtons.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtons(object b)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).Buttons;
        }

        /// <summary>
        /// Subscribes a CancelEventHandler, whose handler can cancel validation to keep focus on
        /// the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddValidating(object b, object c)
        {
            ((System.Windows.Forms.Control)b).Validating += (System.ComponentModel.CancelEventHandler)c;
        }

        /// <summary>
        /// Subscribes to Click on any Control. Repeated calls add repeated subscriptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClick(object b, object c)
        {
            ((System.Windows.Forms.Control)b).Click += (System.EventHandler)c;
        }

        /// <summary>
        /// Sets the caption on the CheckEdit's repository item rather than the control's Text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckCaption(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).Caption = (string)c;
        }

        /// <summary>
        /// Sets the check glyph style on the CheckEdit's repository item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckStyle(object b, DevExpress.XtraEditors.Controls.CheckStyles c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).CheckStyle = c;
        }

        /// <summary>
        /// Check editors given the same RadioGroupIndex act together as a radio group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupIndex(object b, int c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).RadioGroupIndex = c;
        }

        /// <summary>
        /// Controls whether the editor takes focus when the user tabs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object b, bool c)
        {
            ((DevExpress.XtraEditors.BaseEdit)b).TabStop = c;
        }

        /// <summary>
        /// Uses DefaultBoolean, so besides True and False the setting can be left at Default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowNullInput(object b, DevExpress.Utils.DefaultBoolean c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)b).AllowNullInput = c;
        }

        /// <summary>
        /// Sets how text entry behaves in a button editor's repository item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object b, DevExpress.XtraEditors.Controls.TextEditStyles c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).TextEditStyle = c;
        }

        /// <summary>
        /// Sets the text of one tooltip item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object b, object c)
        {
            ((DevExpress.Utils.ToolTipItem)b).Text = (string)c;
        }

        /// <summary>
        /// Returns the item list of a SuperToolTip, the target of AddToolTipItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object b)
        {
            return ((DevExpress.Utils.SuperToolTip)b).Items;
        }

        /// <summary>
        /// Adds an item to a SuperToolTip's list and returns its index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object b, object c)
        {
            return ((DevExpress.Utils.ToolTipItemCollection)b).Add((DevExpress.Utils.BaseToolTipItem)c);
        }

        /// <summary>
        /// Sets the prompt shown while the text editor's value is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullValuePrompt(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)b).NullValuePrompt = (string)c;
        }

        /// <summary>
        /// Indents a tooltip item's text by the given pixel count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipLeftIndent(object b, int c)
        {
            ((DevExpress.Utils.ToolTipItem)b).LeftIndent = c;
        }

        /// <summary>
        /// Attaches a SuperToolTip to a DevExpress control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object b, object c)
        {
            ((DevExpress.XtraEditors.BaseControl)b).SuperTip = (DevExpress.Utils.SuperToolTip)c;
        }

        /// <summary>
        /// Returns the column list that AddLookUpColumns fills.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookUpColumns(object b)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)b).Columns;
        }

        /// <summary>
        /// Expects a LookUpColumnInfo[] array. Other array types fail the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLookUpColumns(object b, object c)
        {
            ((DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection)b).AddRange((DevExpress.XtraEditors.Controls.LookUpColumnInfo[])c);
        }

        /// <summary>
        /// The data source is passed uncast, so any bindable object or null is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLookUpDataSource(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)b).DataSource = c;
        }

        /// <summary>
        /// Names the field shown in the lookup editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLookUpDisplayMember(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)b).DisplayMember = (string)c;
        }

        /// <summary>
        /// Sets the text shown when the editor's value is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullText(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)b).NullText = (string)c;
        }

        /// <summary>
        /// Selects which list within the BindingSource's data source is bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBindingDataMember(object b, object c)
        {
            ((System.Windows.Forms.BindingSource)b).DataMember = (string)c;
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle back into its System.Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle b)
        {
            return System.Type.GetTypeFromHandle(b);
        }

        /// <summary>
        /// Names the field whose value becomes the lookup editor's EditValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLookUpValueMember(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)b).ValueMember = (string)c;
        }

        /// <summary>
        /// Uses +=, so repeated calls add the ButtonClick handler again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddButtonClick(object b, object c)
        {
            ((DevExpress.XtraEditors.ButtonEdit)b).ButtonClick += (DevExpress.XtraEditors.Controls.ButtonPressedEventHandler)c;
        }

        /// <summary>
        /// Sets a layout item's location within its layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemLocation(object b, System.Drawing.Point c)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)b).Location = c;
        }

        /// <summary>
        /// Sets a layout item's size in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemSize(object b, System.Drawing.Size c)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)b).Size = c;
        }

        /// <summary>
        /// Shows or hides the layout item's caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextVisible(object b, bool c)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)b).TextVisible = c;
        }

        /// <summary>
        /// Binds a WinForms control into a LayoutControlItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemControl(object b, object c)
        {
            ((DevExpress.XtraLayout.LayoutControlItem)b).Control = (System.Windows.Forms.Control)c;
        }

        /// <summary>
        /// Sets the text shown for the item in the layout customization form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormText(object b, object c)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)b).CustomizationFormText = (string)c;
        }

        /// <summary>
        /// Sets the layout item's identifier, distinct from its caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemName(object b, object c)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)b).Name = (string)c;
        }

        /// <summary>
        /// Sets the space reserved for the layout item's caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextSize(object b, System.Drawing.Size c)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)b).TextSize = c;
        }

        /// <summary>
        /// Returns the item collection of a LayoutControlGroup, the target of AddLayoutItems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupItems(object b)
        {
            return ((DevExpress.XtraLayout.LayoutControlGroup)b).Items;
        }

        /// <summary>
        /// Expects the collection from GetGroupItems and a BaseLayoutItem[] array, which is added
        /// as a range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLayoutItems(object b, object c)
        {
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)b).AddRange((DevExpress.XtraLayout.BaseLayoutItem[])c);
        }
    }
}
