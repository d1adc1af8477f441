/*
 * Shows drawing objects in a DevExpress property grid, with a combo box above it listing the
 * current object. Assigning SelectedObject rebuilds the combo, and a combo choice (or that
 * rebuild) fills the grid, with a selection set expanded into its figures. Edits made in the grid
 * re-update the edited figures and group their undo entries. They then raise PropertyValueChanged
 * and redraw or refresh the owning document, depending on the property's attributes. The
 * updatingSelection flag keeps the combo rebuild from running the grid fill twice. The converter's
 * static read-only flag is set only while the grid is being filled.
 */
namespace AldaVio
{
    using DevExpress.XtraBars;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Events;
    using DevExpress.XtraVerticalGrid.Rows;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.UndoRedo;
    using VectorDraw.Serialize;
    using AldaVio.Translation;

    public partial class ucDrawingProperties : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Asked by CanChangeSelection before a combo choice reaches the grid; a handler that sets
        /// cancel to true keeps the grid as it was.
        /// </summary>
        private SelectedObjectChangeDelegate selectedObjectChanging;
        /// <summary>
        /// True while SetSelectedObject rebuilds the combo, so the SelectedIndexChanged events that
        /// rebuild raises are ignored by OnSelChange.
        /// </summary>
        private bool updatingSelection;
        /// <summary>
        /// Applied to the grid only through the converter's static flag, which OnSelChange sets
        /// just for the duration of a fill.
        /// </summary>
        private bool readOnly;
        private bool showSelectedItemComboBox = true;

        /// <summary>
        /// The new object is marshalled as IDispatch, and the delegate type is excluded from COM
        /// type export.
        /// </summary>
        [ComVisible(false)]
        public delegate void SelectedObjectChangeDelegate([MarshalAs(UnmanagedType.IDispatch)] object newObject, ref bool cancel);

        public event VdProControl.PropertyValueChangedDelegate PropertyValueChanged;

        public ucDrawingProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both buttons share GroupIndex 1, so checking one unchecks the other; both handlers read
        /// btnCategorized, so root categories show exactly when Categorized is checked.
        /// </summary>
        private void OnCategorizedCheckedChanged(object b, ItemClickEventArgs c) => propertyGrid.OptionsView.ShowRootCategories = btnCategorized.Checked;

        private void OnAlphabeticalCheckedChanged(object b, ItemClickEventArgs c) => propertyGrid.OptionsView.ShowRootCategories = btnCategorized.Checked;

        public void Clear() => SelectedObject = null;

        /// <summary>
        /// Each selected vdFigure is invalidated, updated and invalidated again; other selected
        /// objects are skipped.
        /// </summary>
        private void OnPropertyValueChanged(object b, PropertyValueChangedEventArgs c)
        {
            object[] selected = (object[])propertyGrid.SelectedObjects;
            for (int i = 0; i < selected.Length; i++)
            {
                vdFigure figure = selected[i] as vdFigure;
                if (figure == null)
                    continue;
                figure.Invalidate();
                figure.Update();
                figure.Invalidate();
            }

            // When several objects were edited at once, the selection count is passed to MakeGroup
            // on the first object's undo history.
            if (((object[])propertyGrid.SelectedObjects).Length > 1)
            {
                ISupportUndoStream undoStream = ((object[])propertyGrid.SelectedObjects)[0] as ISupportUndoStream;
                if (undoStream != null && undoStream.UndoHistory != null)
                    undoStream.UndoHistory.MakeGroup(((object[])propertyGrid.SelectedObjects).Length);
            }

            if (PropertyValueChanged != null)
            {
                // The value starts as null and is passed by reference; exceptions from subscribers
                // are swallowed so the redraw or refresh below still runs.
                object value = null;
                try
                {
                    PropertyValueChanged(c.ChangedItem.PropertyDescriptor.Name, ref value);
                }
                catch
                {
                }
            }

            // NeedRedraw is checked first and returns, so a property carrying both attributes only
            // redraws. The document is taken from the first selected object alone, and nothing
            // happens if that object is not a vdBaseObject or has no document.
            if (c.ChangedItem.PropertyDescriptor.Attributes.Contains(new NeedRedrawAttribute()))
            {
                vdBaseObject baseObject = null;
                if (((object[])propertyGrid.SelectedObjects)[0] != null)
                    baseObject = ((object[])propertyGrid.SelectedObjects)[0] as vdBaseObject;
                if (baseObject == null || baseObject.Document == null)
                    return;
                baseObject.Document.Redraw(false);
                return;
            }

            if (!c.ChangedItem.PropertyDescriptor.Attributes.Contains(new NeedRefreshAttribute()))
                return;

            vdBaseObject refreshObject = null;
            if (((object[])propertyGrid.SelectedObjects)[0] != null)
                refreshObject = ((object[])propertyGrid.SelectedObjects)[0] as vdBaseObject;
            if (refreshObject == null || refreshObject.Document == null)
                return;
            refreshObject.Document.ActiveLayOut.RefreshGraphicsControl(refreshObject.Document.ActionControl as Control);
        }

