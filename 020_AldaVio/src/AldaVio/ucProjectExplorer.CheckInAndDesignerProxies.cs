/*
 * Handles several menu and editor events of the project explorer control, and supplies static
 * one-line helpers that take untyped objects, cast them to a WinForms or DevExpress type, and then
 * read or set a property, attach a handler or call a method. The event handlers follow the same
 * pattern, passing values as object to helpers. The check-in handler works in a fixed order: it
 * loads every drawing row over the current project's connection, clears each row's checkout
 * fields, saves the whole collection, then signals a refresh and rebuilds the tree nodes. Each
 * helper uses direct casts, so an object of the wrong type raises InvalidCastException, and a null
 * target fails when its member is used.
 */
namespace AldaVio
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using EntitySpaces.Core;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using VectorDraw.Generics;
    using VectorDraw.Professional.vdCollections;
    using AldaVio.DAL;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.Translation;

    public partial class ucProjectExplorer : XtraUserControl
    {
        #region Events

        /// <summary>
        /// Checks in all drawings of the project after the user confirms it.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mniCheckInAllDrawings_Click(object sender, EventArgs e)
        {
            if (StringProtection.StringTable.IsIntact(3260))
                return;

            // Both texts are fetched from the string table by number and passed through Translate.
            // The results are cast to string, so Translate must return a string or null for these
            // inputs.
            string message = (string)Translate((object)StringProtection.StringTable.Get(809598));
            string caption = (string)Translate((object)StringProtection.StringTable.Get(809788));
            // Only an explicit No ends the handler here; any other result goes on to check in
            // every drawing.
            if (XtraMessageBox.Show((IWin32Window)this, message, caption, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // A new, empty collection is used rather than the rows shown in the tree, so the
            // check-in covers every drawing row in the project's store.
            DrawingsCollection drawingsCollection = new DrawingsCollection();
            // The connection name is taken from the workspace's current project connection and set
            // before loading, so the load and the later save both use that connection.
            SetConnectionName((object)((IEntityCollection)GetEntityCollectionEs((object)drawingsCollection)).Connection, GetConnectionName(GetCurrentProjectConnection((object)this.wsp)));
            // After this call the collection holds every drawing row. An empty result skips the
            // loop but still saves and refreshes.
            LoadAllEntities((object)drawingsCollection);

            foreach (Drawings drawing in (System.Collections.Generic.IEnumerable<Drawings>)drawingsCollection)
            {
                // CheckedOut is nullable and is set to an explicit false, not null, while the
                // owner is set to an empty string. Every drawing then reads as checked in, whoever
                // held it before.
                drawing.CheckedOut = new bool?(false);
                SetCheckedOutBy((object)drawing, (object)string.Empty);
                // EndEdit closes the edit on each entity before the collection is saved.
                drawing.EndEdit();
            }

            // All changed rows are written in one save of the collection, after every row has been
            // edited.
            SaveCollection((object)drawingsCollection);
            // The refresh signal goes out through the workspace's data access object only after
            // the save, so anything reacting to it sees the cleared checkout state.
            EmitNeedsRefresh(GetDataAccess((object)this.wsp));
            // The explorer's own nodes are rebuilt last so that their display matches the saved
            // rows.
            this.RefreshNodes();
        }

        /// <summary>
        /// Passes on the path of the drawing behind the focused node.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mniDrawingPath_Click(object sender, EventArgs e)
        {
            TreeListNode focusedNode = this.tlProjectExplorer.FocusedNode;
            // The handler does nothing when no node has focus or when the node's tag is not a
            // CommandInfo.
            if (focusedNode == null || !(GetNodeTag((object)focusedNode) is CommandInfo))
                return;

            CommandInfo commandInfo = (CommandInfo)GetNodeTag((object)focusedNode);
            // The extra info is cast straight to Drawings, so any other non-null type throws here.
            // A null value ends the handler without a message.
            Drawings drawing = (Drawings)GetExtraInfo((object)commandInfo);
            if (drawing == null)
                return;

            // The translated label and the stored path are joined and shown. string.Concat treats
            // a null DrawingPath as empty, so the label alone appears.
            ShowXtraMessageText(string.Concat((object)xlate.TR(StringProtection.StringTable.Get(809834)), (object)drawing.DrawingPath));
        }

        /// <summary>
        /// Selects the entry of the current project's location
        /// in the project combo box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCurrentProjectText()
        {
            // Without a current project location there is nothing to match, so the current
            // selection stays unchanged.
            if (GetCurrentProjectLocation((object)this.wsp) == null)
                return;

            // The index runs from 0 to count minus one, so an empty item list skips the loop
            // entirely.
            for (int index = 0; index <= GetCollectionCount((object)this.imcboCurrProj.Properties.Items) - 1; index++)
            {
                // Each item's value is turned into text with ToString and compared with the
                // project's full name. For example, with item values "A" and "B" and a full name
                // of "B", index 1 is chosen.
                if (StringsEqual((object)GetComboItemValue((object)((ImageComboBoxItemCollection)GetComboItems((object)this.imcboCurrProj.Properties))[index]).ToString(), GetProjectFullName((object)this.wsp.CurrentProjectLocation)))
                {
                    // Return stops at the first match, so later items with the same value are
                    // ignored. If no item matches, the combo box keeps its earlier selection.
                    SetSelectedIndex((object)this.imcboCurrProj, index);
                    return;
                }
            }
        }

        /// <summary>
        /// Collapses the node held in currentProjectNode; the node stays in the tree and its
        /// children are only hidden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mniCurrentNode_Click(object sender, EventArgs e) => SetNodeExpanded((object)this.currentProjectNode, false);

        /// <summary>
        /// Marks the spin as handled.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.SpinEventArgs"/> instance containing the event data.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void repositoryItemTextEdit_Spin(object sender, SpinEventArgs e) => SetSpinHandled((object)e, true);

        /// <summary>
        /// Lets the spin pass unchanged.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.SpinEventArgs"/> instance containing the event data.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void spInSheetWidth_Spin(object sender, SpinEventArgs e)
        {
        }

        /// <summary>
        /// Marks the mouse wheel as handled.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void repositoryItemTextEdit_MouseWheel(object sender, MouseEventArgs e) => ((DXMouseEventArgs)e).Handled = true;

        /// <summary>
        /// Shows the equipment library
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The args</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowEquipmentLibrary_ItemClick(object sender, ItemClickEventArgs e) => Commands.ShowEquipmentLibrary(this.wsp);
        #endregion

        /// <summary>
        /// Disposes any object that implements IDisposable. Any other type fails the cast before
        /// Dispose is reached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target) => ((IDisposable)target).Dispose();

        /// <summary>
        /// Calls the protected Dispose overload on the given explorer. By the usual dispose
        /// pattern, true releases managed resources as well as unmanaged ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeControl(object target, bool disposing) => ((ucProjectExplorer)target).Dispose(disposing);

        /// <summary>
        /// Returns the constant true, giving callers a fixed condition value.
        /// </summary>
        internal static bool AlwaysTrue() => true;

        /// <summary>
        /// Returns the constant false, the counterpart of AlwaysTrue.
        /// </summary>
        internal static bool AlwaysFalse() => false;

        /// <summary>
        /// Layout of the control stays suspended until ResumeLayout is called on it, so several
        /// child changes are laid out once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target) => ((Control)target).SuspendLayout();

        /// <summary>
        /// Returns the editor's Properties object, which holds its items and editor settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageComboProperties(object target) => (object)((ImageComboBoxEdit)target).Properties;

        /// <summary>
        /// Starts batch initialization; the object holds off applying settings until EndInit is
        /// called on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitOf(object target) => ((ISupportInitialize)target).BeginInit();

        /// <summary>
        /// Has the same effect as SuspendControlLayout and is used for container controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object target) => ((Control)target).SuspendLayout();

        /// <summary>
        /// Returns the live child collection, so adding to it changes the control directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object target) => (object)((Control)target).Controls;

        /// <summary>
        /// Adds the control as a child of the collection's owner. A control that already has a
        /// parent is moved, not copied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object target, object value) => ((Control.ControlCollection)target).Add((Control)value);

        /// <summary>
        /// Sets the mouse cursor shown over the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCursor(object target, object value) => ((Control)target).Cursor = (Cursor)value;

        /// <summary>
        /// Location is measured in pixels from the top-left of the parent's client area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object target, Point value) => ((Control)target).Location = value;

        /// <summary>
        /// Sets the control's display text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value) => ((Control)target).Text = (string)value;

        /// <summary>
        /// Sets Name, the identifier of the control object, which is separate from the text it
        /// shows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;

        /// <summary>
        /// Returns the live button collection of a button editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtons(object target) => (object)((RepositoryItemButtonEdit)target).Buttons;

        /// <summary>
        /// Turns hot-tracking of items in the combo box's dropdown list on or off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHotTrackItems(object target, bool value) => ((RepositoryItemComboBox)target).HotTrackItems = value;

        /// <summary>
        /// Uses +=, so calling it twice attaches the handler twice and it then runs twice per
        /// click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddButtonClickHandler(object target, object handler) => ((RepositoryItemButtonEdit)target).ButtonClick += (ButtonPressedEventHandler)handler;

        /// <summary>
        /// Attaches a spin handler to a repository text item, which then applies to every cell
        /// editor built from that item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRepositorySpinHandler(object target, object handler) => ((RepositoryItemTextEdit)target).Spin += (SpinEventHandler)handler;

        /// <summary>
        /// Attaches a wheel handler at the repository level, for the same shared effect as the spin
        /// handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseWheelHandler(object target, object handler) => ((RepositoryItem)target).MouseWheel += (MouseEventHandler)handler;

        /// <summary>
        /// Sets the control's place in the tab order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object target, int value) => ((Control)target).TabIndex = value;

        /// <summary>
        /// Like the other attach helpers, this adds to the handler list and removes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object target, object handler) => ((ComboBoxEdit)target).SelectedIndexChanged += (EventHandler)handler;

        /// <summary>
        /// Attaches to value changes, which is a separate event from changes of the selected index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedValueChangedHandler(object target, object handler) => ((ComboBoxEdit)target).SelectedValueChanged += (EventHandler)handler;

        /// <summary>
        /// Attaches a spin handler to a standalone text editor rather than to a repository item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditSpinHandler(object target, object handler) => ((TextEdit)target).Spin += (SpinEventHandler)handler;

        /// <summary>
        /// Looks up a named resource object; ResourceManager returns null when no resource has that
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object target, object name) => ((ResourceManager)target).GetObject((string)name);

        /// <summary>
        /// Loads the image list's images from a serialized stream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageStream(object target, object value) => ((ImageList)target).ImageStream = (ImageListStreamer)value;

        /// <summary>
        /// Returns magenta, a color commonly used as the transparency key for image lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetMagenta() => Color.Magenta;

        /// <summary>
        /// Pixels of this color in the list's images are drawn as transparent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTransparentColor(object target, Color value) => ((ImageList)target).TransparentColor = value;

        /// <summary>
        /// Returns the live image collection of the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImages(object target) => (object)((ImageList)target).Images;

        /// <summary>
        /// Attaches a string key to the image at the given position, which must already exist in
        /// the collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object target, int index, object name) => ((ImageList.ImageCollection)target).SetKeyName(index, (string)name);

        /// <summary>
        /// Returns the live column collection of the tree list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object target) => (object)((TreeList)target).Columns;

        /// <summary>
        /// Sets the menu that the control shows on right-click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object target, object value) => ((Control)target).ContextMenuStrip = (ContextMenuStrip)value;

        /// <summary>
        /// Returns the behavior options object; the setters below change it in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object target) => (object)((TreeList)target).OptionsBehavior;

        /// <summary>
        /// Allows or blocks dragging nodes within the tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDragNodes(object target, bool value) => ((TreeListOptionsBehavior)target).DragNodes = value;

        /// <summary>
        /// Editable must be true for any column editor to open at all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditable(object target, bool value) => ((TreeListOptionsBehavior)target).Editable = value;

        /// <summary>
        /// When true, a cell's editor opens on the first click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImmediateEditor(object target, bool value) => ((TreeListOptionsBehavior)target).ImmediateEditor = value;

        /// <summary>
        /// Returns the view options object, which is changed in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object target) => (object)((TreeList)target).OptionsView;

        /// <summary>
        /// Shows or hides the indicator column at the left of the rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIndicator(object target, bool value) => ((TreeListOptionsView)target).ShowIndicator = value;

        /// <summary>
        /// Shows or hides the tree lines and expand buttons for root-level nodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowRoot(object target, bool value) => ((TreeListOptionsView)target).ShowRoot = value;

        /// <summary>
        /// Returns the editor container's own repository of in-place editors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object target) => (object)((EditorContainer)target).RepositoryItems;

        /// <summary>
        /// The array cast requires an actual RepositoryItem array; an array of another element type
        /// fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItems(object target, object items) => ((RepositoryItemCollection)target).AddRange((RepositoryItem[])items);

        /// <summary>
        /// The value is passed as an untyped object, as the property accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectImageList(object target, object value) => ((TreeList)target).SelectImageList = value;

        /// <summary>
        /// Attaches the handler that picks the editor for each cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCustomNodeCellEditHandler(object target, object handler) => ((TreeList)target).CustomNodeCellEdit += (GetCustomNodeCellEditEventHandler)handler;

        /// <summary>
        /// CellValueChanging fires while the user is still editing a cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellValueChangingHandler(object target, object handler) => ((TreeList)target).CellValueChanging += (CellValueChangedEventHandler)handler;

        /// <summary>
        /// CellValueChanged fires after the edited value has been committed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellValueChangedHandler(object target, object handler) => ((TreeList)target).CellValueChanged += (CellValueChangedEventHandler)handler;

        /// <summary>
        /// Attaches the drop handler, which acts only when the control accepts drops.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDragDropHandler(object target, object handler) => ((Control)target).DragDrop += (DragEventHandler)handler;

        /// <summary>
        /// Attaches DragEnter, where the allowed drop effect is usually set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDragEnterHandler(object target, object handler) => ((Control)target).DragEnter += (DragEventHandler)handler;

        /// <summary>
        /// Caption is the header text shown to the user.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object target, object value) => ((TreeListColumn)target).Caption = (string)value;

        /// <summary>
        /// FieldName binds the column to a data field, while Name identifies the column object
        /// itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object target, object value) => ((TreeListColumn)target).FieldName = (string)value;

        /// <summary>
        /// Sets the column object's identifier, separate from its caption and bound field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value) => ((TreeListColumn)target).Name = (string)value;

        /// <summary>
        /// Returns the column's options object, which is changed in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object target) => (object)((TreeListColumn)target).OptionsColumn;

        /// <summary>
        /// Controls whether the column is listed in the customization form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowInCustomizationForm(object target, bool value) => ((TreeListOptionsColumn)target).ShowInCustomizationForm = value;

        /// <summary>
        /// Shows or hides the column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object target, bool value) => ((TreeListColumn)target).Visible = value;

        /// <summary>
        /// Sets the column's position among the visible columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object target, int value) => ((TreeListColumn)target).VisibleIndex = value;

        /// <summary>
        /// Width is given in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value) => ((TreeListColumn)target).Width = value;

        /// <summary>
        /// Sets the editor used for this column's cells, overriding the default editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object target, object value) => ((TreeListColumn)target).ColumnEdit = (RepositoryItem)value;

        /// <summary>
        /// When true, the editor's height follows its content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoHeight(object target, bool value) => ((RepositoryItem)target).AutoHeight = value;

        /// <summary>
        /// Sets the repository item's identifier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object target, object value) => ((RepositoryItem)target).Name = (string)value;

        /// <summary>
        /// Column-level edit permission, which works together with the tree-wide Editable flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowEdit(object target, bool value) => ((TreeListOptionsColumn)target).AllowEdit = value;

        /// <summary>
        /// The array cast requires a ToolStripItem array, which is added in order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object target, object items) => ((ToolStripItemCollection)target).AddRange((ToolStripItem[])items);

        /// <summary>
        /// Opening can be cancelled through the event arguments, which stops the menu from
        /// appearing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddOpeningHandler(object target, object handler) => ((ToolStripDropDown)target).Opening += (CancelEventHandler)handler;

        /// <summary>
        /// Sets the menu item's identifier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object target, object value) => ((ToolStripItem)target).Name = (string)value;

        /// <summary>
        /// Sets the menu item's size in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object target, Size value) => ((ToolStripItem)target).Size = value;

        /// <summary>
        /// Sets the text shown on the menu item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object target, object value) => ((ToolStripItem)target).Text = (string)value;

        /// <summary>
        /// Attaches a click handler; as with the other helpers, repeated calls stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripClickHandler(object target, object handler) => ((ToolStripItem)target).Click += (EventHandler)handler;

        /// <summary>
        /// Returns the live submenu collection of a dropdown item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object target) => (object)((ToolStripDropDownItem)target).DropDownItems;

        /// <summary>
        /// Shows or hides the menu item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemVisible(object target, bool value) => ((ToolStripItem)target).Visible = value;

        /// <summary>
        /// Returns the fully transparent color.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetTransparent() => Color.Transparent;

        /// <summary>
        /// Sets the text that stands for the item in the layout customization form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormText(object target, object value) => ((BaseLayoutItem)target).CustomizationFormText = (string)value;

        /// <summary>
        /// Returns the live item collection of a layout group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupItems(object target) => (object)((LayoutControlGroup)target).Items;

        /// <summary>
        /// The array cast requires a BaseLayoutItem array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLayoutItems(object target, object items) => ((BaseItemCollection)target).AddRange((BaseLayoutItem[])items);

        /// <summary>
        /// Sets the layout item's identifier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemName(object target, object value) => ((BaseLayoutItem)target).Name = (string)value;

        /// <summary>
        /// This Padding is the DevExpress layout type, not the WinForms one, so a WinForms Padding
        /// cannot be passed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemPadding(object target, DevExpress.XtraLayout.Utils.Padding value) => ((BaseLayoutItem)target).Padding = value;

        /// <summary>
        /// Sets the layout item's size in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemSize(object target, Size value) => ((BaseLayoutItem)target).Size = value;

        /// <summary>
        /// Shows or hides the layout item's label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextVisible(object target, bool value) => ((BaseLayoutItem)target).TextVisible = value;

        /// <summary>
        /// Location is given within the layout item's parent group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemLocation(object target, Point value) => ((BaseLayoutItem)target).Location = value;
    }
}
