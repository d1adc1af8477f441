// Stand-in for DevExpress.XtraEditors: forms, user controls, message box, buttons, labels, panels and the
// editors, each on a plain Windows Forms control inside. An editor holds its value in EditValue and raises
// EditValueChanging/EditValueChanged when the value changes, from code or from the user.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public interface IStyleController { }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public class XtraForm : Form
    {
        public XtraForm() { }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    // Message box as a small modal form; its button captions come from the active editor localizer.
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption) { return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return Show(null, text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                default: results = new[] { DialogResult.OK }; break;
            }
            using (Form f = new Form { Text = caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
            {
                FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
                panel.Controls.Add(new Label { Text = text ?? "", AutoSize = true, MaximumSize = new Size(500, 0), Margin = new Padding(3, 3, 3, 12) });
                FlowLayoutPanel buttonsPanel = new FlowLayoutPanel { AutoSize = true };
                foreach (DialogResult r in results)
                {
                    Button b = new Button { Text = Localizer.Active.GetLocalizedString(ButtonText(r)), DialogResult = r };
                    buttonsPanel.Controls.Add(b);
                    if (r == DialogResult.Cancel || results.Length == 1) f.CancelButton = b;
                }
                int def = defaultButton == MessageBoxDefaultButton.Button2 ? 1 : defaultButton == MessageBoxDefaultButton.Button3 ? 2 : 0;
                f.AcceptButton = (IButtonControl)buttonsPanel.Controls[Math.Min(def, results.Length - 1)];
                panel.Controls.Add(buttonsPanel);
                f.Controls.Add(panel);
                return owner == null ? f.ShowDialog() : f.ShowDialog(owner);
            }
        }
        static StringId ButtonText(DialogResult r)
        {
            switch (r)
            {
                case DialogResult.Cancel: return StringId.XtraMessageBoxCancelButtonText;
                case DialogResult.Yes: return StringId.XtraMessageBoxYesButtonText;
                case DialogResult.No: return StringId.XtraMessageBoxNoButtonText;
                case DialogResult.Abort: return StringId.XtraMessageBoxAbortButtonText;
                case DialogResult.Retry: return StringId.XtraMessageBoxRetryButtonText;
                case DialogResult.Ignore: return StringId.XtraMessageBoxIgnoreButtonText;
                default: return StringId.XtraMessageBoxOkButtonText;
            }
        }
    }

    // Base of the DevExpress controls: appearance, look and feel and a super tool tip.
    public class BaseControl : Control, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public BaseControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// SuperTip, ToolTip and ToolTipController are only stored in this stub. In DevExpress, the
        /// tool tip shows when the mouse hovers over the control.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; } = "";
        public string ToolTipTitle { get; set; } = "";
        public ToolTipIconType ToolTipIconType { get; set; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// StyleController is only stored in this stub. In DevExpress, the controller's appearance
        /// and border settings are applied to the control.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public object MenuManager { get; set; }
        public bool AutoSizeInLayoutControl { get; set; }
        protected virtual void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseFont) Font = Appearance.Font;
        }
    }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning }

    public class BaseStyleControl : BaseControl { }

    public class LabelControl : BaseStyleControl
    {
        public LabelControl() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); Size = new Size(63, 13); }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        /// <summary>
        /// AllowHtmlString, Image and the line settings are stored but never drawn in this stub. In
        /// DevExpress, AllowHtmlString makes the label render the HTML tags in its text.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public ImageLocation ImageAlignToText { get; set; }
        public Image Image { get; set; }
        public LabelLineStyle LineOrientation { get; set; }
        public LabelLineStyle LineStyle { get; set; }
        public bool LineVisible { get; set; }
        // A label that sizes itself (the default) grows to fit its text.
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (AutoSizeMode == LabelAutoSizeMode.Default || AutoSizeMode == LabelAutoSizeMode.Horizontal) Width = Math.Max(Width, TextRenderer.MeasureText(Text, Font).Width + 2);
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (StringFormat sf = Appearance.GetStringFormat())
            using (Brush b = new SolidBrush(ForeColor))
            {
                if (Appearance.TextOptions.VAlignment == VertAlignment.Default) sf.LineAlignment = StringAlignment.Near;
                e.Graphics.DrawString(Text, Font, b, ClientRectangle, sf);
            }
        }
    }
    public enum LabelLineStyle { Default, Horizontal, Vertical }

    public class PanelControl : BaseStyleControl
    {
        public PanelControl() { SetStyle(ControlStyles.ContainerControl | ControlStyles.ResizeRedraw, true); Size = new Size(200, 100); }
        public virtual ContentAlignment ContentImageAlignment { get; set; }
        public Image ContentImage { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    // A panel with its caption drawn on top; children lie below the caption.
    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 20, 2, 2); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        /// <summary>
        /// CaptionLocation is ignored in this stub, and the caption is always drawn at the top.
        /// DevExpress can also place it on the left, right or bottom.
        /// </summary>
        public Locations CaptionLocation { get; set; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        public override Rectangle DisplayRectangle { get { Rectangle r = ClientRectangle; return new Rectangle(r.X + 2, r.Y + 20, Math.Max(0, r.Width - 4), Math.Max(0, r.Height - 22)); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowCaption) using (Brush b = new SolidBrush(ForeColor)) e.Graphics.DrawString(Text, Font, b, 4, 3);
        }
    }

    public class SplitterControl : Splitter
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    // A push button: the Button inside raises this control's Click; a DialogResult closes the form.
    public class BaseButton : BaseStyleControl, IButtonControl
    {
        protected readonly Button button = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
        public BaseButton()
        {
            Size = new Size(75, 23);
            Controls.Add(button);
            button.Click += (s, e) => OnClick(e);
            button.MouseDown += (s, e) => OnMouseDown(e);
            button.MouseUp += (s, e) => OnMouseUp(e);
            button.KeyDown += (s, e) => OnKeyDown(e);
        }
        public DialogResult DialogResult { get; set; }
        public Image Image { get { return button.Image; } set { button.Image = value; } }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AutoWidthInLayoutControl { get; set; }
        public ButtonStyles ButtonStyle { get; set; }
        public override string Text { get { return button.Text; } set { button.Text = value; base.Text = value; } }
        public void NotifyDefault(bool value) { button.NotifyDefault(value); }
        public void PerformClick() { if (CanSelect || Visible) OnClick(EventArgs.Empty); }
        protected override void OnClick(EventArgs e)
        {
            Form f = FindForm();
            base.OnClick(e);
            if (DialogResult != DialogResult.None && f != null) f.DialogResult = DialogResult;
        }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); button.Enabled = Enabled; }
    }
    public enum ButtonStyles { Default, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Skin, NoBorder }

    public class SimpleButton : BaseButton { }

    public class CheckButton : SimpleButton
    {
        bool isChecked;
        public event EventHandler CheckedChanged;
        public bool Checked { get { return isChecked; } set { if (isChecked == value) return; isChecked = value; button.FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// GroupIndex is only stored in this stub. In DevExpress, check buttons sharing a
        /// GroupIndex of 0 or more act as a radio group, so checking one unchecks the others.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    // Base of the editors: the value lives in EditValue; the inner control shows it and reports the user's changes.
    public class BaseEdit : BaseControl
    {
        object editValue;
        bool updating;
        protected Control inner;
        RepositoryItem properties;

        public BaseEdit()
        {
            Size = new Size(100, 20);
            // Mono gives an empty bound editor DBNull and writes it back as such, which only a data row takes: an object's property gets null.
            DataBindings.CollectionChanged += (s, e) =>
            {
                Binding b = e.Element as Binding;
                if (b != null && e.Action == CollectionChangeAction.Add)
                    b.Parse += (o, ce) => { if (ce.Value == DBNull.Value && !(b.BindingManagerBase.Current is System.Data.DataRowView)) ce.Value = null; };
            };
            inner = CreateInner();
            if (inner != null)
            {
                inner.Dock = DockStyle.Fill;
                Controls.Add(inner);
                // The inner control's input is the editor's input, raised on the editor and on its Properties.
                inner.KeyDown += (s, e) => { OnKeyDown(e); Properties.RaiseKeyDown(this, e); };
                inner.KeyUp += (s, e) => { OnKeyUp(e); Properties.RaiseKeyUp(this, e); };
                inner.KeyPress += (s, e) => { OnKeyPress(e); Properties.RaiseKeyPress(this, e); };
                inner.Click += (s, e) => { OnClick(e); Properties.RaiseClick(this, e); };
                inner.DoubleClick += (s, e) => { OnDoubleClick(e); Properties.RaiseDoubleClick(this, e); };
                inner.MouseDown += (s, e) => { OnMouseDown(e); Properties.RaiseMouseDown(this, e); };
                inner.MouseUp += (s, e) => { OnMouseUp(e); Properties.RaiseMouseUp(this, e); };
                inner.MouseWheel += (s, e) =>
                {
                    DXMouseEventArgs dx = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                    Properties.RaiseMouseWheel(this, dx);
                    if (dx.Handled && e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
                };
                inner.Enter += (s, e) => Properties.RaiseEnter(this, e);
                inner.Leave += (s, e) => Properties.RaiseLeave(this, e);
            }
        }

        protected virtual Control CreateInner() { return null; }
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties
        {
            get
            {
                if (properties == null) { properties = CreateRepositoryItem(); properties.OwnerEdit = this; properties.Changed += (s, e) => OnPropertiesChanged(); }
                return properties;
            }
        }

        public event EventHandler EditValueChanged { add { Properties.EditValueChanged += value; } remove { Properties.EditValueChanged -= value; } }
        public event ChangingEventHandler EditValueChanging { add { Properties.EditValueChanging += value; } remove { Properties.EditValueChanging -= value; } }
        public event EventHandler Modified;

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, false); }
        }
        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        /// <summary>
        /// ErrorText is only stored in this stub. In DevExpress, a non-empty ErrorText shows an
        /// error icon beside the editor.
        /// </summary>
        public string ErrorText { get; set; } = "";
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public bool IsEditorActive { get { return ContainsFocus; } }
        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
        public bool InplaceType { get; set; }
        public virtual string EditorTypeName { get { return GetType().Name; } }

        // Sets the value; fromUser marks a change typed or picked by the user (it may be cancelled).
        protected bool SetEditValue(object value, bool fromUser)
        {
            if (Equals(value, editValue)) { if (!fromUser) UpdateInnerSafe(); return true; }
            ChangingEventArgs ce = new ChangingEventArgs(editValue, value);
            Properties.RaiseEditValueChanging(this, ce);
            if (ce.Cancel) { UpdateInnerSafe(); return false; }
            OldEditValue = editValue;
            editValue = ce.NewValue;
            if (fromUser) { IsModified = true; Modified?.Invoke(this, EventArgs.Empty); }
            if (!fromUser || !Equals(ce.NewValue, value)) UpdateInnerSafe();
            OnEditValueChanged();
            return true;
        }
        protected virtual void OnEditValueChanged() { Properties.RaiseEditValueChanged(this, EventArgs.Empty); }

        // Called by the inner control when the user changes it.
        protected void InnerChanged(object value) { if (!updating) SetEditValue(value, true); }

        void UpdateInnerSafe() { updating = true; try { UpdateInner(); } finally { updating = false; } }
        protected virtual void UpdateInner() { }
        protected virtual void OnPropertiesChanged() { updating = true; try { ApplyProperties(); UpdateInner(); } finally { updating = false; } }
        protected virtual void ApplyProperties() { }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); OnPropertiesChanged(); }

        // Setting the text it already shows (e.g. "" on an empty editor) changes no value.
        public override string Text { get { return Properties.GetDisplayText(EditValue); } set { if (value != Text) EditValue = value; } }

        public virtual bool DoValidate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }
        public virtual void SelectAll() { }
        public void Reset() { EditValue = null; IsModified = false; }
        public void ForceInitialize() { OnPropertiesChanged(); }
        /// <summary>
        /// ShowPopup and ClosePopup do nothing in this stub. In DevExpress, a popup editor opens
        /// and closes its drop-down with them.
        /// </summary>
        public void ShowPopup() { }
        public void ClosePopup() { }
        /// <summary>
        /// SendKey ignores its arguments in this stub. In DevExpress, it passes the key to the
        /// editor as if the user had typed it.
        /// </summary>
        public void SendKey(object msg, KeyEventArgs e) { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (inner != null) inner.Focus(); }
    }

    public class TextEdit : BaseEdit
    {
        protected TextBox TextBox { get { return inner as TextBox; } }
        protected override Control CreateInner()
        {
            TextBox t = new TextBox();
            t.TextChanged += (s, e) => InnerChanged(t.Text);
            return t;
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        protected override void UpdateInner() { if (TextBox != null) TextBox.Text = Properties.GetDisplayText(EditValue); }
        protected override void ApplyProperties()
        {
            if (TextBox == null) return;
            TextBox.ReadOnly = Properties.ReadOnly;
            TextBox.PasswordChar = Properties.PasswordChar;
            if (Properties.MaxLength > 0) TextBox.MaxLength = Properties.MaxLength;
            if (Properties.CharacterCasing != CharacterCasing.Normal) TextBox.CharacterCasing = Properties.CharacterCasing;
        }
        public override string Text { get { return TextBox != null ? TextBox.Text : base.Text; } set { if (value != Text) EditValue = value; } }
        public override void SelectAll() { if (TextBox != null) TextBox.SelectAll(); }
        public event SpinEventHandler Spin { add { Properties.Spin += value; } remove { Properties.Spin -= value; } }
        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
        public string SelectedText { get { return TextBox.SelectedText; } set { TextBox.SelectedText = value; } }
        public void Select(int start, int length) { TextBox.Select(start, length); }
        public void DeselectAll() { TextBox.DeselectAll(); }
        public void Paste() { TextBox.Paste(); }
        public void Copy() { TextBox.Copy(); }
        public void Cut() { TextBox.Cut(); }
        public void ScrollToCaret() { TextBox.ScrollToCaret(); }
    }

    public class MemoEdit : TextEdit
    {
        protected override Control CreateInner()
        {
            TextBox t = (TextBox)base.CreateInner();
            t.Multiline = true; t.ScrollBars = ScrollBars.Both; t.AcceptsReturn = true; t.WordWrap = true;
            return t;
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        public string[] Lines { get { return TextBox.Lines; } set { TextBox.Lines = value; InnerChanged(TextBox.Text); } }
    }

    // A text box with buttons beside it; a button click raises ButtonClick and ButtonPressed.
    public class ButtonEdit : TextEdit
    {
        readonly Panel buttonsPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
        public ButtonEdit() { Controls.Add(buttonsPanel); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }
        public event ButtonPressedEventHandler ButtonPressed { add { Properties.ButtonPressed += value; } remove { Properties.ButtonPressed -= value; } }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (TextBox != null) TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            buttonsPanel.Controls.Clear();
            buttonsPanel.Width = 0;
            if (!ShowsButtons) return;
            // An editor given no buttons shows the default one.
            foreach (EditorButton eb in Properties.Buttons.Count == 0 ? new[] { new EditorButton() } : (IEnumerable<EditorButton>)Properties.Buttons)
            {
                if (!eb.Visible) continue;
                EditorButton current = eb;
                // A label with a border draws its caption even at the editor's small height.
                Label b = new Label { Text = eb.DisplayText, Width = Math.Max(20, TextRenderer.MeasureText(eb.DisplayText, Font).Width + 8), Dock = DockStyle.Right, Enabled = eb.Enabled, Margin = Padding.Empty, Image = eb.Image, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.Control };
                b.Click += (s, e) => PerformClick(current);
                buttonsPanel.Controls.Add(b);
                buttonsPanel.Width += b.Width;
            }
        }
        protected virtual bool ShowsButtons { get { return true; } }
        public void PerformClick(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonPressed(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public event CloseUpEventHandler CloseUp { add { ((RepositoryItemPopupBase)base.Properties).CloseUp += value; } remove { ((RepositoryItemPopupBase)base.Properties).CloseUp -= value; } }
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public bool IsPopupOpen { get; protected set; }
        // A handler of QueryPopUp that sets Cancel keeps the list closed.
        protected void OnPopup()
        {
            CancelEventArgs e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel) { IsPopupOpen = false; ComboBox c = inner as ComboBox; if (c != null) c.DroppedDown = false; return; }
            Popup?.Invoke(this, EventArgs.Empty);
        }
    }

    // Drop-down list on a ComboBox; the picked item (or the typed text) is the value.
    public class ComboBoxEdit : PopupBaseEdit
    {
        protected ComboBox Combo { get { return inner as ComboBox; } }
        protected override Control CreateInner()
        {
            ComboBox c = new ComboBox();
            c.SelectedIndexChanged += (s, e) => { if (c.SelectedIndex >= 0) InnerChanged(ItemValue(c.SelectedItem)); OnSelectedIndexChanged(EventArgs.Empty); };
            c.TextChanged += (s, e) => { if (c.DropDownStyle == ComboBoxStyle.DropDown && c.SelectedIndex < 0) InnerChanged(c.Text); };
            c.DropDown += (s, e) => { IsPopupOpen = true; OnPopup(); };
            c.DropDownClosed += (s, e) => { IsPopupOpen = false; ((RepositoryItemPopupBase)base.Properties).RaiseCloseUp(this, new CloseUpEventArgs(EditValue)); };
            return c;
        }
        protected override bool ShowsButtons { get { return false; } }
        protected virtual object ItemValue(object item) { return item; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }
        public event EventHandler SelectedValueChanged { add { Properties.SelectedValueChanged += value; } remove { Properties.SelectedValueChanged -= value; } }
        protected virtual void OnSelectedIndexChanged(EventArgs e) { Properties.RaiseSelectedIndexChanged(this, e); }
        protected virtual IList ItemsToShow { get { return Properties.Items; } }
        protected override void ApplyProperties()
        {
            if (Combo == null) return;
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Enabled = !Properties.ReadOnly || Enabled;
            Combo.Items.Clear();
            foreach (object o in ItemsToShow) Combo.Items.Add(o);
            Combo.Sorted = Properties.Sorted;
        }
        protected override void UpdateInner()
        {
            if (Combo == null) return;
            if (Combo.Items.Count != ItemsToShow.Count) ApplyProperties();
            int idx = IndexOfValue(EditValue);
            if (idx >= 0) Combo.SelectedIndex = idx;
            else { Combo.SelectedIndex = -1; if (Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Properties.GetDisplayText(EditValue); }
        }
        protected virtual int IndexOfValue(object value)
        {
            for (int i = 0; i < Combo.Items.Count; i++) if (Equals(ItemValue(Combo.Items[i]), value)) return i;
            return -1;
        }
        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < ItemsToShow.Count ? ItemValue(ItemsToShow[value]) : null; }
        }
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? ItemsToShow[i] : null; }
            set { EditValue = value == null ? null : ItemValue(value); }
        }
        // Setting the text it already shows (e.g. "" on an empty editor) changes no value.
        public override string Text { get { return Combo.Text; } set { if (value != Text) EditValue = value; } }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        protected override IList ItemsToShow { get { return Properties.Items; } }
        protected override object ItemValue(object item) { return item is ImageComboBoxItem ? ((ImageComboBoxItem)item).Value : item; }
    }

    /// <summary>
    /// This stub behaves as a plain combo box. DevExpress's MRUEdit adds each newly entered value
    /// to its item list.
    /// </summary>
    public class MRUEdit : ComboBoxEdit { }

    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
    }

    public class LookUpEditBase : PopupBaseEdit
    {
        protected ComboBox Combo { get { return inner as ComboBox; } }
        protected override Control CreateInner()
        {
            ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.SelectedIndexChanged += (s, e) => { if (c.SelectedIndex >= 0) InnerChanged(ValueOf(c.SelectedIndex)); };
            c.DropDown += (s, e) => { IsPopupOpen = true; OnPopup(); };
            c.DropDownClosed += (s, e) => { IsPopupOpen = false; ((RepositoryItemPopupBase)base.Properties).RaiseCloseUp(this, new CloseUpEventArgs(EditValue)); };
            return c;
        }
        protected override bool ShowsButtons { get { return false; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }
        protected IList Rows { get { return ListBindingHelper.GetList(Properties.DataSource) as IList ?? new object[0]; } }
        protected object ValueOf(int index) { return Properties.GetRowValue(Rows[index], Properties.ValueMember); }
        protected override void ApplyProperties()
        {
            if (Combo == null) return;
            Combo.Items.Clear();
            foreach (object row in Rows) Combo.Items.Add(Convert.ToString(Properties.GetRowValue(row, Properties.DisplayMember)));
        }
        protected override void UpdateInner()
        {
            if (Combo == null) return;
            // The rows are listed again (the data source's list may have been replaced by one of the
            // same length) and the selection set anew: Mono's list keeps the old text for the same index.
            ApplyProperties();
            Combo.SelectedIndex = -1;
            Combo.SelectedIndex = IndexOfValue(EditValue);
        }
        int IndexOfValue(object value)
        {
            IList rows = Rows;
            for (int i = 0; i < rows.Count; i++) if (Equals(Properties.GetRowValue(rows[i], Properties.ValueMember), value)) return i;
            return -1;
        }
        // A BindingSource given as the data source moves to the picked row: its Current is that row.
        protected override void OnEditValueChanged()
        {
            BindingSource source = Properties.DataSource as BindingSource;
            int i = IndexOfValue(EditValue);
            if (source != null && i >= 0) source.Position = i;
            base.OnEditValueChanged();
        }
        public object GetSelectedDataRow() { int i = IndexOfValue(EditValue); return i >= 0 ? Rows[i] : null; }
        public object GetColumnValue(string fieldName) { object row = GetSelectedDataRow(); return row == null ? null : Properties.GetRowValue(row, fieldName); }
        public int ItemIndex { get { return IndexOfValue(EditValue); } set { EditValue = value >= 0 && value < Rows.Count ? ValueOf(value) : null; } }
        // The text of a row picks that row's value (as typed in the editor).
        public override string Text
        {
            get { return Combo.Text; }
            set
            {
                IList rows = Rows;
                for (int i = 0; i < rows.Count; i++) if (Convert.ToString(Properties.GetRowValue(rows[i], Properties.DisplayMember)) == value) { EditValue = ValueOf(i); return; }
                base.Text = value;
            }
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
    }

    public class DateEdit : PopupBaseEdit
    {
        protected override Control CreateInner()
        {
            DateTimePicker d = new DateTimePicker();
            d.ValueChanged += (s, e) => InnerChanged(d.Value);
            return d;
        }
        protected override bool ShowsButtons { get { return false; } }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        protected override void UpdateInner() { if (EditValue is DateTime) ((DateTimePicker)inner).Value = (DateTime)EditValue; }
        public DateTime DateTime { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }
    }

    public class ColorEdit : PopupBaseEdit
    {
        protected override Control CreateInner()
        {
            Button b = new Button();
            b.Click += (s, e) => { using (ColorDialog d = new ColorDialog { Color = Color }) if (d.ShowDialog() == DialogResult.OK) InnerChanged(d.Color); };
            return b;
        }
        protected override bool ShowsButtons { get { return false; } }
        protected override void UpdateInner() { inner.BackColor = Color.IsEmpty ? SystemColors.Control : Color; }
        public Color Color { get { return EditValue is Color ? (Color)EditValue : Color.Empty; } set { EditValue = value; } }
    }

    public class SpinEdit : BaseEdit
    {
        // A click on an arrow raises Spin first; a handler that sets Handled keeps the value.
        class SpinBox : NumericUpDown
        {
            internal Func<bool, bool> Spinning;
            public override void UpButton() { if (Spinning == null || !Spinning(true)) base.UpButton(); }
            public override void DownButton() { if (Spinning == null || !Spinning(false)) base.DownButton(); }
        }
        NumericUpDown Box { get { return (NumericUpDown)inner; } }
        public event SpinEventHandler Spin { add { Properties.Spin += value; } remove { Properties.Spin -= value; } }
        protected override Control CreateInner()
        {
            SpinBox n = new SpinBox { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 0 };
            n.Spinning = up => Properties.RaiseSpin(this, up);
            n.ValueChanged += (s, e) => InnerChanged(n.Value);
            return n;
        }
        public SpinEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        protected override void ApplyProperties()
        {
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Box.Minimum = limited ? Properties.MinValue : decimal.MinValue;
            Box.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
            Box.Increment = Properties.Increment;
            Box.DecimalPlaces = Properties.IsFloatValue ? Math.Max(0, (int)((decimal.GetBits(Properties.Increment)[3] >> 16) & 0xFF)) : 0;
            Box.ReadOnly = Properties.ReadOnly;
        }
        protected override void UpdateInner()
        {
            decimal v = Value;
            Box.Value = Math.Max(Box.Minimum, Math.Min(Box.Maximum, v));
        }
        public decimal Value
        {
            get { try { return EditValue == null || EditValue == DBNull.Value ? 0m : Convert.ToDecimal(EditValue); } catch (FormatException) { return 0m; } }
            set { EditValue = value; }
        }
    }

    // A check box; EditValue is the checked state (or ValueChecked/ValueUnchecked when they are set).
    public class CheckEdit : BaseEdit
    {
        CheckBox Box { get { return (CheckBox)inner; } }
        protected override Control CreateInner()
        {
            CheckBox c = new CheckBox();
            c.CheckStateChanged += (s, e) => InnerChanged(ValueOfState(c.CheckState));
            return c;
        }
        public CheckEdit() { EditValue = false; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        object ValueOfState(CheckState s) { return s == CheckState.Checked ? Properties.ValueChecked : s == CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed; }
        protected override void ApplyProperties() { Box.Text = Properties.Caption; Box.AutoCheck = !Properties.ReadOnly; Box.ThreeState = Properties.AllowGrayed; }
        protected override void UpdateInner() { Box.CheckState = CheckState; }
        public CheckState CheckState
        {
            get { return Equals(EditValue, Properties.ValueChecked) || Equals(EditValue, true) ? CheckState.Checked : Equals(EditValue, Properties.ValueUnchecked) || Equals(EditValue, false) ? CheckState.Unchecked : CheckState.Indeterminate; }
            set { EditValue = ValueOfState(value); }
        }
        public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        protected override void OnEditValueChanged()
        {
            // Check edits of one radio group: checking one unchecks the others.
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit && ((CheckEdit)c).Properties.RadioGroupIndex == Properties.RadioGroupIndex) ((CheckEdit)c).Checked = false;
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
    }

    // Radio buttons for the items; EditValue is the value of the picked item.
    public class RadioGroup : BaseEdit
    {
        protected override Control CreateInner() { return new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = true }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        public event EventHandler SelectedIndexChanged;
        protected override void ApplyProperties()
        {
            inner.Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioGroupItem current = item;
                RadioButton r = new RadioButton { Text = item.Description, AutoSize = true, Enabled = item.Enabled && !Properties.ReadOnly };
                r.CheckedChanged += (s, e) => { if (r.Checked) InnerChanged(current.Value); };
                inner.Controls.Add(r);
            }
        }
        protected override void UpdateInner()
        {
            if (inner.Controls.Count != Properties.Items.Count) ApplyProperties();
            int idx = SelectedIndex;
            for (int i = 0; i < inner.Controls.Count; i++) ((RadioButton)inner.Controls[i]).Checked = i == idx;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }
    }

    public class PictureEdit : BaseEdit
    {
        PictureBox Box { get { return (PictureBox)inner; } }
        protected override Control CreateInner() { return new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        protected override void ApplyProperties() { Box.SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom; }
        protected override void UpdateInner() { Box.Image = Image; }
        public Image Image
        {
            get
            {
                if (EditValue is Image) return (Image)EditValue;
                byte[] bytes = EditValue as byte[];
                if (bytes != null && bytes.Length > 0) using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes)) return Image.FromStream(ms);
                return null;
            }
            set { EditValue = value; }
        }
        public void LoadImage() { using (OpenFileDialog d = new OpenFileDialog()) if (d.ShowDialog() == DialogResult.OK) Image = Image.FromFile(d.FileName); }
    }

    public class ProgressBarControl : BaseEdit
    {
        ProgressBar Bar { get { return (ProgressBar)inner; } }
        protected override Control CreateInner() { return new ProgressBar(); }
        public ProgressBarControl() { EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        protected override void ApplyProperties() { Bar.Minimum = Properties.Minimum; Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); Bar.Step = Properties.Step; }
        protected override void UpdateInner() { ApplyProperties(); Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Position)); }
        public int Position { get { return EditValue == null ? 0 : Convert.ToInt32(EditValue); } set { EditValue = value; } }
        public void PerformStep() { Position = Math.Min(Properties.Maximum, Position + Properties.Step); }
        public void Increment(int value) { Position = Math.Min(Properties.Maximum, Position + value); }
        public void ResetProgressBar() { Position = Properties.Minimum; }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        protected override Control CreateInner() { return new ProgressBar { Style = ProgressBarStyle.Marquee }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMarqueeProgressBar(); }
        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
    }

    /// <summary>
    /// A click does nothing more than in a text edit in this stub. DevExpress's HyperLinkEdit opens
    /// the link it holds when clicked.
    /// </summary>
    public class HyperLinkEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
    }

    public class ZoomTrackBarControl : BaseEdit
    {
        TrackBar Track { get { return (TrackBar)inner; } }
        protected override Control CreateInner()
        {
            TrackBar t = new TrackBar { TickStyle = TickStyle.None };
            t.ValueChanged += (s, e) => InnerChanged(t.Value);
            return t;
        }
        public ZoomTrackBarControl() { EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemZoomTrackBar(); }
        public new RepositoryItemZoomTrackBar Properties { get { return (RepositoryItemZoomTrackBar)base.Properties; } }
        protected override void ApplyProperties() { Track.Minimum = Properties.Minimum; Track.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); }
        protected override void UpdateInner() { Track.Value = Math.Max(Track.Minimum, Math.Min(Track.Maximum, Value)); }
        public int Value { get { return EditValue == null ? 0 : Convert.ToInt32(EditValue); } set { EditValue = value; } }
    }

    // List box on a ListBox; items or a bound data source.
    public class BaseListBoxControl : BaseStyleControl
    {
        protected readonly ListBox list;
        public BaseListBoxControl()
        {
            list = CreateList();
            list.Dock = DockStyle.Fill; list.IntegralHeight = false;
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) => { SelectedIndexChanged?.Invoke(this, e); SelectedValueChanged?.Invoke(this, e); };
            list.DoubleClick += (s, e) => OnDoubleClick(e);
            list.Click += (s, e) => OnClick(e);
            list.MouseDown += (s, e) => OnMouseDown(e);
            list.MouseUp += (s, e) => OnMouseUp(e);
            list.KeyDown += (s, e) => OnKeyDown(e);
        }
        protected virtual ListBox CreateList() { return new ListBox(); }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public object DataSource { get { return list.DataSource; } set { list.DataSource = value; } }
        public string DisplayMember { get { return list.DisplayMember; } set { list.DisplayMember = value; } }
        public string ValueMember { get { return list.ValueMember; } set { list.ValueMember = value; } }
        public int SelectedIndex { get { return list.SelectedIndex; } set { list.SelectedIndex = value; } }
        public object SelectedItem { get { return list.SelectedItem; } set { list.SelectedItem = value; } }
        public object SelectedValue { get { return list.SelectedValue; } set { list.SelectedValue = value; } }
        public ListBox.SelectedObjectCollection SelectedItems { get { return list.SelectedItems; } }
        public ListBox.SelectedIndexCollection SelectedIndices { get { return list.SelectedIndices; } }
        public SelectionMode SelectionMode { get { return list.SelectionMode; } set { list.SelectionMode = value; } }
        public bool MultiColumn { get { return list.MultiColumn; } set { list.MultiColumn = value; } }
        public bool SortOrder { get; set; }
        public int ItemHeight { get { return list.ItemHeight; } set { list.ItemHeight = value; } }
        public int ItemCount { get { return list.Items.Count; } }
        public int TopIndex { get { return list.TopIndex; } set { list.TopIndex = value; } }
        public bool HotTrackItems { get; set; }
        public bool Sorted { get { return list.Sorted; } set { list.Sorted = value; } }
        public bool HorizontalScrollbar { get { return list.HorizontalScrollbar; } set { list.HorizontalScrollbar = value; } }
        public void SelectAll() { for (int i = 0; i < list.Items.Count; i++) list.SetSelected(i, true); }
        public int IndexFromPoint(Point p) { return list.IndexFromPoint(p); }
        public object GetItem(int index) { return list.Items[index]; }
        public string GetItemText(int index) { return list.GetItemText(list.Items[index]); }
        /// <summary>
        /// This stub returns the item itself and ignores ValueMember. In DevExpress, GetItemValue
        /// returns the item's ValueMember field when a data source is bound.
        /// </summary>
        public object GetItemValue(int index) { return list.Items[index]; }
        public void SetSelected(int index, bool value) { list.SetSelected(index, value); }
        public bool GetSelected(int index) { return list.GetSelected(index); }
        public void ClearSelected() { list.ClearSelected(); }
        public void MakeItemVisible(int index) { if (list.Items.Count > 0) list.TopIndex = Math.Max(0, Math.Min(index, list.Items.Count - 1)); }
        public void BeginUpdate() { list.BeginUpdate(); }
        public void EndUpdate() { list.EndUpdate(); }
    }

    public class ListBoxControl : BaseListBoxControl
    {
        public ListBoxItemCollection Items { get { return items ?? (items = new ListBoxItemCollection(list.Items)); } }
        ListBoxItemCollection items;
    }

    // The panel a popup container edit drops down.
    public class PopupContainerControl : PanelControl { }

    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
    }

    // A scroll bar on the Windows Forms one; Scroll and ValueChanged come from this control.
    public class ScrollBarBase : BaseControl
    {
        readonly ScrollBar bar;
        protected ScrollBarBase(ScrollBar bar)
        {
            this.bar = bar; bar.Dock = DockStyle.Fill; Controls.Add(bar);
            bar.Scroll += (s, e) => Scroll?.Invoke(this, e);
            bar.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
        }
        public new event ScrollEventHandler Scroll;
        public event EventHandler ValueChanged;
        public int Value { get { return bar.Value; } set { bar.Value = value; } }
        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int SmallChange { get { return bar.SmallChange; } set { bar.SmallChange = value; } }
        public int LargeChange { get { return bar.LargeChange; } set { bar.LargeChange = value; } }
    }
    public class HScrollBar : ScrollBarBase { public HScrollBar() : base(new System.Windows.Forms.HScrollBar()) { Height = 17; } }
    public class VScrollBar : ScrollBarBase { public VScrollBar() : base(new System.Windows.Forms.VScrollBar()) { Width = 17; } }

    public class BaseCheckedListBoxControl : BaseListBoxControl
    {
        public BaseCheckedListBoxControl()
        {
            Checked.ItemCheck += (s, e) => ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue));
            Checked.ItemCheck += (s, e) => { if (e.Index < Items.Count) Items[e.Index].CheckState = e.NewValue; };
        }
        protected CheckedListBox Checked { get { return (CheckedListBox)list; } }
        protected override ListBox CreateList() { return new CheckedListBox { CheckOnClick = true }; }
        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public CheckedListBoxItemCollection Items { get { return items ?? (items = new CheckedListBoxItemCollection(this)); } }
        CheckedListBoxItemCollection items;
        internal void Sync()
        {
            Checked.BeginUpdate(); Checked.Items.Clear();
            foreach (CheckedListBoxItem i in Items) Checked.Items.Add(i, i.CheckState);
            Checked.EndUpdate();
        }
        public CheckedListBox.CheckedItemCollection CheckedItems { get { return Checked.CheckedItems; } }
        public CheckedListBox.CheckedIndexCollection CheckedIndices { get { return Checked.CheckedIndices; } }
        public bool CheckOnClick { get { return Checked.CheckOnClick; } set { Checked.CheckOnClick = value; } }
        public bool GetItemChecked(int index) { return Checked.GetItemChecked(index); }
        public void SetItemChecked(int index, bool value) { Checked.SetItemChecked(index, value); }
        public CheckState GetItemCheckState(int index) { return Checked.GetItemCheckState(index); }
        public void SetItemCheckState(int index, CheckState value) { Checked.SetItemCheckState(index, value); }
        public void CheckAll() { for (int i = 0; i < Checked.Items.Count; i++) Checked.SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Checked.Items.Count; i++) Checked.SetItemChecked(i, false); }
    }

    public class CheckedListBoxControl : BaseCheckedListBoxControl { }

    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }
    public class NavigatorButtonBase
    {
        public NavigatorButtonBase(NavigatorButtonType type) { ButtonType = type; }
        public NavigatorButtonType ButtonType { get; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
    }
    public class NavigatorButton : NavigatorButtonBase { public NavigatorButton(NavigatorButtonType type) : base(type) { } }
    public class NavigatorCustomButton : NavigatorButton { public NavigatorCustomButton() : base(NavigatorButtonType.Custom) { } }

    public class NavigatorButtonsBase
    {
        readonly Dictionary<NavigatorButtonType, NavigatorButton> buttons = new Dictionary<NavigatorButtonType, NavigatorButton>();
        NavigatorButton Get(NavigatorButtonType t) { NavigatorButton b; if (!buttons.TryGetValue(t, out b)) buttons[t] = b = new NavigatorButton(t); return b; }
        public NavigatorButton First { get { return Get(NavigatorButtonType.First); } }
        public NavigatorButton Prev { get { return Get(NavigatorButtonType.Prev); } }
        public NavigatorButton Next { get { return Get(NavigatorButtonType.Next); } }
        public NavigatorButton Last { get { return Get(NavigatorButtonType.Last); } }
        public NavigatorButton PrevPage { get { return Get(NavigatorButtonType.PrevPage); } }
        public NavigatorButton NextPage { get { return Get(NavigatorButtonType.NextPage); } }
        public NavigatorButton Append { get { return Get(NavigatorButtonType.Append); } }
        public NavigatorButton Remove { get { return Get(NavigatorButtonType.Remove); } }
        public NavigatorButton Edit { get { return Get(NavigatorButtonType.Edit); } }
        public NavigatorButton EndEdit { get { return Get(NavigatorButtonType.EndEdit); } }
        public NavigatorButton CancelEdit { get { return Get(NavigatorButtonType.CancelEdit); } }
        public List<NavigatorCustomButton> CustomButtons { get; } = new List<NavigatorCustomButton>();
        public event NavigatorButtonClickEventHandler ButtonClick;
        internal bool Raise(object sender, NavigatorButton b) { NavigatorButtonClickEventArgs e = new NavigatorButtonClickEventArgs(b); ButtonClick?.Invoke(sender, e); return e.Handled; }
    }
    public class ControlNavigatorButtons : NavigatorButtonsBase { }

    public class NavigatorBase : BaseControl
    {
        public event NavigatorButtonClickEventHandler ButtonClick { add { Buttons.ButtonClick += value; } remove { Buttons.ButtonClick -= value; } }
        public virtual NavigatorButtonsBase Buttons { get; } = new ControlNavigatorButtons();
        public bool ShowToolTips { get; set; }
        public string TextStringFormat { get; set; } = "";
        public bool TextLocation { get; set; }
    }

    public class ControlNavigator : NavigatorBase
    {
        public new ControlNavigatorButtons Buttons { get { return (ControlNavigatorButtons)base.Buttons; } }
        /// <summary>
        /// This stub draws no buttons, and nothing moves NavigatableControl. DevExpress's
        /// ControlNavigator shows the buttons and moves the navigatable control through its
        /// records.
        /// </summary>
        public object NavigatableControl { get; set; }
    }

    public class StyleFormatConditionBase
    {
        public DevExpress.XtraGrid.FormatConditionEnum Condition { get; set; }
        public AppearanceObjectEx Appearance { get; } = new AppearanceObjectEx();
        public bool ApplyToRow { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; } = "";
        public object Tag { get; set; }
    }
}