        public void RefreshGrid() => propertyGrid.Refresh();

        /// <summary>
        /// A vdSelection is copied into an array of its figures so all of them are edited together.
        /// Any other value is shown as a single object, and exceptions thrown by the grid for it
        /// are ignored.
        /// </summary>
        private void OnSelChange(object b, EventArgs c)
        {
            if (updatingSelection || !CanChangeSelection(ItemSel.SelectedItem))
                return;

            object sv = ItemSel.SelectedItem;
            vdBaseObjectExpandableObjectConverter.IsPropertiesReadOnly = ReadOnly;
            if (sv is vdSelection)
            {
                vdSelection snset = sv as vdSelection;
                object[] items = new object[snset.Count];
                int index = 0;
                foreach (vdFigure figure in snset)
                {
                    items.SetValue(figure, index);
                    index++;
                }
                // Assigning null first makes the grid drop the previous object set before the new
                // array is shown.
                propertyGrid.SelectedObjects = null;
                propertyGrid.SelectedObjects = items;
            }
            else
            {
                try
                {
                    propertyGrid.SelectedObject = sv;
                }
                catch { }
            }
            // Reset after every fill so later grid work is not read-only unless ReadOnly is set
            // for that fill too.
            vdBaseObjectExpandableObjectConverter.IsPropertiesReadOnly = false;
        }

        /// <summary>
        /// The object becomes the combo's only entry; the grid is then filled as for a choice made
        /// in the combo.
        /// </summary>
        private void SetSelectedObject(object value)
        {
            updatingSelection = true;
            ItemSel.Properties.Items.Clear();
            if (value != null)
                ItemSel.Properties.Items.Add(value);
            // With null the combo ends up empty and unselected, and the grid is later given null.
            ItemSel.SelectedItem = value;
            updatingSelection = false;
            // Called after the flag is cleared so the guard passes. If selectedObjectChanging
            // cancels here, the combo already shows the new value while the grid keeps the
            // previous objects.
            OnSelChange(this, EventArgs.Empty);
        }

        private bool CanChangeSelection(object newObject)
        {
            // This branch returns true without consulting the handler.
            if (updatingSelection)
                return true;
            bool cancel = false;
            if (selectedObjectChanging != null)
                selectedObjectChanging(newObject, ref cancel);
            return !cancel;
        }

        /// <summary>
        /// The getter returns only the family name. The setter keeps the current point size, so
        /// "Arial" on an 8.25 pt grid gives Arial at 8.25 pt.
        /// </summary>
        public string Font { get => propertyGrid.Font.FontFamily.Name; set => propertyGrid.Font = new System.Drawing.Font(value, propertyGrid.Font.SizeInPoints); }

        public PropertyGridControl Grid => propertyGrid;

        /// <summary>
        /// Refreshing does not change editability of rows already shown; the new value takes effect
        /// at the next OnSelChange.
        /// </summary>
        public bool ReadOnly { get => readOnly; set { readOnly = value; this.RefreshGrid(); } }

