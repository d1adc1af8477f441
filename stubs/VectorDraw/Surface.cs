// Stand-in for more of the VectorDraw Professional surface the project calls (document, layout,
// printing and control events, object snaps, components, the file converter). Plain; written from
// the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Render;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Geometry
{
    /// <summary>Object snap modes (flags); the stand-in keeps them, it does not snap.</summary>
    [Flags]
    /// <summary>Object snap modes, one bit each (the bit layout the main program's frmDraw relies on).</summary>
    public enum OsnapMode { NONE = 0, END = 1, MID = 2, CEN = 4, INS = 8, PER = 16, TANG = 32, NEA = 64, NODE = 128, QUA = 256, INTERS = 512, EXT = 1024, DISABLE = 0x8000 }
}

namespace VectorDraw.Professional.Utilities
{
    public delegate void ProgressEventHandler(object sender, long percent, string jobDescription);

    public static class vdGlobals
    {
        public static string GetFileNameWithoutExtension(string fileName) => System.IO.Path.GetFileNameWithoutExtension(fileName ?? "");
    }
}

namespace VectorDraw.Professional.Constants
{
    /// <summary>Type names of the objects, for filters.</summary>
    public static class vdConstObject
    {
        public const string vdObjLayer = "vdLayer";
        public const string vdObjLine = "vdLine";
        public const string vdObjPolyline = "vdPolyline";
        public const string vdObjInsert = "vdInsert";
        public const string vdObjText = "vdText";
    }
}

namespace VectorDraw.Professional.Components
{
    /// <summary>A component that owns a document without a control (for work on drawings not shown).</summary>
    public class vdDocumentComponent : Component
    {
        public vdDocument Document { get; } = new vdDocument();
    }
}

namespace vdxFcnv
{
    /// <summary>
    /// The file converter: in the stand-in, "DWG" files are drawings in the stand-in's own XML format;
    /// real DWG/DXF files are not read or written (opening one fails with a message saying so).
    /// </summary>
    public static class ConversionUtilities
    {
        public static bool OpenDwg(vdDocument doc, string fileName) => doc.Open(fileName);
        public static bool SaveDwg(vdDocument doc, string fileName) => doc.SaveAs(fileName);
    }
}

namespace VectorDraw.Professional.vdObjects
{
    using VectorDraw.Professional.UndoRedo;

    public partial class vdDocument
    {
        public enum LockLayerMethodEnum { Default, DisableAll, EnableAll }
        public delegate void ActionDrawEventHandler(object sender, object action, bool isHideMode, ref bool cancel);
        public delegate void ActionDrawOsnapEventHandler(object sender, OsnapMode mode, vdRender render, ref bool cancel);
        public delegate void ActionErrorEventHandler(object sender, string actionName, string message);
        public delegate void ActionJobLoopEventHandler(object sender, ref bool cancel);
        public delegate void DrawAfterEventHandler(object sender, vdRender render);
        public delegate void FigureDrawGripsEventHandler(object sender, vdRender render, ref bool cancel);
        public delegate void GetOpenFileFilterFormatEventHandler(ref string filter);
        public delegate void GetSaveFileFilterFormatEventHandler(ref string filter);
        public event ActionDrawEventHandler OnActionDraw;
        public event ActionDrawOsnapEventHandler OnActionDrawOsnap;
        public event ActionErrorEventHandler OnActionError;
        public event ActionJobLoopEventHandler OnActionJobLoop;
        public event DrawAfterEventHandler OnDrawAfter;
        public event FigureDrawGripsEventHandler OnFigureDrawGrips;
        public event GetOpenFileFilterFormatEventHandler OnGetOpenFileFilterFormat;
        public event GetSaveFileFilterFormatEventHandler OnGetSaveFileFilterFormat;
        internal void RaiseDrawAfter(vdRender r) => OnDrawAfter?.Invoke(this, r);
        internal bool RaiseActionDraw(object action) { bool cancel = false; OnActionDraw?.Invoke(this, action, false, ref cancel); return cancel; }
        internal bool RaiseActionJobLoop() { bool cancel = false; OnActionJobLoop?.Invoke(this, ref cancel); return cancel; }
        internal bool RaiseFigureDrawGrips(object figure, vdRender r) { bool cancel = false; OnFigureDrawGrips?.Invoke(figure, r, ref cancel); return cancel; }
        internal string OpenFileFilter(string filter) { OnGetOpenFileFilterFormat?.Invoke(ref filter); return filter; }
        internal string SaveFileFilter(string filter) { OnGetSaveFileFilterFormat?.Invoke(ref filter); return filter; }

