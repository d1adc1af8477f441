// Stand-in for the QWhale code editor (QWhale.Editor, QWhale.Syntax, QWhale.Common): plain, on a
// text box. Syntax parsing and painting are plain; the editor edits, loads, saves, finds, prints
// and works on its selection. Only what the main program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace QWhale.Common
{
    /// <summary>
    /// SyntaxEdit wraps one multi-line TextBox, and every editing, loading, saving, finding and
    /// printing call works on that box's text, selection and Modified flag. The settings objects
    /// that Braces, Outlining, Pages, SyntaxPaint, Printing, Selection and Scrolling return are all
    /// the control itself, so their flags are only stored; the Gutter, HyperText and Lexer settings
    /// are likewise only kept. Line-based selection commands find the selected lines by counting
    /// newlines up to the selection, rewrite those entries of the box's Lines and set Modified. The
    /// print preview is built once and pages the box's lines at the font's height, and the settings
    /// dialog carries only a font, which it saves and loads as FontConverter's invariant string.
    /// </summary>
    public enum EditBorderStyle { None, Flat, Fixed3D, System }
}

namespace QWhale.Syntax
{
    [Flags]
    public enum SyntaxOptions { None = 0, EnableCommentValidation = 1, EnableFormatSupport = 2, EnableDirectiveValidation = 4, EnableRegions = 8, EnableIndentation = 16 }

    /// <summary>
    /// A parser; here it holds its settings only (the text is shown plain).
    /// </summary>
    public class SyntaxParser : Lexer.Lexer
    {
        public SyntaxOptions Options { get; set; }
        public SyntaxOptions SyntaxOptions { get { return Options; } set { Options = value; } }
    }
}

namespace QWhale.Syntax.Lexer
{
    public interface ILexer
    {
        int DefaultState { get; set; }
    }

    public class Lexer : ILexer
    {
        public int DefaultState { get; set; }
        public string XmlScheme { get; set; }
    }
}

namespace QWhale.Syntax.Parsers
{
    /// <summary>
    /// A parser of a .NET language; it keeps the assemblies registered for its code completion.
    /// </summary>
    public class NetSyntaxParser : SyntaxParser
    {
        public List<Assembly> Assemblies { get; } = new List<Assembly>();

        public void RegisterAllAssemblies()
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if (!Assemblies.Contains(a)) Assemblies.Add(a);
        }
    }

    public class CsParser : NetSyntaxParser
    {
    }
}

namespace QWhale.Editor.TextSource
{
    [Flags]
    public enum BracesOptions { None = 0, Highlight = 1, HighlightBounds = 2, TempHighlight = 4 }
}

namespace QWhale.Editor
{
    [Flags]
    public enum GutterOptions { None = 0, PaintLineNumbers = 1, PaintBookMarks = 2, DrawPlainLineIds = 4, HighlightCurrentLine = 8, DrawBreakpoints = 16, DrawBookmarks = 32 }

    [Flags]
    public enum SelectionOptions { None = 0, DisableSelection = 1, DisableDragging = 2, SelectBeyondEol = 4, UseColors = 8, WordSelect = 16 }

    public class Gutter
    {
        public GutterOptions Options { get; set; }
        public bool DrawLineBookmarks { get; set; }
    }

    public class HyperText
    {
        public bool ShowHints { get; set; }
    }

    public interface IEditBraceMatching
    {
        TextSource.BracesOptions BracesOptions { get; set; }
        bool UseRoundRect { get; set; }
    }

    public interface IOutlining
    {
        bool AllowOutlining { get; set; }
    }

    /// <summary>
    /// Collapsible regions; a plain text box has none collapsed, so expanding leaves the text as it is.
    /// </summary>
    public interface ICollapsable
    {
        void FullExpand();
        void FullCollapse();
    }

    /// <summary>
    /// Where a point of the editor falls: line and column, counted from 0.
    /// </summary>
    public class HitTestInfo
    {
        public int Line { get; set; }
        public int Column { get; set; }
    }

    public interface IEditPages
    {
        bool Transparent { get; set; }
    }

    public interface IEditSyntaxPaint
    {
        bool Enabled { get; set; }
        bool DrawColumnsIndent { get; set; }
    }

    public interface IScrollingButton
    {
        string Name { get; set; }
    }

    public class ScrollingButton : IScrollingButton
    {
        public string Name { get; set; }
    }

    public interface IScrollingButtons
    {
        void Add(IScrollingButton button);
    }

    public interface IScrolling
    {
        IScrollingButtons VertButtons { get; }
    }

    public interface IPrinting
    {
        bool ShowPrintOptionsDialog { get; set; }
        PrintPreviewDialog PrintPreviewDialog { get; }
    }

