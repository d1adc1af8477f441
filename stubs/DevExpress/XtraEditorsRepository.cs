// Stand-in for DevExpress.XtraEditors.Repository, .Controls, .Mask and .DXErrorProvider: the settings
// objects of the editors (also used as grid column editors), their item and button types, event arguments,
// and the error/validation providers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Minus, Plus, Redo, Undo, Delete, OK, Search, Clear, DropDown, Separator, Context }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum CheckStyles { Standard, Radio, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, UserDefined }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public class EditorButton
    {
        /// <summary>
        /// Predefined buttons are shown here by these short text captions, where DevExpress draws a
        /// skin glyph image for each kind. A kind that is missing from the table shows "..."
        /// through DisplayText.
        /// </summary>
        static readonly Dictionary<ButtonPredefines, string> glyphs = new Dictionary<ButtonPredefines, string> { { ButtonPredefines.Ellipsis, "..." }, { ButtonPredefines.Combo, "v" }, { ButtonPredefines.DropDown, "v" }, { ButtonPredefines.Plus, "+" }, { ButtonPredefines.Minus, "-" }, { ButtonPredefines.Delete, "x" }, { ButtonPredefines.Close, "x" }, { ButtonPredefines.OK, "ok" }, { ButtonPredefines.Up, "^" }, { ButtonPredefines.Down, "v" }, { ButtonPredefines.Search, "?" } };
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) : this(kind, "") { }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; Caption = caption ?? ""; }
        public EditorButton(ButtonPredefines kind, Image image) : this(kind) { Image = image; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image) : this(kind, caption) { Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; ImageLocation = imageLocation; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { ToolTip = toolTip; Tag = tag; SuperTip = superTip; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip) : this(kind, caption, width, enabled, visible, isLeft, ImageLocation.Default, image) { ToolTip = toolTip; Tag = tag; SuperTip = superTip; Shortcut = shortcut; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, KeyShortcut shortcut) : this(kind, caption, width, enabled, visible, isLeft, ImageLocation.Default, null) { Shortcut = shortcut; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        bool visible = true;
        public bool Visible { get { return visible; } set { visible = value; Collection?.Changed(); } }
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; } = "";
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        internal EditorButtonCollection Collection;
        internal string DisplayText { get { string g; return Caption.Length > 0 || Kind == ButtonPredefines.Glyph ? Caption : glyphs.TryGetValue(Kind, out g) ? g : "..."; } }
    }

    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;
        protected void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        // Called for each item added, one at a time or in a range.
        protected virtual void OnAdding(T item) { }
        protected override void InsertItem(int index, T item) { OnAdding(item); base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        public void AddRange(IEnumerable<T> items) { foreach (T i in items) { OnAdding(i); Items.Add(i); } OnChanged(); }
        public void AddRange(T[] items) { AddRange((IEnumerable<T>)items); }
        /// <summary>
        /// BeginUpdate does nothing in this stub. Each change still raises CollectionChanged at
        /// once, and EndUpdate raises it one more time. In DevExpress, changes made between
        /// BeginUpdate and EndUpdate are batched into one notification.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OnChanged(); }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        protected override void OnAdding(EditorButton item) { item.Collection = this; }
        internal void Changed() { OnChanged(); }
        public EditorButton this[object tag] { get { foreach (EditorButton b in this) if (Equals(b.Tag, tag)) return b; return null; } }
        public new EditorButton this[int index] { get { return base[index]; } set { base[index] = value; } }
    }

    public class ComboBoxItem
    {
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Convert.ToString(Value); }
    }

    // Combo items: any objects, shown by their text.
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public new int Add(object item) { base.Add(item); return Count - 1; }
        public void AddRange(ICollection items) { foreach (object o in items) Items.Add(o); OnChanged(); }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() : base(null) { }
        public ImageComboBoxItem(object value) : base(value) { Description = Convert.ToString(value); }
        public ImageComboBoxItem(string description, object value) : base(value) { Description = description; }
        public ImageComboBoxItem(string description, int imageIndex) : base(description) { Description = description; ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description; }
    }

    public class ImageComboBoxItemCollection : NotifyingCollection<ImageComboBoxItem>
    {
        public new int Add(ImageComboBoxItem item) { base.Add(item); return Count - 1; }
        public void AddEnum(Type enumType) { foreach (object v in Enum.GetValues(enumType)) Items.Add(new ImageComboBoxItem(v.ToString(), v)); OnChanged(); }
        public ImageComboBoxItem GetItem(object value) { foreach (ImageComboBoxItem i in this) if (Equals(i.Value, value)) return i; return null; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }
    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        public new int Add(RadioGroupItem item) { base.Add(item); return Count - 1; }
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) { Value = value; Description = description; CheckState = checkState; }
        public CheckedListBoxItem(object value, CheckState checkState) { Value = value; CheckState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    // The items of a list box control (its list box's own item list).
    public class ListBoxItemCollection : IEnumerable
    {
        readonly ListBox.ObjectCollection items;
        internal ListBoxItemCollection(ListBox.ObjectCollection items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public object this[int index] { get { return items[index]; } set { items[index] = value; } }
        public int Add(object item) { return items.Add(item); }
        public void AddRange(object[] range) { items.AddRange(range); }
        public void Insert(int index, object item) { items.Insert(index, item); }
        public void Remove(object item) { items.Remove(item); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public void Clear() { items.Clear(); }
        public bool Contains(object item) { return items.Contains(item); }
        public int IndexOf(object item) { return items.IndexOf(item); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        readonly BaseCheckedListBoxControl owner;
        internal CheckedListBoxItemCollection(BaseCheckedListBoxControl owner) { this.owner = owner; CollectionChanged += (s, e) => owner.Sync(); }
        public int Add(object value) { CheckedListBoxItem i = value as CheckedListBoxItem ?? new CheckedListBoxItem(value); base.Add(i); return Count - 1; }
        public int Add(object value, bool isChecked) { base.Add(new CheckedListBoxItem(value, isChecked)); return Count - 1; }
        public int Add(object value, string description) { base.Add(new CheckedListBoxItem(value, description)); return Count - 1; }
        public int Add(object value, CheckState state, bool enabled) { base.Add(new CheckedListBoxItem(value, state) { Enabled = enabled }); return Count - 1; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName, fieldName) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment) : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }
    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] { get { foreach (LookUpColumnInfo c in this) if (c.FieldName == fieldName) return c; return null; } }
        public new int Add(LookUpColumnInfo item) { base.Add(item); return Count - 1; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; AcceptValue = true; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public DevExpress.XtraEditors.PopupCloseMode CloseMode { get; set; }
    }

    public delegate void SpinEventHandler(object sender, SpinEventArgs e);
    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
        public bool Handled { get; set; }
    }

    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);
    public class ConvertEditValueEventArgs : EventArgs
    {
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public System.Globalization.CultureInfo Culture { get; set; }
        public DevExpress.Utils.DefaultBoolean AutoComplete { get; set; }
        public object CreateDefaultMaskManager() { return null; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    // Editor settings; an editor owns one as Properties, a grid column may use one as its ColumnEdit.
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        string nullText = "";
        public event EventHandler Changed;
        internal BaseEdit OwnerEdit;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;
        public event CancelEventHandler Validating;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
        internal void RaiseDoubleClick(object sender, EventArgs e) { DoubleClick?.Invoke(sender, e); }
        internal void RaiseMouseDown(object sender, MouseEventArgs e) { MouseDown?.Invoke(sender, e); }
        internal void RaiseMouseUp(object sender, MouseEventArgs e) { MouseUp?.Invoke(sender, e); }
        internal void RaiseMouseWheel(object sender, MouseEventArgs e) { MouseWheel?.Invoke(sender, e); }
        internal void RaiseEnter(object sender, EventArgs e) { Enter?.Invoke(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { Leave?.Invoke(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public bool Enabled { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnChanged(); } }
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public ExportMode ExportMode { get; set; }
        public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", ""); } }
        public BaseEdit OwnerEditValue { get { return OwnerEdit; } }
        /// <summary>
        /// This is always false in this stub, even between BeginInit and EndInit. In DevExpress it
        /// is true while the item is being initialized.
        /// </summary>
        public bool IsLoading { get { return false; } }

        public virtual string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return NullText;
            string s = DisplayFormat.GetDisplayText(value);
            if (CustomDisplayText != null) { CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, s); CustomDisplayText(this, e); s = e.DisplayText; }
            return s;
        }
        public virtual BaseEdit CreateEditor() { return new TextEdit(); }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
        /// <summary>
        /// BeginUpdate and CancelUpdate do nothing in this stub. Every setter that calls OnChanged
        /// raises Changed at once, and EndUpdate raises it again. In DevExpress, Changed is held
        /// back until EndUpdate, and CancelUpdate ends the batch without raising it.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OnChanged(); }
        public void CancelUpdate() { }
        public void ForceInitialize() { OnChanged(); }
        /// <summary>
        /// This stub copies only ReadOnly and NullText, and derived items add nothing. DevExpress
        /// Assign copies all the item's settings, including appearances and formats.
        /// </summary>
        public virtual void Assign(RepositoryItem item) { readOnly = item.readOnly; nullText = item.nullText; }
        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares the Appearance objects, the
        /// DisplayFormat and EditFormat, collections such as Buttons or Items, and OwnerEdit with
        /// the source. It also starts with the same event handlers. Collection changes on the
        /// shared lists raise Changed only on the source item. DevExpress Clone instead builds a
        /// new item and fills it through Assign, so these objects are separate.
        /// </summary>
        public RepositoryItem Clone() { return (RepositoryItem)MemberwiseClone(); }
    }
    public enum ExportMode { Default, Value, DisplayText }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public int MaxLength { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public HorzAlignment HideSelection { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public event SpinEventHandler Spin;
        public override BaseEdit CreateEditor() { return new TextEdit(); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public int LinesCount { get; set; }
        public ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public override BaseEdit CreateEditor() { return new MemoEdit(); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() { return new ButtonEdit(); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler QueryCloseUp;
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); }
        public bool ShowPopupShadow { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool ImmediatePopup { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        bool sorted;
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool Sorted { get { return sorted; } set { sorted = value; OnChanged(); } }
        public int DropDownRows { get; set; } = 7;
        public bool CycleOnDblClick { get; set; } = true;
        public bool UseCtrlScroll { get; set; }
        public bool AutoComplete { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }
        public bool PopupSizeable { get; set; }
        public bool HotTrackItems { get; set; } = true;
        public RepositoryItemComboBox Properties { get { return this; } }
        /// <summary>
        /// LockEvents and UnLockEvents do nothing here, so events keep firing while "locked". In
        /// DevExpress, the item's events are suppressed between these two calls.
        /// </summary>
        public void LockEvents() { }
        public void UnLockEvents() { }
        public event ProcessNewValueEventHandler ProcessNewValue;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { SelectedIndexChanged?.Invoke(sender, e); SelectedValueChanged?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() { return new ComboBoxEdit(); }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public int MaxItemCount { get; set; } = 7;
        public override BaseEdit CreateEditor() { return new MRUEdit(); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items.CollectionChanged += (s, e) => OnChanged(); }
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(object value) { ImageComboBoxItem i = Items.GetItem(value); return i != null ? i.Description : base.GetDisplayText(value); }
        public override BaseEdit CreateEditor() { return new ImageComboBoxEdit(); }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollectionPlain Items { get; } = new CheckedListBoxItemCollectionPlain();
        public char SeparatorChar { get; set; } = ',';
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public override BaseEdit CreateEditor() { return new CheckedComboBoxEdit(); }
    }
    public class CheckedListBoxItemCollectionPlain : NotifyingCollection<CheckedListBoxItem>
    {
        public void Add(object value) { base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
    }

    // A drop-down over rows of a data source: ValueMember is the value, DisplayMember the text.
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnChanged(); } }
        public event ProcessNewValueEventHandler ProcessNewValue;
        public object GetRowValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            IList rows = ListBindingHelper.GetList(DataSource) as IList;
            if (rows != null) foreach (object r in rows) if (Equals(GetRowValue(r, ValueMember), keyValue)) return r;
            return null;
        }
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList rows = ListBindingHelper.GetList(DataSource) as IList;
            return rows == null || rowIndex < 0 || rowIndex >= rows.Count ? null : GetRowValue(rows[rowIndex], fieldName);
        }
        public override string GetDisplayText(object value)
        {
            object row = value == null ? null : GetDataSourceRowByKeyValue(value);
            return row != null ? Convert.ToString(GetRowValue(row, DisplayMember)) : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(DataSource)) Columns.Add(new LookUpColumnInfo(pd.Name, pd.DisplayName));
        }
        public override BaseEdit CreateEditor() { return new LookUpEdit(); }
    }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; set; } = new DevExpress.XtraGrid.Views.Grid.GridView();
        public override BaseEdit CreateEditor() { return new GridLookUpEdit(); }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public override BaseEdit CreateEditor() { return new DateEdit(); }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase { public override BaseEdit CreateEditor() { return new ColorEdit(); } }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue, increment = 1m;
        bool isFloatValue = true;
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnChanged(); } }
        public event SpinEventHandler Spin;
        internal bool RaiseSpin(object sender, bool isSpinUp) { SpinEventArgs e = new SpinEventArgs(isSpinUp); Spin?.Invoke(sender, e); return e.Handled; }
        public override BaseEdit CreateEditor() { return new SpinEdit(); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        int radioGroupIndex = -1;
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get { return radioGroupIndex; } set { radioGroupIndex = value; OnChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool FullFocusRect { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public override string GetDisplayText(object value) { return Convert.ToString(value); }
        public override BaseEdit CreateEditor() { return new CheckEdit(); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public bool EnableFocusRect { get; set; }
        public event EventHandler SelectedIndexChanged;
        public override string GetDisplayText(object value) { int i = Items.GetItemIndexByValue(value); return i >= 0 ? Items[i].Description : base.GetDisplayText(value); }
        public override BaseEdit CreateEditor() { return new RadioGroup(); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public object PictureStoreMode { get; set; }
        public override BaseEdit CreateEditor() { return new PictureEdit(); }
    }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        int maximum = 100, minimum, step = 10;
        public int Maximum { get { return maximum; } set { maximum = value; OnChanged(); } }
        public int Minimum { get { return minimum; } set { minimum = value; OnChanged(); } }
        public int Step { get { return step; } set { step = value; OnChanged(); } }
        public override BaseEdit CreateEditor() { return new ProgressBarControl(); }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool Stopped { get; set; }
        public override BaseEdit CreateEditor() { return new MarqueeProgressBarControl(); }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event DevExpress.XtraEditors.Controls.OpenLinkEventHandler OpenLink;
        public bool SingleClick { get; set; }
        public string Caption { get; set; } = "";
        public override BaseEdit CreateEditor() { return new HyperLinkEdit(); }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        public int Maximum { get; set; } = 10;
        public int Minimum { get; set; }
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public bool ScrollThumbStyle { get; set; }
        public event EventHandler ValueChanged;
        public override BaseEdit CreateEditor() { return new ZoomTrackBarControl(); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }

    public class EditorsRepositoryBase : Component
    {
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }

    public class PersistentRepository : EditorsRepositoryBase
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container.Add(this); }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public override BaseEdit CreateEditor() { return new PopupContainerEdit(); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
    public enum ValidationMode { Auto, Manual }
    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    // Error icons beside controls, on a Windows Forms ErrorProvider.
    public class DXErrorProvider : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly Dictionary<Control, KeyValuePair<string, ErrorType>> errors = new Dictionary<Control, KeyValuePair<string, ErrorType>>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container.Add(this); }
        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }
        public object DataSource { get { return provider.DataSource; } set { provider.DataSource = value; } }
        public string DataMember { get { return provider.DataMember; } set { provider.DataMember = value; } }
        public bool HasErrors { get { foreach (var e in errors.Values) if (e.Value != ErrorType.None && e.Key.Length > 0) return true; return false; } }
        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            errorText = errorText ?? "";
            if (errorText.Length == 0 || errorType == ErrorType.None) errors.Remove(control); else errors[control] = new KeyValuePair<string, ErrorType>(errorText, errorType);
            // A Windows Forms ErrorProvider shows the same icon for every error type, so
            // Information, Warning and Critical look alike in this stub. DevExpress picks a
            // different icon for each ErrorType. A None type clears the icon even when error text
            // is given.
            provider.SetError(control, errorType == ErrorType.None ? "" : errorText);
        }
        public string GetError(Control control) { KeyValuePair<string, ErrorType> e; return errors.TryGetValue(control, out e) ? e.Key : ""; }
        public ErrorType GetErrorType(Control control) { KeyValuePair<string, ErrorType> e; return errors.TryGetValue(control, out e) ? e.Value : ErrorType.None; }
        public void ClearErrors() { foreach (Control c in new List<Control>(errors.Keys)) provider.SetError(c, ""); errors.Clear(); }
        public Control[] GetControlsWithError() { return new List<Control>(errors.Keys).ToArray(); }
        public void UpdateBinding() { provider.UpdateBinding(); }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        public bool CaseSensitive { get; set; }
        public abstract bool Validate(Control control, object value);
    }

    public class ValidationRule : ValidationRuleBase
    {
        public override bool Validate(Control control, object value) { return true; }
    }

    // A rule that compares the control's value with Value1 (and Value2) by its operator.
    public class ConditionValidationRule : ValidationRule
    {
        public ConditionValidationRule() { }
        public ConditionValidationRule(ConditionOperator conditionOperator, object value1) { ConditionOperator = conditionOperator; Value1 = value1; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public override bool Validate(Control control, object value)
        {
            string text = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
            string v1 = Convert.ToString(Value1);
            StringComparison sc = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return text.Trim().Length == 0;
                case ConditionOperator.IsNotBlank: return text.Trim().Length > 0;
                case ConditionOperator.Equals: return Compare(value, Value1) == 0;
                case ConditionOperator.NotEquals: return Compare(value, Value1) != 0;
                case ConditionOperator.Greater: return Compare(value, Value1) > 0;
                case ConditionOperator.GreaterOrEqual: return Compare(value, Value1) >= 0;
                case ConditionOperator.Less: return Compare(value, Value1) < 0;
                case ConditionOperator.LessOrEqual: return Compare(value, Value1) <= 0;
                case ConditionOperator.Between: return Compare(value, Value1) >= 0 && Compare(value, Value2) <= 0;
                case ConditionOperator.NotBetween: return Compare(value, Value1) < 0 || Compare(value, Value2) > 0;
                case ConditionOperator.BeginsWith: return text.StartsWith(v1, sc);
                case ConditionOperator.EndsWith: return text.EndsWith(v1, sc);
                case ConditionOperator.Contains: return text.IndexOf(v1, sc) >= 0;
                case ConditionOperator.NotContains: return text.IndexOf(v1, sc) < 0;
                // In this stub, Like, NotLike, AnyOf and NotAnyOf reach this default and always
                // pass. DevExpress evaluates those operators.
                default: return true;
            }
        }
        int Compare(object a, object b)
        {
            decimal da, db;
            // Values that do not both parse as decimals are compared by their text in this stub.
            // Dates, for example, are compared as strings in the current culture, so their order
            // follows the string form. DevExpress compares values of a common type by that type.
            if (decimal.TryParse(Convert.ToString(a), out da) && decimal.TryParse(Convert.ToString(b), out db)) return da.CompareTo(db);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), !CaseSensitive);
        }
    }

    public class CompareAgainstControlValidationRule : ValidationRule
    {
        public Control Control { get; set; }
        public CompareControlOperator CompareControlOperator { get; set; }
        /// <summary>
        /// Only the Equals operator is checked, and only against the other control's Text. Any
        /// other operator passes, and so does a null Control. DevExpress applies each
        /// CompareControlOperator to the values of the two controls.
        /// </summary>
        public override bool Validate(Control control, object value) { return Control == null || CompareControlOperator != CompareControlOperator.Equals || Equals(Convert.ToString(value), Control.Text); }
    }
    public enum CompareControlOperator { None, Equals, NotEquals, Greater, GreaterOrEqual, Less, LessOrEqual }

    public delegate void ValidationFailedEventHandler(object sender, ValidationFailedEventArgs e);
    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control control, string errorText) { InvalidControl = control; ErrorText = errorText; }
        public Control InvalidControl { get; }
        public string ErrorText { get; set; }
    }

    // Checks the rules set on controls; the failing ones get an error icon.
    public class DXValidationProvider : DXErrorProvider
    {
        readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        readonly List<Control> invalid = new List<Control>();
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) : base(container) { }
        /// <summary>
        /// ValidationMode is only stored, and no control event is hooked. Auto mode therefore never
        /// validates on its own here, and checks run only through Validate(). In DevExpress, Auto
        /// mode validates a control as it loses focus.
        /// </summary>
        public ValidationMode ValidationMode { get; set; }
        public bool ValidateHiddenControls { get; set; } = true;
        public event ValidationFailedEventHandler ValidationFailed;
        public event EventHandler ValidationSucceeded;
        public void SetValidationRule(Control control, ValidationRuleBase rule) { if (rule == null) rules.Remove(control); else rules[control] = rule; }
        public ValidationRuleBase GetValidationRule(Control control) { ValidationRuleBase r; return rules.TryGetValue(control, out r) ? r : null; }
        public void RemoveControlError(Control control) { SetError(control, ""); invalid.Remove(control); }
        public IList<Control> GetInvalidControls() { return invalid.AsReadOnly(); }
        public IList<Control> InvalidControls { get { return invalid.AsReadOnly(); } }
        public bool Validate() { bool ok = true; foreach (Control c in new List<Control>(rules.Keys)) ok &= Validate(c); return ok; }
        public bool Validate(Control control)
        {
            ValidationRuleBase rule = GetValidationRule(control);
            if (rule == null || (!ValidateHiddenControls && !control.Visible)) return true;
            object value = control is BaseEdit ? ((BaseEdit)control).EditValue : control.Text;
            bool ok = rule.Validate(control, value);
            invalid.Remove(control);
            if (ok) { SetError(control, ""); ValidationSucceeded?.Invoke(this, EventArgs.Empty); }
            else { invalid.Add(control); SetError(control, rule.ErrorText, rule.ErrorType); ValidationFailed?.Invoke(this, new ValidationFailedEventArgs(control, rule.ErrorText)); }
            return ok;
        }
    }
}