        public OsnapMode osnapMode { get; set; }
        /// <summary>Scale factor of one wheel/zoom-window step.</summary>
        public double ZoomWindowScale { get; set; } = 1;
        /// <summary>Object snap on or off; off sets the DISABLE bit and keeps the chosen modes.</summary>
        public bool OsnapModeStatus { get => (osnapMode & OsnapMode.DISABLE) == 0; set => osnapMode = value ? osnapMode & ~OsnapMode.DISABLE : osnapMode | OsnapMode.DISABLE; }
        public int PointStyleMode { get; set; }
        public double PointStyleSize { get; set; }
        public bool EnableAutoFocus { get; set; }
        public bool vdFramedTextAlways { get; set; }
        public Stack<bool> FreezeEntityDrawEvents { get; } = new Stack<bool>();
        public ModificationHistory ModificationHistory => UndoHistory;
        /// <summary>Drawing point under a pixel of the active view.</summary>
        public gPoint PixelToUser(Point p) => ActiveRender.Pixel2View(p);
        /// <summary>The grip-shown figure with a grip at the point (within the pick size); index is the grip's number.</summary>
        public vdFigure GetGripFromPoint(gPoint p, ref int index)
        {
            double tol = ActiveRender.PixelSize * GlobalRenderProperties.GripSize;
            foreach (vdFigure f in ActiveLayOut.Entities)
            {
                if (!f.ShowGrips || f.Deleted) continue;
                gPoints g = f.GetGripPoints();
                for (int i = 0; i < g.Count; i++) if (g[i].Distance2D(p) <= tol) { index = i; return f; }
            }
            index = -1;
            return null;
        }
        /// <summary>Runs a command line command (needs a command line attached).</summary>
        public bool SendCommandSynchronized(string command) => RunCommandText?.Invoke(command) ?? false;
        public bool SendCommandActionString(string command) => SendCommandSynchronized(command);
        public bool Print() => ActiveLayOut.Printer.PrintOut();
    }

    public partial class vdFileProperties
    {
        public bool SaveImagePreview { get; set; }
        public string Subject { get; set; }
        public string Title { get; set; }
        public void SetPreviewImage(Image image) { Preview = image; }
    }

    public class PaperSizeInfo { public string Name; public double Width; public double Height; }