    public interface ISelection
    {
        SelectionOptions Options { get; set; }
        int Length { get; }
        int SelectionLength { get; }
        bool CanPaste();
        void Copy();
        void Cut();
        void Paste();
        void CommentSelection();
        void UnIndent();
        void Indent();
        void UpperCase();
        void LowerCase();
        void MarkLines();
        void UnMarkLines();
    }

    /// <summary>
    /// The code editor: a multi-line text box with the editor's settings objects.
    /// </summary>
    public class SyntaxEdit : UserControl, IEditBraceMatching, IOutlining, IEditPages, IEditSyntaxPaint, IScrolling, IPrinting, ISelection, IScrollingButtons, ICollapsable
    {
        readonly TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsTab = true, AcceptsReturn = true };
        readonly List<IScrollingButton> vertButtons = new List<IScrollingButton>();
        readonly HashSet<int> markedLines = new HashSet<int>();
        PrintPreviewDialog preview;

        public SyntaxEdit()
        {
            Controls.Add(box);
            box.TextChanged += (s, e) => OnTextChanged(e);
            box.ModifiedChanged += (s, e) => { if (UndoModified != null) UndoModified(this, e); if (RedoModified != null) RedoModified(this, e); };
            box.MouseUp += (s, e) => { if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); if (e.Button == MouseButtons.Right && ContextMenuRequested != null) ContextMenuRequested(this, EventArgs.Empty); };
            box.KeyUp += (s, e) => { if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); };
            box.MouseMove += (s, e) => OnMouseMove(e);
        }

        public SyntaxEdit(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public event EventHandler SelectionChanged;
        public event EventHandler ContextMenuRequested;
        public event EventHandler UndoModified;
        public event EventHandler RedoModified;

        [Browsable(true)]
        public override string Text { get { return box.Text; } set { box.Text = value; } }
        public override Font Font { get { return base.Font; } set { base.Font = value; box.Font = value; } }
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; box.BackColor = value; } }
        public new QWhale.Common.EditBorderStyle BorderStyle { get; set; }
        public bool Modified { get { return box.Modified; } set { box.Modified = value; } }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }

        public Gutter Gutter { get; } = new Gutter();
        public HyperText HyperText { get; } = new HyperText();
        public QWhale.Syntax.Lexer.ILexer Lexer { get; set; }
        public IEditBraceMatching Braces { get { return this; } }
        public IOutlining Outlining { get { return this; } }
        public IEditPages Pages { get { return this; } }
        public IEditSyntaxPaint SyntaxPaint { get { return this; } }
        public IPrinting Printing { get { return this; } }
        public ISelection Selection { get { return this; } }
        public IScrolling Scrolling { get { return this; } }

        TextSource.BracesOptions IEditBraceMatching.BracesOptions { get; set; }
        bool IEditBraceMatching.UseRoundRect { get; set; }
        bool IOutlining.AllowOutlining { get; set; }
        bool IEditPages.Transparent { get; set; }
        bool IEditSyntaxPaint.Enabled { get; set; }
        bool IEditSyntaxPaint.DrawColumnsIndent { get; set; }
        IScrollingButtons IScrolling.VertButtons { get { return this; } }
        void IScrollingButtons.Add(IScrollingButton button) { vertButtons.Add(button); }
        bool IPrinting.ShowPrintOptionsDialog { get; set; }
        SelectionOptions ISelection.Options { get; set; }

        PrintPreviewDialog IPrinting.PrintPreviewDialog
        {
            get
            {
                if (preview == null)
                {
                    PrintDocument doc = new PrintDocument();
                    string[] lines = null;
                    int next = 0;
                    doc.BeginPrint += (s, e) => { lines = box.Lines; next = 0; };
                    doc.PrintPage += (s, e) =>
                    {
                        float y = e.MarginBounds.Top, h = Font.GetHeight(e.Graphics);
                        while (next < lines.Length && y + h <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], Font, Brushes.Black, e.MarginBounds.Left, y);
                            y += h;
                        }
                        e.HasMorePages = next < lines.Length;
                    };
                    preview = new PrintPreviewDialog { Document = doc };
                }
                return preview;
            }
        }

        int ISelection.Length { get { return box.SelectionLength; } }
        int ISelection.SelectionLength { get { return box.SelectionLength; } }
        bool ISelection.CanPaste() { return !box.ReadOnly && Clipboard.ContainsText(); }
        void ISelection.Copy() { box.Copy(); }
        void ISelection.Cut() { box.Cut(); }
        void ISelection.Paste() { box.Paste(); }
        void ISelection.CommentSelection() { EditSelectedLines(l => "//" + l); }
        void ISelection.UnIndent() { EditSelectedLines(l => l.StartsWith("\t") ? l.Substring(1) : l.StartsWith("    ") ? l.Substring(4) : l.TrimStart(' ')); }
        void ISelection.Indent() { EditSelectedLines(l => "\t" + l); }
        void ISelection.UpperCase() { if (!box.ReadOnly) box.SelectedText = box.SelectedText.ToUpper(); }
        void ISelection.LowerCase() { if (!box.ReadOnly) box.SelectedText = box.SelectedText.ToLower(); }
        void ISelection.MarkLines() { foreach (int i in SelectedLines()) markedLines.Add(i); }
        void ISelection.UnMarkLines() { foreach (int i in SelectedLines()) markedLines.Remove(i); }

        IEnumerable<int> SelectedLines()
        {
            int first = LineOf(box.SelectionStart);
            int last = LineOf(box.SelectionStart + Math.Max(0, box.SelectionLength - 1));
            for (int i = first; i <= last; i++) yield return i;
        }

        // The line (counted from 0) of a character index, counted from the text itself, since
        // Mono's TextBox numbers the lines of GetLineFromCharIndex from 1.
        int LineOf(int index)
        {
            string text = box.Text;
            int line = 0;
            for (int i = 0; i < index && i < text.Length; i++)
                if (text[i] == '\n') line++;
            return line;
        }

        void EditSelectedLines(Func<string, string> edit)
        {
            string[] lines = box.Lines;
            foreach (int i in SelectedLines())
                if (i < lines.Length) lines[i] = edit(lines[i]);
            box.Lines = lines;
            box.Modified = true;
        }

        void ICollapsable.FullExpand() { }
        void ICollapsable.FullCollapse() { }

        /// <summary>
        /// Puts the caret at the start of a line (counted from 0) and scrolls it into view.
        /// </summary>
        public void MoveToLine(int line)
        {
            if (line < 0 || line >= box.Lines.Length) return;
            box.Select(box.GetFirstCharIndexFromLine(line), 0);
            box.ScrollToCaret();
        }

        /// <summary>
        /// The line and column of the character nearest to a point given in the editor's client
        /// coordinates.
        /// </summary>
        public void HitTest(Point point, out HitTestInfo info)
        {
            int at = box.GetCharIndexFromPosition(box.PointToClient(PointToScreen(point)));
            int line = LineOf(at);
            info = new HitTestInfo { Line = line, Column = at - box.GetFirstCharIndexFromLine(line) };
        }

        public void Clear()
        {
            box.Clear();
        }

        public void LoadFile(string fileName)
        {
            box.Text = File.ReadAllText(fileName);
            box.Modified = false;
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, box.Text);
            box.Modified = false;
        }

        public void DisplayFindDialog()
        {
            string what = Ask("Find", "");
            if (string.IsNullOrEmpty(what)) return;
            int at = box.Text.IndexOf(what, box.SelectionStart + box.SelectionLength, StringComparison.CurrentCultureIgnoreCase);
            if (at < 0) at = box.Text.IndexOf(what, StringComparison.CurrentCultureIgnoreCase);
            if (at >= 0) { box.Select(at, what.Length); box.ScrollToCaret(); }
        }

        public void DisplayReplaceDialog()
        {
            string what = Ask("Replace", "");
            if (string.IsNullOrEmpty(what)) return;
            string with = Ask("Replace with", "");
            if (with == null || box.ReadOnly) return;
            box.Text = box.Text.Replace(what, with);
            box.Modified = true;
        }

        string Ask(string title, string value)
        {
            TextBox input = new TextBox { Dock = DockStyle.Top, Text = value };
            using (Form f = new Form { Text = title, Size = new Size(320, 100), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(input);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                return f.ShowDialog(this) == DialogResult.OK ? input.Text : null;
            }
        }
    }
}

