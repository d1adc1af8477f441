/*
 * Shows the global signal types in an editable grid and lets the user rename the signal types used
 * by inputs and outputs. The constructor builds the editors and the manufacturer and cable-type
 * collections on the workspace's global equipment connection. The Load handler then reloads the
 * shared signal-type collection and hands it to the base form. It also attaches the editors to
 * columns, hides bookkeeping columns and adds an apply menu. Cell painting draws a colour swatch
 * beside the Color text, and the colour button writes the chosen colour into the focused row.
 * ApplySignalTypes gathers every type in use, lets the user map them in a dialog, and saves the
 * rewritten types.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using AldaVio;
using AldaVio.GlobalDataAccess;
using AldaVio.GridFormBase;

using AldaVio.Translation;
using EntitySpaces.Interfaces;


namespace AldaVio
{
    public partial class frmSignalTypes : AldaVio.GridFormBase.GridFormBase
    {
        private SignalTypesCollection signalTypes;
        /// <summary>
        /// These lookup collections are re-queried in place by PopulateDropDown and
        /// PopulateManufacturers, and each call starts with QueryReset, so a previous filter never
        /// carries over.
        /// </summary>
        private ManufacturersCollection manufacturers;
        private CableTypesCollection cableTypes;
        /// <summary>
        /// Editors created in the constructor are only attached to grid columns in the Load
        /// handler; riLineEditorA is the range editor whose mask is set there, separate from the
        /// designer's riLineEditorE.
        /// </summary>
        private RepositoryItemComboBox riCableType;
        private RepositoryItemComboBox riCableManufacturers;
        private RepositoryItemButtonEdit riColor;
        private RepositoryItemComboBox riComboBox1;
        private RepositoryItemTextEdit riLineEditorA;
        /// <summary>
        /// Source of the connection name and of the shared DataAccess collections used throughout
        /// the form.
        /// </summary>
        private Workspace workspace;

        public frmSignalTypes(Workspace ws)
        {
            InitializeComponent();
            workspace = ws;
            riCableType = new RepositoryItemComboBox();
            riCableManufacturers = new RepositoryItemComboBox();
            riColor = new RepositoryItemButtonEdit();
            riComboBox1 = new RepositoryItemComboBox();
            riLineEditorA = new RepositoryItemTextEdit();
            manufacturers = new ManufacturersCollection();
            // Both lookup collections are pointed at the workspace's global equipment connection
            // by name, so their later queries run on that connection.
            manufacturers.es.Connection.Name = ws.GlobalEquipmentConnection.Name;
            cableTypes = new CableTypesCollection();
            cableTypes.es.Connection.Name = ws.GlobalEquipmentConnection.Name;
        }

        /// <summary>
        /// Wrappers over gridControl1 and gridView1 used by the focus check in
        /// gridView1_CustomDrawCell.
        /// </summary>
        private GridControl MainGridControl
        {
            get { return gridControl1; }
        }

        private GridView MainGridView
        {
            get { return gridView1; }
        }

        private void frmSignalTypeBrowser_Load(object sender, System.EventArgs e)
        {
            Application = workspace;
            // The shared collection is reset, fully reloaded and sorted by Type before it becomes
            // Collection, so the grid starts from the stored rows rather than earlier in-memory
            // state.
            workspace.DataAccess.GlobalSignalTypesCollection.QueryReset();
            workspace.DataAccess.GlobalSignalTypesCollection.LoadAll();
            workspace.DataAccess.GlobalSignalTypesCollection.Sort = "Type";
            Collection = workspace.DataAccess.GlobalSignalTypesCollection;

            #region le
            riLineEditorA.Mask.MaskType = MaskType.RegEx;
            // Accepts one number or a hyphenated range, e.g. "12" or "3-7", but not "3-" or "a1";
            // IgnoreMaskBlank lets the cell stay empty.
            riLineEditorA.Mask.EditMask = @"\d+(-\d+)?";
            riLineEditorA.Mask.UseMaskAsDisplayFormat = false;
            riLineEditorA.Mask.ShowPlaceHolders = true;
            riLineEditorA.Mask.IgnoreMaskBlank = true;
            riLineEditorA.Mask.CreateDefaultMaskManager();
            #endregion

            // Editors used as ColumnEdit are registered in repositoryItems, which serves as the
            // grid's external repository.
            gridControl1.ExternalRepository = repositoryItems;
            repositoryItems.Items.Add(riCableManufacturers);
            repositoryItems.Items.Add(riLineEditorA);

            // Columns are looked up by the query's column names as strings; if no column has that
            // name the indexer yields null and the assignment throws.
            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.CableManu.ToString()].ColumnEdit = riCableManufacturers;
            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.CableNoRange.ToString()].ColumnEdit = riLineEditorA;
            repositoryItems.Items.Add(riCableType);
            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.CableType.ToString()].ColumnEdit = riCableType;
            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.Color.ToString()].ColumnEdit = riColor;

            riColor.Click += new EventHandler(riColor_Click);
            gridView1.CustomRowCellEditForEditing += new CustomRowCellEditEventHandler(gridView1_CustomRowCellEditForEditing);
            gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridView1_ShowingEditor);

            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.SigGUID.ToString()].Visible = false;
            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.LineType.ToString()].Visible = false;
            // This column is hidden by position rather than by name, so it depends on the grid's
            // column order.
            gridView1.Columns[1].Visible = false;
            gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView1_CustomDrawCell);
            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.ModifiedBy.ToString()].Visible = false;
            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.ModifiedOn.ToString()].Visible = false;
            gridView1.Columns[workspace.DataAccess.GlobalSignalTypesCollection.Query.CreatedOn.ToString()].Visible = false;
            gridView1.Columns["MaxLength"].Visible = false;
            gridView1.Columns["MinLength"].Visible = false;
            gridView1.Columns["ConnectionName"].Visible = false;
            // Puts the new-item row above the data rows for adding signal types.
            gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;

            #region Additional bar
            // The bar manager is initialised before items are added in code, and each item takes
            // its Id from GetNewItemId so it does not clash with existing items.
            barManager1.ForceInitialize();

            BarButtonItem btnApplyAny = new BarButtonItem();
            BarSubItem subApplySignalType = new BarSubItem();

            subApplySignalType.Id = barManager1.GetNewItemId();
            barManager1.Items.Add(subApplySignalType);
            barManager1.MainMenu.AddItem(subApplySignalType);
            subApplySignalType.Caption = "ApplyOption";

            btnApplyAny.Id = barManager1.GetNewItemId();
            // Captions here are set as fixed strings, whereas the dialog title in ApplySignalTypes
            // goes through xlate.TR.
            btnApplyAny.Caption = "ApplyAFromALL";
            btnApplyAny.Visibility = BarItemVisibility.Always;
            barManager1.Items.Add(btnApplyAny);

            subApplySignalType.ItemLinks.Add(btnApplyAny);
            btnApplyAny.ItemClick += new ItemClickEventHandler(BtnApplyAny_ItemClick);

            #endregion
        }
        void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // While this view has focus, cells of the focused row other than the focused cell keep
            // the grid's default drawing; every other cell goes on to the Color check.
            if (e.RowHandle == MainGridView.FocusedRowHandle && e.Column != MainGridView.FocusedColumn && MainGridView == MainGridControl.FocusedView)
                return;

            if (e.Column.FieldName != "Color")
                return;

            try
            {
                // The swatch is a square inset 3 pixels top and bottom: for a 20-pixel-high cell
                // it is 14 by 14, starting 10 pixels from the left edge.
                Rectangle r = new Rectangle(e.Bounds.Left + 10, e.Bounds.Top + 3, e.Bounds.Height - 6, e.Bounds.Height - 6);

                // If the display text cannot be converted, the catch below swallows the exception
                // before anything is drawn and Handled stays false, so the grid draws the cell
                // itself.
                vdColor color = ColorConvert.FromDisplayText(e.DisplayText);
                color.Palette = new vdPalette();

                SolidBrush brush = new SolidBrush(color.SystemColor);
                e.Graphics.FillRectangle(brush, r);
                e.Graphics.DrawRectangle(e.Appearance.GetForePen(e.Cache), r);

                // Text width is capped at the cell width less the swatch and 17 pixels; a
                // 120-pixel cell with a 14-pixel swatch allows 89 pixels, drawn 5 pixels right of
                // the swatch.
                SizeF size = e.Cache.CalcTextSize(e.DisplayText, e.Appearance.Font, e.Appearance.GetStringFormat(), e.Bounds.Width - (r.Width + 17));
                e.Appearance.DrawString(e.Cache, e.DisplayText, new Rectangle(r.Left + r.Width + 5, e.Bounds.Y, (int)size.Width, e.Bounds.Height));
                e.Handled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills riCableType with the cable types of the manufacturer whose ManufacturerName
        /// equals the argument. An empty argument or an unmatched name leaves the list empty, and
        /// only the first matching manufacturer is used.
        /// </summary>
        void PopulateDropDown(string ColorName)
        {
            riCableType.Items.Clear();
            manufacturers.QueryReset();

            if (string.IsNullOrEmpty(ColorName))
            {
                riCableType.Items.Clear();
                return;
            }

            manufacturers.Query.Where(manufacturers.Query.ManufacturerName.Equal(ColorName));
            manufacturers.Query.Load();

            if (manufacturers.Count <= 0)
                return;

            cableTypes.QueryReset();
            // With Or as the default conjunction the two Where calls combine, so a cable type
            // matches if its ManufacturerID equals either the manufacturer's ID or its name.
            cableTypes.Query.es.DefaultConjunction = EntitySpaces.Interfaces.esConjunction.Or;
            cableTypes.Query.Where(cableTypes.Query.ManufacturerID == manufacturers[0].ManufacturerID);
            cableTypes.Query.Where(cableTypes.Query.ManufacturerID == manufacturers[0].ManufacturerName);
            cableTypes.Query.Load();
            cableTypes.Sort = "CableType";

            int i = 0;

            while (i <= cableTypes.Count - 1)
            {
                riCableType.Items.Add(cableTypes[i].CableType);
                i += 1;
            }

            riCableType.Sorted = true;
        }
        /// <summary>
        /// When a column named Color changes, the cable-type list is rebuilt from that row's Color
        /// display text.
        /// </summary>
        void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.Name == "Color")
                PopulateDropDown(gridView1.GetRowCellDisplayText(e.RowHandle, "Color"));
        }

        /// <summary>
        /// Shows a print preview of the grid when printing is available, otherwise a message; the
        /// earlier cursor is restored in both cases.
        /// </summary>
        void barManager1_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cursor cc = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (DevExpress.XtraPrinting.PrintHelper.IsPrintingAvailable)
            {
                DevExpress.XtraPrinting.PrintHelper.ShowPreview(gridControl1);
            }
            else
            {
                MessageBox.Show(" Printing isn't available.", " No Printer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            Cursor.Current = cc;
        }
        void riColor_Click(object sender, EventArgs e)
        {
            VectorDraw.Professional.vdObjects.vdColor mColor;
            VectorDraw.Professional.Dialogs.frmColor frm;

            mColor = new VectorDraw.Professional.vdObjects.vdColor();
            // A fresh palette is attached before the colour dialog opens; unless the dialog is
            // cancelled, the colour's text form is written to the focused row.
            mColor.Palette = new vdPalette();

            frm = new VectorDraw.Professional.Dialogs.frmColor(mColor, false, false);

            frm.ControlBox = false;

            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            gridView1.SetFocusedRowCellValue(gridView1.Columns["Color"], mColor.ToString());
        }

        /// <summary>
        /// Adds the names of manufacturers flagged DisplayInCableTypes to riCableManufacturers;
        /// when Load finds no rows, nothing is added.
        /// </summary>
        private void PopulateManufacturers()
        {
            manufacturers.QueryReset();
            manufacturers.Query.Where(manufacturers.Query.DisplayInCableTypes == true);
            cableTypes.Query.OrderBy(manufacturers.Query.ManufacturerName, EntitySpaces.Interfaces.esOrderByDirection.Descending);

            if (manufacturers.Query.Load())
            {
                for (int i = 0; i <= manufacturers.Count - 1; i++)
                {
                    riCableManufacturers.Items.Add(manufacturers[i].ManufacturerName);
                }
            }

            riCableManufacturers.Sorted = true;
        }

        /// <summary>
        /// Before a cell in a column named TablePattern is edited, the cable-type list is rebuilt
        /// from that row's colTablePattern display text.
        /// </summary>
        void gridView1_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.Name == "TablePattern")
                PopulateDropDown(gridView1.GetRowCellDisplayText(e.RowHandle, "colTablePattern"));
        }

        void BtnApplyAny_ItemClick(object sender, ItemClickEventArgs e)
        {
            ApplySignalTypes();
        }

        /// <summary>
        /// Collects every type used by inputs and outputs, lets the user map each one in
        /// frmIncomingSignalTypes, then rewrites and saves the types that received a value.
        /// Cancelling the dialog leaves the data untouched.
        /// </summary>
        private void ApplySignalTypes()
        {
            frmIncomingSignalTypes frm;
            List<string> ExistingSignal;

            InputsCollection InputsCollection = new InputsCollection();
            OutputsCollection OutputsCollection = new OutputsCollection();
            InputsCollection.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            OutputsCollection.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;

            // Only the distinct Type values are loaded, in ascending order.
            InputsCollection.Query.es.Distinct = true;
            InputsCollection.Query.Select(InputsCollection.Query.Type);
            InputsCollection.Query.OrderBy("Type", esOrderByDirection.Ascending);
            InputsCollection.Query.Load();

            OutputsCollection.Query.es.Distinct = true;
            OutputsCollection.Query.Select(OutputsCollection.Query.Type);
            OutputsCollection.Query.OrderBy("Type", esOrderByDirection.Ascending);
            OutputsCollection.Query.Load();

            ExistingSignal = new List<string>();

            foreach (Inputs Input in InputsCollection)
            {
                ExistingSignal.Add(Input.Type);
            }

            // Input types are already distinct, so only output types not yet listed are added;
            // inputs A, B and outputs B, C give A, B, C after the sort.
            foreach (Outputs Output in OutputsCollection)
            {
                if (ExistingSignal.Contains(Output.Type))
                {

                }
                else
                {
                    ExistingSignal.Add(Output.Type);
                }
            }

            frm = new frmIncomingSignalTypes(workspace);

            ExistingSignal.Sort();

            frm.Text = (string)xlate.TR("Signals without local or global type");

            frm.InitData(ExistingSignal);

            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            // Resets the distinct, Type-only query built above before reloading whole rows, so
            // every record can be changed and saved.
            InputsCollection.QueryReset();
            InputsCollection.LoadAll();

            foreach (Inputs Input in InputsCollection)
            {
                // A type is rewritten only when the dialog has a row keyed by that type with a
                // non-null value; a row B with value X turns every input typed B into X, and
                // unmapped types stay as they are.
                if (frm.dictionaryView.Rows[Input.Type] != null && frm.dictionaryView.Rows[Input.Type].Properties.Value != null)
                    Input.Type = frm.dictionaryView.Rows[Input.Type].Properties.Value.ToString();
            }

            // Inputs are saved before outputs are reloaded and changed, so the two tables are
            // written by separate saves.
            InputsCollection.Save();

            OutputsCollection.QueryReset();
            OutputsCollection.LoadAll();

            foreach (Outputs Output in OutputsCollection)
            {
                if (frm.dictionaryView.Rows[Output.Type] != null && frm.dictionaryView.Rows[Output.Type].Properties.Value != null)
                    Output.Type = frm.dictionaryView.Rows[Output.Type].Properties.Value.ToString();
            }

            OutputsCollection.Save();
        }
    }
}