    public partial class vdPrint
    {
        public enum Orientation { Portrait, Landscape }
        public Orientation orientation { get => LandScape ? Orientation.Landscape : Orientation.Portrait; set => LandScape = value == Orientation.Landscape; }
        public bool KeepAspectRatio { get; set; } = true;
        public bool UpsideDown { get; set; }
        public bool PrintAsAPIWhenPossible { get; set; }
        public double Penwidth { get; set; }
        /// <summary>Printable paper size in hundredths of an inch, margins taken off.</summary>
        public Size PrintableArea => new Size(paperSize.Width - margins.Left - margins.Right, paperSize.Height - margins.Top - margins.Bottom);
        /// <summary>Printable area in hundredths of a millimetre.</summary>
        public SIZE PrintableAreaMM => new SIZE((int)Math.Round(PrintableArea.Width * 25.4), (int)Math.Round(PrintableArea.Height * 25.4));
        public StringArray PaperNames { get { var r = new StringArray(); foreach (PaperSize p in GetPapers()) r.Add(p.PaperName); return r; } }
        /// <summary>The printer's paper sizes; none when the printer isn't installed.</summary>
        public PaperSize[] GetPapers()
        {
            var r = new List<PaperSize>();
            if (Installed(PrinterName)) foreach (PaperSize p in new PrinterSettings { PrinterName = PrinterName }.PaperSizes) r.Add(p);
            return r.ToArray();
        }
        /// <summary>Whether a printer of that name is installed (Mono's printer settings throw on any other name).</summary>
        internal static bool Installed(string name)
        {
            foreach (string p in PrinterSettings.InstalledPrinters) if (p == name) return true;
            return false;
        }
        public PaperSize GetPaper(string name) => Array.Find(GetPapers(), p => string.Equals(p.PaperName, name, StringComparison.OrdinalIgnoreCase));
        public bool SelectPaper(string name) { PaperSize p = GetPaper(name); if (p == null) return false; PaperSize = p; return true; }
        public string[] DialogPrinters() { var r = new List<string>(); foreach (string s in PrinterSettings.InstalledPrinters) r.Add(s); return r.ToArray(); }
        public bool DialogPrinter() => PrinterSetup();
        public bool PrinterSetup()
        {
            using (var d = new PrintDialog { PrinterSettings = new PrinterSettings { PrinterName = PrinterName } })
            {
                if (d.ShowDialog() != DialogResult.OK) return false;
                PrinterName = d.PrinterSettings.PrinterName;
                return true;
            }
        }
        /// <summary>
        /// This does nothing in this stub, so changed print properties reach no printer here; in
        /// VectorDraw this call applies the layout's print properties to the printer.
        /// </summary>
        public void UpdatePrinterFromProperties() { }
    }
}

namespace VectorDraw.Render
{
    public partial class vdRenderGlobalProperties
    {
        public vdRender.RenderingQualityMode RenderingQuality { get; set; }
        public vdRender.RenderingQualityMode ActionHighLightQuality { get; set; }
        public int LineDrawQualityMode { get; set; }
        public bool MeterProgress { get; set; } = true;
        public int ActionProperties { get; set; }
        public int TransparencyMethod { get; set; }
        public Keys SelectActionKey { get; set; }
    }
}

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>Texts written over a layout's prints and previews.</summary>
    public class vdWaterMarks : List<string>
    {
        public float FontSize { get; set; } = 12;
        /// <summary>
        /// Only the text is kept in this stub; flags, angle and size are dropped, so every
        /// watermark comes out alike, while VectorDraw uses them for how each mark is drawn.
        /// </summary>
        public void Add(string text, int flags, double angle, double size) => Add(text);
        public void Free() => Clear();
        public void Remove(int index) { if (index >= 0 && index < Count) RemoveAt(index); }
    }

    public partial class vdLayout
    {
        public vdWaterMarks TableWaterMark { get; } = new vdWaterMarks();
        public vdLayout ParentCloneLayout { get; set; }
        public bool IsPagePerspectiveLayout() => false;
        public void ViewPortResume(bool redraw) { if (redraw) Document?.Invalidate(); }
        public void RefreshGraphicsControl() => Document?.Invalidate();
        /// <summary>Gives blocks named like another block (differing only in case) a unique name.</summary>
        public void RenameBlocks()
        {
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (Document == null) return;
            foreach (vdBlock b in Document.Blocks) { string n = b.Name; int i = 1; while (!seen.Add(n)) n = b.Name + "_" + i++; b.Name = n; }
        }
        public vdPrint Print => Printer;
        /// <summary>The figure under a pixel of the layout's view (within pickSize pixels).</summary>
        public vdFigure GetEntityFromPoint(Point pixel, int pickSize, bool checkOnlyVisible, vdDocument.LockLayerMethodEnum lockMethod)
        {
            gPoint p = Render.Pixel2View(pixel);
            double tol = Render.PixelSize * pickSize;
            vdFigure best = null; double bd = double.MaxValue;
            foreach (vdFigure f in Entities)
            {
                if (f.Deleted || checkOnlyVisible && !f.Visible) continue;
                if (lockMethod == vdDocument.LockLayerMethodEnum.DisableAll && f.Layer != null && f.Layer.Lock) continue;
                double d = f.DistanceTo(p);
                if (d <= tol && d < bd) { bd = d; best = f; }
            }
            return best;
        }
        public vdFigure GetEntityFromPoint(Point pixel, int pickSize, bool checkOnlyVisible) => GetEntityFromPoint(pixel, pickSize, checkOnlyVisible, vdDocument.LockLayerMethodEnum.Default);
        public void RenderToGraphics(Graphics g, Box window, int width, int height, bool unused) => RenderToGraphics(g, window, width, height);
    }
}

