// Stand-in for DevExpress.XtraBars: bar manager, bars, bar items and pop-up menus on Windows Forms tool
// strips. Each bar becomes a ToolStrip (the main menu a MenuStrip, the status bar a StatusStrip) inside
// the bar dock control of its side; a click on an item's strip button raises the item's ItemClick and the
// manager's ItemClick. Bars of an MDI child's manager merge into the parent manager's bars.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Width = 4, KeyTip = 8 }
    public enum BarItemEventFireMode { Default, Immediate, Postponed }
    public enum BarState { Expanded, Collapsed }
    public enum BarItemBorderStyle { None, Single }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ShortcutItemClickEventHandler(object sender, ShortcutItemClickEventArgs e);
    public class ShortcutItemClickEventArgs : CancelEventArgs
    {
        public ShortcutItemClickEventArgs(BarItem item, BarShortcut shortcut) { Item = item; Shortcut = shortcut; }
        public BarItem Item { get; }
        public BarShortcut Shortcut { get; }
    }

    public delegate void BarManagerMergeEventHandler(object sender, BarManagerMergeEventArgs e);
    public class BarManagerMergeEventArgs : EventArgs
    {
        public BarManagerMergeEventArgs(BarManager parent, BarManager child) { ParentManager = parent; ChildManager = child; }
        public BarManager ParentManager { get; }
        public BarManager ChildManager { get; }
    }

    public delegate void ShowToolbarsContextMenuEventHandler(object sender, ShowToolbarsContextMenuEventArgs e);
    public class ShowToolbarsContextMenuEventArgs : EventArgs
    {
        public ShowToolbarsContextMenuEventArgs(BarItemLinkCollection links) { ItemLinks = links; }
        public BarItemLinkCollection ItemLinks { get; }
    }

    public delegate void CreateCustomizationFormEventHandler(object sender, CreateCustomizationFormEventArgs e);
    public class CreateCustomizationFormEventArgs : EventArgs { public Form CustomizationForm { get; set; } }

    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }
        public BarShortcut(KeyShortcut shortcut) { Key = shortcut == null ? Keys.None : shortcut.Key; }
        public Keys Key { get; }
        public bool IsExist { get { return Key != Keys.None; } }
        public override string ToString() { return IsExist ? TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(Key) : ""; }
    }

    public class BarManagerCategory
    {
        public BarManagerCategory() { }
        public BarManagerCategory(string name) { Name = name; Caption = name; }
        public BarManagerCategory(string name, Guid guid) : this(name) { Guid = guid; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public Guid Guid { get; set; } = Guid.NewGuid();
        public bool Visible { get; set; } = true;
    }
    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public BarManagerCategory this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        public void AddRange(BarManagerCategory[] items) { foreach (BarManagerCategory c in items) Add(c); }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public void BeginInit() { }
        public void EndInit() { }
        public BarAndDockingController(IContainer container) { container.Add(this); }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        public object AppearancesBar { get; } = new object();
        public object PaintStyleName { get; set; }
    }
    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; }
        public bool LargeIcons { get; set; }
        public DefaultBoolean ScaleIcons { get; set; }
    }

    // The strip of one side of the form; the bars docked there are placed in it.
    public class BarDockControl : Control
    {
        public BarDockControl() { CausesValidation = false; AutoSize = true; Size = Size.Empty; }
        public BarManager Manager { get; set; }
        public BarDockStyle DockStyle { get { return Dock == System.Windows.Forms.DockStyle.Top ? BarDockStyle.Top : Dock == System.Windows.Forms.DockStyle.Bottom ? BarDockStyle.Bottom : Dock == System.Windows.Forms.DockStyle.Left ? BarDockStyle.Left : Dock == System.Windows.Forms.DockStyle.Right ? BarDockStyle.Right : BarDockStyle.None; } }
        public override Size GetPreferredSize(Size proposed)
        {
            int w = 0, h = 0;
            foreach (Control c in Controls) if (c.Visible) { w += c.Width; h += c.Height; }
            bool horizontal = Dock == System.Windows.Forms.DockStyle.Top || Dock == System.Windows.Forms.DockStyle.Bottom;
            return horizontal ? new Size(Parent == null ? w : Parent.ClientSize.Width, h) : new Size(Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Width).DefaultIfEmpty(0).Max(), Parent == null ? h : Parent.ClientSize.Height);
        }
    }
    public class StandaloneBarDockControl : BarDockControl { }


    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public Bar this[string barName] { get { return this.FirstOrDefault(b => b.BarName == barName); } }
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) if (!Contains(b)) Add(b); }
        // A bar built with this manager is already in the list: its index comes back.
        public new int Add(Bar bar) { if (!Contains(bar)) base.Add(bar); return IndexOf(bar); }
        protected override void InsertItem(int index, Bar item) { item.Manager = manager; base.InsertItem(index, item); manager.Changed(); }
        protected override void RemoveItem(int index) { Bar b = this[index]; base.RemoveItem(index); b.DisposeStrip(); manager.Changed(); }
    }

    public class BarItems : Collection<BarItem>
    {
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public BarItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) if (!Contains(i)) Add(i); }
        protected override void InsertItem(int index, BarItem item) { item.Manager = manager; base.InsertItem(index, item); }
    }

    // Owns the bars and items of a form and builds their tool strips.
    public class BarManager : Component, ISupportInitialize
    {
        static readonly List<BarManager> managers = new List<BarManager>();
        Control form;
        bool initializing, built;
        int updateCount;
        BarManager mergedChild;

        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); managers.Add(this); if (filter == null) Application.AddMessageFilter(filter = new ShortcutFilter()); }
        static ShortcutFilter filter;

        // Key presses in the active form (or its active MDI child) reach the shortcuts of its bar items.
        class ShortcutFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != 0x100 && m.Msg != 0x104) return false;
                Keys key = (Keys)((int)(long)m.WParam & 0xFFFF) | Control.ModifierKeys;
                Form active = System.Windows.Forms.Form.ActiveForm;
                if (active == null) return false;
                Form child = active.ActiveMdiChild;
                foreach (BarManager bm in managers.ToList())
                    if ((bm.form == child && child != null) || bm.form == active) if (bm.ProcessShortcut(key)) return true;
                return false;
            }
        }
        public BarManager(IContainer container) : this() { container.Add(this); }

        public Bars Bars { get; }
        public BarItems Items { get; }
        public DevExpress.XtraBars.Helpers.Docking.BarDockControls DockControls { get; } = new DevExpress.XtraBars.Helpers.Docking.BarDockControls();
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public BarAndDockingController Controller { get; set; }
        public object DockManager { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool CloseButtonAffectAllTabs { get; set; }
        public bool ShowFullMenus { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public bool ShowShortcutInScreenTips { get; set; } = true;
        /// <summary>
        /// AutoSaveInRegistry and RegistryPath are only stored in this stub. DevExpress, when
        /// AutoSaveInRegistry is set, saves the bar layout under RegistryPath and restores it from
        /// there on its own.
        /// </summary>
        public bool AutoSaveInRegistry { get; set; }
        public string RegistryPath { get; set; } = "";
        public bool TransparentEditors { get; set; }
        /// <summary>
        /// In this stub IsCustomizing is always false, and ShowCustomizationForm below does
        /// nothing. In DevExpress that method opens the customization window, and IsCustomizing is
        /// true while the window is shown.
        /// </summary>
        public bool IsCustomizing { get { return false; } }
        public BarItemLink PressedLink { get; internal set; }
        public ToolTipController ToolTipController { get; set; }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        public event BarManagerMergeEventHandler Merge;
        public event BarManagerMergeEventHandler UnMerge;
        public event ShortcutItemClickEventHandler ShortcutItemClick;
        public event ShowToolbarsContextMenuEventHandler ShowToolbarsContextMenu;
        public event CreateCustomizationFormEventHandler CreateCustomizationForm;
        public event EventHandler StartCustomization;
        public event EventHandler EndCustomization;
        public event EventHandler HighlightedLinkChanged;

        public Control Form
        {
            get { return form; }
            set
            {
                if (form is Form) ((Form)form).MdiChildActivate -= OnMdiChildActivate;
                form = value;
                if (form is Form) ((Form)form).MdiChildActivate += OnMdiChildActivate;
                Build();
            }
        }

        public int GetNewItemId() { return MaxItemId++; }
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Build(); }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; if (updateCount == 0) Build(); }
        public void CancelUpdate() { if (updateCount > 0) updateCount--; }
        public void ForceInitialize() { if (!built) Build(); }
        public void ForceLinkCreate() { if (!built) Build(); }
        public void RefreshLinks() { Build(); }

        internal void Changed() { if (!initializing && updateCount == 0 && built) Build(); }

        // Puts every bar's strip into the dock control of its side (or the form when there is none).
        internal void Build()
        {
            if (initializing || updateCount > 0 || form == null) return;
            built = true;
            foreach (Bar bar in Bars)
            {
                ToolStrip strip = bar.BuildStrip();
                // In this stub a bar whose dock style is None or Standalone is put in the top dock
                // control. In DevExpress such a bar floats, or sits in the
                // StandaloneBarDockControl it is assigned to.
                Control host = DockControls[bar == StatusBar ? BarDockStyle.Bottom : bar.DockStyle == BarDockStyle.None || bar.DockStyle == BarDockStyle.Standalone ? BarDockStyle.Top : bar.DockStyle];
                if (host == null) host = DockControls.FirstOrDefault(c => c.Dock == DockStyle.Top) ?? form;
                strip.Dock = bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : bar == StatusBar || bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                if (strip.Parent != host) host.Controls.Add(strip);
                strip.Visible = bar.Visible && !bar.OptionsBar.Hidden;
            }
            // Rows: the lower DockRow sits nearer the form's edge (docking adds later controls inside).
            foreach (BarDockControl dc in DockControls)
            {
                List<Bar> here = Bars.Where(b => b.Strip != null && b.Strip.Parent == dc).OrderBy(b => b.DockRow).ThenBy(b => b.DockCol).ToList();
                for (int i = 0; i < here.Count; i++) dc.Controls.SetChildIndex(here[i].Strip, here.Count - 1 - i);
                dc.PerformLayout(); dc.Size = dc.GetPreferredSize(Size.Empty);
            }
        }

        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        internal void RaiseItemPress(ItemClickEventArgs e) { ItemPress?.Invoke(this, e); }

        internal bool ProcessShortcut(Keys key)
        {
            foreach (BarItem item in Items.ToList())
            {
                if (item.ItemShortcut == null || !item.ItemShortcut.IsExist || item.ItemShortcut.Key != key || !item.Enabled) continue;
                ShortcutItemClickEventArgs se = new ShortcutItemClickEventArgs(item, item.ItemShortcut);
                ShortcutItemClick?.Invoke(this, se);
                if (!se.Cancel) item.PerformClick();
                return true;
            }
            return false;
        }

        // An activated MDI child with a bar manager of its own is merged into this manager.
        void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form active = ((Form)form).ActiveMdiChild;
            BarManager child = active == null ? null : managers.FirstOrDefault(m => m.form == active);
            if (child == mergedChild) return;
            if (mergedChild != null) UnMerge?.Invoke(this, new BarManagerMergeEventArgs(this, mergedChild));
            mergedChild = child;
            if (child == null) return;
            active.FormClosed -= OnMergedChildClosed;
            active.FormClosed += OnMergedChildClosed;
            // This stub only raises Merge with the parent and child managers and adds no links
            // itself, so a Merge handler has to call Bar.Merge. DevExpress also merges the child
            // form's bars into the parent's bars by itself when the child is activated.
            Merge?.Invoke(this, new BarManagerMergeEventArgs(this, child));
        }

        void OnMergedChildClosed(object sender, FormClosedEventArgs e)
        {
            if (mergedChild == null || mergedChild.form != sender) return;
            BarManager child = mergedChild;
            mergedChild = null;
            UnMerge?.Invoke(this, new BarManagerMergeEventArgs(this, child));
        }

        /// <summary>
        /// The layout written here holds only each bar's name, visibility, dock style, row and
        /// column, and RestoreLayout matches bars by name. DevExpress writes a fuller layout of its
        /// own that also records each bar's item links.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile) { LayoutXml().Save(xmlFile); }
        public void SaveLayoutToStream(System.IO.Stream stream) { LayoutXml().Save(stream); }
        public void SaveToXml(string xmlFile) { SaveLayoutToXml(xmlFile); }
        XElement LayoutXml()
        {
            return new XElement("BarManager", Bars.Select(b => new XElement("Bar", new XAttribute("Name", b.BarName ?? ""), new XAttribute("Visible", b.Visible), new XAttribute("DockStyle", b.DockStyle), new XAttribute("DockRow", b.DockRow), new XAttribute("DockCol", b.DockCol))));
        }
        public void RestoreLayoutFromXml(string xmlFile) { RestoreLayout(XElement.Load(xmlFile)); }
        public void RestoreLayoutFromStream(System.IO.Stream stream) { RestoreLayout(XElement.Load(stream)); }
        public void RestoreFromXml(string xmlFile) { RestoreLayoutFromXml(xmlFile); }
        void RestoreLayout(XElement root)
        {
            foreach (XElement e in root.Elements("Bar"))
            {
                Bar b = Bars[(string)e.Attribute("Name")];
                if (b == null) continue;
                b.Visible = (bool)e.Attribute("Visible");
                b.DockStyle = (BarDockStyle)Enum.Parse(typeof(BarDockStyle), (string)e.Attribute("DockStyle"));
                b.DockRow = (int)e.Attribute("DockRow"); b.DockCol = (int)e.Attribute("DockCol");
            }
            Changed();
        }
        /// <summary>
        /// ShowToolBarsPopup does nothing in this stub, unlike DevExpress, where it shows the menu
        /// of toolbars. ShowToolbarsContextMenu, CreateCustomizationForm, StartCustomization and
        /// EndCustomization are never raised here.
        /// </summary>
        public void ShowToolBarsPopup() { }
        // A right click on the control shows the pop-up menu there.
        public void SetPopupContextMenu(Control control, PopupMenu menu) { control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) menu.ShowPopup(control.PointToScreen(e.Location)); }; }
        public void ShowCustomizationForm() { }
        public BarManagerCategory GetCategory(string name) { return Categories[name]; }
        public static BarManager FindManager(Control control) { Form f = control == null ? null : control.FindForm(); return managers.FirstOrDefault(m => m.form == f); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { managers.Remove(this); foreach (Bar b in Bars) b.DisposeStrip(); }
            base.Dispose(disposing);
        }
    }

    public class BarOptions
    {
        /// <summary>
        /// UseWholeRow, MultiLine and DrawSizeGrip are only stored in this stub. In DevExpress a
        /// UseWholeRow bar stretches across its whole dock row, and a MultiLine bar wraps its links
        /// onto further lines.
        /// </summary>
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool MultiLine { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool AllowRename { get; set; }
        public bool AllowDelete { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
        public BarState BarState { get; set; }
        public bool AllowCollapse { get; set; }
        bool hidden;
        internal Bar Owner;
        public bool Hidden { get { return hidden; } set { hidden = value; if (Owner != null) Owner.UpdateVisible(); } }
    }

    // Links of one bar, sub-menu or pop-up menu; a link shows an item there.
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal Action OnChanged;
        // An item linked without a manager belongs to the manager of the bar or menu it is linked in.
        internal void Adopt(BarManager manager) { if (manager != null) foreach (BarItemLink l in this) if (l.Item.Manager == null) l.Item.Manager = manager; }
        public BarItemLink Add(BarItem item) { BarItemLink l = new BarItemLink(item); base.Add(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { BarItemLink l = Add(item); l.BeginGroup = beginGroup; return l; }
        public BarItemLink Insert(int index, BarItem item) { BarItemLink l = new BarItemLink(item); base.Insert(index, l); return l; }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        public void Remove(BarItem item) { foreach (BarItemLink l in this.Where(x => x.Item == item).ToList()) base.Remove(l); }
        public BarItemLink this[string itemName] { get { return this.FirstOrDefault(l => l.Item.Name == itemName); } }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); OnChanged?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged?.Invoke(); }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) : this(item, beginGroup) { }
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool mostRecentlyUsed, BarItem item, bool beginGroup) : this(item, beginGroup) { }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width) : this(item, beginGroup) { Caption = caption; Visible = visible; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, BarItemPaintStyle paintStyle) : this(userDefine, item, caption, beginGroup, mostRecentlyUsed, visible, width) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle) : this(userDefine, item, caption, beginGroup, mostRecentlyUsed, visible, width) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip, bool isFromMerge) : this(userDefine, item, caption, beginGroup, mostRecentlyUsed, visible, width) { PaintStyle = paintStyle; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public string Caption { get; } = "";
        public bool Visible { get; } = true;
        public BarItemPaintStyle PaintStyle { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo i in infos)
            {
                Add(i);
                BarItemLink l = links.Add(i.Item, i.BeginGroup);
                l.visible = i.Visible;
                if (!string.IsNullOrEmpty(i.Caption)) l.Caption = i.Caption;
            }
        }
    }

    public class BarItemLink
    {
        string caption;
        internal bool visible = true;
        internal ToolStripItem StripItem;
        internal bool Merged;
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        // An empty link caption is none of its own: the link shows its item's caption.
        public string Caption { get { return string.IsNullOrEmpty(caption) ? Item.Caption : caption; } set { caption = value; if (StripItem != null) StripItem.Text = Caption; } }
        public bool BeginGroup { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (StripItem != null) StripItem.Visible = value && Item.VisibleNow; } }
        public bool Enabled { get { return Item.Enabled; } }
        public BarItemPaintStyle PaintStyle { get; set; }
        public int Width { get; set; }
        public object Data { get; set; }
        public BarItemLink OwnerItemLink { get; internal set; }
        public Rectangle Bounds { get { return StripItem == null ? Rectangle.Empty : StripItem.Bounds; } }
        public Rectangle ScreenBounds { get { return StripItem == null || StripItem.Owner == null ? Rectangle.Empty : StripItem.Owner.RectangleToScreen(StripItem.Bounds); } }
        public bool IsLinkInMenu { get { return StripItem != null && StripItem.Owner is ToolStripDropDown; } }
        public void Focus() { if (StripItem != null) StripItem.Select(); }
        public void ShowPopup() { ToolStripDropDownItem d = StripItem as ToolStripDropDownItem; if (d != null) d.ShowDropDown(); }
    }

    public class Bar : Component
    {
        string text;
        bool visible = true;
        readonly List<BarItemLink> mergedLinks = new List<BarItemLink>();
        internal ToolStrip Strip;

        public Bar() { ItemLinks.OnChanged = () => { ItemLinks.Adopt(Manager); Manager?.Changed(); }; LinksPersistInfo = new LinksInfo(ItemLinks); OptionsBar.Owner = this; }
        public Bar(BarManager manager) : this(manager, "") { }
        public Bar(BarManager manager, string name) : this() { BarName = name; manager.Bars.Add(this); }

        public BarManager Manager { get; set; }
        public string BarName { get; set; } = "";
        public string Text { get { return text ?? BarName; } set { text = value; if (Strip != null) Strip.Text = Text; } }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockRow { get; set; }
        public int DockCol { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public bool IsMainMenu { get { return Manager != null && Manager.MainMenu == this; } }
        public bool IsStatusBar { get { return Manager != null && Manager.StatusBar == this; } }
        public object StandaloneBarDockControl { get; set; }
        public object Appearance { get; } = new AppearanceObject();
        public int BarItemHorzIndent { get; set; }
        public int BarItemVertIndent { get; set; }
        public bool Visible { get { return visible; } set { visible = value; UpdateVisible(); } }
        public bool IsMerged { get { return mergedLinks.Count > 0; } }

        internal void UpdateVisible() { if (Strip != null) Strip.Visible = visible && !OptionsBar.Hidden; }

        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (BarItem i in items) ItemLinks.Add(i); }
        public void ApplyDockRowCol() { Manager?.Changed(); }
        public void Reset() { UnMerge(); Manager?.Changed(); }

        // Adds the links of another bar at the end of this one until UnMerge.
        // The bars are laid out again once, after all the links are added or removed.
        public void Merge(Bar bar)
        {
            Manager?.BeginUpdate();
            foreach (BarItemLink l in bar.ItemLinks.ToList())
            {
                BarItemLink m = ItemLinks.Add(l.Item, l.BeginGroup);
                m.Merged = true; m.visible = l.Visible;
                mergedLinks.Add(m);
            }
            Manager?.EndUpdate();
        }
        public void UnMerge()
        {
            if (mergedLinks.Count == 0) return;
            Manager?.BeginUpdate();
            foreach (BarItemLink l in mergedLinks) ItemLinks.Remove(l);
            mergedLinks.Clear();
            Manager?.EndUpdate();
        }

        internal ToolStrip BuildStrip()
        {
            if (Strip == null)
            {
                Strip = IsMainMenu ? new MenuStrip() : IsStatusBar ? new StatusStrip() : new ToolStrip();
                Strip.Tag = this;
            }
            Strip.Text = Text;
            Strip.SuspendLayout();
            Strip.Items.Clear();
            BarItem.FillStrip(Strip.Items, ItemLinks, IsMainMenu);
            Strip.ResumeLayout();
            return Strip;
        }
        internal void DisposeStrip() { if (Strip != null) { Strip.Dispose(); Strip = null; } }
    }

    // Base of the bar items: a caption, a glyph, visibility and the ItemClick event.
    public class BarItem : Component
    {
        string caption = "", name;
        bool enabled = true;
        BarItemVisibility visibility;
        readonly List<BarItemLink> links = new List<BarItemLink>();

        public BarItem() { }
        public BarManager Manager { get; set; }
        public virtual string Name { get { return name ?? (Site != null ? Site.Name : ""); } set { name = value; } }
        public string Caption { get { return caption; } set { caption = value ?? ""; foreach (BarItemLink l in links) if (l.StripItem != null) l.StripItem.Text = l.Caption; } }
        public bool Enabled { get { return enabled; } set { enabled = value; foreach (BarItemLink l in links) if (l.StripItem != null) l.StripItem.Enabled = value; } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; foreach (BarItemLink l in links) if (l.StripItem != null) l.StripItem.Visible = l.Visible && VisibleNow; } }
        internal bool VisibleNow { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }
        public int Id { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public string Hint { get; set; } = "";
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public BarManagerCategory Category { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemBorderStyle Border { get; set; }
        public int Width { get; set; }
        public bool AllowRightClickInMenu { get; set; } = true;
        public string ShortcutKeyDisplayString { get; set; } = "";
        public Shortcut ShortCut { get { return (Shortcut)ItemShortcut.Key; } set { ItemShortcut = new BarShortcut(value); } }
        public BarItemEventFireMode ItemClickFireMode { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject ItemAppearance { get { return Appearance; } }
        public string Description { get; set; } = "";
        public IList<BarItemLink> Links { get { return links; } }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        /// <summary>
        /// ItemDoubleClick is never raised in this stub, unlike DevExpress, which raises it when a
        /// link of the item is double-clicked.
        /// </summary>
        public event ItemClickEventHandler ItemDoubleClick;

        // Raises ItemClick on the item and its manager, as a click on its link does.
        public virtual void PerformClick() { PerformClick(links.FirstOrDefault()); }
        internal virtual void PerformClick(BarItemLink link)
        {
            if (!enabled) return;
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, e);
            Manager?.RaiseItemPress(e);
            OnClick(e);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        protected virtual void OnClick(ItemClickEventArgs e) { }
        public void Refresh() { Manager?.Changed(); }
        public void ResetSuperTip() { SuperTip = null; }

        // The strip item that shows one link of this item (in a menu when inMenu).
        internal virtual ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            t.Click += (s, e) => PerformClick(link);
            return t;
        }

        internal static void FillStrip(ToolStripItemCollection target, BarItemLinkCollection links, bool inMenu)
        {
            foreach (BarItemLink link in links)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                ToolStripItem t = link.Item.CreateStripItem(link, inMenu);
                if (!(t is ToolStripControlHost)) t.Text = link.Caption; // an edit item hosts its editor: the caption is not its value
                // Only Glyph reaches the strip item, so an item that sets only ImageIndex shows no
                // image in this stub. DevExpress would take that image from the manager's Images.
                t.Image = link.Item.Glyph;
                t.Enabled = link.Item.Enabled;
                t.Visible = link.Visible && link.Item.VisibleNow;
                t.ToolTipText = link.Item.SuperTip != null ? link.Item.SuperTip.ToString() : link.Item.Hint;
                t.Tag = link;
                if (t is ToolStripMenuItem && link.Item.ItemShortcut != null && link.Item.ItemShortcut.IsExist) ((ToolStripMenuItem)t).ShortcutKeyDisplayString = link.Item.ItemShortcut.ToString();
                link.StripItem = t;
                if (!link.Item.links.Contains(link)) link.Item.links.Add(link);
                target.Add(t);
            }
        }
    }

    public class BarBaseButtonItem : BarItem
    {
        bool down;
        public event ItemClickEventHandler DownChanged;
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down
        {
            get { return down; }
            set
            {
                if (down == value) return;
                down = value;
                foreach (BarItemLink l in Links) { ToolStripButton b = l.StripItem as ToolStripButton; if (b != null) b.Checked = value; ToolStripMenuItem m = l.StripItem as ToolStripMenuItem; if (m != null) m.Checked = value; }
                DownChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; manager.Items.Add(this); }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonItem(BarManager manager, string caption, int imageIndex, BarShortcut shortcut) : this(manager, caption, imageIndex) { ItemShortcut = shortcut; }
        public PopupControl DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool DropDownEnabled { get; set; } = true;
        protected override void OnClick(ItemClickEventArgs e)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
            if (ActAsDropDown && DropDownControl != null) DropDownControl.ShowPopup(Cursor.Position);
        }
    }

    public class BarLargeButtonItem : BarButtonItem { }

    public class BarCheckItem : BarBaseButtonItem
    {
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) { manager.Items.Add(this); }
        public BarCheckItem(BarManager manager, bool isChecked) : this(manager) { Checked = isChecked; }
        public event ItemClickEventHandler CheckedChanged { add { DownChanged += value; } remove { DownChanged -= value; } }
        public bool Checked { get { return Down; } set { Down = value; } }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        protected override void OnClick(ItemClickEventArgs e) { Checked = !Checked; }
    }
    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public class BarStaticItem : BarItem
    {
        public BarStaticItem() { }
        public BarStaticItem(BarManager manager, string caption) { Caption = caption; manager.Items.Add(this); }
        public string Text { get { return Caption; } set { Caption = value; } }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public StringAlignment TextAlignment { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        internal override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            if (inMenu) return base.CreateStripItem(link, inMenu);
            ToolStripStatusLabel l = new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring, TextAlign = ContentAlignment.MiddleLeft };
            l.Click += (s, e) => PerformClick(link);
            return l;
        }
    }

    public class BarCustomContainerItem : BarItem
    {
        public BarCustomContainerItem() { ItemLinks.OnChanged = () => { ItemLinks.Adopt(Manager); Manager?.Changed(); }; LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public event EventHandler GetItemData;
        public BarMenuAppearance MenuAppearance { get; } = new BarMenuAppearance();
        public bool ShowNavigationHeader { get; set; }
        public int MenuBarWidth { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (BarItem i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
        public void RemoveLink(BarItemLink link) { ItemLinks.Remove(link); }
        public BarItemLink InsertItem(BarItemLink before, BarItem item) { int i = before == null ? ItemLinks.Count : ItemLinks.IndexOf(before); return ItemLinks.Insert(i < 0 ? ItemLinks.Count : i, item); }
        internal override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownOpening += (s, e) =>
            {
                GetItemData?.Invoke(this, EventArgs.Empty);
                Popup?.Invoke(this, EventArgs.Empty);
                t.DropDownItems.Clear();
                FillStrip(t.DropDownItems, ItemLinks, true);
            };
            t.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            FillStrip(t.DropDownItems, ItemLinks, true);
            return t;
        }
    }
    public class BarMenuAppearance { public AppearanceObject Menu { get; } = new AppearanceObject(); public AppearanceObject SideStrip { get; } = new AppearanceObject(); }

    public class BarSubItem : BarCustomContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Caption = caption; manager.Items.Add(this); }
        public BarSubItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
    }

    public class BarLinkContainerItem : BarCustomContainerItem { }
    /// <summary>
    /// In this stub Strings and ItemIndex do not reach the drop-down, which shows ItemLinks only,
    /// and ListItemClick is never raised. A DevExpress BarListItem lists its Strings as entries and
    /// raises ListItemClick with the index of the chosen one.
    /// </summary>
    public class BarListItem : BarLinkContainerItem
    {
        public List<string> Strings { get; } = new List<string>();
        public int ItemIndex { get; set; } = -1;
        public event ListItemClickEventHandler ListItemClick;
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);
    public class ListItemClickEventArgs : EventArgs { public ListItemClickEventArgs(int index) { Index = index; } public int Index { get; } }

    // The open MDI children as menu entries; clicking one activates it.
    public class BarMdiChildrenListItem : BarLinkContainerItem
    {
        internal override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownItems.Add(new ToolStripMenuItem(""));
            t.DropDownOpening += (s, e) =>
            {
                t.DropDownItems.Clear();
                Form f = Manager == null ? null : Manager.Form as Form;
                if (f != null) foreach (Form child in f.MdiChildren) { Form c = child; ToolStripMenuItem m = new ToolStripMenuItem(c.Text) { Checked = c == f.ActiveMdiChild }; m.Click += (s2, e2) => c.Activate(); t.DropDownItems.Add(m); }
            };
            return t;
        }
    }

    // The bars of the manager as check entries; checking one shows its bar.
    public class BarToolbarsListItem : BarLinkContainerItem
    {
        /// <summary>
        /// ShowCustomizationItem is only stored in this stub. In DevExpress it adds an entry that
        /// opens the customization window below the list of toolbars.
        /// </summary>
        public bool ShowCustomizationItem { get; set; } = true;
        internal override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownItems.Add(new ToolStripMenuItem(""));
            t.DropDownOpening += (s, e) =>
            {
                t.DropDownItems.Clear();
                if (Manager != null) foreach (Bar bar in Manager.Bars) { Bar b = bar; ToolStripMenuItem m = new ToolStripMenuItem(b.Text) { Checked = b.Visible }; m.Click += (s2, e2) => b.Visible = !b.Visible; t.DropDownItems.Add(m); }
            };
            return t;
        }
    }
    public class BarDockPanelsListItem : BarLinkContainerItem { public bool ShowDockPanels { get; set; } = true; public bool ShowToolbars { get; set; } }

    // An editor on a bar; its value is EditValue.
    public class BarEditItem : BarItem
    {
        object editValue;
        RepositoryItem edit;
        public BarEditItem() { }
        public BarEditItem(BarManager manager, RepositoryItem edit) { Edit = edit; manager.Items.Add(this); }
        public RepositoryItem Edit { get { return edit; } set { edit = value; } }
        public event EventHandler EditValueChanged;
        public event EventHandler ShowingEditor;
        public event ItemClickEventHandler ShownEditor;
        public event ItemClickEventHandler HiddenEditor;
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (BarItemLink l in Links) { ToolStripControlHost h = l.StripItem as ToolStripControlHost; if (h != null && h.Control is DevExpress.XtraEditors.BaseEdit && !Equals(((DevExpress.XtraEditors.BaseEdit)h.Control).EditValue, value)) ((DevExpress.XtraEditors.BaseEdit)h.Control).EditValue = value; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public int EditHeight { get; set; }
        public bool CanOpenEdit { get; set; } = true;
        public bool AutoFillWidth { get; set; }
        public int EditWidth { get { return Width; } set { Width = value; } }
        internal override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            DevExpress.XtraEditors.BaseEdit editor = edit == null ? new DevExpress.XtraEditors.TextEdit() : edit.CreateEditor();
            if (edit != null) { editor.Properties.Assign(edit); CopyItems(edit, editor.Properties); }
            editor.EditValue = editValue;
            editor.Width = Width > 0 ? Width : 120;
            // The editor's events are the repository item's events too.
            editor.EditValueChanging += (s, e) => edit?.RaiseEditValueChanging(editor, e);
            editor.EditValueChanged += (s, e) => { EditValue = editor.EditValue; edit?.RaiseEditValueChanged(editor, e); };
            DevExpress.XtraEditors.ButtonEdit be = editor as DevExpress.XtraEditors.ButtonEdit;
            RepositoryItemButtonEdit rbe = edit as RepositoryItemButtonEdit;
            if (be != null && rbe != null) { be.ButtonClick += (s, e) => rbe.RaiseButtonClick(editor, e); be.ButtonPressed += (s, e) => rbe.RaiseButtonPressed(editor, e); }
            return new ToolStripControlHost(editor) { AutoSize = false, Width = editor.Width, Height = 22 };
        }
        static void CopyItems(RepositoryItem from, RepositoryItem to)
        {
            RepositoryItemComboBox a = from as RepositoryItemComboBox, b = to as RepositoryItemComboBox;
            if (a != null && b != null) { b.Items.Clear(); foreach (object o in a.Items) b.Items.Add(o); b.TextEditStyle = a.TextEditStyle; }
            RepositoryItemSpinEdit sa = from as RepositoryItemSpinEdit, sb = to as RepositoryItemSpinEdit;
            if (sa != null && sb != null) { sb.MinValue = sa.MinValue; sb.MaxValue = sa.MaxValue; sb.Increment = sa.Increment; sb.IsFloatValue = sa.IsFloatValue; }
        }
    }

    public class PopupControl : Component
    {
        public BarManager Manager { get; set; }
        public virtual void ShowPopup(Point p) { }
        public virtual void HidePopup() { }
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public event CancelEventHandler BeforePopup;
        protected void OnPopup() { Popup?.Invoke(this, EventArgs.Empty); }
        protected void OnCloseUp() { CloseUp?.Invoke(this, EventArgs.Empty); }
        protected bool OnBeforePopup() { CancelEventArgs e = new CancelEventArgs(); BeforePopup?.Invoke(this, e); return !e.Cancel; }
    }

    // A context menu made of item links, shown on a ContextMenuStrip.
    public class PopupMenu : PopupControl
    {
        ContextMenuStrip menu;
        public PopupMenu() { ItemLinks.OnChanged = () => { }; LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public string Name { get; set; } = "";
        public bool Visible { get { return menu != null && menu.Visible; } }
        public BarMenuAppearance MenuAppearance { get; } = new BarMenuAppearance();
        /// <summary>
        /// ShowCaption and MenuCaption are only stored, so the ContextMenuStrip shows no caption.
        /// In DevExpress a menu with ShowCaption set draws MenuCaption as a header above its links.
        /// </summary>
        public bool ShowCaption { get; set; }
        public string MenuCaption { get; set; } = "";
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (BarItem i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }
        public override void ShowPopup(Point p)
        {
            if (!OnBeforePopup()) return;
            if (menu == null) { menu = new ContextMenuStrip(); menu.Closed += (s, e) => OnCloseUp(); }
            OnPopup();
            menu.Items.Clear();
            BarItem.FillStrip(menu.Items, ItemLinks, true);
            menu.Show(p);
        }
        public void ShowPopup(BarManager manager, Point p) { Manager = manager; ShowPopup(p); }
        public override void HidePopup() { if (menu != null) menu.Close(); }
        protected override void Dispose(bool disposing) { if (disposing && menu != null) menu.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraBars.Helpers.Docking
{
    using System.Linq;
    using DevExpress.XtraBars;
    public class BarDockControls : System.Collections.ObjectModel.Collection<BarDockControl>
    {
        public void AddRange(BarDockControl[] items) { foreach (BarDockControl c in items) Add(c); }
        public new int Add(BarDockControl item) { base.Add(item); return Count - 1; }
        public BarDockControl this[BarDockStyle style] { get { return this.FirstOrDefault(c => c.DockStyle == style); } }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info, Form alertForm) { Info = info; AlertForm = alertForm; }
        public AlertInfo Info { get; }
        public Form AlertForm { get; }
    }
    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public AlertInfo(string caption, string text, Image image) : this(caption, text) { Image = image; }
        public AlertInfo(string caption, string text, string hotTrackedText) : this(caption, text) { HotTrackedText = hotTrackedText; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public string HotTrackedText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    // A small window in a screen corner that closes by itself after AutoFormDelay.
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container.Add(this); }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public int AutoFormDelay { get; set; } = 7000;
        public bool AllowHtmlText { get; set; }
        public bool ShowPinButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public event AlertClickEventHandler AlertClick;
        public void Show(Form owner, string caption, string text) { Show(owner, new AlertInfo(caption, text)); }
        public void Show(Form owner, string caption, string text, Image image) { Show(owner, new AlertInfo(caption, text, image)); }
        public void Show(Form owner, string caption, string text, string hotTrackedText) { Show(owner, new AlertInfo(caption, text, hotTrackedText)); }
        /// <summary>
        /// In this stub the alert is a plain tool window holding only the caption and the text. The
        /// image, the hot-tracked text, AllowHtmlText, ShowPinButton and ShowCloseButton are
        /// ignored. DevExpress draws the image, the pin button and the close button in its alert
        /// window.
        /// </summary>
        public void Show(Form owner, AlertInfo info)
        {
            Form f = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(280, 110), Text = info.Caption ?? "" };
            Label l = new Label { Dock = DockStyle.Fill, Text = info.Text ?? "", Padding = new Padding(6) };
            l.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info, f));
            f.Controls.Add(l);
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft ? wa.Left : wa.Right - f.Width, FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? wa.Top : wa.Bottom - f.Height);
            Timer t = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            t.Tick += (s, e) => { t.Dispose(); f.Close(); };
            f.FormClosed += (s, e) => t.Dispose();
            f.Show(owner);
            t.Start();
        }
    }
}
