/*
 * Static one-line helpers on RegistrationForm: each takes its operands as object, casts them to
 * the WinForms, DevExpress layout, string, license, VistaDB, web or process type it needs, and
 * does exactly one property set, event subscription or call. Results come back as object, so the
 * caller must cast them again before passing them to the next helper, as in the appearance and
 * combo-item chains below. The class keeps no state in these members, and each one carries
 * NoInlining, so it stays a separate call frame. A wrong runtime type fails with
 * InvalidCastException inside the helper, not at the caller's line. Any required order comes only
 * from the wrapped APIs, such as ending initialisation before resuming layout.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.Data.Filtering.Helpers;
using System;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Loader;
using EntitySpaces.DynamicQuery;
using AldaVio;
using LicenseInfo = global::ReportWizard.LicenseInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VistaDB.DDA;
using System.Diagnostics;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;

namespace AldaVio.Registration
{
    internal partial class RegistrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The cast is to ButtonBase, so Button, CheckBox and RadioButton are all accepted. Any
        /// other control throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object b, bool c) => ((System.Windows.Forms.ButtonBase)b).UseVisualStyleBackColor = c;
        /// <summary>
        /// c must be a real EventHandler delegate. If c is null, += does nothing. Nothing here
        /// removes the handler, so calling this twice with the same handler makes it run twice for
        /// each change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object b, object c) => ((System.Windows.Forms.CheckBox)b).CheckedChanged += (System.EventHandler)c;
        /// <summary>
        /// c is cast to string, so a null c passes the cast and is handed straight to the
        /// MaskedTextBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMask(object b, object c) => ((System.Windows.Forms.MaskedTextBox)b).Mask = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object b, bool c) => ((System.Windows.Forms.Control)b).AutoSize = c;
        /// <summary>
        /// This caption is separate from the item's Text, which SetItemText sets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormText(object b, object c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).CustomizationFormText = (string)c;
        /// <summary>
        /// DefaultBoolean has three states, so Default differs from False: it leaves the choice to
        /// the layout's own default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableIndentsWithoutBorders(object b, DevExpress.Utils.DefaultBoolean c) => ((DevExpress.XtraLayout.LayoutGroup)b).EnableIndentsWithoutBorders = c;
        /// <summary>
        /// The runtime type of c must be a BaseLayoutItem array. Through array covariance a
        /// LayoutControlItem[] also passes, but an object[] that holds layout items fails the cast.
        /// The collection usually comes from GetGroupItems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemRange(object b, object c) => ((DevExpress.XtraLayout.Utils.BaseItemCollection)b).AddRange((DevExpress.XtraLayout.BaseLayoutItem[])c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemLocation(object b, System.Drawing.Point c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Location = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object b, System.Drawing.Size c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Size = c;
        /// <summary>
        /// Spacing is the outer gap around the item. Padding, set by SetPadding, is the inner gap,
        /// so the two add together around the content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSpacing(object b, DevExpress.XtraLayout.Utils.Padding c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Spacing = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextVisible(object b, bool c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).TextVisible = c;
        /// <summary>
        /// This sets the name of a layout item, whose base type is not a Control. SetControlName is
        /// the matching helper for real controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemName(object b, object c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Name = (string)c;
        /// <summary>
        /// c must be a LayoutGroup that is already a page of this TabbedGroup.
        /// SetSelectedTabPageIndex selects the same way but by position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabPage(object b, object c) => ((DevExpress.XtraLayout.TabbedGroup)b).SelectedTabPage = (DevExpress.XtraLayout.LayoutGroup)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabPageIndex(object b, int c) => ((DevExpress.XtraLayout.TabbedGroup)b).SelectedTabPageIndex = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemText(object b, object c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Text = (string)c;
        /// <summary>
        /// Returns the group's item collection as an untyped object, ready to be passed back into
        /// AddItemRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupItems(object b) => ((DevExpress.XtraLayout.LayoutControlGroup)b).Items;
        /// <summary>
        /// c must derive from System.Windows.Forms.Control. It becomes the editor that the layout
        /// item hosts and sizes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemControl(object b, object c) => ((DevExpress.XtraLayout.LayoutControlItem)b).Control = (System.Windows.Forms.Control)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextSize(object b, System.Drawing.Size c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).TextSize = c;
        /// <summary>
        /// The distance is in pixels, between the caption and the hosted control. SetTextLocation
        /// chooses which side the caption sits on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextToControlDistance(object b, int c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).TextToControlDistance = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextLocation(object b, DevExpress.Utils.Locations c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).TextLocation = c;
        /// <summary>
        /// Hands back the tooltip options object so the caller can set its properties. The returned
        /// object stays live, so changes to it apply to the item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsToolTip(object b) => ((DevExpress.XtraLayout.BaseLayoutItem)b).OptionsToolTip;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object b, DevExpress.XtraLayout.Utils.Padding c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Padding = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAlignment(object b, System.Drawing.ContentAlignment c) => ((DevExpress.XtraLayout.LayoutControlItem)b).ControlAlignment = c;
        /// <summary>
        /// First step of a three-helper chain. This helper returns the caption's AppearanceObject.
        /// GetTextOptions turns that into its TextOptions, and SetWordWrap then sets wrapping on
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceItemCaption(object b) => ((DevExpress.XtraLayout.BaseLayoutItem)b).AppearanceItemCaption;
        /// <summary>
        /// b must be the AppearanceOptions of an appearance, not the appearance itself. DevExpress
        /// applies TextOptions settings such as WordWrap only when UseTextOptions is true, so this
        /// and SetWordWrap are meant to be used together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object b, bool c) => ((DevExpress.Utils.AppearanceOptions)b).UseTextOptions = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object b) => ((DevExpress.Utils.AppearanceObject)b).TextOptions;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object b, DevExpress.Utils.WordWrap c) => ((DevExpress.Utils.TextOptions)b).WordWrap = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextAlignMode(object b, DevExpress.XtraLayout.TextAlignModeItem c) => ((DevExpress.XtraLayout.LayoutControlItem)b).TextAlignMode = c;
        /// <summary>
        /// The handler is added only. The timer still has to be enabled separately before Tick
        /// fires.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTimerTick(object b, object c) => ((System.Windows.Forms.Timer)b).Tick += (System.EventHandler)c;
        /// <summary>
        /// Together with the form's AutoScaleMode, these dimensions drive how WinForms scales the
        /// form at other DPI settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object b, System.Drawing.SizeF c) => ((System.Windows.Forms.ContainerControl)b).AutoScaleDimensions = c;
        /// <summary>
        /// Returns the live ControlCollection. Adding to the returned object parents the control to
        /// b.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object b) => ((System.Windows.Forms.Control)b).Controls;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object b, bool c) => ((System.Windows.Forms.Form)b).MinimizeBox = c;
        /// <summary>
        /// Uses the Control cast, so layout items must go through SetItemName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object b, object c) => ((System.Windows.Forms.Control)b).Name = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormLoad(object b, object c) => ((System.Windows.Forms.Form)b).Load += (System.EventHandler)c;
        /// <summary>
        /// b must implement ISupportInitialize. This closes a BeginInit batch on the same object,
        /// and only then does the component apply the property values set during the batch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object b) => ((System.ComponentModel.ISupportInitialize)b).EndInit();
        /// <summary>
        /// If c is true, WinForms carries out any layout that was deferred since SuspendLayout. If
        /// c is false, the layout is left for a later PerformLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object b, bool c) => ((System.Windows.Forms.Control)b).ResumeLayout(c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object b) => ((System.Windows.Forms.Control)b).PerformLayout();
        /// <summary>
        /// Same ResumeLayout call as ResumeControlLayout, but it casts to XtraForm, so b must be
        /// the form itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object b, bool c) => ((DevExpress.XtraEditors.XtraForm)b).ResumeLayout(c);
        /// <summary>
        /// The integer goes to StatusIndicator.SetState unchanged. Which values are valid depends
        /// on that control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIndicatorState(object b, int c) => ((AldaVio.Controls.StatusIndicator)b).SetState(c);
        /// <summary>
        /// Passes the form object to xlate.xLateForm unchanged. It is not cast here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TranslateForm(object b) {
            AldaVio.Translation.xlate.xLateForm(b);
        }
        /// <summary>
        /// b is cast to string before the call, and the result is returned as object, so callers
        /// cast it back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Translate(object b) {
            return AldaVio.Translation.xlate.TR((string)b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetErrorText(object b, object c) => ((DevExpress.XtraEditors.DXErrorProvider.ValidationRuleBase)b).ErrorText = (string)c;
        /// <summary>
        /// The rule e is attached to control c on provider b. Each of the three arguments is cast
        /// separately, and a mismatch in any one of them throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValidationRule(object b, object c, object e) => ((DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider)b).SetValidationRule((System.Windows.Forms.Control)c, (DevExpress.XtraEditors.DXErrorProvider.ValidationRuleBase)e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProgramIcon(object b) => ((AldaVio.Workspace)b).ProgramIcon;
        /// <summary>
        /// c is cast to string and passed to the Workspace, which decides how the command-line
        /// arguments are matched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInCommandLineArgs(object b, object c) => ((AldaVio.Workspace)b).IsInCommandLineArgs((string)c);
        /// <summary>
        /// ToLower uses the current culture, so the result can differ between system locales. A
        /// null b throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLower(object b) => ((string)b).ToLower();
        /// <summary>
        /// The match is ordinal and case-sensitive, so "Key".Contains("key") is false. An empty c
        /// always gives true, and a null c throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool Contains(object b, object c) => ((string)b).Contains((string)c);
        /// <summary>
        /// c must be a char[]. Empty fields are kept, so "a,,b" split on ',' gives three entries:
        /// "a", "" and "b".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Split(object b, object c) => ((string)b).Split((char[])c);
        /// <summary>
        /// Trim removes leading and trailing whitespace only, so "  A B  " becomes "A B".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Trim(object b) => ((string)b).Trim();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLicenseKey(object b) => ((LicenseInfo)b).GetLicenseKey();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProductCode(object b) => ((LicenseInfo)b).GetProductCode();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsActivated(object b) => ((LicenseInfo)b).IsActivated();
        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, so handlers added through
        /// AddCheckedChanged also run on changes made in code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChecked(object b, bool c) => ((System.Windows.Forms.CheckBox)b).Checked = c;
        /// <summary>
        /// The time is in UTC. Compare it only with times that are also in UTC, because DateTime
        /// comparison ignores Kind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetUtcNow() {
            return System.DateTime.UtcNow;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLastCheck(object b, System.DateTime c) => ((LicenseInfo)b).SetLastCheck(c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetLastCheck(object b) => ((LicenseInfo)b).GetLastCheck();
        /// <summary>
        /// The comparison is strict, so equal times return false. It compares raw ticks only, so a
        /// local time and a UTC time for the same moment can compare as different.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLater(System.DateTime b, System.DateTime c) {
            return b > c;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMachineKey(object b) => ((LicenseInfo)b).GetMachineKey();
        /// <summary>
        /// Only null and "" count as empty. A string of spaces such as " " returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object b) {
            return string.IsNullOrEmpty((string)b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMachineKey(object b, object c) => ((LicenseInfo)b).SetMachineKey((string)c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserName(object b) => ((LicenseInfo)b).GetUserName();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSeats(object b, int c) => ((LicenseInfo)b).SetSeats(c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserName(object b, object c) => ((LicenseInfo)b).SetUserName((string)c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCompany(object b) => ((LicenseInfo)b).GetCompany();
        /// <summary>
        /// Reads the product name that WinForms takes from the assembly's product attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProductName() {
            return System.Windows.Forms.Application.ProductName;
        }
        /// <summary>
        /// Returns ComputeRemainingDays unchanged and takes no arguments. Whatever range that
        /// method produces reaches the callers as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRemainingDays() {
            return ComputeRemainingDays();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSeats(object b) => ((LicenseInfo)b).GetSeats();
        /// <summary>
        /// The result is negative when b is earlier than c: b two days before c gives a TimeSpan of
        /// minus two days. Like IsLater, it ignores DateTimeKind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.TimeSpan Subtract(System.DateTime b, System.DateTime c) {
            return b - c;
        }
        /// <summary>
        /// Reads Text from any Control, so it serves text boxes and masked boxes alike. The result
        /// must be cast back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(object b) => ((System.Windows.Forms.Control)b).Text;
        /// <summary>
        /// Returns the local computer's NetBIOS name from the environment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMachineName() {
            return System.Environment.MachineName;
        }
        /// <summary>
        /// Ordinal and case-sensitive. null and "" count as different here, so NotEquals(null, "")
        /// is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool NotEquals(object b, object c) {
            return (string)b != (string)c;
        }
        /// <summary>
        /// The SettingsPaths value chooses where the setting is stored. The two string arguments
        /// are passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProjectSetting(AldaVio.SettingsPaths sp, object b, object c) {
            return AldaVio.SettingsUtilities.GetProjectSetting(sp, (string)b, (string)c);
        }
        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string. "abc" throws FormatException and
        /// "3000000000" throws OverflowException, so a stored setting that is not a number fails
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(object b) {
            return System.Convert.ToInt32((string)b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object b, bool c) => ((System.Windows.Forms.Control)b).Visible = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object b, bool c) => ((System.Windows.Forms.Control)b).Enabled = c;
        /// <summary>
        /// Because c is typed as object, the single-argument Format overload is chosen. Passing an
        /// object[] therefore prints "System.Object[]" for {0} instead of spreading the array;
        /// FormatArray covers that case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatOne(object b, object c) {
            return string.Format((string)b, c);
        }
        /// <summary>
        /// Hides or shows the hosted control while the layout item keeps its slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContentVisible(object b, bool c) => ((DevExpress.XtraLayout.LayoutControlItem)b).ContentVisible = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSizeConstraintsType(object b, DevExpress.XtraLayout.SizeConstraintsType c) => ((DevExpress.XtraLayout.LayoutControlItem)b).SizeConstraintsType = c;
        /// <summary>
        /// Returns the repository item's ComboBoxItemCollection as object, which ClearCollection
        /// and AddComboItem then use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)b).Items;
        /// <summary>
        /// b must derive from CollectionBase, otherwise the cast fails. The collection is emptied
        /// in one step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearCollection(object b) => ((System.Collections.CollectionBase)b).Clear();
        /// <summary>
        /// Returns the zero-based index of the new entry. On an empty collection the first Add
        /// returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object b, object c) => ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)b).Add(c);
        /// <summary>
        /// Used for DevExpress CheckEdit controls. WinForms CheckBoxes go through SetChecked
        /// instead, because their types are unrelated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditChecked(object b, bool c) => ((DevExpress.XtraEditors.CheckEdit)b).Checked = c;
        /// <summary>
        /// Returns the folder path as a string boxed in object. For folders that are absent on the
        /// machine, GetFolderPath returns "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFolderPath(System.Environment.SpecialFolder b) {
            return System.Environment.GetFolderPath(b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatTwo(object b, object c, object e) {
            return string.Format((string)b, c, e);
        }
        /// <summary>
        /// Enabled is false whenever any parent is disabled, even if the control's own flag was set
        /// to true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetEnabled(object b) => ((System.Windows.Forms.Control)b).Enabled;
        /// <summary>
        /// b must already be a Uri, not a string. Create builds the request object only; no network
        /// traffic happens until the response is requested.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateWebRequest(object b) {
            return System.Net.WebRequest.Create((System.Uri)b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetChecked(object b) => ((System.Windows.Forms.CheckBox)b).Checked;
        /// <summary>
        /// The returned stream belongs to the caller, who must dispose it so that the connection is
        /// released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResponseStream(object b) => ((System.Net.WebResponse)b).GetResponseStream();
        /// <summary>
        /// ReadLine returns the next line without its line break, or null once the end of the
        /// stream is reached, so a reading loop should stop on null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadLine(object b) => ((System.IO.TextReader)b).ReadLine();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCpuId() {
            return MachineInfo.GetInfo.GetCPUId();
        }
        /// <summary>
        /// The argument is cast to string and passed to MachineInfo unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVolumeSerial(object b) {
            return MachineInfo.GetInfo.GetVolumeSerial((string)b);
        }
        /// <summary>
        /// Passes the object to ValidateKey uncast and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckKey(object b) {
            return ValidateKey(b);
        }
        /// <summary>
        /// c is the start and e is the length, not an end index: "ABCDE" with 1 and 3 gives "BCD".
        /// If c plus e is greater than the length, it throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Substring(object b, int c, int e) => ((string)b).Substring(c, e);
        /// <summary>
        /// Replaces every occurrence, using ordinal matching. An empty c throws ArgumentException,
        /// and a null e removes the matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Replace(object b, object c, object e) => ((string)b).Replace((string)c, (string)e);
        /// <summary>
        /// Shows a modal DevExpress-styled box with only an OK button and returns once the user
        /// closes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowXtraMessage(object b) {
            return DevExpress.XtraEditors.XtraMessageBox.Show((string)b);
        }
        /// <summary>
        /// The cast to object[] selects the params overload, so each element fills one placeholder:
        /// "{0}-{1}" with {1, 2} gives "1-2".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatArray(object b, object c) {
            return string.Format((string)b, (object[])c);
        }
        /// <summary>
        /// The index is -1 when no entry is selected, for example when the text was typed in by
        /// hand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object b) => ((DevExpress.XtraEditors.ComboBoxEdit)b).SelectedIndex;
        /// <summary>
        /// Writes through SettingsUtilities with the same key scheme that GetProjectSetting reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProjectSetting(AldaVio.SettingsPaths sp, object b, object c) {
            AldaVio.SettingsUtilities.SetProjectSetting(sp, (string)b, (string)c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object b, object c) {
            return (string)b == (string)c;
        }
        /// <summary>
        /// Returns the same StringBuilder, so calls can be chained. A null c appends only the line
        /// terminator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendLine(object b, object c) => ((System.Text.StringBuilder)b).AppendLine((string)c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object b) {
            return System.Windows.Forms.MessageBox.Show((string)b);
        }
        /// <summary>
        /// This overload lets the caller set the caption, the buttons and the icon. The returned
        /// DialogResult shows which button the user pressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object b, object c, System.Windows.Forms.MessageBoxButtons e, System.Windows.Forms.MessageBoxIcon f) {
            return System.Windows.Forms.MessageBox.Show((string)b, (string)c, e, f);
        }
        /// <summary>
        /// Null arguments are treated as empty, so Concat(null, "x") gives "x".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat(object b, object c) {
            return string.Concat((string)b, (string)c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLicenseKey(object b, object c) => ((LicenseInfo)b).SetLicenseKey((string)c);
        /// <summary>
        /// The name is given without ".exe". If no process matches, the result is an empty Process
        /// array. The current process is included when its name matches, so GetCurrentProcess is
        /// available for telling it apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProcessesByName(object b) {
            return System.Diagnostics.Process.GetProcessesByName((string)b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentProcess() {
            return System.Diagnostics.Process.GetCurrentProcess();
        }
        /// <summary>
        /// Kill returns without waiting for the process to end. It throws InvalidOperationException
        /// if the process has already exited, and Win32Exception if access is denied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void KillProcess(object b) => ((System.Diagnostics.Process)b).Kill();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCompany(object b, object c) => ((LicenseInfo)b).SetCompany((string)c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEmail(object b, object c) => ((LicenseInfo)b).SetEmail((string)c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProductCode(object b, object c) => ((LicenseInfo)b).SetProductCode((string)c);
        /// <summary>
        /// The path c, the open mode e and the string f are passed to OpenDatabase in that order.
        /// The opened database comes back as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenDatabase(object b, object c, VistaDB.VistaDBDatabaseOpenMode e, object f) => ((VistaDB.DDA.IVistaDBDDA)b).OpenDatabase((string)c, e, (string)f);
        /// <summary>
        /// The two flags are passed to OpenTable in the given order, after the table name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenTable(object b, object c, bool e, bool f) => ((VistaDB.DDA.IVistaDBDatabase)b).OpenTable((string)c, e, f);
        /// <summary>
        /// RowCount is a long, so callers that store it in an int need to narrow it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetRowCount(object b) => ((VistaDB.DDA.IVistaDBTable)b).RowCount;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveFirst(object b) => ((VistaDB.DDA.IVistaDBTable)b).First();
        /// <summary>
        /// PutString writes column c of the table's current row, so positioning with MoveFirst
        /// comes before it when the first row is the target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PutString(object b, object c, object e) => ((VistaDB.DDA.IVistaDBTable)b).PutString((string)c, (string)e);
    }
}
