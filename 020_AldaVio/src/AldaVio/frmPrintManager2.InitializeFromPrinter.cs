/*
 * Copies the settings of the printer held in mprinter into the print dialog's controls: the paper
 * list, orientation, print area, paper size and margins in display units, output options, plot
 * range, copies and print scale. IsPrinterToForm is true while the copy runs and is cleared at the
 * end. mFireChangedEvent is false only while the paper combo is refilled. The method ends by
 * calling chkScaleToFit_CheckedChanged directly, so controls that depend on the fit-to-paper box
 * are updated as well.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;

namespace AldaVio
{
    public partial class frmPrintManager2 : DevExpress.XtraEditors.XtraForm
    {

        #region Private Methods

        /// <summary>
        /// Method to initialize dialog items with "mprinter" settings
        /// </summary>
        private void Initialize()
        {

            // With no printer, no control is touched and neither flag is changed.
            if (mprinter == null) return;

            IsPrinterToForm = true;
            // Stays false while the paper combo is cleared, refilled and given its selection. It
            // is set back to true after that block even when the printer lists no paper names.
            mFireChangedEvent = false;

            //Fill paper sizes
            StringArray tomr = (StringArray)mprinter.PaperNames;
            if (tomr.Count>0)
            {
                this.cbPaper.Properties.Items.Clear();
                string sPaper = mprinter.GetPaper();
                int i = 0;
                int iSel = 0;
                // iSel keeps the index of the last name equal to the current paper. If no name
                // matches it stays 0, so the first entry is selected.
                foreach (string l in tomr)
                {
                    this.cbPaper.Properties.Items.Add(l);
                    if (sPaper == l) 
                    {
                        iSel = i;
                    }
                    i++;
                }
                // For "(A4)" the A4 box is checked instead, and this method does not set the
                // combo's selection.
                if (sPaper == "(A4)")
                {
                    this.chkA4.Checked = true;
                }
                else
                {
                    if (iSel > this.cbPaper.Properties.Items.Count) iSel = 0;
                    this.cbPaper.SelectedIndex = iSel;
                }
            }
            this.mFireChangedEvent = true;

            //Fill Orientation
            if (mprinter.orientation == VectorDraw.Professional.vdObjects.vdPrint.Orientation.Portrait)
            {
                // Only the field is set here; no orientation control is changed.
                morientation = Orientation.Portrait;
            }
            else
            {
                morientation = Orientation.Landscape;
            }

            //Fill print area
            if (PrintArea.Window == _printArea)
            {
                // Any print area other than Window selects Extents.
                this.rbWindow.Checked= true;
            }
            else
            {
                this.rbExtents.Checked = true;
            }

            //Fill wireframe
            // Sizes and margins are kept in hundredths of an inch and shown in the current units,
            // with the factor ApplyPrinterSettings reads them back with.
            double scale = mplot == Plot.inches ? 100.0 : 3.937007874015748;
            // For example, a stored height of 1100 with mplot in inches gives 1100 / 100 = 11.
            this.spinPaperHeight.Text = LUnits.DefaultTypeConverter.FormatLength((mprinter.paperSize.Height / scale));
            this.spinPaperWidth.Text = LUnits.DefaultTypeConverter.FormatLength((mprinter.paperSize.Width / scale));

            //Fill margins
            this.lMargin.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Left / scale);
            this.rMargin.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Right / scale);
            this.tMargin.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Top / scale);
            this.bMargin.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.margins.Bottom / scale);

            //fill options
            this.chkKeepAspectRatio.Checked = mprinter.KeepAspectRatio;
            this.chkBlackWhite.Checked = mprinter.OutInBlackWhite;
            // A plot range outside these three cases leaves all of these controls unchanged.
            switch (mPlotRange)
            {
                case PlotRange.ALL :
                    
                    // For ALL, mPartial chooses between the partial-drawing and full-drawing
                    // controls.
                    if (mPartial)
                    {
                        this.rbPartialDrawing.Checked = true;
                    }
                    else
                    {
                        this.chkFullDrawing.Checked = true;
                    }

                    break;
                case PlotRange.CURRENT :
                    this.rbCurrent.Checked = true;
                    break;
                case PlotRange.SELECTION:
                    this.rbSelection.Checked = true;
                    break;
            }


            //copies
            if (mprinter.Copies == 0)
            {
                this.spinCopies.EditValue = 1;
            }
            else
            {
                this.spinCopies.EditValue = mprinter.Copies;
            }

            //scale to fit
            this.rbMillimeters.Checked = true;
            this.lblPrintableSize.Text = lblPrintableSize.Text + "(" + (mprinter.printboundbox.Width / 100) + "," + (mprinter.printboundbox.Height / 100) + ")";
            this.txtScaleNumerator.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PrintScale.Numerator);
            // The units are millimetres from here on; the printer keeps the denominator in inches.
            this.txtScaleDenominator.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PrintScale.Denumerator * 25.4);

            // The fit box simply mirrors mScaleToFit.
            if (mScaleToFit == true)
            {
                this.chkFitToPaper.Checked = true;
            }
            else
            {
                this.chkFitToPaper.Checked = false;
            }

            // The handler is called with null for both sender and event args, and it runs while
            // IsPrinterToForm is still true.
            this.chkScaleToFit_CheckedChanged(null, null);

            IsPrinterToForm = false;
        }
        #endregion
    }
}
