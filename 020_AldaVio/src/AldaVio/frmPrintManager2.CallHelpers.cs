/*
 * Partial piece of a print manager form made of one-line static wrappers around DevExpress layout
 * items, WinForms controls and VectorDraw vdPrint settings such as paper, margins, scale,
 * orientation and pen widths, plus small enums for its choices. Most wrappers read or write one
 * member or call one method of their argument and keep no state of their own. The exceptions are
 * SetFormMaximumPaperSize, which writes a static value on the form, and the mPlotRange field at
 * the end.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using VectorDraw.Geometry;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;

namespace AldaVio
{
    public partial class frmPrintManager2 : DevExpress.XtraEditors.XtraForm
    {
        #region "Helper methods"

        /// <summary>
        /// None of these wrappers checks its arguments, so passing null throws a
        /// NullReferenceException at the member access instead of being ignored.
        /// </summary>
        internal static void SetTextVisible(BaseLayoutItem item, bool visible) => item.TextVisible = visible;

        internal static void SetItemControl(LayoutControlItem item, System.Windows.Forms.Control control) => item.Control = control;

        internal static void SetMaxSize(BaseLayoutItem item, Size size) => item.MaxSize = size;

        internal static void SetMinSize(BaseLayoutItem item, Size size) => item.MinSize = size;

        internal static void SetSizeConstraintsType(LayoutControlItem item, SizeConstraintsType type) => item.SizeConstraintsType = type;

        internal static void SetAutoScaleDimensions(ContainerControl container, SizeF dimensions) => container.AutoScaleDimensions = dimensions;

        internal static void AddLoadHandler(Form form, EventHandler handler) => form.Load += handler;

        internal static void AddShownHandler(Form form, EventHandler handler) => form.Shown += handler;

        /// <summary>
        /// EndInit closes an ISupportInitialize batch, so it belongs after the matching BeginInit,
        /// once all properties of the component are set.
        /// </summary>
        internal static void EndInit(ISupportInitialize component) => component.EndInit();

        /// <summary>
        /// With performLayout true the control lays out its pending changes at once; with false
        /// layout is only re-enabled and runs at the next layout request.
        /// </summary>
        internal static void ResumeControlLayout(System.Windows.Forms.Control control, bool performLayout) => control.ResumeLayout(performLayout);

        internal static void ResumeFormLayout(XtraForm form, bool performLayout) => form.ResumeLayout(performLayout);

        internal static void SetCheckEditChecked(CheckEdit checkEdit, bool value) => checkEdit.Checked = value;

        internal static void SetEnabled(System.Windows.Forms.Control control, bool enabled) => control.Enabled = enabled;

        internal static void SetIcon(Form form, Icon icon) => form.Icon = icon;

        internal static bool GetCheckEditChecked(CheckEdit checkEdit) => checkEdit.Checked;

        internal static void SetDialogResult(Form form, DialogResult result) => form.DialogResult = result;

        internal static void CloseForm(Form form) => form.Close();

        internal static void PrintOut(vdPrint print) => print.PrintOut();

        /// <summary>
        /// Turns the bool from PrinterSetup into a dialog result, true giving OK and false giving
        /// Cancel, so callers can test it like any other dialog.
        /// </summary>
        internal static DialogResult PrinterSetup(vdPrint print) => print.PrinterSetup() ? DialogResult.OK : DialogResult.Cancel;

        internal static object GetDictionaryEntry(GlobalizedDictionary dictionary, string key) => dictionary[key];

        internal static string ConcatStrings(string first, string second, string third, string fourth)
        {
            return string.Concat(first, second, third, fourth);
        }

        internal static object GetPapers(vdPrint print) => print.GetPapers();

        internal static int GetStringCount(StringArray strings) => strings.Count;

        /// <summary>
        /// Current is only valid after MoveNext has returned true; reading it before the first
        /// MoveNext or after it returns false is not valid.
        /// </summary>
        internal static object GetCurrent(IEnumerator enumerator) => enumerator.Current;

        internal static bool StringsEqual(string first, string second)
        {
            // The string == operator compares values ordinally and accepts nulls, so two nulls
            // compare equal and a null never equals a non-null string.
            return first == second;
        }

        internal static bool MoveNext(IEnumerator enumerator) => enumerator.MoveNext();

        internal static int GetCollectionCount(CollectionBase collection) => collection.Count;

        internal static void SetSelectedIndex(ComboBoxEdit comboBox, int index) => comboBox.SelectedIndex = index;

        internal static int GetMarginTop(MARGINS margins) => margins.Top;

        internal static string FormatLength(LUnits units, double length) => units.FormatLength(length);

        internal static MARGINS GetMargins(vdPrint print) => print.margins;

        internal static int GetMarginRight(MARGINS margins) => margins.Right;

        internal static PrinterScale GetPrintScale(vdPrint print) => print.PrintScale;

        internal static double GetNumerator(PrinterScale scale) => scale.Numerator;

        internal static Rectangle GetPaperSize(vdPrint print) => print.paperSize;

        internal static SIZE GetPrintableAreaMM(vdPrint print) => print.PrintableAreaMM;

        /// <summary>
        /// The format may use only {0} and {1}; a placeholder such as {2} makes string.Format throw
        /// a FormatException.
        /// </summary>
        internal static string FormatString(string format, object first, object second)
        {
            return string.Format(format, first, second);
        }

        internal static int GetMarginLeft(MARGINS margins) => margins.Left;

        internal static double GetDenumerator(PrinterScale scale) => scale.Denumerator;

        internal static int GetMarginBottom(MARGINS margins) => margins.Bottom;

        internal static bool GetLandScape(vdPrint print) => print.LandScape;

        internal static void SetLandScape(vdPrint print, bool landscape) => print.LandScape = landscape;

        internal static string GetText(System.Windows.Forms.Control control) => control.Text;

        internal static bool IsNullOrEmpty(string text)
        {
            // Returns true for null as well as for a zero-length string.
            return string.IsNullOrEmpty(text);
        }

        internal static short ParseShort(string text)
        {
            // short.Parse throws FormatException for non-numeric text, ArgumentNullException for
            // null and OverflowException outside -32768..32767, so for example "40000" fails.
            return short.Parse(text);
        }

        internal static bool GetEnabled(System.Windows.Forms.Control control) => control.Enabled;

        internal static double LengthFromString(LUnits units, string text) => units.LengthFromString(text);

        internal static void SetPaperSize(vdPrint print, Rectangle paperSize) => print.paperSize = paperSize;

        internal static object GetSelectedItem(ComboBoxEdit comboBox) => comboBox.SelectedItem;

        internal static bool StringsDiffer(string first, string second)
        {
            return first != second;
        }

        internal static void SelectPaper(vdPrint print, string paperName) => print.SelectPaper(paperName);

        /// <summary>
        /// The four margin setters only change the MARGINS value they are given; SetMargins is what
        /// assigns that value to the vdPrint.
        /// </summary>
        internal static void SetMarginLeft(MARGINS margins, int value) => margins.Left = value;

        internal static void SetMarginRight(MARGINS margins, int value) => margins.Right = value;

        internal static void SetMarginTop(MARGINS margins, int value) => margins.Top = value;

        internal static void SetMarginBottom(MARGINS margins, int value) => margins.Bottom = value;

        /// <summary>
        /// Assigns the whole MARGINS value to print, so callers edit the margins first and then
        /// write them back here.
        /// </summary>
        internal static void SetMargins(vdPrint print, MARGINS margins) => print.margins = margins;

        internal static void SetOutInBlackWhite(vdPrint print, bool value) => print.OutInBlackWhite = value;

        /// <summary>
        /// The scale is held as a separate Numerator and Denumerator pair, and each wrapper sets
        /// one side of it.
        /// </summary>
        internal static void SetNumerator(PrinterScale scale, double value) => scale.Numerator = value;

        internal static void SetDenumerator(PrinterScale scale, double value) => scale.Denumerator = value;

        internal static bool GetVisible(System.Windows.Forms.Control control) => control.Visible;

        internal static void InvalidateControl(System.Windows.Forms.Control control) => control.Invalidate();

        internal static Cursor GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        /// <summary>
        /// The paired cursor getters return the shared stock Cursors.WaitCursor and Cursors.Default
        /// objects, so the result is assigned as it is and not disposed.
        /// </summary>
        internal static void SetCursor(System.Windows.Forms.Control control, Cursor cursor) => control.Cursor = cursor;

        internal static Graphics GetGraphics(PaintEventArgs e) => e.Graphics;

        /// <summary>
        /// DpiY is the vertical resolution of the paint surface, for example 96 means 96 pixels to
        /// the inch.
        /// </summary>
        internal static float GetDpiY(Graphics graphics) => graphics.DpiY;

        internal static void SetImage(PictureBox pictureBox, Image image) => pictureBox.Image = image;

        internal static Cursor GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void AddPaintHandler(System.Windows.Forms.Control control, PaintEventHandler handler) => control.Paint += handler;

        internal static object GetDocument(vdBaseObject baseObject) => baseObject.Document;

        /// <summary>
        /// Shows the dialog modally over the owner window and returns its dialog result.
        /// </summary>
        internal static DialogResult ShowVdrawDialog(Form dialog, vdDocument document, IWin32Window owner)
        {
            return dialog.ShowDialog(owner);
        }

        internal static object GetPenwidth(vdPrint print) => print.Penwidth;

        internal static int GetDoubleCount(DoubleArray values) => values.Count;

        internal static void SetVisible(System.Windows.Forms.Control control, bool visible) => control.Visible = visible;

        internal static void SetFormMaximumPaperSize(Rectangle value)
        {
            // The target is static, so the value set here is shared by every instance of the form.
            FormMaximumPaperSize = value;
        }

        /// <summary>
        /// Always sets UpsideDown to true; nothing here sets it back to false.
        /// </summary>
        internal static void UpsideDown(vdPrint print) => print.UpsideDown = true;

        internal static DialogResult ShowPenAssignment(vdPrint print, System.Windows.Forms.Control owner)
        {
            // Passes the print object and the owner control to frmPenAsigment.Show and returns
            // whatever dialog result that method gives.
            return frmPenAsigment.Show(print, owner);
        }

        internal static void SetPrintAsAPIWhenPossible(vdPrint print, bool value) => print.PrintAsAPIWhenPossible = value;

        /// <summary>
        /// Reads the toggle state of a DevExpress CheckButton, as distinct from
        /// GetCheckEditChecked, which reads a CheckEdit.
        /// </summary>
        internal static bool GetCheckButtonChecked(CheckButton checkButton) => checkButton.Checked;

        #endregion

        #region "Nested type: Orientation"

        /// <summary>
        /// As in every C# enum without explicit values, the first member is 0, so a default
        /// Orientation is Portrait.
        /// </summary>
        public enum Orientation
        {
            Portrait,
            Landscape
        }
        #endregion

        #region "Nested type: Plot"

        /// <summary>
        /// A default Plot value is mm, since it is the first member and is 0.
        /// </summary>
        public enum Plot
        {
            mm,
            inches
        }
        #endregion

        #region "Nested type: PrintArea"

        /// <summary>
        /// A default PrintArea value is Extends, which is 0.
        /// </summary>
        public enum PrintArea
        {
            Extends,
            Window
        }
        #endregion

        #region "Nested type: PlotRange"

        /// <summary>
        /// What part of the drawing is plotted (the units are in Plot).
        /// </summary>
        public enum PlotRange
        {
            /// <summary>
            /// ALL is 0, CURRENT 1 and SELECTION 2.
            /// </summary>
            ALL,
            CURRENT,
            SELECTION
        }

        /// <summary>
        /// Until it is assigned, this field holds the default value 0, which is PlotRange.ALL.
        /// </summary>
        private PlotRange mPlotRange;
        #endregion
    }
}