        public object SelectedObject
        {
            // Returns the grid's SelectedObjects cast to an array, not the value passed to the
            // setter.
            get => (object[])propertyGrid.SelectedObjects;
            set => SetSelectedObject(value);
        }

        public bool ShowSelectedItemComboBox
        {
            get => showSelectedItemComboBox;
            set
            {
                showSelectedItemComboBox = value;
                // Only the combo is hidden; its layout item PSel stays in the layout.
                this.ItemSel.Visible = value;
            }
        }

        private void OnER_ShowDescCheckedChanged(object b, ItemClickEventArgs c)
        {
            if (btnShowDesc.Checked)
                layoutItemDescription.Visibility = LayoutVisibility.Always;
            else
                layoutItemDescription.Visibility = LayoutVisibility.Never;
            // The splitter follows the description pane so no empty splitter stays behind.
            splitterItem1.Visibility = layoutItemDescription.Visibility;
        }

        /// <summary>
        /// Sets the edited row's caption to xlate.TR of its field name, then follows the same steps
        /// as OnPropertyValueChanged, with the descriptor taken from the grid row.
        /// </summary>
        private void OnGrid_CellValueChanged(object b, CellValueChangedEventArgs c)
        {
            c.Row.Properties.Caption = (string)xlate.TR(c.Row.Properties.FieldName);

            object[] selected = (object[])propertyGrid.SelectedObjects;
            for (int i = 0; i < selected.Length; i++)
            {
                vdFigure figure = selected[i] as vdFigure;
                if (figure == null)
                    continue;
                figure.Invalidate();
                figure.Update();
                figure.Invalidate();
            }

            if (((object[])propertyGrid.SelectedObjects).Length > 1)
            {
                ISupportUndoStream undoStream = ((object[])propertyGrid.SelectedObjects)[0] as ISupportUndoStream;
                if (undoStream != null && undoStream.UndoHistory != null)
                    undoStream.UndoHistory.MakeGroup(((object[])propertyGrid.SelectedObjects).Length);
            }

            PropertyDescriptor descriptor = propertyGrid.GetPropertyDescriptor(c.Row);
            if (PropertyValueChanged != null)
            {
                object value = null;
                try
                {
                    PropertyValueChanged(descriptor.Name, ref value);
                }
                catch
                {
                }
            }

            if (descriptor.Attributes.Contains(new NeedRedrawAttribute()))
            {
                vdBaseObject baseObject = null;
                if (((object[])propertyGrid.SelectedObjects)[0] != null)
                    baseObject = ((object[])propertyGrid.SelectedObjects)[0] as vdBaseObject;
                if (baseObject == null || baseObject.Document == null)
                    return;
                baseObject.Document.Redraw(false);
                return;
            }

            if (!descriptor.Attributes.Contains(new NeedRefreshAttribute()))
                return;

            vdBaseObject refreshObject = null;
            if (((object[])propertyGrid.SelectedObjects)[0] != null)
                refreshObject = ((object[])propertyGrid.SelectedObjects)[0] as vdBaseObject;
            if (refreshObject == null || refreshObject.Document == null)
                return;
            refreshObject.Document.ActiveLayOut.RefreshGraphicsControl((Control)refreshObject.Document.ActionControl);
        }

        /// <summary>
        /// Children are processed before the row itself, recursively through all nested rows.
        /// </summary>
        private void TranslateRow(BaseRow row)
        {
            if (row.HasChildren)
                foreach (BaseRow child in row.ChildRows)
                    TranslateRow(child);
            row.Properties.Caption = (string)xlate.TR(row.Properties.Caption);
        }

        /// <summary>
        /// Runs on every header paint, so the drawn caption is passed through xlate.TR without
        /// changing the row's stored caption.
        /// </summary>
        private void OnGrid_CustomDrawRowHeaderCell(object b, CustomDrawRowHeaderCellEventArgs c) => c.Caption = (string)xlate.TR(c.Caption);

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
