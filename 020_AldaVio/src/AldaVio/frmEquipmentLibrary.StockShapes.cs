/*
 * Builds the form's two in-memory catalogs of selectable items and keeps the property grid and the
 * preview in step with the chosen stock shape. PopulateStockShapesCollection appends
 * StockShapesInfo entries (image, shape number, tear flags, bulge factors, description) to
 * _stockShapesInfos, and InitMechStencilInfos appends MechStencilInfo entries to
 * _mechStencilInfos. When the grid's selected object changes, the lookup's selected row is copied
 * into the grid's DisplayPropertyInfo, the grid is refreshed, and the preview is redrawn unless
 * _suppressPreview is set. The lookup button at index 1 redraws the preview directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using QWhale.Common;
using VectorDraw.Professional.vdObjects;
using AldaVio.Interfaces;
using QWhale.Syntax;
using QWhale.Syntax.Parsers;
using VectorDraw.Render;
using VectorDraw.Serialize;
using QWhale.Editor;
using AldaVio.Properties;
using DevExpress.XtraEditors.Controls;


namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Appends sixteen stock shape entries, so their position in _stockShapesInfos follows the
        /// order below; the method does not clear the collection before adding. Entries mix direct
        /// property assignment with Set helper calls, and both only fill fields on the new
        /// instance. Fields an entry does not set keep whatever a new StockShapesInfo starts with.
        /// </summary>
        private void PopulateStockShapesCollection()
        {
            // If IsIntact reports false for this key, the method returns before adding anything,
            // leaving _stockShapesInfos unchanged.
            if (!StringProtection.StringTable.IsIntact(2392))
                return;

            StockShapesInfo si;

            si = new StockShapesInfo();
            SetShapeImage(si, GetStockShapeImage0());
            SetShapeDescription(si, StringProtection.StringTable.Get(578394));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = Resources.frmLib_3_il128x1281;
            si.ShapeNumber = 1;
            // TextOutside and ForceCenter are set only on this entry; the selection handler later
            // copies them to TextOutSide and VerticallyCenterPins.
            SetTextOutside(si, true);
            SetForceCenter(si, true);
            SetShapeDescription(si, StringProtection.StringTable.Get(578474));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetStockShapeImage2());
            SetShapeNumber(si, 0);
            SetTearBottom(si, true);
            si.Description = StringProtection.StringTable.Get(578526);
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetStockShapeImage3());
            SetShapeNumber(si, 0);
            si.TearLeft = true;
            si.Description = StringProtection.StringTable.Get(578610);
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetStockShapeImage4());
            SetShapeNumber(si, 0);
            si.TearRight = true;
            SetShapeDescription(si, StringProtection.StringTable.Get(578690));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetStockShapeImage5());
            si.ShapeNumber = 0;
            SetTearTop(si, true);
            SetShapeDescription(si, StringProtection.StringTable.Get(578772));
            _stockShapesInfos.Add(si);

            // Bulge factors are signed: this entry gives BulgeRight 0.3 and BulgeLeft -0.3, and
            // the selection handler copies both unchanged into RightBulgeFactor and
            // LeftBulgeFactor.
            si = new StockShapesInfo();
            si.ShapeImage = Resources.frmLib_3_il128x1286;
            SetShapeNumber(si, 2);
            SetTearLeft(si, true);
            SetTearRight(si, true);
            si.BulgeRight = 0.3;
            SetBulgeLeft(si, -0.3);
            si.Description = StringProtection.StringTable.Get(578850);
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = (System.Drawing.Image)GetStockShapeImage7();
            SetShapeNumber(si, 2);
            SetTearLeft(si, true);
            si.BulgeLeft = 0.3;
            SetShapeDescription(si, StringProtection.StringTable.Get(578890));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetStockShapeImage8());
            SetShapeNumber(si, 2);
            SetTearLeft(si, true);
            SetTearRight(si, true);
            SetBulgeRight(si, 0.3);
            si.BulgeLeft = 0.3;
            SetShapeDescription(si, StringProtection.StringTable.Get(578934));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = (System.Drawing.Image)GetLibImage9();
            SetShapeNumber(si, 2);
            si.TearRight = true;
            SetBulgeLeft(si, 0.0);
            SetBulgeRight(si, 0.3);
            si.Description = StringProtection.StringTable.Get(578964);
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = Resources.frmLib_3_il128x12810;
            si.ShapeNumber = 2;
            si.TearLeft = true;
            si.TearRight = true;
            SetBulgeRight(si, -0.15);
            SetBulgeLeft(si, -0.15);
            si.Description = StringProtection.StringTable.Get(579006);
            _stockShapesInfos.Add(si);

            // From here every entry uses shape number 3 and sets both tear flags explicitly, false
            // for the next four entries and true for the last, so neither flag is left to its
            // initial value.
            si = new StockShapesInfo();
            si.ShapeImage = (System.Drawing.Image)GetLibImage11();
            si.ShapeNumber = 3;
            si.TearLeft = false;
            SetTearRight(si, false);
            si.BulgeRight = 0.0;
            SetBulgeLeft(si, 0.15);
            SetShapeDescription(si, StringProtection.StringTable.Get(579050));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetLibImage12());
            SetShapeNumber(si, 3);
            SetTearLeft(si, false);
            SetTearRight(si, false);
            SetBulgeRight(si, 0.0);
            SetBulgeLeft(si, 0.0);
            SetShapeDescription(si, StringProtection.StringTable.Get(579072));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetLibImage13());
            SetShapeNumber(si, 3);
            SetTearLeft(si, false);
            si.TearRight = false;
            SetBulgeRight(si, 0.0);
            SetBulgeLeft(si, -0.15);
            SetShapeDescription(si, StringProtection.StringTable.Get(579094));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetLibImage14());
            SetShapeNumber(si, 3);
            SetTearLeft(si, false);
            SetTearRight(si, false);
            si.BulgeRight = -0.15;
            si.BulgeLeft = 0.0;
            SetShapeDescription(si, StringProtection.StringTable.Get(579116));
            _stockShapesInfos.Add(si);

            si = new StockShapesInfo();
            SetShapeImage(si, GetLibImage15());
            SetShapeNumber(si, 3);
            si.TearLeft = true;
            si.TearRight = true;
            SetBulgeRight(si, 0.15);
            SetBulgeLeft(si, 0.15);
            si.Description = StringProtection.StringTable.Get(579138);
            _stockShapesInfos.Add(si);
        }

        /// <summary>
        /// Appends five mechanical stencil entries in fixed order, each pairing a name and
        /// description with an image and a BlockName string. The collection is not cleared first,
        /// and nothing is added when IsIntact reports false for this method's key.
        /// </summary>
        private void InitMechStencilInfos()
        {
            if (!StringProtection.StringTable.IsIntact(2396))
                return;

            MechStencilInfo ps;

            ps = new MechStencilInfo();
            ps.Name = StringProtection.StringTable.Get(579160);
            ps.Description = StringProtection.StringTable.Get(579192);
            ps.Image = (Image)GetRackEnclosureImage();
            ps.BlockName = StringProtection.StringTable.Get(579234);
            _mechStencilInfos.Add(ps);

            ps = new MechStencilInfo();
            ps.Name = StringProtection.StringTable.Get(579278);
            ps.Description = StringProtection.StringTable.Get(579300);
            ps.Image = (Bitmap)GetRackTrayImage();
            ps.BlockName = StringProtection.StringTable.Get(579332);
            _mechStencilInfos.Add(ps);

            ps = new MechStencilInfo();
            ps.Name = StringProtection.StringTable.Get(579366);
            ps.Description = StringProtection.StringTable.Get(579378);
            ps.Image = (Bitmap)GetCubeImage();
            ps.BlockName = StringProtection.StringTable.Get(579460);
            _mechStencilInfos.Add(ps);

            ps = new MechStencilInfo();
            ps.Name = StringProtection.StringTable.Get(579486);
            ps.Description = (StringProtection.StringTable.Get(579518));
            ps.Image = (Image)Resources._35_half_left128;
            ps.BlockName = StringProtection.StringTable.Get(579560);
            _mechStencilInfos.Add(ps);

            ps = new MechStencilInfo();
            ps.Name = StringProtection.StringTable.Get(579620);
            ps.Description = StringProtection.StringTable.Get(579654);
            ps.Image = (Image)Resources._3d_half_right128;
            ps.BlockName = (StringProtection.StringTable.Get(579696));
            _mechStencilInfos.Add(ps);
        }

        private void HandleValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the selected stock shape's settings into the grid's selected DisplayPropertyInfo,
        /// refreshes the grid, then redraws the preview. The casts expect a DisplayPropertyInfo in
        /// the grid and a StockShapesInfo as the lookup row; another type throws
        /// InvalidCastException, and if the lookup returns null the first property read throws
        /// NullReferenceException.
        /// </summary>
        private void GraphicPropGrid_SelectedObjectsChanged(object sender, EventArgs e)
        {
            if (!StringProtection.StringTable.IsIntact(2400))
                return;

            DisplayPropertyInfo p = (DisplayPropertyInfo)GetPropertyGridSelectedObject(equipmentLibraryLookPropertyGrid);
            StockShapesInfo _currentStockSelected = (StockShapesInfo)iStockShapesLookUpEdit.GetSelectedDataRow();

            // Mapping: ShapeNumber to StockShapeNumber, each side's bulge to the matching bulge
            // factor, each tear flag to the matching tear property, ForceCenter to
            // VerticallyCenterPins and TextOutside to TextOutSide. For example, the entry with
            // BulgeLeft -0.15 and BulgeRight -0.15 yields LeftBulgeFactor -0.15 and
            // RightBulgeFactor -0.15.
            SetStockShapeNumber(p, _currentStockSelected.ShapeNumber);
            SetBottomBulgeFactor(p, GetBulgeBottom(_currentStockSelected));
            SetLeftBulgeFactor(p, GetBulgeLeft(_currentStockSelected));
            SetTopBulgeFactor(p, GetBulgeTop(_currentStockSelected));
            p.RightBulgeFactor = GetBulgeRight(_currentStockSelected);
            p.TearBottom = _currentStockSelected.TearBottom;
            SetTearLeftSide(p, GetTearLeft(_currentStockSelected));
            SetTearRightSide(p, GetTearRight(_currentStockSelected));
            p.TearTop = GetTearTop(_currentStockSelected);
            p.VerticallyCenterPins = GetForceCenter(_currentStockSelected);
            SetTextOutSide(p, GetTextOutside(_currentStockSelected));

            // The grid is refreshed before the suppression check so it shows the copied values
            // even when the preview is not regenerated.
            RefreshControl(equipmentLibraryLookPropertyGrid);

            if (_suppressPreview) return;

            // The preview is rebuilt from the active document of the preview control, after the
            // grid already holds the new settings, so the drawing reflects the selected shape.
            UpdatePreview((vdDocument)GetActiveDocument(equipmentLibraryPreviewScrollableControl));
        }

        /// <summary>
        /// Acts on the lookup editor's buttons by index: index 1 redraws the preview from the
        /// preview control's active document, and every other index, including 0, does nothing
        /// here. Unlike the selection handler, this path does not check _suppressPreview.
        /// </summary>
        private void iStockShapesLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            int _index;

            // The pressed button is cast to EditorButton to read its Index; a button of another
            // type would throw InvalidCastException.
            _index = ((EditorButton)GetPressedButton(e)).Index;

            switch (_index)
            {
                case 1:
                    UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
                    break;
                default:
                    break;
            }
        }
    }
}