namespace QWhale.Editor.Dialogs
{
    /// <summary>
    /// The editor settings the settings dialog edits (here: the font).
    /// </summary>
    public class SyntaxSettings
    {
        public Font Font { get; set; }

        public void Assign(SyntaxSettings source)
        {
            Font = source.Font;
        }

        public void LoadFromEdit(SyntaxEdit edit)
        {
            Font = edit.Font;
        }

        public void ApplyToEdit(SyntaxEdit edit)
        {
            if (Font != null) edit.Font = Font;
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, Font == null ? "" : new FontConverter().ConvertToInvariantString(Font));
        }

        public void LoadFile(string fileName)
        {
            string text = File.ReadAllText(fileName).Trim();
            Font = text.Length == 0 ? null : (Font)new FontConverter().ConvertFromInvariantString(text);
        }
    }

    public class DlgSyntaxSettings : Form
    {
        readonly FontDialog fonts = new FontDialog();

        public SyntaxSettings SyntaxSettings { get; } = new SyntaxSettings();

        public new DialogResult ShowDialog()
        {
            if (SyntaxSettings.Font != null) fonts.Font = SyntaxSettings.Font;
            DialogResult result = fonts.ShowDialog();
            if (result == DialogResult.OK) SyntaxSettings.Font = fonts.Font;
            return result;
        }
    }
}
