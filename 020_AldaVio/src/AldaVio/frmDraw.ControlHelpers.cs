/*
 * Collects one-line forwarders that the drawing form's other code calls instead of touching
 * DevExpress bars and editors, WinForms controls, VectorDraw documents and figures, and workspace
 * objects directly. Most of them take their target as object, cast it to one concrete type, and
 * then read a property, set one, call a method, or add or remove one event handler. A wrong
 * runtime type therefore fails with InvalidCastException inside the helper, and a null target
 * fails with NullReferenceException on the member access. The internal static helpers carry
 * NoInlining, which keeps each one as its own frame in stack traces. The private helpers at the
 * end take typed arguments and work on render matrices, osnap settings and figures. None of them
 * keeps state of its own, so order rules such as calling MoveNext before Current are left to the
 * callers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AldaVio.Interfaces;
using KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG;
using AldaVio;
using AldaVio.Translation;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Control;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using System.Collections.Generic;
using VectorDraw.Professional.Constants;
using VectorDraw.Generics;
using System.Collections;

namespace AldaVio
{
    public partial class frmDraw : System.Windows.Forms.Form, AldaVio.Interfaces.IGlobalDrawingSettingsChanged,  KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.GODOLMFBGLMIBGBJLPLANHPFMNDNHDPIGBNO, AldaVio.Interfaces.IIsDirtySaveAndClose
    {
        /// <summary>
        /// Reads the generated resource property on every call and caches nothing here. The image
        /// comes back typed as object, so callers cast it to the image type they need.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoBlock16Image()
        {
            return AldaVio.Properties.Resources.autoblock16;
        }

        /// <summary>
        /// Uses the same pattern as GetAutoBlock16Image for the scheme icon: no caching, and the
        /// result is typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoScheme16Image()
        {
            return AldaVio.Properties.Resources.autoscheme16;
        }

        /// <summary>
        /// The Bar helpers down to SetBarFloatLocation take the DevExpress Bar as object, and any
        /// other type throws InvalidCastException. The bool is passed straight to Visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarVisible(object b, bool c)
        {
            ((DevExpress.XtraBars.Bar)b).Visible = c;
        }

        /// <summary>
        /// The name is cast with (string), so a null c reaches BarName as null, and a non-string
        /// object throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarName(object b, object c)
        {
            ((DevExpress.XtraBars.Bar)b).BarName = (string)c;
        }

        /// <summary>
        /// DockCol here and Offset in the next helper position the bar in its dock area. The ints
        /// are passed through unchecked, so any clamping is left to the DevExpress setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarDockCol(object b, int c)
        {
            ((DevExpress.XtraBars.Bar)b).DockCol = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarOffset(object b, int c)
        {
            ((DevExpress.XtraBars.Bar)b).Offset = c;
        }

        /// <summary>
        /// Each event helper casts the handler to the exact delegate type the event declares. A
        /// delegate of a different type throws InvalidCastException, even one with a matching
        /// signature, because delegate types do not convert to each other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddHiddenEditorHandler(object b, object c)
        {
            ((DevExpress.XtraBars.BarEditItem)b).HiddenEditor += (DevExpress.XtraBars.ItemClickEventHandler)c;
        }

        /// <summary>
        /// Subscribing the same delegate twice makes it run twice per change, because nothing here
        /// checks for an existing subscription.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditValueChangedHandler(object b, object c)
        {
            ((DevExpress.XtraBars.BarEditItem)b).EditValueChanged += (System.EventHandler)c;
        }

        /// <summary>
        /// RepositoryItem is the base class, so this helper accepts any DevExpress repository item.
        /// GetButtonEditButtons below needs the button-edit subclass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemAutoHeight(object b, bool c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)b).AutoHeight = c;
        }

        /// <summary>
        /// Returns the Buttons collection typed as object. An item that is not a
        /// RepositoryItemButtonEdit, or a subclass of it, throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonEditButtons(object b)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).Buttons;
        }

        /// <summary>
        /// (string)null succeeds, so a null c reaches the Name setter unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)b).Name = (string)c;
        }

        /// <summary>
        /// Point is a struct, so the location is passed by value. Later changes to the caller's
        /// Point do not move the bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarFloatLocation(object b, System.Drawing.Point c)
        {
            ((DevExpress.XtraBars.Bar)b).FloatLocation = c;
        }

        /// <summary>
        /// Takes the enum directly, so only the item cast can fail. BarItem is the base class, so
        /// any kind of bar item is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemClickFireMode(object b, DevExpress.XtraBars.BarItemEventFireMode c)
        {
            ((DevExpress.XtraBars.BarItem)b).ItemClickFireMode = c;
        }

        /// <summary>
        /// AutoSize here is the BarStaticItemSize enum, not a bool. This helper needs a
        /// BarStaticItem, while SetBarItemWidth accepts any BarItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStaticItemAutoSize(object b, DevExpress.XtraBars.BarStaticItemSize c)
        {
            ((DevExpress.XtraBars.BarStaticItem)b).AutoSize = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemWidth(object b, int c)
        {
            ((DevExpress.XtraBars.BarItem)b).Width = c;
        }

        /// <summary>
        /// Pixels in the list's images that match this color are drawn as transparent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListTransparentColor(object b, System.Drawing.Color c)
        {
            ((System.Windows.Forms.ImageList)b).TransparentColor = c;
        }

        /// <summary>
        /// Works on the ImageCollection returned by GetImageListImages, not on the ImageList
        /// itself, so that call comes first. Index c picks the image whose key becomes e, and an
        /// index outside the collection makes SetKeyName throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object b, int c, object e)
        {
            ((System.Windows.Forms.ImageList.ImageCollection)b).SetKeyName(c, (string)e);
        }

        /// <summary>
        /// Returns the Images collection as object so it can be passed to SetImageKeyName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageListImages(object b)
        {
            return ((System.Windows.Forms.ImageList)b).Images;
        }

        /// <summary>
        /// Needs a BarBaseButtonItem or a subclass of it. The style enum is passed through as
        /// given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonStyle(object b, DevExpress.XtraBars.BarButtonStyle c)
        {
            ((DevExpress.XtraBars.BarBaseButtonItem)b).ButtonStyle = c;
        }

        /// <summary>
        /// Accepts any WinForms control. Location is measured in the client coordinates of the
        /// control's parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object b, System.Drawing.Point c)
        {
            ((System.Windows.Forms.Control)b).Location = c;
        }

        /// <summary>
        /// Only XtraUserControl is accepted here. Its LookAndFeel is the object SetSkinName
        /// expects, so setting a skin takes two calls: get this object, then set its SkinName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserControlLookAndFeel(object b)
        {
            return ((DevExpress.XtraEditors.XtraUserControl)b).LookAndFeel;
        }

        /// <summary>
        /// Nothing here checks that the name is a registered skin. The string goes to the
        /// DevExpress setter as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSkinName(object b, object c)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)b).SkinName = (string)c;
        }

        /// <summary>
        /// Binds popup menu e to control c through bar manager b. The arguments stay in the
        /// DevExpress order: manager, control, menu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPopupContextMenu(object b, object c, object e)
        {
            ((DevExpress.XtraBars.BarManager)b).SetPopupContextMenu((System.Windows.Forms.Control)c, (DevExpress.XtraBars.PopupMenu)e);
        }

        /// <summary>
        /// Casts to wcControls.wcScrollableControl and sets ShowLayoutTabs. Any other control type
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowLayoutTabs(object b, bool c)
        {
            ((wcControls.wcScrollableControl)b).ShowLayoutTabs = c;
        }

        /// <summary>
        /// Assigns the owning BarManager to the popup menu. A c that is not a BarManager throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPopupMenuManager(object b, object c)
        {
            ((DevExpress.XtraBars.PopupMenu)b).Manager = (DevExpress.XtraBars.BarManager)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPopupMenuName(object b, object c)
        {
            ((DevExpress.XtraBars.PopupMenu)b).Name = (string)c;
        }

        /// <summary>
        /// Tag takes any object, including null, and c is not cast. Code that reads the tag must
        /// cast it back to the type that was stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemTag(object b, object c)
        {
            ((DevExpress.XtraBars.BarItem)b).Tag = c;
        }

        /// <summary>
        /// Returns the popup's LinksPersistInfo collection typed as object. Callers cast it back to
        /// work with the entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPopupMenuLinksPersistInfo(object b)
        {
            return ((DevExpress.XtraBars.PopupMenu)b).LinksPersistInfo;
        }

        /// <summary>
        /// A WinForms Timer rejects intervals below 1 with ArgumentOutOfRangeException, so c must
        /// be at least 1. For example, 500 makes Tick fire about twice a second once the timer
        /// runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object b, int c)
        {
            ((System.Windows.Forms.Timer)b).Interval = c;
        }

        /// <summary>
        /// b is a ControlCollection, such as the one GetControls returns. Adding a control that
        /// already has a parent moves it to this collection's owner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object b, object c)
        {
            ((System.Windows.Forms.Control.ControlCollection)b).Add((System.Windows.Forms.Control)c);
        }

        /// <summary>
        /// Pairs with AddControl: GetControls(parent) gives the collection that AddControl then
        /// extends.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object b)
        {
            return ((System.Windows.Forms.Control)b).Controls;
        }

        /// <summary>
        /// Activated fires each time the form becomes active, so this handler runs repeatedly, not
        /// only the first time the form is shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddActivatedHandler(object b, object c)
        {
            ((System.Windows.Forms.Form)b).Activated += (System.EventHandler)c;
        }

        /// <summary>
        /// A FormClosing handler can set Cancel on its event args to keep the form open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object b, object c)
        {
            ((System.Windows.Forms.Form)b).FormClosing += (System.Windows.Forms.FormClosingEventHandler)c;
        }

        /// <summary>
        /// Closes a BeginInit on the same component. Components that implement ISupportInitialize
        /// put off some property work until EndInit runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object b)
        {
            ((System.ComponentModel.ISupportInitialize)b).EndInit();
        }

        /// <summary>
        /// ResumeLayout(true) carries out the layout requests made while layout was suspended. With
        /// false it only resumes and leaves layout to the next trigger. Each call must balance an
        /// earlier SuspendLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object b, bool c)
        {
            ((System.Windows.Forms.Control)b).ResumeLayout(c);
        }

        /// <summary>
        /// The Remove helpers down to RemoveNoFileFindHandler detach handlers from the VectorDraw
        /// control, its document, the Utilities object and WinForms events. For ordinary events,
        /// removal matches the delegate's target and method, so only a delegate equal to the
        /// subscribed one is detached. A delegate that was never added leaves the list unchanged
        /// and raises no error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveGripSelectionModifiedHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).GripSelectionModified -= (VectorDraw.Professional.Control.GripSelectionModifiedEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveAfterNewDocumentHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).AfterNewDocument -= (VectorDraw.Professional.Control.AfterNewDocumentEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveVdMouseUpHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).vdMouseUp -= (VectorDraw.Professional.Control.MouseUpEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveActionEndHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).ActionEnd -= (VectorDraw.Professional.Control.ActionEndEventHandler)c;
        }

        /// <summary>
        /// SBMessage and Progress belong to the application's Utilities object, not to the
        /// VectorDraw control, so b must be that Utilities instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveSBMessageHandler(object b, object c)
        {
            ((Utilities)b).SBMessage -= (AldaVio.Delegates.WCGenericEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveProgressHandler(object b, object c)
        {
            ((Utilities)b).Progress -= (ProgressHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveVdDragEnterHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).vdDragEnter -= (VectorDraw.Professional.Control.DragEnterEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveVdDragOverHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).vdDragOver -= (VectorDraw.Professional.Control.DragOverEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveAfterAddItemHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).AfterAddItem -= (VectorDraw.Professional.Control.AfterAddItemEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveEraseObjectHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).EraseObject -= (VectorDraw.Professional.Control.EraseObjectEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveMouseMoveHandler(object b, object c)
        {
            ((System.Windows.Forms.Control)b).MouseMove -= (System.Windows.Forms.MouseEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveDrawOverAllHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).DrawOverAll -= (VectorDraw.Professional.Control.DrawOverAllEventHandler)c;
        }

        /// <summary>
        /// The document-level Remove helpers below need this ActiveDocument as their first
        /// argument, not the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument(object b)
        {
            return ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).ActiveDocument;
        }

        /// <summary>
        /// OnProgress uses VectorDraw's own ProgressEventHandler from
        /// VectorDraw.Professional.Utilities. That is a different delegate type from the
        /// application's ProgressHandler used by RemoveProgressHandler, so the two cannot be
        /// swapped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveOnProgressHandler(object b, object c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).OnProgress -= (VectorDraw.Professional.Utilities.ProgressEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveMouseMoveAfterHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).MouseMoveAfter -= (VectorDraw.Professional.Control.MouseMoveAfterEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveActionLayoutActivatedHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).ActionLayoutActivated -= (VectorDraw.Professional.Control.ActionLayoutActivatedEventHandler)c;
        }

        /// <summary>
        /// OnGetOpenFileFilterFormat, OnActionJobLoop, OnAfterModifyObject and OnNoFileFind all use
        /// delegate types nested in vdDocument, and each cast names its nested type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveGetOpenFileFilterFormatHandler(object b, object c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).OnGetOpenFileFilterFormat -= (VectorDraw.Professional.vdObjects.vdDocument.GetOpenFileFilterFormatEventHandler)c;
        }

        /// <summary>
        /// MouseDown and MouseMove use the WinForms MouseEventHandler, so b can be any Control,
        /// including the VectorDraw base control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveMouseDownHandler(object b, object c)
        {
            ((System.Windows.Forms.Control)b).MouseDown -= (System.Windows.Forms.MouseEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveActionJobLoopHandler(object b, object c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).OnActionJobLoop -= (VectorDraw.Professional.vdObjects.vdDocument.ActionJobLoopEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveAfterModifyObjectHandler(object b, object c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).OnAfterModifyObject -= (VectorDraw.Professional.vdObjects.vdDocument.AfterModifyObjectEventHandler)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveNoFileFindHandler(object b, object c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).OnNoFileFind -= (VectorDraw.Professional.vdObjects.vdDocument.NoFileFindEventHandler)c;
        }

        /// <summary>
        /// ToLower follows the current culture's casing rules, so results can differ between
        /// cultures, as with the Turkish dotted and dotless I. A null b throws
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object b)
        {
            return ((string)b).ToLower();
        }

        /// <summary>
        /// Casting both sides to string selects the string == operator, which compares values
        /// ordinally and case-sensitively rather than comparing object references. Two nulls are
        /// equal, and null never equals a non-null string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object b, object c)
        {
            return (string)b == (string)c;
        }

        /// <summary>
        /// MouseLogic is static on vdDocument, so this changes mouse handling for every document in
        /// the process, not only for this form's document.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMouseLogic(VectorDraw.Professional.vdObjects.vdDocument.MouseLogicEnum b)
        {
            VectorDraw.Professional.vdObjects.vdDocument.MouseLogic = b;
        }

        /// <summary>
        /// Unlike the Remove helpers above, this one subscribes. Adding the same delegate twice
        /// makes it fire twice for each key press.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddVdKeyDownHandler(object b, object c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).vdKeyDown += (VectorDraw.Professional.Control.KeyDownEventHandler)c;
        }

        /// <summary>
        /// Pairs with RemoveProgressHandler. Pass the same delegate instance to both so the
        /// subscription can later be undone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddProgressHandler(object b, object c)
        {
            ((Utilities)b).Progress += (ProgressHandler)c;
        }

        /// <summary>
        /// Passes the text to xlate.TR and returns its result as object. A non-string argument
        /// throws InvalidCastException before TR runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Translate(object b)
        {
            return AldaVio.Translation.xlate.TR((string)b);
        }

        /// <summary>
        /// Forwards the version to ApplicationPaths and returns the folder path typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserAppSettingsFolderPath(AldaVioVersionNumber ver)
        {
            return ApplicationPaths.GetUserAppSettingsFolderPath(ver);
        }

        /// <summary>
        /// string.Concat treats null as an empty string, so ConcatStrings(null, "x") gives "x" and
        /// two nulls give "". No separator is added, so "settings\" plus "bars.xml" gives
        /// "settings\bars.xml", but "settings" plus "bars.xml" gives "settingsbars.xml".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object b, object c)
        {
            return string.Concat((string)b, (string)c);
        }

        /// <summary>
        /// Passes the path to BarStates.LoadFromFile as given. This helper does not check that the
        /// file exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadBarStatesFromFile(object b, object c)
        {
            ((BarStates)b).LoadFromFile((string)c);
        }

        /// <summary>
        /// Returns whatever vdFigure.Explode produces, typed as object. This helper does not remove
        /// the original figure from anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExplodeFigure(object b)
        {
            return ((VectorDraw.Professional.vdPrimaries.vdFigure)b).Explode();
        }

        /// <summary>
        /// Calls Invalidate on a vdFigure. UpdatePrimary below calls Update and accepts any
        /// vdPrimary, a broader base type than vdFigure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvalidateFigure(object b)
        {
            ((VectorDraw.Professional.vdPrimaries.vdFigure)b).Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdatePrimary(object b)
        {
            ((VectorDraw.Professional.vdObjects.vdPrimary)b).Update();
        }

        /// <summary>
        /// Forwards a popup menu and generic event args to the workspace's
        /// OnActiveDrawingQueryContextPopupMenuItems. c must be a DevExpress PopupMenu and e a
        /// WCGenericEventArgs, or the casts throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseQueryContextPopupMenuItems(object b, object c, object e)
        {
            ((Workspace)b).OnActiveDrawingQueryContextPopupMenuItems((DevExpress.XtraBars.PopupMenu)c, (AldaVio.Delegates.WCGenericEventArgs)e);
        }

        /// <summary>
        /// With GetSelectionItem and RemoveSelectionAt, this lets callers walk a vdSelection by
        /// index. For example, a selection of 3 items is read with indices 0 to 2, and an empty
        /// selection gives 0, so such a loop body never runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectionCount(object b)
        {
            return ((VectorDraw.Professional.vdCollections.vdSelection)b).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectionItem(object b, int c)
        {
            return ((VectorDraw.Professional.vdCollections.vdSelection)b)[c];
        }

        /// <summary>
        /// Current has a meaning only after MoveNext has returned true. Before the first MoveNext,
        /// or after it returns false, Current depends on the enumerator and may throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object b)
        {
            return ((System.Collections.IEnumerator)b).Current;
        }

        /// <summary>
        /// GetXProperties, FindXProperty and GetXPropertyValue form a chain: the primary's
        /// XProperties collection, then the entry with a given name, then that entry's value. If
        /// FindName yields null for a missing name, the next step's member access throws
        /// NullReferenceException, so check the middle result before reading the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXProperties(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdPrimary)b).XProperties;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindXProperty(object b, object c)
        {
            return ((VectorDraw.Professional.vdCollections.vdXProperties)b).FindName((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXPropertyValue(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdXProperty)b).PropValue;
        }

        /// <summary>
        /// MoveNext advances the enumerator and returns false once the sequence is used up. Over
        /// two items it returns true, true, then false, so a loop is while (MoveNext(e)) followed
        /// by GetEnumeratorCurrent(e) inside.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object b)
        {
            return ((System.Collections.IEnumerator)b).MoveNext();
        }

        /// <summary>
        /// Contains is ordinal and case-sensitive, so "Cable" does not contain "cable". Apply
        /// ToLowerString to both sides for a case-insensitive test. A null c throws
        /// ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringContains(object b, object c)
        {
            return ((string)b).Contains((string)c);
        }

        /// <summary>
        /// Assigns the control that drops down from the button. c must derive from DevExpress
        /// PopupControl, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDropDownControl(object b, object c)
        {
            ((DevExpress.XtraBars.BarButtonItem)b).DropDownControl = (DevExpress.XtraBars.PopupControl)c;
        }

        /// <summary>
        /// GetLastCommand and GetCommandLongName chain from the workspace to the long name of the
        /// last command. If LastCommand is null, GetCommandLongName throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLastCommand(object b)
        {
            return ((Workspace)b).LastCommand;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCommandLongName(object b)
        {
            return ((CommandInfo)b).CommandLongName;
        }

        /// <summary>
        /// Because c is typed object, this binds to the one-argument string.Format overload. Only
        /// {0} can be filled, and an array passed as c is formatted as a single value rather than
        /// spread across placeholders. For example, FormatString("Repeat {0}", "LINE") gives
        /// "Repeat LINE", while a format containing {1} throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatString(object b, object c)
        {
            return string.Format((string)b, c);
        }

        /// <summary>
        /// Returns the workspace's Commands object, which SetCommandsProgress then drives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCommands(object b)
        {
            return ((Workspace)b).Commands;
        }

        /// <summary>
        /// Passes max and val to Commands.SetProgress in that order and unchecked. A val above max,
        /// or a max of zero, is left for SetProgress to handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCommandsProgress(object b, int max, int val)
        {
            ((Commands)b).SetProgress(max, val);
        }

        /// <summary>
        /// Returns the document's Selections collection. AddSelection then adds an entry by name
        /// and returns whatever vdSelections.Add returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelections(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)b).Selections;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddSelection(object b, object c)
        {
            return ((VectorDraw.Professional.vdCollections.vdSelections)b).Add((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainForm(object b)
        {
            return ((Workspace)b).MainForm;
        }

        /// <summary>
        /// Auto grips are set on the control and auto focus on the document, so these two helpers
        /// take different first arguments: the control, and its ActiveDocument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableAutoGripOn(object b, bool c)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).EnableAutoGripOn = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableAutoFocus(object b, bool c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).EnableAutoFocus = c;
        }

        /// <summary>
        /// Sets the FileName property and nothing more; no file is loaded or saved.
        /// GetDocumentFileName reads the value back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDocumentFileName(object b, object c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).FileName = (string)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object b)
        {
            return ((System.Windows.Forms.Control)b).Text;
        }

        /// <summary>
        /// A null string throws NullReferenceException here, so a value that may be null needs
        /// checking before its length is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object b)
        {
            return ((string)b).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentFileName(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)b).FileName;
        }

        /// <summary>
        /// For a form, Text is the title bar caption. A null c passes the cast and is left to the
        /// Text setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object b, object c)
        {
            ((System.Windows.Forms.Control)b).Text = (string)c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppDataDir()
        {
            return AldaVio.CommonPaths.Paths.GetAppDataDir();
        }

        /// <summary>
        /// The point style mode is passed as a raw int, without validation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPointStyleMode(object b, int c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).PointStyleMode = c;
        }

        /// <summary>
        /// Reads the Description of an UndoGroup, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUndoGroupDescription(object b)
        {
            return ((VectorDraw.Professional.UndoRedo.UndoGroup)b).Description;
        }

        /// <summary>
        /// GetUndoHistory gives the document's ModificationHistory, and GetLatestUndoHistoryValue
        /// gives its newest value. GetPropertyName reads that value only if it really is a
        /// PropertyValue; otherwise its cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUndoHistory(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)b).UndoHistory;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLatestUndoHistoryValue(object b)
        {
            return ((VectorDraw.Professional.UndoRedo.ModificationHistory)b).LatestUndoHistoryValue;
        }

        /// <summary>
        /// Passes the bool straight to the DevExpress item's Enabled property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemEnabled(object b, bool c)
        {
            ((DevExpress.XtraBars.BarItem)b).Enabled = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPropertyName(object b)
        {
            return ((VectorDraw.Professional.UndoRedo.PropertyValue)b).PropertyName;
        }

        /// <summary>
        /// GetObjectHandle returns the vdHandle object, and GetHandleString turns it into text with
        /// ToStringValue. Call them in that order to get a printable handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetObjectHandle(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdObject)b).Handle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandleString(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdHandle)b).ToStringValue();
        }

        /// <summary>
        /// The viewport comes from a layout, not from the document, so GetActiveLayout must run
        /// first and its result is passed in here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveViewPort(object b)
        {
            return ((VectorDraw.Professional.vdPrimaries.vdLayout)b).ActiveViewPort;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveLayout(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)b).ActiveLayOut;
        }

        /// <summary>
        /// Document is declared on vdBaseObject, so any VectorDraw object that derives from it can
        /// be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetObjectDocument(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdBaseObject)b).Document;
        }

        /// <summary>
        /// Reads the Deleted flag of the primary. A caller walking a selection can use it to decide
        /// which indices to pass to RemoveSelectionAt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPrimaryDeleted(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdPrimary)b).Deleted;
        }

        /// <summary>
        /// If RemoveAt shifts later items down, as list removals do, then removing while walking
        /// forward skips the item after each removal. With items A, B and C, removing index 0
        /// leaves B at 0, so such loops should count down from Count - 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveSelectionAt(object b, int c)
        {
            ((VectorDraw.Professional.vdCollections.vdSelection)b).RemoveAt(c);
        }

        /// <summary>
        /// Part of a key-handling set: GetCommandAction gives the document's vdCommandAction,
        /// GetOpenLoops reads its OpenLoops count, and this helper tells whether the BaseAction
        /// sends key events. GetKeyCode reads the key without its modifier flags.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetSendKeyEvents(object b)
        {
            return ((VectorDraw.Actions.BaseAction)b).SendKeyEvents;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyCode(object b)
        {
            return ((System.Windows.Forms.KeyEventArgs)b).KeyCode;
        }

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet, so calling this on a
        /// control that has not been shown has side effects. A call from a thread other than the
        /// one that created the control can throw InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.IntPtr GetControlHandle(object b)
        {
            return ((System.Windows.Forms.Control)b).Handle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCommandAction(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)b).CommandAction;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetOpenLoops(object b)
        {
            return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).OpenLoops;
        }

        /// <summary>
        /// Polar tracking has only a setter here, grid mode only a getter, and snap mode both.
        /// Toggling snap is SetSnapMode(doc, !GetSnapMode(doc)).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPolarTrack(object b, bool c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).PolarTrack = c;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetGridMode(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)b).GridMode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetSnapMode(object b)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)b).SnapMode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSnapMode(object b, bool c)
        {
            ((VectorDraw.Professional.vdObjects.vdDocument)b).SnapMode = c;
        }

        /// <summary>
        /// The explicit long-to-IntPtr conversion checks its range. In a 32-bit process a value
        /// outside the Int32 range throws OverflowException, while in a 64-bit process every long
        /// fits. For example, 0x100000000 converts only in a 64-bit process.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.IntPtr ToIntPtr(long b)
        {
            return (System.IntPtr)b;
        }

        // Short helpers of frmDraw.OsnapMarkerAndBlockList.cs (osnap marker, grips, form load) and frmDraw.cs (grip edit end).
        private void ifx(VectorDraw.Professional.vdFigures.vdPolyline cable, VectorDraw.Render.vdRender render, vdDocument document) => DynamicDrawHelper.DrawCableSDArrows(cable, render, document);
        /// <summary>
        /// hpo returns the render's CurrentMatrix typed as object. Callers cast it back to Matrix
        /// before passing it to hpp, hpq, hpr, hpu or hzp.
        /// </summary>
        private static object hpo(VectorDraw.Render.vdRender render) => render.CurrentMatrix;
        /// <summary>
        /// hpp, hpq and hpr read A[0,3], A[1,3] and A[2,3], the fourth column of the first three
        /// rows. In a 4x4 transform applied to column vectors these are the x, y and z translation.
        /// For example, a matrix that only moves points by (10, 5, 0) gives 10, 5 and 0.
        /// </summary>
        private static double hpp(Matrix matrix) => matrix.A[0, 3];
        private static double hpq(Matrix matrix) => matrix.A[1, 3];
        private static double hpr(Matrix matrix) => matrix.A[2, 3];
        /// <summary>
        /// hpu returns the inverse that GetInvertion computes. Transforming a point with hzp
        /// through m and then through hpu(m) brings it back, so a point moved by (10, 5, 0) returns
        /// to where it started.
        /// </summary>
        private static Matrix hpu(Matrix matrix) => matrix.GetInvertion();
        /// <summary>
        /// hzp returns the transformed point typed as object, so callers cast it back to gPoint.
        /// </summary>
        private static object hzp(Matrix matrix, gPoint point) => matrix.Transform(point);
        /// <summary>
        /// hmx reads the render's PixelSize. hps and hpt go from the render to its global
        /// properties, and from those to OsnapSize.
        /// </summary>
        private static double hmx(VectorDraw.Render.vdRender render) => render.PixelSize;
        private static VectorDraw.Render.vdRenderGlobalProperties hps(VectorDraw.Render.vdRender render) => render.GlobalProperties;
        private static double hpt(VectorDraw.Render.vdRenderGlobalProperties properties) => properties.OsnapSize;
        /// <summary>
        /// iff walks vdScrollableControl1.BaseControl.ActiveDocument.GlobalRenderProperties on
        /// every call. If any link in that chain is null it throws NullReferenceException, so it
        /// works only once the control has an active document.
        /// </summary>
        private Color iff() => vdScrollableControl1.BaseControl.ActiveDocument.GlobalRenderProperties.OsnapColor;
        /// <summary>
        /// Passes the message on to the main form's ShowInStatusBar. A null mainForm throws
        /// NullReferenceException.
        /// </summary>
        private static void ShowStatusMessage(frmMain mainForm, string message, int milliseconds) => mainForm.ShowInStatusBar(message);
        /// <summary>
        /// Fills {0} to {2}. For example, FormatMessage("{0} x {1} at {2}", 3, 4, "A") gives "3 x 4
        /// at A", and a placeholder above {2} throws FormatException.
        /// </summary>
        private static string FormatMessage(string format, object arg0, object arg1, object arg2) => string.Format(format, arg0, arg1, arg2);
        /// <summary>
        /// Assigns the document's osnapMode field directly, so the new mode replaces the old one
        /// rather than being combined with it.
        /// </summary>
        private static void SetOsnapMode(vdDocument document, OsnapMode mode) => document.osnapMode = mode;
        /// <summary>
        /// hoy empties the selection with RemoveAll. hyw writes a single prompt line to the command
        /// line control.
        /// </summary>
        private static void hoy(VectorDraw.Professional.vdCollections.vdSelection selection) => selection.RemoveAll();
        private static void hyw(ucCommandLine commandLine, string prompt) => commandLine.WriteLine(prompt);
        /// <summary>
        /// hlo reaches the main property grid through the workspace's MainForm. hyg shows the
        /// document in that grid by making it the SelectedObject.
        /// </summary>
        private static vdPropertyGrid.vdPropertyGrid hlo(Workspace workspace) => workspace.MainForm.MainPropGrid;
        private static void hyg(vdPropertyGrid.vdPropertyGrid grid, vdDocument document) => grid.SelectedObject = document;
        /// <summary>
        /// Control.Focus returns false when the control cannot take focus, and this helper discards
        /// that result.
        /// </summary>
        private static void hpy(Control control) => control.Focus();
        /// <summary>
        /// hle only sets ShowGrips to false. hlf calls Invalidate on the figure.
        /// </summary>
        private static void hle(vdFigure figure) => figure.ShowGrips = false;
        private static void hlf(vdFigure figure) => figure.Invalidate();

        // Drag-bar refreshes (frmDraw.DocumentEvents.cs, form load): cable-type components refresh the main form's cable panel,
        // containers the block list.
        private void RefreshCableDrawPanel() => _MainForm?.ucDrawCables1.SettingsChanged();
        /// <summary>
        /// Calls FillBlockList with no extra work. RefreshCableDrawPanel above does nothing when
        /// _MainForm is null, because of the ?. operator.
        /// </summary>
        private void RefreshBlockList() => FillBlockList();
    }
}
