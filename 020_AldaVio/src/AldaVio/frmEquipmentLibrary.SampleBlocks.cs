/*
 * Lays out test grids of sample blocks in the active drawing and keeps the look property grid in
 * step with the chosen shape. The sample-block handler copies the pin rows from the input and
 * output grid views and hands them, with one shared DisplayPropertyInfo and Systems record, to
 * CreateBlock. Between blocks it changes that shared state, such as pin spacing, pin style and
 * labels, so each block picks up whatever was set before its call. The focus-change handler writes
 * a shape mode, taken from the selected tab's caption, and the focused shape's path into the
 * grid's DisplayPropertyInfo, then redraws the preview.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils.Registrator;
using DevExpress.XtraVerticalGrid.Registrator;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Layout.Registration;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using vdPropertyGrid;
using AldaVio.Interfaces;

using VectorDraw.Render;
using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Utilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;



namespace AldaVio
{
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {

        #region Local Methods

        /// <summary>
        /// Draws three sections one below another: eleven blocks, eleven more with vertically
        /// centred pins, then seven rows of sixteen blocks that step through pin styles.
        /// </summary>
        private void btnCreateSampleBlocks_ItemClick(object sender, ItemClickEventArgs e)
        {
            DisplayPropertyInfo dpi = new DisplayPropertyInfo(PresetModes.DefaultValues);
            List<GlobalDataAccess.Inputs> selectedInputs = new List<GlobalDataAccess.Inputs>();
            List<GlobalDataAccess.Outputs> selectedOutputs = new List<GlobalDataAccess.Outputs>();
            // The "as" cast gives null when the current item is not an Equipment, and that null is
            // passed on to every block.
            GlobalDataAccess.Equipment equ = equipmentBindingSource.Current as GlobalDataAccess.Equipment;
            int ycoord = 0;

            int counter = 0;
            // Visits indexes 0 to RowCount - 1 and skips rows that GetRow returns as null.
            while (counter <= gridViewPinsInput.RowCount - 1)
            {
                GlobalDataAccess.Inputs i =
                    (GlobalDataAccess.Inputs)(gridViewPinsInput.GetRow(counter));
                if (i != null)
                    selectedInputs.Add(i);
                counter++;
            }

            counter = 0;
            while (counter <= gridViewPinsOutput.RowCount - 1)
            {
                GlobalDataAccess.Outputs o =
                    (GlobalDataAccess.Outputs)(gridViewPinsOutput.GetRow(counter));

                if (o != null)
                    selectedOutputs.Add(o);
                counter++;
            }

            CreateBlock cb = new CreateBlock(this._application);
            cb.VD = this._application.ActiveDrawing;
            cb.IsRackBuilder = true;

            // Values of 1 or more are read as percentages and scaled to fractions, so 25 becomes
            // 0.25; values below 1 are kept as they are.
            if (dpi.BodyBulgeFactor >= 1) dpi.BodyBulgeFactor = dpi.BodyBulgeFactor / 100;
            if (dpi.TextYOffset >= 1) dpi.TextYOffset = dpi.TextYOffset / 100;
            if (dpi.LeftBulgeFactor >= 1) dpi.LeftBulgeFactor = dpi.LeftBulgeFactor / 100;
            if (dpi.RightBulgeFactor >= 1) dpi.RightBulgeFactor = dpi.RightBulgeFactor / 100;
            if (dpi.TextHeight >= 1) dpi.TextHeight = dpi.TextHeight / 100;
            if (dpi.BodyPenWidth >= 1) dpi.BodyPenWidth = dpi.BodyPenWidth / 100;

            // One Systems object is reused for every block, so a change to it only reaches the
            // blocks created after that change.
            ProjectFile.DAL.Systems sys = new ProjectFile.DAL.Systems();
            sys.Sysname = "6.1";
            sys.Alias = "0";
            sys.Location = "0";

            ycoord = 0;
            // The spacing is raised before each block, so this section runs from 0.5 to 3.0 in
            // steps of 0.25.
            dpi.PinSpacing = 0.25;
            sys.Title = "6.1";
            for (int column = 0; column <= 10; column++)
            {
                dpi.PinSpacing = dpi.PinSpacing + 0.25;
                // X is column times the block's full width (body, pin and both leaders), which
                // puts the blocks edge to edge.
                cb.CreateBlockInDrawing(true, new gPoint(column * (dpi.BodyWidth +
                    dpi.LeftPinLeaderLength + dpi.PinWidth + dpi.RightPinLeaderLength), ycoord), "",
                    false, dpi, sys, equ, selectedInputs, selectedOutputs);
                double remainder = Math.IEEERemainder(column, 10);
                // Alias and Location are set after the block is drawn, so they only label the
                // blocks that come after it.
                sys.Alias = dpi.PinSpacing.ToString();
                sys.Location = dpi.BodyHeight.ToString();
                // IEEERemainder(column, 10) is zero only for columns 0 and 10. Column 0 sits at y
                // 0, columns 1 to 10 at y 11, and y ends at 22.
                if (remainder == 0) ycoord = ycoord + 1 + 10;
            }
            // With the 11 added here, the next section starts at y 33.
            ycoord = ycoord + 1 + 10;

            dpi.PinSpacing = 0.25;
            // This flag is never reset, so it also holds for the final section.
            dpi.VerticallyCenterPins = true;
            sys.Title = "6.1 Primer";
            for (int column = 0; column <= 10; column++)
            {
                dpi.PinSpacing = dpi.PinSpacing + 0.25;
                cb.CreateBlockInDrawing(true, new gPoint(column * (dpi.RightPinLeaderLength +
                    dpi.LeftPinLeaderLength + dpi.PinWidth + dpi.BodyWidth), ycoord), "",
                    false, dpi, sys, equ, selectedInputs, selectedOutputs);
                double remainder = Math.IEEERemainder(column, 10);
                sys.Alias = dpi.PinSpacing.ToString();
                sys.Location = dpi.BodyHeight.ToString();
                if (remainder == 0) ycoord = ycoord + 1 + 10;
            }
            // The second section raises y from 33 to 55; the 21 added here starts the last section
            // at 76.
            ycoord = ycoord + 1 + 20;

            dpi.PinSpacing = 0.25;
            dpi.VerticallyCenterPins = true;
            sys.Title = "6.1 Finish";
            // Seven rows with spacings from 0.5 to 2.0, each row holding sixteen blocks for
            // PinStyle 0 to 15.
            for (int row = 0; row <= 6; row++)
            {
                dpi.PinSpacing = dpi.PinSpacing + 0.25;
                for (int column = 0; column <= 15; column++)
                {
                    dpi.PinStyle = column;
                    cb.CreateBlockInDrawing(true, new gPoint(column * (dpi.BodyWidth +
                        dpi.PinWidth + dpi.LeftPinLeaderLength + dpi.RightPinLeaderLength), ycoord), "",
                        false, dpi, sys, equ, selectedInputs, selectedOutputs);

                    ((vdDocument)(this._application.ActiveDrawing)).ZoomExtents();
                }
                sys.Alias = dpi.PinSpacing.ToString();
                sys.Location = dpi.BodyHeight.ToString();
                // Rows are 51 units apart.
                ycoord = ycoord + 1 + 50;
            }
        }

        #endregion //Local Methods

        #region Event Handler Methods

        /// <summary>
        /// Uses the selected tab's caption to set how the look properties treat the focused shape.
        /// </summary>
        private void layoutViewShapes_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Changes of focus while the form is hidden are ignored.
            if (!this.Visible)
                return;

            // The property grid's selected object has to be a DisplayPropertyInfo, or this cast
            // throws.
            DisplayPropertyInfo dpi = (DisplayPropertyInfo)equipmentLibraryLookPropertyGrid.SelectedObject;

            // A caption that matches no case leaves ShapeMode as it was.
            switch (grpControlLook.SelectedTabPage.Text)
            {
                case "Stock Shapes":
                    dpi.ShapeMode = ShapeModes.StockShape;
                    break;
                case "Mappable Terminals":
                    dpi.ShapeMode = ShapeModes.MappableTerminal;
                    break;
                case "Custom Shapes":
                    dpi.ShapeMode = ShapeModes.CustomShape;
                    break;
            }

            // The path changes only when the focused row is a ShapeFileInfo.
            ShapeFileInfo shapeFile = layoutViewShapes.GetRow(e.FocusedRowHandle) as ShapeFileInfo;
            if (shapeFile != null)
                dpi.ShapePath = shapeFile.Path;
            equipmentLibraryLookPropertyGrid.Refresh();

            // Sets CreationMode to FunctionalBlock for each known tab after the grid refresh.
            switch (grpControlLook.SelectedTabPage.Text)
            {
                case "Stock Shapes":
                    dpi.ShapeMode = ShapeModes.StockShape;
                    dpi.CreationMode = CreationModes.FunctionalBlock;
                    break;
                case "Mappable Terminals":
                    dpi.ShapeMode = ShapeModes.MappableTerminal;
                    dpi.CreationMode = CreationModes.FunctionalBlock;
                    break;
                case "Custom Shapes":
                    dpi.ShapeMode = ShapeModes.CustomShape;
                    dpi.CreationMode = CreationModes.FunctionalBlock;
                    break;
            }

            // Redraws the preview with null sender and arguments.
            RefreshShapePreview(null, null);
        }

        #endregion //Event Handler Methods

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