namespace VectorDraw.Professional.Control
{
    public delegate void EraseObjectEventHandler(object sender, ref bool cancel);
    public delegate void FigureDrawGripsEventHandler(object sender, vdRender render, ref bool cancel);
    public delegate void ActionEndEventHandler(object sender, string actionName);
    public delegate void GripSelectionModifiedEventHandler(object sender, vdLayout layout, vdSelection gripSelection);
    public delegate void MouseMoveAfterEventHandler(MouseEventArgs e);
    public delegate void KeyDownEventHandler(KeyEventArgs e, ref bool cancel);
    public delegate void DragEnterEventHandler(DragEventArgs e, ref bool cancel);
    public delegate void DragOverEventHandler(DragEventArgs e, ref bool cancel);
    public delegate void DragDropEventHandler(DragEventArgs e, ref bool cancel);

    public partial class VectorDrawBaseControl
    {
        public event EraseObjectEventHandler EraseObject;
        public event FigureDrawGripsEventHandler FigureDrawGrips;
        public event ActionEndEventHandler ActionEnd;
        public event GripSelectionModifiedEventHandler GripSelectionModified;
        public event MouseMoveAfterEventHandler MouseMoveAfter;
        public event KeyDownEventHandler vdKeyDown;
        public event DragEnterEventHandler vdDragEnter;
        public event DragOverEventHandler vdDragOver;
        public event DragDropEventHandler vdDragDrop;
        internal void RaiseGripSelectionModified() => GripSelectionModified?.Invoke(this, ActiveDocument.ActiveLayOut, ActiveDocument.GetGripSelection());
        internal void RaiseActionEnd(string name) => ActionEnd?.Invoke(this, name);
        internal bool RaiseEraseObject(object fig) { bool cancel = false; EraseObject?.Invoke(fig, ref cancel); return cancel; }
        internal bool RaiseKeyDown(KeyEventArgs e) { bool cancel = false; vdKeyDown?.Invoke(e, ref cancel); return cancel; }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            VectorDraw.Actions.BaseAction action = ActiveDocument.ActiveLayOut.OverAllActiveAction;
            ActiveDocument.CursorPos = ActiveDocument.ActiveLayOut.Render.Pixel2View(e.Location);
            if (action != null) { action.MouseLocation = ActiveDocument.ActiveLayOut.Render.Pixel2View(e.Location); if (action.ReferencePoint != null) Invalidate(); }
            MouseMoveAfter?.Invoke(e);
        }
        protected override void OnDragEnter(DragEventArgs e) { bool cancel = false; vdDragEnter?.Invoke(e, ref cancel); if (!cancel) base.OnDragEnter(e); }
        protected override void OnDragOver(DragEventArgs e) { bool cancel = false; vdDragOver?.Invoke(e, ref cancel); if (!cancel) base.OnDragOver(e); }
        protected override void OnDragDrop(DragEventArgs e) { bool cancel = false; vdDragDrop?.Invoke(e, ref cancel); if (!cancel) base.OnDragDrop(e); }
    }
}
