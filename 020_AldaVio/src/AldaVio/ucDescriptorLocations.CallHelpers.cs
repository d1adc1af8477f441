/*
 * Static one-call helpers on the partial dialog class that wrap single WinForms, DevExpress and
 * base-library operations: window setup, control layout, drag-and-drop, mouse events, number
 * parsing and validation errors. Each takes its targets as object and casts them to the concrete
 * type before the one member access, so a wrong argument type fails at the cast with
 * InvalidCastException, and a null target fails at the member access. No helper keeps state of its
 * own; each acts only on the objects passed in, except Translate, which goes through xlate, and
 * the two no-argument runtime and type-handle calls. Begin/End and Suspend/Perform pairs are meant
 * to bracket a block of property assignments.
 */
namespace AldaVio
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using AldaVio.Translation;

    public partial class ucDescriptorLocations : Form
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this call into its caller, so every helper marked
        /// this way stays a separate call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            RuntimeProtection.Bootstrap.Initialize();
        }

        /// <summary>
        /// Returns a constant, so any branch a caller takes on its result goes the same way every
        /// time.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Returns the live child collection, not a copy, so adding to it through AddControl
        /// changes the control itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object b)
        {
            return ((Control) b).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object b, object c)
        {
            ((Control.ControlCollection) b).Add((Control) c);
        }

        /// <summary>
        /// Transparent is accepted as a BackColor only by controls that support transparent
        /// backgrounds; others throw ArgumentException when it is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object b, Color c)
        {
            ((Control) b).BackColor = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object b, Point c)
        {
            ((Control) b).Location = c;
        }

        /// <summary>
        /// The four-headed arrow cursor, the usual hint that a control can be dragged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSizeAllCursor()
        {
            return Cursors.SizeAll;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object b, object c)
        {
            ((Control) b).Cursor = (Cursor) c;
        }

        /// <summary>
        /// Adds to the handlers already attached; passing null leaves the event unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseUpHandler(object b, object c)
        {
            ((Control) b).MouseUp += (MouseEventHandler) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object b, object c)
        {
            ((Control) b).Name = (string) c;
        }

        /// <summary>
        /// The key is cast to string before translation, so any non-string key throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Translate(object b)
        {
            return xlate.TR((string) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object b, object c)
        {
            ((Control) b).Text = (string) c;
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting any value other than None closes the dialog and
        /// returns that value to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormDialogResult(object b, DialogResult c)
        {
            ((Form) b).DialogResult = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragDropHandler(object b, object c)
        {
            ((Control) b).DragDrop += (DragEventHandler) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDragEnterHandler(object b, object c)
        {
            ((Control) b).DragEnter += (DragEventHandler) c;
        }

        /// <summary>
        /// Only takes effect if the value is among the effects the drag source allowed; None makes
        /// the drop refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDragEffect(object b, DragDropEffects c)
        {
            ((DragEventArgs) b).Effect = c;
        }

        /// <summary>
        /// Returns whatever was last stored with SetTag, or null if nothing was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTag(object b)
        {
            return ((Control) b).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetLocation(object b)
        {
            return ((Control) b).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWidth(object b)
        {
            return ((Control) b).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeight(object b)
        {
            return ((Control) b).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object b, Color c)
        {
            ((Control) b).ForeColor = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// A null argument passes the cast and yields true; any non-string argument throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object b)
        {
            return string.IsNullOrEmpty((string) b);
        }

        /// <summary>
        /// Empty entries are kept: splitting "a;;b" on ';' gives three parts, the middle one empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object b, object c)
        {
            return ((string) b).Split((char[]) c);
        }

        /// <summary>
        /// Returns the zero-based index of the last match or -1 if absent; for "a.b.c" and '.' it
        /// returns 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object b, char c)
        {
            return ((string) b).LastIndexOf(c);
        }

        /// <summary>
        /// Read on every call, so it follows the current thread's culture at that moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentNumberFormat()
        {
            return NumberFormatInfo.CurrentInfo;
        }

        /// <summary>
        /// Throws FormatException for text that the given styles and provider do not accept,
        /// OverflowException outside the Int32 range, and ArgumentNullException for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInteger(object b, NumberStyles c, object e)
        {
            return int.Parse((string) b, c, (IFormatProvider) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTop(object b)
        {
            return ((Control) b).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTop(object b, int c)
        {
            ((Control) b).Top = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object b, object c)
        {
            ((Control) b).Tag = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLeft(object b, int c)
        {
            ((Control) b).Left = c;
        }

        /// <summary>
        /// Start index 0 returns the whole string, the string's length returns an empty string, and
        /// -1 throws ArgumentOutOfRangeException; for "a.b.c" and 4 it returns "c".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object b, int c)
        {
            return ((string) b).Substring(c);
        }

        /// <summary>
        /// The decimal separator comes from the provider: under a culture using ',' the text "12,5"
        /// gives 12.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object b, NumberStyles c, object e)
        {
            return double.Parse((string) b, c, (IFormatProvider) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object b, object c)
        {
            ((BaseEdit) b).EditValue = c;
        }

        /// <summary>
        /// A flags value; for a MouseUp it names the button that was released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object b)
        {
            return ((MouseEventArgs) b).Button;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DragDropEffects StartDragDrop(object b, object c, DragDropEffects e)
        {
            return ((Control) b).DoDragDrop(c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object b)
        {
            ((Form) b).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditValue(object b)
        {
            return ((BaseEdit) b).EditValue;
        }

        /// <summary>
        /// A null value converts to 0, strings are parsed with the current culture, and DBNull
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object b)
        {
            return Convert.ToDouble(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetError(object b, object c, object e, ErrorType f)
        {
            ((DXErrorProvider) b).SetError((Control) c, (string) e, f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetName(object b)
        {
            return ((Control) b).Name;
        }

        /// <summary>
        /// Returns the same builder instance, so further appends can be chained on the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object b, object c)
        {
            return ((StringBuilder) b).Append((string) c);
        }

        /// <summary>
        /// Drag coordinates are in screen space; a drop at X 500 over a form whose Location.X is
        /// 300 lies 200 pixels right of the form's outer left edge, borders included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDragX(object b)
        {
            return ((DragEventArgs) b).X;
        }

        /// <summary>
        /// For a top-level form this is also a screen position, so it can be compared directly with
        /// the drag coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetFormLocation(object b)
        {
            return ((Form) b).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDragY(object b)
        {
            return ((DragEventArgs) b).Y;
        }

        /// <summary>
        /// The protected Dispose(bool) is reachable here only because the helper lives inside the
        /// same class; true also releases managed components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object b, bool c)
        {
            ((ucDescriptorLocations) b).Dispose(c);
        }

        /// <summary>
        /// Forwards the integer token to a static member of another class and returns the type
        /// handle that member produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return KOLHEJEHGBGBLLGNCOCKDHCFPFLLMIIJHBFF.DCBAEKDMPIHBEBAMOFAFGKBAGPHGOGPLHOFD.e53w34m968awCm9P85taUZe(token);
        }

        /// <summary>
        /// Each BeginInit must be matched by EndInit on the same object, or the component stays in
        /// its deferred initialization state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInit(object b)
        {
            ((ISupportInitialize) b).BeginInit();
        }

        /// <summary>
        /// Layout passes are held back until layout is resumed or forced, so a run of size and
        /// location assignments triggers no intermediate relayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object b)
        {
            ((Control) b).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtons(object b)
        {
            return ((RepositoryItemButtonEdit) b).Buttons;
        }

        /// <summary>
        /// Buttons are appended in array order after any already in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddButtons(object b, object c)
        {
            ((EditorButtonCollection) b).AddRange((EditorButton[]) c);
        }

        /// <summary>
        /// Returns this editor's own repository item, so settings changed through it affect only
        /// this one editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpinProperties(object b)
        {
            return ((SpinEdit) b).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxValue(object b, decimal c)
        {
            ((RepositoryItemSpinEdit) b).MaxValue = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object b, Size c)
        {
            ((Control) b).Size = c;
        }

        /// <summary>
        /// Tab order runs from low to high index among controls sharing a parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object b, int c)
        {
            ((Control) b).TabIndex = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMask(object b)
        {
            return ((RepositoryItemTextEdit) b).Mask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditMask(object b, object c)
        {
            ((MaskProperties) b).EditMask = (string) c;
        }

        /// <summary>
        /// A handler that sets Cancel to true keeps focus in the control until its value passes
        /// validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddValidatingHandler(object b, object c)
        {
            ((Control) b).Validating += (CancelEventHandler) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object b, bool c)
        {
            ((Control) b).Visible = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object b, object c)
        {
            ((Control) b).Click += (EventHandler) c;
        }

        /// <summary>
        /// Clicking a button with a result other than None on a modal form sets the form's
        /// DialogResult and closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object b, DialogResult c)
        {
            ((BaseButton) b).DialogResult = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object b)
        {
            return ((AppearanceObject) b).Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object b, BorderStyles c)
        {
            ((PanelControl) b).BorderStyle = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// The scrollable container's own appearance; its BackColor counts only when the matching
        /// UseBackColor option is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetScrollableAppearance(object b)
        {
            return ((XtraScrollableControl) b).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object b, Color c)
        {
            ((AppearanceObject) b).BackColor = c;
        }

        /// <summary>
        /// Decides whether the appearance's BackColor overrides the default or skin color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object b, bool c)
        {
            ((AppearanceOptions) b).UseBackColor = c;
        }

        /// <summary>
        /// A control must have AllowDrop set before its DragEnter and DragDrop events fire.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object b, bool c)
        {
            ((Control) b).AllowDrop = c;
        }

        /// <summary>
        /// Scaling compares these design-time dimensions with the current ones: designed at 6 by 13
        /// and run where the font gives 7 by 15, widths scale by 7/6.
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
        /// Returns null when no resource has the given name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object b, object c)
        {
            return ((ResourceManager) b).GetObject((string) c);
        }

        /// <summary>
        /// Client size excludes the border and title bar, so the outer size of the form comes out
        /// larger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object b, Size c)
        {
            ((Form) b).ClientSize = c;
        }

        /// <summary>
        /// DoubleBuffered is protected, so it can be set only through the concrete form type; it
        /// paints into an off-screen buffer to cut flicker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDoubleBuffered(object b, bool c)
        {
            ((ucDescriptorLocations) b).DoubleBuffered = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object b, Size c)
        {
            ((Control) b).MinimumSize = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssignName(object b, object c)
        {
            ((Control) b).Name = (string) c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object b, bool c)
        {
            ((Form) b).ShowIcon = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object b)
        {
            ((ISupportInitialize) b).EndInit();
        }

        /// <summary>
        /// Runs a layout pass at once, applying the assignments made while layout was suspended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object b)
        {
            ((Control) b).PerformLayout();
        }
    }
}
