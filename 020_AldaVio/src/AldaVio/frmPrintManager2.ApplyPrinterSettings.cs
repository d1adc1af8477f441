/*
 * Pushes the print form's entries into the printer object held in mprinter and keeps the form's
 * unit display in step with it. ApplyPrinterSettings reads orientation, copies, printer or paper
 * size, margins, colour mode and scale from the controls, converting typed lengths into hundredths
 * of an inch. It then either lets the printer fit the drawing and writes the resulting scale back
 * to the text boxes, or reads the scale the user typed. OnUnitsChanged rewrites every length field
 * between millimetres and inches, then reapplies the settings and calls RefreshPreview, which
 * flags a new preview image and repaints the picture box.
 */
using System;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;

namespace AldaVio
{
    public partial class frmPrintManager2 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Leaves the printer untouched when none is set or when IsPrinterToForm is true. A paper
        /// or margin length that fails to parse falls back to a fixed value instead of throwing, so
        /// a half-typed field never aborts the update.
        /// </summary>
        private void ApplyPrinterSettings()
        {
            if (mprinter == null)
            {
                return;
            }
            if (IsPrinterToForm)
            {
                return;
            }

            mprinter.LandScape = morientation == Orientation.Landscape;

            // Copies is only overwritten when the spin editor shows text.
            if (!string.IsNullOrEmpty(spinCopies.Text))
            {
                mprinter.Copies = int.Parse(spinCopies.EditValue.ToString());
            }

            // Multiplier that turns a typed length into hundredths of an inch: 100 per inch, or
            // 100/25.4 per millimetre. For example, 210 mm gives 210 × 3.937 + 0.5 = 827.
            double scale = mplot == Plot.inches ? 100.0 : 3.937007874015748;

            // With the printer list visible, the chosen name is applied and the paper size is left
            // alone. Otherwise the typed width and height define the paper.
            if (cbPaper.Visible)
            {
                string printerName = (string)cbPaper.EditValue;
                if (printerName != null && printerName != "")
                {
                    mprinter.PrinterName = printerName;
                }
            }
            else
            {
                int paperWidth;
                int paperHeight;
                try
                {
                    paperWidth = (int)(LUnits.DefaultTypeConverter.LengthFromString(spinPaperWidth.Text) * scale + 0.5);
                }
                catch
                {
                    paperWidth = 210;
                }
                try
                {
                    paperHeight = (int)(LUnits.DefaultTypeConverter.LengthFromString(spinPaperHeight.Text) * scale + 0.5);
                }
                catch
                {
                    paperHeight = 297;
                }
                mprinter.paperSize = new Rectangle(0, 0, paperWidth, paperHeight);
            }

            // Control.Update repaints any invalidated part of the form at once, before the printer
            // is changed further.
            base.Update();

            // Margins use the same multiplier but round with 0.49, so 0.005 inch (0.5 hundredths)
            // rounds down to 0. An unreadable margin becomes 0.
            MARGINS margins = new MARGINS();
            try
            {
                margins.Left = (int)(LUnits.DefaultTypeConverter.LengthFromString(lMargin.Text) * scale + 0.49);
            }
            catch
            {
                margins.Left = 0;
            }
            try
            {
                margins.Top = (int)(LUnits.DefaultTypeConverter.LengthFromString(tMargin.Text) * scale + 0.49);
            }
            catch
            {
                margins.Top = 0;
            }
            try
            {
                margins.Right = (int)(LUnits.DefaultTypeConverter.LengthFromString(rMargin.Text) * scale + 0.49);
            }
            catch
            {
                margins.Right = 0;
            }
            try
            {
                margins.Bottom = (int)(LUnits.DefaultTypeConverter.LengthFromString(bMargin.Text) * scale + 0.49);
            }
            catch
            {
                margins.Bottom = 0;
            }
            mprinter.Margins = margins;

            mprinter.OutInBlackWhite = chkBlackWhite.Checked;

            // The extents are recomputed only when the print area enum holds its zero value. This
            // happens before the printer reloads its properties.
            if ((int)_printArea == 0)
            {
                mprinter.PrintExtents();
            }
            mprinter.UpdatePrinterFromProperties();

            // In fit mode the printer computes the scale and the text boxes are overwritten with
            // it. The denominator is stored in inches and shown in millimetres when the mm unit is
            // active. The method returns here, so the typed scale is never read back.
            if (mScaleToFit)
            {
                mprinter.PrintScaleToFit();
                txtScaleNumerator.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PrintScale.Numerator);
                if (mplot != Plot.inches)
                {
                    txtScaleDenominator.Text = InchesToMillimeters(LUnits.DefaultTypeConverter.FormatLength(mprinter.PrintScale.Denumerator));
                }
                else
                {
                    txtScaleDenominator.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PrintScale.Denumerator);
                }
                return;
            }

            // A numerator that fails to parse leaves the printer's previous numerator in place,
            // and the same holds for the denominator below.
            try
            {
                mprinter.PrintScale.Numerator = LUnits.DefaultTypeConverter.LengthFromString(txtScaleNumerator.Text);
            }
            catch
            {
            }
            try
            {
                if (mplot == Plot.inches)
                {
                    mprinter.PrintScale.Denumerator = LUnits.DefaultTypeConverter.LengthFromString(txtScaleDenominator.Text);
                }
                else
                {
                    // The printer keeps the denominator in inches, so a millimetre entry is
                    // converted first: 254 becomes 10.
                    mprinter.PrintScale.Denumerator = LUnits.DefaultTypeConverter.LengthFromString(MillimetersToInches(txtScaleDenominator.Text));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts a length string from millimetres to inches through the shared length converter.
        /// It returns the text "ERROR" instead of throwing when the input cannot be parsed.
        /// </summary>
        private string MillimetersToInches(string b)
        {
            string result;
            string text = b.Clone() as string;
            try
            {
                double value = LUnits.DefaultTypeConverter.LengthFromString(text) / 25.4;
                result = LUnits.DefaultTypeConverter.FormatLength(value);
            }
            catch
            {
                result = "ERROR";
            }
            return result;
        }

        /// <summary>
        /// Converse of MillimetersToInches: it multiplies by 25.4, so "2" becomes the formatted
        /// form of 50.8. Bad input gives the same "ERROR" result.
        /// </summary>
        private string InchesToMillimeters(string b)
        {
            string result;
            string text = b.Clone() as string;
            try
            {
                double value = LUnits.DefaultTypeConverter.LengthFromString(text) * 25.4;
                result = LUnits.DefaultTypeConverter.FormatLength(value);
            }
            catch
            {
                result = "ERROR";
            }
            return result;
        }

        private void RefreshPreview()
        {
            // The flag is set before validation, so a new image is still requested even when
            // validation fails and no repaint is triggered here.
            mNeedNewImage = true;
            if (!ValidateChildren())
            {
                return;
            }
            if (mprinter == null)
            {
                return;
            }
            // Invalidate queues a repaint of the preview box rather than drawing immediately.
            PictureBox1.Invalidate();
        }

        /// <summary>
        /// mplot is switched first because ApplyPrinterSettings, called at the end, picks its
        /// multiplier from it.
        /// </summary>
        private void OnUnitsChanged(object sender, EventArgs e)
        {
            if (rbMillimeters.Checked)
            {
                mplot = Plot.mm;
                // Captions change even before the form has loaded, but field conversion waits
                // until mLoaded is true.
                lblCaption.Text = GlobalizedDictionary.Dictionary["Preview"];
                lblPreview.Text = GlobalizedDictionary.Dictionary["Preview"];
                if (!mLoaded)
                {
                    return;
                }
                tMargin.Text = LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(tMargin.Text) * 25.4);
                bMargin.Text = LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(bMargin.Text) * 25.4);
                lMargin.Text = LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(lMargin.Text) * 25.4);
                rMargin.Text = LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(rMargin.Text) * 25.4);
                // Denominator and paper size come from the printer rather than the text, since the
                // printer holds them in inches and hundredths of an inch. A width of 827 gives 827
                // × 25.4 / 100 ≈ 210.06 mm.
                txtScaleDenominator.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PrintScale.Denumerator * 25.4);
                spinPaperWidth.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Width * 25.4 / 100.0);
                spinPaperHeight.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Height * 25.4 / 100.0);
            }
            else
            {
                mplot = Plot.inches;
                lblCaption.Text = GlobalizedDictionary.Dictionary["Preview in"];
                lblPreview.Text = GlobalizedDictionary.Dictionary["Preview in Inches"];
                if (!mLoaded)
                {
                    return;
                }
                tMargin.Text = LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(tMargin.Text) / 25.4);
                bMargin.Text = LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(bMargin.Text) / 25.4);
                lMargin.Text = LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(lMargin.Text) / 25.4);
                rMargin.Text = LUnits.DefaultTypeConverter.FormatLength(LUnits.DefaultTypeConverter.LengthFromString(rMargin.Text) / 25.4);
                // Here the stored inch values are shown directly, with the paper size divided by
                // 100.
                txtScaleDenominator.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PrintScale.Denumerator);
                spinPaperWidth.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Width / 100.0);
                spinPaperHeight.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.paperSize.Height / 100.0);
            }
            // The order matters. The scale-to-fit state is refreshed first, then the converted
            // fields are read back into the printer in the new unit, and only then is the preview
            // redrawn.
            chkScaleToFit_CheckedChanged(null, null);
            ApplyPrinterSettings();
            RefreshPreview();
        }

        private void OnControlChanged(object sender, EventArgs e)
        {
        }
    }

}
