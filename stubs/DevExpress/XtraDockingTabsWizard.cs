// Stand-in for DevExpress.XtraBars.Docking, XtraTabbedMdi, XtraTab, XtraNavBar and XtraWizard: dock panels
// docked to the form's sides (shown and hidden, with the visibility events), MDI children as tabs, tab
// controls on a TabControl, a nav bar of link lists, and a wizard that steps through its pages.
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

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public class DockPanelCancelEventArgs : DockPanelEventArgs { public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { } public bool Cancel { get; set; } }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);
    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility, DockVisibility oldVisibility) : base(panel) { Visibility = visibility; OldVisibility = oldVisibility; }
        public DockVisibility Visibility { get; }
        public DockVisibility OldVisibility { get; }
    }

    public class ControlContainer : Panel { }

    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
    }

    // A side panel of the form with a caption strip; Show and Hide change its Visibility.
    public class DockPanel : Panel
    {
        DockVisibility visibility = DockVisibility.Visible;
        DockingStyle dockStyle = DockingStyle.Left;
        readonly Label caption = new Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };
        readonly Button close = new Button { Dock = System.Windows.Forms.DockStyle.Right, Width = 18, Text = "x", FlatStyle = FlatStyle.Flat };

        public DockPanel()
        {
            Size = new Size(200, 200);
            caption.Controls.Add(close);
            close.Click += (s, e) => Close();
            base.Controls.Add(caption);
        }
        public DockManager DockManager { get; internal set; }
        public Guid ID { get; set; } = Guid.NewGuid();
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public ControlContainer ControlContainer { get { return Controls.OfType<ControlContainer>().FirstOrDefault(); } }
        public override string Text { get { return base.Text; } set { base.Text = value; caption.Text = value; } }
        public string TabText { get; set; }
        public string Hint { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        public Image Image { get; set; }
        public Size FloatSize { get; set; }
        public Point FloatLocation { get; set; }
        public Size OriginalSize { get; set; }
        public bool Tabbed { get; set; }
        public bool FloatVertical { get; set; }
        public int Index { get { return Parent == null ? -1 : Parent.Controls.GetChildIndex(this); } }
        public DockPanel ParentPanel { get { return Parent as DockPanel; } }
        public DockPanel RootPanel { get { DockPanel p = this; while (p.ParentPanel != null) p = p.ParentPanel; return p; } }
        public int Count { get { return Controls.OfType<DockPanel>().Count(); } }
        public DockPanel this[int index] { get { return Controls.OfType<DockPanel>().ElementAt(index); } }
        public DockPanel ActiveChild { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DockPanelEventHandler ClosedPanel;
        public event DockPanelCancelEventHandler ClosingPanel;

        public new DockingStyle Dock
        {
            get { return dockStyle; }
            set
            {
                dockStyle = value;
                base.Dock = value == DockingStyle.Left ? System.Windows.Forms.DockStyle.Left : value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.None;
            }
        }
        public DockingStyle SavedDock { get; set; }

        /// <summary>
        /// In this stub AutoHide leaves the panel shown in its docked place, unlike DevExpress,
        /// where AutoHide collapses the panel to a tab at the form's edge that slides out when
        /// pointed at.
        /// </summary>
        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                DockVisibility old = visibility;
                visibility = value;
                Visible = value != DockVisibility.Hidden;
                VisibilityChangedEventArgs e = new VisibilityChangedEventArgs(this, value, old);
                VisibilityChanged?.Invoke(this, e);
                DockManager?.RaiseVisibilityChanged(e);
            }
        }
        // A docked panel keeps its place among the docked ones (their order lays them out); a floating one comes to the front.
        public new void Show() { Visibility = DockVisibility.Visible; if (Dock == DockingStyle.Float) BringToFront(); }
        public new void Hide() { Visibility = DockVisibility.Hidden; }
        public void Close()
        {
            DockPanelCancelEventArgs ce = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, ce); DockManager?.RaiseClosing(ce);
            if (ce.Cancel) return;
            Hide();
            ClosedPanel?.Invoke(this, new DockPanelEventArgs(this)); DockManager?.RaiseClosed(new DockPanelEventArgs(this));
        }
        public void DockTo(DockingStyle style) { Dock = style; }
        public void DockTo(DockPanel panel) { DockAsTab(panel); }
        // Put beside another panel, in its place on the form (this stand-in shows the two stacked).
        public void DockAsTab(DockPanel panel)
        {
            if (panel == null || panel == this) return;
            Control host = panel.Parent;
            if (host == null) return;
            Dock = panel.Dock;
            if (Parent != host) host.Controls.Add(this);
            host.Controls.SetChildIndex(this, host.Controls.GetChildIndex(panel));
        }
        /// <summary>
        /// In this stub MakeFloat does nothing and the panel stays docked, unlike DevExpress, where
        /// it undocks the panel into a floating window of its own.
        /// </summary>
        public void MakeFloat() { }
        public DockPanel AddPanel()
        {
            DockPanel p = new DockPanel { DockManager = DockManager, Dock = DockingStyle.Top };
            p.Controls.Add(new ControlContainer { Dock = System.Windows.Forms.DockStyle.Fill });
            Controls.Add(p); p.BringToFront();
            DockManager?.Panels.Add(p);
            return p;
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // A control added to the panel itself goes into its body, the control container.
            ControlContainer body = ControlContainer;
            if (body != null && e.Control != caption && !(e.Control is ControlContainer) && !(e.Control is DockPanel)) { body.Controls.Add(e.Control); return; }
            if (e.Control != caption && e.Control.Dock == System.Windows.Forms.DockStyle.Fill) e.Control.BringToFront();
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); caption.Text = Text; }
    }

    public class DockPanelCollection : Collection<DockPanel>
    {
        public DockPanel this[string name] { get { return this.FirstOrDefault(p => p.Name == name) ?? this.FirstOrDefault(p => p.Text == name); } }
        public DockPanel this[Guid id] { get { return this.FirstOrDefault(p => p.ID == id); } }
        public void AddRange(DockPanel[] panels) { foreach (DockPanel p in panels) if (!Contains(p)) Add(p); }
    }

    public class DockingOptions
    {
        public bool ShowCloseButton { get; set; } = true;
        public bool HideImmediatelyOnAutoHide { get; set; }
        public bool FloatOnDblClick { get; set; } = true;
        public bool AllowDockToCenter { get; set; }
    }

    // Keeps the dock panels of a form; AddPanel docks a new one to a side.
    public class DockManager : Component, ISupportInitialize
    {
        Control form;
        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }
        public Control Form { get { return form; } set { form = value; foreach (DockPanel p in RootPanels) Place(p); } }
        public DockPanelCollection Panels { get; } = new DockPanelCollection();
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public int Count { get { return Panels.Count; } }
        public DockPanel this[int index] { get { return Panels[index]; } }
        public DockPanelCollection HiddenPanels { get { DockPanelCollection c = new DockPanelCollection(); foreach (DockPanel p in Panels) if (p.Visibility == DockVisibility.Hidden) c.Add(p); return c; } }
        public DockPanel ActivePanel { get; set; }
        public object Images { get; set; }
        public BarAndDockingController Controller { get; set; }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public string[] TopZIndexControls { get; set; } = new string[0];
        public Control[] TopZIndexControlsList { get; set; }
        public object MenuManager { get; set; }
        public event DockPanelEventHandler ActivePanelChanged;
        public event DockPanelEventHandler ActiveChildChanged;
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event DockPanelEventHandler ClosedPanel;
        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler RegisterDockPanel;
        public event DockPanelEventHandler StartDocking;
        public event DockPanelEventHandler EndDocking;
        internal void RaiseVisibilityChanged(VisibilityChangedEventArgs e) { VisibilityChanged?.Invoke(this, e); }
        internal void RaiseClosed(DockPanelEventArgs e) { ClosedPanel?.Invoke(this, e); }
        internal void RaiseClosing(DockPanelCancelEventArgs e) { ClosingPanel?.Invoke(this, e); }
        public void BeginInit() { }
        public void EndInit() { foreach (DockPanel p in RootPanels) { p.DockManager = this; Place(p); } foreach (DockPanel p in Panels) p.DockManager = this; }
        /// <summary>
        /// In this stub BeginUpdate and EndUpdate do nothing and each change lays the form out at
        /// once, unlike DevExpress, where the changes between them are laid out together at
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }

        internal void Place(DockPanel p) { if (form != null && p.Parent == null) { form.Controls.Add(p); p.BringToFront(); } }

        public DockPanel AddPanel(DockingStyle dock)
        {
            DockPanel p = new DockPanel { DockManager = this, Dock = dock };
            p.Controls.Add(new ControlContainer { Dock = System.Windows.Forms.DockStyle.Fill });
            Panels.Add(p); RootPanels.Add(p);
            Place(p);
            RegisterDockPanel?.Invoke(this, new DockPanelEventArgs(p));
            return p;
        }
        public void RemovePanel(DockPanel panel) { Panels.Remove(panel); RootPanels.Remove(panel); if (panel.Parent != null) panel.Parent.Controls.Remove(panel); }
        public void SetActive(DockPanel panel) { ActivePanel = panel; ActivePanelChanged?.Invoke(this, new DockPanelEventArgs(panel)); ActiveChildChanged?.Invoke(this, new DockPanelEventArgs(panel)); }

        /// <summary>
        /// In this stub the saved layout holds only each panel's ID, name, visibility, dock style
        /// and size, in an element form of its own rather than the DevExpress layout format, so
        /// layouts saved by DevExpress are not read back here.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile) { LayoutXml().Save(xmlFile); }
        public void SaveLayoutToStream(System.IO.Stream stream) { LayoutXml().Save(stream); }
        XElement LayoutXml()
        {
            return new XElement("DockManager", Panels.Select(p => new XElement("Panel", new XAttribute("ID", p.ID), new XAttribute("Name", p.Name ?? ""), new XAttribute("Visibility", p.Visibility), new XAttribute("Dock", p.Dock), new XAttribute("Width", p.Width), new XAttribute("Height", p.Height))));
        }
        public void RestoreLayoutFromXml(string xmlFile) { RestoreLayout(XElement.Load(xmlFile)); }
        public void RestoreLayoutFromStream(System.IO.Stream stream) { RestoreLayout(XElement.Load(stream)); }
        void RestoreLayout(XElement root)
        {
            foreach (XElement e in root.Elements("Panel"))
            {
                DockPanel p = Panels[new Guid((string)e.Attribute("ID"))] ?? Panels[(string)e.Attribute("Name")];
                if (p == null) continue;
                p.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)e.Attribute("Dock"));
                p.Size = new Size((int)e.Attribute("Width"), (int)e.Attribute("Height"));
                p.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), (string)e.Attribute("Visibility"));
            }
        }
    }

    public class AutoHideContainer : Panel { }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraMdiTabPage
    {
        public XtraMdiTabPage(Form child) { MdiChild = child; }
        public Form MdiChild { get; }
        public string Text { get { return MdiChild.Text; } }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class XtraMdiTabPageCollection : Collection<XtraMdiTabPage>
    {
        public XtraMdiTabPage this[Form child] { get { return this.FirstOrDefault(p => p.MdiChild == child); } }
    }

    public class MdiTabPageEventArgs : EventArgs { public MdiTabPageEventArgs(XtraMdiTabPage page) { Page = page; } public XtraMdiTabPage Page { get; } }
    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    // Shows the MDI children of its parent as tabs above them; picking a tab activates its child.
    public class XtraTabbedMdiManager : Component
    {
        Form mdiParent;
        readonly TabControl strip = new TabControl { Dock = DockStyle.Top, Height = 22 };
        bool syncing;
        public XtraTabbedMdiManager() { strip.SelectedIndexChanged += (s, e) => { if (!syncing && strip.SelectedIndex >= 0 && strip.SelectedIndex < Pages.Count) Pages[strip.SelectedIndex].MdiChild.Activate(); }; }
        public XtraTabbedMdiManager(IContainer container) : this() { container.Add(this); }
        public XtraMdiTabPageCollection Pages { get; } = new XtraMdiTabPageCollection();
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public object Images { get; set; }
        public object Controller { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public object HeaderButtonsShowMode { get; set; }
        public event EventHandler SelectedPageChanged;
        public event MdiTabPageEventHandler PageAdded;
        public event MdiTabPageEventHandler PageRemoved;
        public XtraMdiTabPage SelectedPage
        {
            get { Form a = mdiParent == null ? null : mdiParent.ActiveMdiChild; return a == null ? null : Pages[a]; }
            set { if (value != null) value.MdiChild.Activate(); }
        }
        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null) { mdiParent.MdiChildActivate -= OnActivate; mdiParent.Controls.Remove(strip); }
                mdiParent = value;
                if (mdiParent != null) { mdiParent.MdiChildActivate += OnActivate; mdiParent.Controls.Add(strip); strip.BringToFront(); strip.Visible = false; }
            }
        }
        void OnActivate(object sender, EventArgs e)
        {
            Form active = mdiParent.ActiveMdiChild;
            if (active != null && Pages[active] == null)
            {
                XtraMdiTabPage page = new XtraMdiTabPage(active);
                // A tabbed child fills the area below the tabs.
                active.WindowState = FormWindowState.Maximized;
                Pages.Add(page);
                // The page now in front is announced too: the MDI parent raises no MdiChildActivate for it.
                active.FormClosed += (s, e2) => { Pages.Remove(page); Sync(); PageRemoved?.Invoke(this, new MdiTabPageEventArgs(page)); SelectedPageChanged?.Invoke(this, EventArgs.Empty); };
                active.TextChanged += (s, e2) => Sync();
                PageAdded?.Invoke(this, new MdiTabPageEventArgs(page));
            }
            Sync();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }
        void Sync()
        {
            syncing = true;
            try
            {
                strip.TabPages.Clear();
                foreach (XtraMdiTabPage p in Pages) strip.TabPages.Add(p.Text);
                XtraMdiTabPage sel = SelectedPage;
                if (sel != null) strip.SelectedIndex = Pages.IndexOf(sel);
                strip.Visible = Pages.Count > 0;
            }
            finally { syncing = false; }
        }
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InTabControlHeader }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// In this stub PageVisible is only stored and the tab stays on the strip, unlike
        /// DevExpress, where a false value hides the page's tab header.
        /// </summary>
        public bool PageVisible { get; set; } = true;
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
        public Image Image { get; set; }
        public string Tooltip { get; set; } = "";
        public new string Text { get { return base.Text; } set { base.Text = value; } }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return owner.Tabs.TabPages.Count; } }
        public XtraTabPage this[int index] { get { return (XtraTabPage)owner.Tabs.TabPages[index]; } }
        public XtraTabPage Add() { return Add(""); }
        public XtraTabPage Add(string text) { XtraTabPage p = new XtraTabPage { Text = text }; owner.Tabs.TabPages.Add(p); return p; }
        public void Add(XtraTabPage page) { owner.Tabs.TabPages.Add(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page) { owner.Tabs.TabPages.Insert(index, page); }
        public void Remove(XtraTabPage page) { owner.Tabs.TabPages.Remove(page); }
        public void RemoveAt(int index) { owner.Tabs.TabPages.RemoveAt(index); }
        public void Clear() { owner.Tabs.TabPages.Clear(); }
        public bool Contains(XtraTabPage page) { return owner.Tabs.TabPages.Contains(page); }
        public int IndexOf(XtraTabPage page) { return owner.Tabs.TabPages.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return owner.Tabs.TabPages.Cast<XtraTabPage>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // Tab pages on a TabControl; SelectedPageChanging may refuse a change.
    public class XtraTabControl : DevExpress.XtraEditors.BaseControl
    {
        internal readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };
        XtraTabPage lastPage;
        public XtraTabControl()
        {
            Size = new Size(300, 300);
            Controls.Add(Tabs);
            TabPages = new XtraTabPageCollection(this);
            Tabs.Selecting += (s, e) =>
            {
                TabPageChangingEventArgs ce = new TabPageChangingEventArgs(lastPage, e.TabPage as XtraTabPage);
                SelectedPageChanging?.Invoke(this, ce);
                e.Cancel = ce.Cancel;
            };
            Tabs.Selected += (s, e) =>
            {
                XtraTabPage prev = lastPage; lastPage = Tabs.SelectedTab as XtraTabPage;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, lastPage));
            };
            Tabs.ControlAdded += (s, e) => { if (lastPage == null) lastPage = Tabs.SelectedTab as XtraTabPage; };
        }
        public XtraTabPageCollection TabPages { get; }
        public bool IsLoading { get; private set; }
        public override void BeginInit() { IsLoading = true; }
        public override void EndInit() { IsLoading = false; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;
        public XtraTabPage SelectedTabPage { get { return Tabs.SelectedTab as XtraTabPage; } set { Tabs.SelectedTab = value; } }
        public int SelectedTabPageIndex { get { return Tabs.SelectedIndex; } set { Tabs.SelectedIndex = value; } }
        public TabHeaderLocation HeaderLocation { get { return (TabHeaderLocation)(int)Tabs.Alignment; } set { Tabs.Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top; } }
        public object HeaderOrientation { get; set; }
        /// <summary>
        /// In this stub ShowTabHeader is only stored and the headers always show, unlike
        /// DevExpress, where False hides the tab headers.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public object ClosePageButtonShowMode { get; set; }
        public object Images { get; set; }
        public DefaultBoolean MultiLine { get { return Tabs.Multiline ? DefaultBoolean.True : DefaultBoolean.False; } set { Tabs.Multiline = value == DefaultBoolean.True; } }
        public AppearanceObject AppearancePage { get; } = new AppearanceObject();
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Designer code adds pages to the control itself; they belong in the tab strip.
            if (e.Control is XtraTabPage) { Controls.Remove(e.Control); Tabs.TabPages.Add((XtraTabPage)e.Control); return; }
            base.OnControlAdded(e);
        }
    }
}

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
    public class NavBarGroupEventArgs : EventArgs { public NavBarGroupEventArgs(NavBarGroup group) { Group = group; } public NavBarGroup Group { get; } }
    public enum NavBarGroupStyle { Default, SmallIconsText, LargeIconsText, SmallIconsList, LargeIconsList, ControlContainer }

    // Common part of nav bar items and groups.
    public class NavElement : Component
    {
        string caption = "";
        bool visible = true;
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public string Name { get; set; } = "";
        public string Hint { get; set; } = "";
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        // A changed caption or visibility shows on the nav bars that show the element.
        internal virtual void OnChanged() { }
    }

    public class NavBarItem : NavElement
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public bool Enabled { get; set; } = true;
        internal readonly List<NavBarItemLink> Links = new List<NavBarItemLink>();
        internal override void OnChanged() { foreach (NavBarItemLink l in Links) l.Group?.NavBar?.ShowChanges(); }
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        internal void RaiseClicked(NavBarLinkEventArgs e) { LinkPressed?.Invoke(this, e); LinkClicked?.Invoke(this, e); }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get; set; } = true;
        public object Data { get; set; }
    }

    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup group) { this.group = group; }
        public NavBarItemLink Add(NavBarItem item) { NavBarItemLink l = new NavBarItemLink(item); Add(l); return l; }
        public void AddRange(NavBarItemLink[] links) { foreach (NavBarItemLink l in links) Add(l); }
        protected override void InsertItem(int index, NavBarItemLink item) { item.Group = group; item.Item.Links.Add(item); base.InsertItem(index, item); group.NavBar?.Rebuild(); }
        protected override void RemoveItem(int index) { this[index].Item.Links.Remove(this[index]); base.RemoveItem(index); group.NavBar?.Rebuild(); }
    }

    public class NavBarGroup : NavElement
    {
        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public NavBarControl NavBar { get; internal set; }
        /// <summary>
        /// In this stub Expanded is only stored, the links always show and GroupExpanded and
        /// GroupCollapsed are never raised, unlike DevExpress, where collapsing a group hides its
        /// links and raises those events.
        /// </summary>
        public bool Expanded { get; set; } = true;
        public NavBarGroupStyle GroupStyle { get; set; }
        public AppearanceObject AppearanceBackground { get; } = new AppearanceObject();
        public NavLinkCollection ItemLinks { get; }
        public NavBarItemLink AddItem() { NavBarItem i = new NavBarItem(); NavBar?.Items.Add(i); return ItemLinks.Add(i); }
        public Control ControlContainer { get; set; }
        public int GroupClientHeight { get; set; }
        internal override void OnChanged() { NavBar?.Rebuild(); }
    }

    public class NavGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavGroupCollection(NavBarControl owner) { this.owner = owner; }
        public NavBarGroup Add() { NavBarGroup g = new NavBarGroup(); Add(g); return g; }
        public void AddRange(NavBarGroup[] groups) { foreach (NavBarGroup g in groups) Add(g); }
        public NavBarGroup this[string caption] { get { return this.FirstOrDefault(g => g.Caption == caption || g.Name == caption); } }
        protected override void InsertItem(int index, NavBarGroup item) { item.NavBar = owner; base.InsertItem(index, item); owner.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); owner.Rebuild(); }
    }

    public class OptionsNavPane { public int ExpandedWidth { get; set; } = 180; public bool ShowExpandButton { get; set; } = true; public bool ShowOverflowPanel { get; set; } = true; }

    public class NavItemCollection : Collection<NavBarItem>
    {
        public NavBarItem Add() { NavBarItem i = new NavBarItem(); Add(i); return i; }
        public void AddRange(NavBarItem[] items) { foreach (NavBarItem i in items) Add(i); }
    }

    // Groups with their caption and links, stacked; clicking a link raises LinkClicked.
    public class NavBarControl : DevExpress.XtraEditors.BaseControl
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        int updateCount;
        public NavBarControl() { Groups = new NavGroupCollection(this); Controls.Add(panel); Size = new Size(140, 300); }
        public NavGroupCollection Groups { get; }
        public NavItemCollection Items { get; } = new NavItemCollection();
        public NavBarGroup ActiveGroup { get; set; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public object View { get; set; }
        public object PaintStyleKind { get; set; }
        public object PaintStyleName { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public bool StoreDefaultPaintStyleName { get; set; }
        public int LinkInterval { get; set; }
        public string ContentButtonHint { get; set; } = "";
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        public event NavBarGroupEventHandler GroupExpanded;
        public event NavBarGroupEventHandler GroupCollapsed;
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (--updateCount <= 0) { updateCount = 0; Rebuild(); } }
        public override void BeginInit() { BeginUpdate(); }
        public override void EndInit() { EndUpdate(); }
        internal void Rebuild()
        {
            if (updateCount > 0) return;
            panel.SuspendLayout();
            panel.Controls.Clear();
            foreach (NavBarGroup g in Groups)
            {
                if (!g.Visible) continue;
                panel.Controls.Add(new Label { Text = g.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 8, 3, 3) });
                if (g.ControlContainer != null) { panel.Controls.Add(g.ControlContainer); continue; }
                foreach (NavBarItemLink l in g.ItemLinks)
                {
                    NavBarItemLink link = l;
                    LinkLabel ll = new LinkLabel { Text = l.Item.Caption, AutoSize = true, Enabled = l.Item.Enabled, Tag = l, Visible = l.Visible && l.Item.Visible };
                    ll.LinkClicked += (s, e) => PerformClick(link);
                    panel.Controls.Add(ll);
                }
            }
            panel.ResumeLayout();
        }
        // The links' labels take their items' present caption and visibility.
        internal void ShowChanges()
        {
            foreach (LinkLabel ll in panel.Controls.OfType<LinkLabel>())
            {
                NavBarItemLink l = (NavBarItemLink)ll.Tag;
                ll.Text = l.Item.Caption;
                ll.Visible = l.Visible && l.Item.Visible;
            }
        }
        public void PerformClick(NavBarItemLink link)
        {
            NavBarLinkEventArgs e = new NavBarLinkEventArgs(link);
            link.Item.RaiseClicked(e);
            LinkPressed?.Invoke(this, e);
            LinkClicked?.Invoke(this, e);
        }
        protected override void OnCreateControl() { base.OnCreateControl(); Rebuild(); }
    }
}

namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }
    public enum WizardStyle { Wizard97, WizardAero }
    public enum WizardButton { Back, Next, Cancel, Finish, Help }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
    public class WizardPageChangingEventArgs : EventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
        public bool Cancel { get; set; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);
    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction) { Direction = direction; Valid = true; }
        public Direction Direction { get; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; } = "";
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);
    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public class BaseWizardPage : Panel
    {
        bool allowNext = true, allowBack = true, allowFinish = true, allowCancel = true, visible = true;
        public BaseWizardPage() { Dock = DockStyle.Fill; }
        public WizardControl Owner { get { return Parent as WizardControl ?? (Parent != null ? Parent.Parent as WizardControl : null); } }
        public bool AllowNext { get { return allowNext; } set { allowNext = value; Owner?.UpdateButtons(); } }
        public bool AllowBack { get { return allowBack; } set { allowBack = value; Owner?.UpdateButtons(); } }
        public bool AllowFinish { get { return allowFinish; } set { allowFinish = value; Owner?.UpdateButtons(); } }
        public bool AllowCancel { get { return allowCancel; } set { allowCancel = value; Owner?.UpdateButtons(); } }
        public new bool Visible { get { return visible; } set { visible = value; } }
        public string DescriptionText { get; set; } = "";
        public event WizardPageValidatingEventHandler PageValidating;
        public event EventHandler PageInit;
        public event EventHandler PageCommit;
        public event EventHandler PageRollback;
        internal bool RaiseValidating(Direction d) { WizardPageValidatingEventArgs e = new WizardPageValidatingEventArgs(d); PageValidating?.Invoke(this, e); if (!e.Valid && e.ErrorText.Length > 0) DevExpress.XtraEditors.XtraMessageBox.Show(e.ErrorText); return e.Valid; }
        internal void RaiseInit() { PageInit?.Invoke(this, EventArgs.Empty); }
        internal void RaiseCommit() { PageCommit?.Invoke(this, EventArgs.Empty); }
        internal void RaiseRollback() { PageRollback?.Invoke(this, EventArgs.Empty); }
    }
    public class WizardPage : BaseWizardPage { }
    public class WelcomeWizardPage : BaseWizardPage { public string IntroductionText { get; set; } = ""; public string ProceedText { get; set; } = ""; }
    public class CompletionWizardPage : BaseWizardPage { public string FinishText { get; set; } = ""; public string ProceedText { get; set; } = ""; }

    public class WizardPageCollection : IEnumerable<BaseWizardPage>
    {
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        internal readonly List<BaseWizardPage> list = new List<BaseWizardPage>();
        public int Count { get { return list.Count; } }
        public BaseWizardPage this[int index] { get { return list[index]; } }
        public void Add(BaseWizardPage page) { owner.AddPage(page); }
        // The pages take the order given here, whatever order they were added to the control in.
        public void AddRange(BaseWizardPage[] pages) { foreach (BaseWizardPage p in pages) { Add(p); list.Remove(p); list.Add(p); } owner.ShowFirstPage(); }
        public void Insert(int index, BaseWizardPage page) { Add(page); list.Remove(page); list.Insert(index, page); }
        public void Remove(BaseWizardPage page) { list.Remove(page); owner.pageHost.Controls.Remove(page); }
        public bool Contains(BaseWizardPage page) { return list.Contains(page); }
        public int IndexOf(BaseWizardPage page) { return list.IndexOf(page); }
        public IEnumerator<BaseWizardPage> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // Shows one page at a time with Back, Next, Finish and Cancel buttons below it.
    public class WizardControl : DevExpress.XtraEditors.BaseControl
    {
        internal readonly Panel pageHost = new Panel { Dock = DockStyle.Fill };
        readonly Label header = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Control.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
        readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button(), help = new Button();
        BaseWizardPage selected;

        public WizardControl()
        {
            Dock = DockStyle.Fill;
            Pages = new WizardPageCollection(this);
            cancel.Text = "Cancel"; finish.Text = "&Finish"; next.Text = "&Next >"; back.Text = "< &Back"; help.Text = "&Help"; help.Visible = false;
            buttons.Controls.AddRange(new Control[] { cancel, finish, next, back, help });
            Controls.Add(pageHost); Controls.Add(header); Controls.Add(buttons);
            next.Click += (s, e) => { if (!RaiseButton(NextClick)) SelectNext(Direction.Forward); };
            back.Click += (s, e) => { if (!RaiseButton(PrevClick)) SelectNext(Direction.Backward); };
            finish.Click += (s, e) => { if (selected != null && !selected.RaiseValidating(Direction.Forward)) return; if (!RaiseButton(FinishClick)) { Form f = FindForm(); if (f != null && f.Modal) f.DialogResult = DialogResult.OK; } };
            cancel.Click += (s, e) => { if (!RaiseCancel()) { Form f = FindForm(); if (f != null && f.Modal) f.DialogResult = DialogResult.Cancel; } };
            help.Click += (s, e) => RaiseButton(HelpClick);
        }
        public WizardPageCollection Pages { get; }
        public WizardStyle WizardStyle { get; set; }
        public string CancelText { get { return cancel.Text; } set { cancel.Text = value; } }
        public string FinishText { get { return finish.Text; } set { finish.Text = value; } }
        public string NextText { get { return next.Text; } set { next.Text = value; } }
        public string PrevText { get { return back.Text; } set { back.Text = value; } }
        public string HelpText { get { return help.Text; } set { help.Text = value; } }
        public bool ShowHelpButton { get { return help.Visible; } set { help.Visible = value; } }
        public Image Image { get; set; }
        public Image HeaderImage { get; set; }
        public int ImageWidth { get; set; }
        public bool UseCancelButton { get { return cancel.Visible; } set { cancel.Visible = value; } }
        public bool UseAcceptButton { get; set; } = true;
        public object AnimationInterval { get; set; }
        public bool AllowAnimation { get; set; }
        public bool AllowPagePadding { get; set; }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event EventHandler HelpClick;
        public event CustomizeCommandButtonsEventHandler CustomizeCommandButtons;

        bool RaiseButton(WizardCommandButtonClickEventHandler h) { WizardCommandButtonClickEventArgs e = new WizardCommandButtonClickEventArgs(selected); h?.Invoke(this, e); return e.Handled; }
        bool RaiseButton(CancelEventHandler h) { CancelEventArgs e = new CancelEventArgs(); h?.Invoke(this, e); return e.Cancel; }
        bool RaiseButton(EventHandler h) { h?.Invoke(this, EventArgs.Empty); return false; }
        bool RaiseCancel() { CancelEventArgs e = new CancelEventArgs(); CancelClick?.Invoke(this, e); return e.Cancel; }

        bool navigated;
        internal void ShowFirstPage() { if (!navigated && Pages.Count > 0 && selected != Pages[0]) ShowPage(Pages[0], Direction.Forward, null); else UpdateButtons(); }

        internal void AddPage(BaseWizardPage page)
        {
            if (!Pages.list.Contains(page)) Pages.list.Add(page);
            if (page.Parent != pageHost) pageHost.Controls.Add(page);
            page.Dock = DockStyle.Fill;
            if (selected == null) ShowPage(page, Direction.Forward, null);
            else { ((Control)page).Visible = page == selected; UpdateButtons(); }
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Designer code adds the pages to the control itself; they belong to the page area.
            if (e.Control is BaseWizardPage) { Controls.Remove(e.Control); AddPage((BaseWizardPage)e.Control); return; }
            base.OnControlAdded(e);
        }

        public BaseWizardPage SelectedPage
        {
            get { return selected; }
            set
            {
                if (value == null || value == selected) return;
                Direction d = Pages.IndexOf(value) >= Pages.IndexOf(selected) ? Direction.Forward : Direction.Backward;
                ChangePage(value, d);
            }
        }
        public int SelectedPageIndex { get { return Pages.IndexOf(selected); } set { SelectedPage = Pages[value]; } }

        // Next/Back: the nearest visible page that way; SelectedPageChanging may cancel or redirect.
        public void SelectNext(Direction direction)
        {
            int i = Pages.IndexOf(selected), step = direction == Direction.Forward ? 1 : -1;
            for (int j = i + step; j >= 0 && j < Pages.Count; j += step)
                if (Pages[j].Visible) { ChangePage(Pages[j], direction); return; }
        }
        public void SelectPrev() { SelectNext(Direction.Backward); }

        void ChangePage(BaseWizardPage page, Direction direction)
        {
            if (selected != null && !selected.RaiseValidating(direction)) return;
            WizardPageChangingEventArgs e = new WizardPageChangingEventArgs(selected, page, direction);
            SelectedPageChanging?.Invoke(this, e);
            if (e.Cancel || e.Page == null) return;
            if (selected != null) { if (direction == Direction.Forward) selected.RaiseCommit(); else selected.RaiseRollback(); }
            navigated = true;
            ShowPage(e.Page, direction, selected);
        }
        void ShowPage(BaseWizardPage page, Direction direction, BaseWizardPage prev)
        {
            selected = page;
            foreach (BaseWizardPage p in Pages) ((Control)p).Visible = p == page;
            header.Text = page.Text;
            page.RaiseInit();
            UpdateButtons();
            if (prev != null) SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, direction));
        }
        internal void UpdateButtons()
        {
            if (selected == null) return;
            int i = Pages.IndexOf(selected);
            bool last = i == Pages.Count - 1;
            back.Enabled = selected.AllowBack && i > 0;
            next.Enabled = selected.AllowNext && !last;
            next.Visible = !last;
            finish.Visible = last || selected is CompletionWizardPage;
            finish.Enabled = selected.AllowFinish;
            cancel.Enabled = selected.AllowCancel;
            CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs());
        }
        public void SetNextButtonFocus() { next.Focus(); }
        public void SetPreviousButtonFocus() { back.Focus(); }
        public override string Text { get { return base.Text; } set { base.Text = value; } }
    }
    public delegate void CustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);
    public class CustomizeCommandButtonsEventArgs : EventArgs { }
}

namespace DevExpress.XtraWizard.Views { internal class WizardViewInfo { } }
