// Stand-in for DevExpress.XtraLayout: the layout control keeps each control where the form's designer
// code placed it, paints the item captions beside their controls, the label items' texts and the tab
// headers of tabbed groups, and shows only the controls of the selected tab page and of visible items.
// A control the designer code gave no place of its own stands in its item's place once the layout's
// initialization ends; one given to an item that never got a place is stacked below the others.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width { get { return Left + Right; } }
        public int Height { get { return Top + Bottom; } }
        public static readonly Padding Empty = new Padding(0);
    }

    public class BaseItemCollection : Collection<BaseLayoutItem>
    {
        internal Action<BaseLayoutItem> Added;
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { base.InsertItem(index, item); Added?.Invoke(item); }
        public BaseLayoutItem FindByName(string name) { return this.FirstOrDefault(i => i.Name == name); }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }
    public enum TextAlignMode { AlignInGroups, AlignInLayoutControl, AlignInGroupsRecursive, AutoSize, CustomSize }

    public class OptionsView
    {
        public bool DrawItemBorders { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public bool HighlightFocusedItem { get; set; }
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
    }
    public class OptionsItemText
    {
        public TextAlignMode TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }
    public class OptionsItemTextGroup
    {
        public TextAlignModeGroup TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }
    public class OptionsCustomizationForm
    {
        public bool ShowPropertyGrid { get; set; }
        public bool ShowLoadButton { get; set; } = true;
        public bool ShowSaveButton { get; set; } = true;
    }
    public class OptionsToolTip
    {
        public string ToolTip { get; set; } = "";
        public string ToolTipTitle { get; set; } = "";
    }
    public class LayoutAppearanceCollection
    {
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlFocused { get; } = new AppearanceObject();
        public AppearanceObject ControlReadOnly { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        bool textVisible = true;
        LayoutVisibility visibility;
        public BaseLayoutItem() { }
        public string Name { get; set; } = "";
        public virtual string Text { get { return text; } set { text = value ?? ""; Owner?.Invalidate(); } }
        public bool TextVisible { get { return textVisible; } set { textVisible = value; Owner?.Invalidate(); } }
        public string CustomizationFormText { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public Rectangle Bounds { get { return new Rectangle(Location, Size); } }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsToolTip OptionsToolTip { get; } = new OptionsToolTip();
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowHide { get; set; } = true;
        public bool AllowHotTrack { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ContentAlignment ImageAlignment { get; set; }
        public int ImageToTextDistance { get; set; } = 5;
        public bool FillControlToClientArea { get; set; } = true;
        public bool TrimClientAreaToControl { get; set; } = true;
        public LayoutGroup Parent { get; internal set; }
        public LayoutControl Owner { get { BaseLayoutItem g = this; while (g.ParentItem != null) g = g.ParentItem; return g is LayoutGroup ? ((LayoutGroup)g).LayoutControlOwner : null; } }
        // The group holding this item, or for a tab page its tabbed group.
        internal BaseLayoutItem ParentItem { get { return (BaseLayoutItem)Parent ?? OwnerTab; } }
        internal TabbedGroup OwnerTab;
        public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; Owner?.UpdateVisibility(); } }
        public bool IsHidden { get { return visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization; } }
        public virtual bool Enabled { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
        public void RestoreFromCustomization() { Visibility = LayoutVisibility.Always; }
        // Whether the item shows now: not hidden and on the selected page of every tabbed group above it.
        public bool Visible { get { return Owner != null && Owner.IsShown(this); } }
        public void Refresh() { Owner?.Refresh(); }
        public void HideToCustomization() { Visibility = LayoutVisibility.OnlyInCustomization; }
        internal virtual IEnumerable<Control> AllControls() { yield break; }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; layoutControl.Root.AddItem(this); }
        public Control Control { get { return control; } set { control = value; Owner?.PlaceNew(this); } }
        public ContentAlignment ControlAlignment { get; set; }
        public bool ContentVisible { get; set; } = true;
        public VertAlignment ContentVertAlignment { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public override bool Enabled { get { return control == null || control.Enabled; } set { if (control != null) control.Enabled = value; } }
        internal override IEnumerable<Control> AllControls() { if (control != null) yield return control; }
    }
    // A layout item that shows an editor made from a repository item.
    public class LayoutRepositoryItem : LayoutControlItem
    {
        public LayoutRepositoryItem() { }
        public LayoutRepositoryItem(DevExpress.XtraEditors.Repository.RepositoryItem item) { RepositoryItem = item; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
        public int EditorPreferredWidth { get; set; }
    }
    public class EmptySpaceItem : BaseLayoutItem { public EmptySpaceItem() { TextVisible = false; } public EmptySpaceItem(LayoutControlGroup parent) : this() { parent.AddItem(this); } }
    public class SimpleLabelItem : EmptySpaceItem { public SimpleLabelItem() { TextVisible = true; } }
    public class SimpleSeparator : EmptySpaceItem { }
    public class SplitterItem : EmptySpaceItem { public bool IsVertical { get; set; } public bool ResizeMode { get; set; } }

    public class LayoutItemContainer : BaseLayoutItem
    {
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
    }

    public class LayoutGroup : LayoutItemContainer
    {
        bool expanded = true;
        internal LayoutControl LayoutControlOwner;
        public LayoutGroup() { Items.Added = i => { i.Parent = this; Owner?.PlaceNew(i); }; }
        public BaseItemCollection Items { get; } = new BaseItemCollection();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public bool AllowCustomizeChildren { get; set; } = true;
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get { return expanded; } set { expanded = value; Owner?.UpdateVisibility(); } }
        public LayoutType DefaultLayoutType { get; set; } = LayoutType.Vertical;
        public AppearanceObject AppearanceTabPage { get; } = new AppearanceObject();
        public OptionsItemTextGroup OptionsItemText { get; } = new OptionsItemTextGroup();
        public bool AllowDrawBackground { get; set; } = true;
        public Locations CaptionImageLocation { get; set; }
        public LayoutControlItem AddItem() { LayoutControlItem i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text) { LayoutControlItem i = AddItem(); i.Text = text; return i; }
        public LayoutControlItem AddItem(string text, Control control) { LayoutControlItem i = new LayoutControlItem { Text = text }; Items.Add(i); i.Control = control; return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlGroup AddGroup() { LayoutControlGroup g = new LayoutControlGroup(); Items.Add(g); return g; }
        public LayoutControlGroup AddGroup(string text) { LayoutControlGroup g = AddGroup(); g.Text = text; return g; }
        public TabbedControlGroup AddTabbedGroup() { TabbedControlGroup g = new TabbedControlGroup(); Items.Add(g); return g; }
        public void Remove(BaseLayoutItem item) { Items.Remove(item); }
        internal override IEnumerable<Control> AllControls() { return Items.SelectMany(i => i.AllControls()); }
        internal IEnumerable<BaseLayoutItem> AllItems() { foreach (BaseLayoutItem i in Items) { yield return i; if (i is LayoutGroup) foreach (BaseLayoutItem j in ((LayoutGroup)i).AllItems()) yield return j; if (i is TabbedGroup) foreach (LayoutGroup p in ((TabbedGroup)i).TabPages) { yield return p; foreach (BaseLayoutItem j in p.AllItems()) yield return j; } } }
    }
    public class LayoutControlGroup : LayoutGroup { }

    public delegate void LayoutTabPageChangingEventHandler(object sender, LayoutTabPageChangingEventArgs e);
    public class LayoutTabPageChangingEventArgs : CancelEventArgs
    {
        public LayoutTabPageChangingEventArgs(LayoutGroup prevPage, LayoutGroup page) { PrevPage = prevPage; Page = page; }
        public LayoutGroup PrevPage { get; }
        public LayoutGroup Page { get; }
    }
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);
    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutGroup prevPage, LayoutGroup page) { PrevPage = prevPage; Page = page; }
        public LayoutGroup PrevPage { get; }
        public LayoutGroup Page { get; }
    }

    public class TabbedGroup : BaseLayoutItem
    {
        LayoutGroup selected;
        public TabbedGroup() { TabPages.Added = p => { p.OwnerTab = this; if (selected == null) selected = (LayoutGroup)p; Owner?.UpdateVisibility(); }; }
        public BaseItemCollection TabPages { get; } = new BaseItemCollection();
        public event LayoutTabPageChangingEventHandler SelectedPageChanging;
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        public DefaultBoolean ShowTabHeader { get; set; }
        public LayoutGroup SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                LayoutTabPageChangingEventArgs e = new LayoutTabPageChangingEventArgs(selected, value);
                SelectedPageChanging?.Invoke(this, e);
                if (e.Cancel) return;
                LayoutGroup prev = selected;
                selected = value;
                Owner?.UpdateVisibility();
                Owner?.Invalidate();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(prev, value));
            }
        }
        public int SelectedTabPageIndex { get { return TabPages.IndexOf(selected); } set { SelectedTabPage = value >= 0 && value < TabPages.Count ? (LayoutGroup)TabPages[value] : null; } }
        public LayoutControlGroup AddTabPage() { LayoutControlGroup g = new LayoutControlGroup(); TabPages.Add(g); return g; }
        public LayoutControlGroup AddTabPage(string text) { LayoutControlGroup g = AddTabPage(); g.Text = text; return g; }
        internal override IEnumerable<Control> AllControls() { return TabPages.SelectMany(p => p.AllControls()); }
    }
    public class TabbedControlGroup : TabbedGroup { }

    // Holds the form's controls where the designer placed them and draws the item captions.
    public class LayoutControl : ContainerControl, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        LayoutControlGroup root;
        readonly HashSet<Control> stacked = new HashSet<Control>();
        readonly List<KeyValuePair<Rectangle, Action>> tabHeaders = new List<KeyValuePair<Rectangle, Action>>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            Root = new LayoutControlGroup { Text = "Root", GroupBordersVisible = false };
        }
        public LayoutControlGroup Root { get { return root; } set { if (root != null) root.LayoutControlOwner = null; root = value; if (root != null) root.LayoutControlOwner = this; UpdateVisibility(); } }
        public ReadOnlyCollection<BaseLayoutItem> Items { get { return root.AllItems().Prepend(root).ToList().AsReadOnly(); } }
        public BaseItemCollection HiddenItems { get; } = new BaseItemCollection();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public bool AllowCustomizationMenu { get; set; } = true;
        public bool AllowCustomization { get; set; } = true;
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        public object Images { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public event EventHandler Changed;
        public event EventHandler ItemAdded;
        public event EventHandler ShowCustomization;
        public event EventHandler HideCustomization;

        public void BeginInit() { }
        public void EndInit() { PlaceInItems(); UpdateVisibility(); }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); UpdateVisibility(); Changed?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// This does nothing in this stub. DevExpress resizes the items to fit their contents.
        /// </summary>
        public void BestFit() { }
        /// <summary>
        /// DevExpress opens the customization form and raises ShowCustomization. This stub does
        /// neither, and no member here ever raises that event.
        /// </summary>
        public void ShowCustomizationForm() { }
        public void HideCustomizationForm() { }
        /// <summary>
        /// DevExpress remembers the current layout so that RestoreDefaultLayout can return to it.
        /// This stub keeps nothing.
        /// </summary>
        public void SetDefaultLayout() { }
        /// <summary>
        /// This does nothing here, so items keep their current visibility and places.
        /// </summary>
        public void RestoreDefaultLayout() { }
        public LayoutControlItem GetItemByControl(Control control) { return root.AllItems().OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control); }
        public LayoutControlGroup CreateLayoutGroup(LayoutGroup parent) { return parent == null ? root.AddGroup() : parent.AddGroup(); }

        // Layout is saved as the visibility of the named items.
        public void SaveLayoutToXml(string xmlFile)
        {
            // DevExpress also saves each item's place and size. Here only visibility is kept, so
            // restoring never moves or resizes an item.
            new System.Xml.Linq.XElement("LayoutControl", root.AllItems().Where(i => !string.IsNullOrEmpty(i.Name)).Select(i => new System.Xml.Linq.XElement("Item", new System.Xml.Linq.XAttribute("Name", i.Name), new System.Xml.Linq.XAttribute("Visibility", i.Visibility)))).Save(xmlFile);
        }
        public void RestoreLayoutFromXml(string xmlFile)
        {
            foreach (System.Xml.Linq.XElement e in System.Xml.Linq.XElement.Load(xmlFile).Elements("Item"))
            {
                BaseLayoutItem i = root.AllItems().FirstOrDefault(x => x.Name == (string)e.Attribute("Name"));
                if (i != null) i.Visibility = (LayoutVisibility)Enum.Parse(typeof(LayoutVisibility), (string)e.Attribute("Visibility"));
            }
        }
        /// <summary>
        /// This stub writes nothing to the stream, unlike DevExpress, which saves the whole layout
        /// there.
        /// </summary>
        public void SaveLayoutToStream(System.IO.Stream stream) { }
        /// <summary>
        /// This stub reads nothing and leaves every item as it is, unlike DevExpress, which
        /// restores the layout saved to the stream.
        /// </summary>
        public void RestoreLayoutFromStream(System.IO.Stream stream) { }

        // A control never placed on the layout goes below everything else at the full width.
        internal void PlaceNew(BaseLayoutItem item)
        {
            LayoutControlItem li = item as LayoutControlItem;
            if (li == null || li.Control == null) { UpdateVisibility(); return; }
            if (li.Control.Parent != this) Controls.Add(li.Control);
            if (li.Control.Location == Point.Empty && li.Location == Point.Empty && Controls.Count > 1)
            {
                int bottom = Controls.Cast<Control>().Where(c => c != li.Control).Select(c => c.Bottom).DefaultIfEmpty(0).Max();
                int left = li.TextVisible && li.Text.Length > 0 ? TextWidth(li) + li.TextToControlDistance + 4 : 4;
                li.Control.SetBounds(left, bottom + 4, Math.Max(20, ClientSize.Width - left - 4), li.Control.Height);
                li.Control.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                stacked.Add(li.Control);
            }
            UpdateVisibility();
        }

        // A control without a place of its own fills its item's place, after the item's caption; a one-line editor
        // keeps its height, centred there.
        void PlaceInItems()
        {
            foreach (LayoutControlItem li in root.AllItems().OfType<LayoutControlItem>())
            {
                if (li.Control == null || li.Size.IsEmpty || (li.Control.Location != Point.Empty && !stacked.Contains(li.Control))) continue;
                if (li.Control.Parent != this) Controls.Add(li.Control);
                Rectangle r = ContentBounds(li);
                if (li.TextVisible && li.Text.Length > 0) { int w = TextWidth(li) + li.TextToControlDistance; r.X += w; r.Width -= w; }
                if (li.Control is DevExpress.XtraEditors.BaseEdit && !(li.Control is DevExpress.XtraEditors.MemoEdit || li.Control is DevExpress.XtraEditors.PictureEdit)) r = new Rectangle(r.X, r.Y + (r.Height - li.Control.Height) / 2, r.Width, li.Control.Height);
                li.Control.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                li.Control.Bounds = r;
                stacked.Remove(li.Control);
            }
        }

        int TextWidth(BaseLayoutItem i) { return Math.Max(i.TextSize.Width, TextRenderer.MeasureText(i.Text, i.AppearanceItemCaption.Font).Width); }

        // Controls of hidden items, collapsed groups and unselected tab pages are hidden.
        internal void UpdateVisibility()
        {
            if (root == null) return;
            foreach (Control c in root.AllControls()) c.Visible = true;
            Hide(root, false);
            Invalidate();
        }
        void Hide(BaseLayoutItem item, bool hidden)
        {
            hidden |= item.IsHidden;
            LayoutGroup g = item as LayoutGroup;
            if (g != null) foreach (BaseLayoutItem i in g.Items) Hide(i, hidden || !g.Expanded);
            TabbedGroup t = item as TabbedGroup;
            if (t != null) foreach (LayoutGroup p in t.TabPages) Hide(p, hidden || p != t.SelectedTabPage);
            LayoutControlItem li = item as LayoutControlItem;
            if (li != null && li.Control != null && (hidden || !li.ContentVisible)) li.Control.Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            tabHeaders.Clear();
            foreach (BaseLayoutItem i in root.AllItems())
            {
                LayoutControlItem li = i as LayoutControlItem;
                if (li != null && li.Control != null && li.Control.Visible && li.TextVisible && li.Text.Length > 0)
                {
                    Rectangle c = li.Control.Bounds;
                    c.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
                    int w = TextWidth(li);
                    Rectangle r = li.TextLocation == Locations.Top ? new Rectangle(c.Left, c.Top - 16, c.Width, 14) : new Rectangle(c.Left - w - li.TextToControlDistance, c.Top, w + 2, c.Height);
                    TextRenderer.DrawText(e.Graphics, li.Text, li.AppearanceItemCaption.Font, r, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                // A label item's text in its place.
                SimpleLabelItem label = i as SimpleLabelItem;
                if (label != null && label.TextVisible && label.Text.Length > 0 && IsShown(label))
                {
                    Rectangle r = ContentBounds(label);
                    r = Rectangle.Round(new RectangleF(r.X * scale.Width, r.Y * scale.Height, r.Width * scale.Width, r.Height * scale.Height));
                    label.AppearanceItemCaption.DrawString(new GraphicsCache(e.Graphics), label.Text, r);
                }
                TabbedGroup t = i as TabbedGroup;
                if (t != null && IsShown(t))
                {
                    Point p = AbsoluteLocation(t);
                    int x = p.X + 4;
                    foreach (LayoutGroup page in t.TabPages)
                    {
                        if (page.IsHidden) continue;
                        Size s = TextRenderer.MeasureText(page.Text, Font);
                        Rectangle r = new Rectangle(x, p.Y + 2, s.Width + 12, 20);
                        if (page == t.SelectedTabPage) e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, r);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                        TextRenderer.DrawText(e.Graphics, page.Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        LayoutGroup target = page;
                        r.Offset(AutoScrollPosition.X, AutoScrollPosition.Y);
                        tabHeaders.Add(new KeyValuePair<Rectangle, Action>(r, () => t.SelectedTabPage = target));
                        x += r.Width + 2;
                    }
                }
            }
        }
        // The form's scaling (its font) moves and sizes the items' controls; the items' places scale with them.
        SizeF scale = new SizeF(1, 1);
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            if ((specified & BoundsSpecified.Size) != 0) scale = new SizeF(scale.Width * factor.Width, scale.Height * factor.Height);
            base.ScaleControl(factor, specified);
        }
        internal bool IsShown(BaseLayoutItem i) { for (BaseLayoutItem x = i; x != null; x = x.ParentItem) { if (x.IsHidden) return false; if (x.OwnerTab != null && x.OwnerTab.SelectedTabPage != x) return false; } return true; }
        // An item's content, as the designer placed the controls: the root group keeps its items 10 pixels in and an item
        // its content 2 more.
        static Rectangle ContentBounds(BaseLayoutItem i)
        {
            Rectangle r = new Rectangle(AbsoluteLocation(i), i.Size);
            r.Offset(10, 10);
            r.Inflate(-2, -2);
            return r;
        }
        // A tab page's items start 12 pixels in from its tabbed group and 33 down, below the tab headers.
        static Point AbsoluteLocation(BaseLayoutItem i) { Point p = Point.Empty; for (BaseLayoutItem x = i; x != null; x = x.ParentItem) { p.Offset(x.Location); if (x.OwnerTab != null) p.Offset(12, 33); } return p; }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var h in tabHeaders) if (h.Key.Contains(e.Location)) { h.Value(); return; }
        }

        // Selects a tab page by its header, as a click on it does.
        public void SelectTabByHeader(int index) { if (index < tabHeaders.Count) tabHeaders[index].Value(); }
    }
}

namespace DevExpress.XtraLayout.Customization
{
    public class BeforeLoadLayoutEventArgs : EventArgs { public bool Allow { get; set; } = true; public System.IO.TextReader ReaderSource { get; set; } }
    public delegate void BeforeLoadLayoutEventHandler(object sender, BeforeLoadLayoutEventArgs e);
}

namespace DevExpress.XtraLayout.Customization.Controls { internal class CustomizationControl { } }

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        /// <summary>
        /// This creates no items here. DevExpress builds a layout item for each field of the data
        /// source.
        /// </summary>
        public void RetrieveFields() { }
    }
}
