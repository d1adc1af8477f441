// Stand-in for DevExpress.Utils, LookAndFeel, Skins and Data: appearances, tool tips, image collections,
// the wait dialog and the look-and-feel settings (skins are plain: the name is kept, nothing is painted).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum ToolTipType { Default, Standard, SuperTip }
    public enum ToolTipLocation { Default, TopCenter, TopLeft, TopRight, BottomCenter, BottomLeft, BottomRight, LeftTop, RightTop }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    // Mouse event arguments a handler can mark as handled.
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public string GetDisplayText(object val)
        {
            if (val == null || val == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(val);
            IFormattable f = val as IFormattable;
            if (f == null) return Convert.ToString(val);
            return FormatString.Contains("{") ? string.Format(FormatString, val) : f.ToString(FormatString, Format);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    // Colours, font and text layout of one element; Changed tells the owning control to apply them.
    public class AppearanceObject
    {
        Color backColor = Color.Empty, foreColor = Color.Empty, backColor2 = Color.Empty, borderColor = Color.Empty;
        Font font;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; Options.UseFont = true; OnChanged(); } }
        public Image Image { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// Copies only back colour, fore colour, font and their Use flags; border colour, second
        /// back colour, image and text options keep their values, unlike DevExpress, which copies
        /// every setting.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            backColor = source.backColor; foreColor = source.foreColor; font = source.font;
            Options.UseBackColor = source.Options.UseBackColor; Options.UseForeColor = source.Options.UseForeColor; Options.UseFont = source.Options.UseFont;
            OnChanged();
        }
        public Pen GetForePen(Drawing.GraphicsCache cache) { return new Pen(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor); }
        public Brush GetForeBrush(Drawing.GraphicsCache cache) { return new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor); }
        public Pen GetBorderPen(Drawing.GraphicsCache cache) { return new Pen(BorderColor.IsEmpty ? SystemColors.ControlDark : BorderColor); }
        public Brush GetBackBrush(Drawing.GraphicsCache cache) { return new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor); }
        /// <summary>
        /// Trimming is left out of the format in this stub, while DevExpress applies it too.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            return sf;
        }
        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (StringFormat sf = GetStringFormat()) DrawString(cache, text, bounds, sf);
        }
        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds, StringFormat format)
        {
            using (Brush b = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor)) cache.Graphics.DrawString(text, Font, b, bounds, format);
        }
        public void DrawBackground(Drawing.GraphicsCache cache, Rectangle bounds)
        {
            using (Brush b = GetBackBrush(cache)) cache.Graphics.FillRectangle(b, bounds);
        }
    }

    public class AppearanceObjectEx : AppearanceObject { }
    public class SerializableAppearanceObject : AppearanceObject { }

    public class OptionsLayoutBase
    {
        public static OptionsLayoutBase FullLayout { get; } = new OptionsLayoutBase();
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist { get { return Key != Keys.None; } }
        public override string ToString() { return IsExist ? TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(Key) : ""; }
    }

    public abstract class BaseToolTipItem { }
    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; } = "";
        public int LeftIndent { get; set; }
        public System.Windows.Forms.Padding Padding { get; set; }
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public new int Add(BaseToolTipItem item) { base.Add(item); return Count - 1; }
        public ToolTipItem Add(string text) { ToolTipItem i = new ToolTipItem { Text = text }; base.Add(i); return i; }
        public ToolTipTitleItem AddTitle(string text) { ToolTipTitleItem i = new ToolTipTitleItem { Text = text }; base.Add(i); return i; }
        public void AddSeparator() { base.Add(new ToolTipSeparatorItem()); }
    }

    // A rich tool tip; shown as the plain text of its items.
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public int MaxWidth { get; set; }
        public bool AllowHtmlText { get; set; }
        public override string ToString()
        {
            List<string> lines = new List<string>();
            foreach (BaseToolTipItem i in Items) if (i is ToolTipItem) lines.Add(((ToolTipItem)i).Text);
            return string.Join(Environment.NewLine, lines);
        }
    }

    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container.Add(this); }
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public int ReshowDelay { get { return tip.ReshowDelay; } set { tip.ReshowDelay = value; } }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public void SetSuperTip(Control control, SuperToolTip value) { tip.SetToolTip(control, value == null ? null : value.ToString()); }
        public void SetToolTip(Control control, string value) { tip.SetToolTip(control, value); }
        /// <summary>
        /// The title is dropped in this stub; DevExpress shows it at the top of the control's tool
        /// tip.
        /// </summary>
        public void SetTitle(Control control, string value) { }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class ImageCollectionStreamer { }

    public class ImageCollection : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly List<Image> images = new List<Image>();
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container.Add(this); }
        public List<Image> Images { get { return images; } }
        /// <summary>
        /// The stream is kept but never read, so no images load from it, unlike DevExpress, which
        /// fills the collection from it.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public Color TransparentColor { get; set; }
        public void AddImage(Image image) { images.Add(image); }
    }

    // "Please wait" window shown while the code works; closed by the caller.
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public WaitDialogForm() : this("Loading...", "") { }
        public WaitDialogForm(string caption) : this(caption, "") { }
        public WaitDialogForm(string caption, string title) : this(caption, title, new Size(260, 50)) { }
        public WaitDialogForm(string caption, string title, Size size)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false;
            ClientSize = size; Text = title; label.Text = caption; Controls.Add(label);
            Show(); Application.DoEvents();
        }
        public string Caption { get { return label.Text; } set { label.Text = value; Application.DoEvents(); } }
        public void SetCaption(string caption) { Caption = caption; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) { Graphics.DrawString(text, font, brush, bounds, format); }
        public void FillRectangle(Brush brush, Rectangle bounds) { Graphics.FillRectangle(brush, bounds); }
        /// <summary>
        /// Each call makes a new brush or pen that the caller must dispose, unlike DevExpress,
        /// whose cache keeps and disposes them itself; the same holds for the pens and brushes
        /// AppearanceObject hands out.
        /// </summary>
        public Brush GetSolidBrush(Color color) { return new SolidBrush(color); }
        public Pen GetPen(Color color) { return new Pen(color); }
        public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) { return Graphics.MeasureString(text, font, maxWidth, format); }
        public void Dispose() { }
    }
}

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager { }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    // Kept look-and-feel settings; nothing is painted with them.
    public class UserLookAndFeel
    {
        static UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();
        string skinName = "DevExpress Style";
        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
        public event EventHandler StyleChanged;
        public string SkinName { get { return skinName; } set { skinName = value; OnStyleChanged(); } }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string ActiveSkinName { get { return UseDefaultLookAndFeel && this != defaultLookAndFeel ? defaultLookAndFeel.SkinName : SkinName; } }
        public void SetSkinStyle(string skinName) { Style = LookAndFeelStyle.Skin; SkinName = skinName; }
        public void SetDefaultStyle() { SkinName = "DevExpress Style"; }
        void OnStyleChanged() { StyleChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class DefaultLookAndFeel : System.ComponentModel.Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(System.ComponentModel.IContainer container) { container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string name) { SkinName = name; }
        public string SkinName { get; }
    }

    public class SkinContainerCollection : List<SkinContainer> { }

    // The skin names the program offers (the default ones and those the code names); registering a skin pack adds its names.
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public SkinContainerCollection Skins { get; } = new SkinContainerCollection { new SkinContainer("DevExpress Style"), new SkinContainer("DevExpress Dark Style") };
        public static bool FormSkinsEnabled { get; private set; }
        public static void EnableFormSkins() { FormSkinsEnabled = true; }
        internal void Register(params string[] names) { foreach (string n in names) if (!Skins.Exists(s => s.SkinName == n)) Skins.Add(new SkinContainer(n)); }
    }
}

namespace DevExpress.UserSkins
{
    public class OfficeSkins { public static void Register() { DevExpress.Skins.SkinManager.Default.Register("Office 2007 Blue", "Office 2007 Black"); } }
    public class BonusSkins { public static void Register() { DevExpress.Skins.SkinManager.Default.Register("Sharp Plus"); } }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public class CurrencyDataController { public static bool DisableThreadingProblemsDetection { get; set; } }
}
