/*
 * Event handlers for a print-preview dialog around a VectorDraw vdPrint object. Show creates the
 * form, InitializeExtra stores the printer, and LoadDialog fills the controls and runs the
 * fit-to-paper and print-area handlers before the dialog is shown modally. Most option handlers
 * update a form field or the printer, then call InvalidatePreviewImage and RefreshPreview. The
 * picture box's Paint handler rebuilds its background bitmap only while mNeedNewImage is true and
 * clears the flag afterwards. mLoaded, set in FormShown, gates PrintAreaChanged and the refresh in
 * PartialChanged, and PaperChanged is gated by mFireChangedEvent.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Serialize;
using System.Collections.Generic;
using VistaDB.DDA;
using DevExpress.XtraPrinting.Preview;
#endregion

namespace AldaVio
{
    #region frmPrintManager2 Class

    /// <summary>
    /// used for printing
    /// </summary>
    public partial class frmPrintManager2 : DevExpress.XtraEditors.XtraForm
    {

        void PictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Paint can arrive before InitializeExtra has stored a printer, so nothing is drawn
            // then.
            if (mprinter != null)
            {
                if (mNeedNewImage)
                {
                    this.Text = "Generating ...";
                    try
                    {
                        // The bitmap matches the picture box's display rectangle. Any exception is
                        // swallowed, which keeps the old background, and the flag is still
                        // cleared, so no retry happens until the image is invalidated again.
                        PictureBox1.BackgroundImage = mprinter.DrawToBitmap(PictureBox1.DisplayRectangle.Width, PictureBox1.DisplayRectangle.Height);
                    }
                    catch { }
                    this.Text = "Preview";
                    mNeedNewImage = false;
                }
            }
        }
        /// <summary>
        /// Called when showing the form.
        /// </summary>
        /// <param name="e">An System.EventArgs that contains the event data.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            RefreshPreview();
            // The Paint handler is attached only here, after the first RefreshPreview.
            PictureBox1.Paint += new PaintEventHandler(PictureBox1_Paint);
        }
        void PrintAreaChanged(object sender, EventArgs e)
        {
            // Returns without changes until mLoaded is set, which FormShown does.
            if (!mLoaded)
                return;

            // Any state other than rbExtents checked selects the window area.
            if (rbExtents.Checked)
                SetPrintArea(PrintArea.Extends);
            else
                SetPrintArea(PrintArea.Window);

            InvalidatePreviewImage();
            RefreshPreview();
        }


        void OrientationChanged(object sender, EventArgs e)
        {
            // radioButton2 checked means landscape, and any other state means portrait.
            if (radioButton2.Checked)
            {
                morientation = Orientation.Landscape;
            }
            else
            {
                morientation = Orientation.Portrait;
            }
            InvalidatePreviewImage();
            RefreshPreview();
        }

        void PartialChanged(object sender, EventArgs e)
        {

            if (chkFullDrawing.Checked == true)
            {

                mPartial = false;

            }
            else
            {
                mPartial = true;

            }

            // Unlike the orientation handler, this one only refreshes the preview once the form is
            // loaded.
            if (mLoaded)
            {
                InvalidatePreviewImage();
                RefreshPreview();
            }
        }

        public static DialogResult Show(VectorDraw.Professional.vdObjects.vdPrint printer)
        {
            frmPrintManager2 frm = new frmPrintManager2();
            frm.InitializeExtra(printer);
            frm.LoadDialog();
            // The owner window is the document's ActionControl, and the cast requires
            // printer.Document to be a vdDocument.
            return frm.ShowDialog(((VectorDraw.Professional.vdObjects.vdDocument)printer.Document).ActionControl);
            
        }
        public void InitializeExtra(VectorDraw.Professional.vdObjects.vdPrint printer) 
        {
            mprinter = printer;
            DoubleArray margins = new DoubleArray { mprinter.Margins.Left, mprinter.Margins.Top, mprinter.Margins.Right, mprinter.Margins.Bottom };
        }
        /// <summary>
        /// Load user dialog for printing
        /// </summary>
        public void LoadDialog()
        {
            // A default width from the printable area is filled in only when the box is empty.
            if (txtPrintWidth.Text == "")
            {
                txtPrintWidth.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PrintableArea.Width);
            }

            Initialize();
            RefreshPreview();

            this.Text = string.Format("", GlobalizedDictionary.Dictionary[""], mprinter.PrinterName, "");
            lblCaption.Text = GlobalizedDictionary.Dictionary[""];

            chkFitToPaper.Checked = true;
            // The handler is called directly with null arguments so that the fit-to-paper state
            // takes effect now.
            chkScaleToFit_CheckedChanged(null, null);

            this.PrintAreaChanged(null, null);
        }

        void PaperChanged(object sender, EventArgs e)
        {
            if (!mFireChangedEvent)
                return;

            // An empty or null selection leaves the paper as it is, but the picture and size
            // fields are still updated.
            string paperName = (string)cbPaper.SelectedItem;
            if (paperName != null && paperName != "")
            {
                mprinter.SelectPaper(paperName);
            }
            UpdatePicture();

            // PaperSize is in hundredths of an inch. In this branch, 850 * 25.4 / 100 gives 215.9
            // mm. The inches branch gives 850 / 100 = 8.5. Only this branch resets the margins, to
            // zero left and top and to the printable area on the right and bottom.
            if (mplot != Plot.inches)
            {
                spinPaperWidth.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PaperSize.Width * 25.4 / 100d);
                spinPaperHeight.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PaperSize.Height * 25.4 / 100d);
                laPaperHeight.Text = "Height (" + ((int)(mprinter.PrintableAreaMM.Width / 100)).ToString() + " x " + ((int)(mprinter.PrintableAreaMM.Height / 100)).ToString() + ")";
                mprinter.Margins = new VectorDraw.Professional.vdObjects.MARGINS { Left = 0, Top = 0, Right = mprinter.PrintableAreaMM.Width, Bottom = mprinter.PrintableAreaMM.Height };
            }
            else
            {
                spinPaperWidth.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PaperSize.Width / 100d);
                spinPaperHeight.Text = LUnits.DefaultTypeConverter.FormatLength(mprinter.PaperSize.Height / 100d);
                laPaperHeight.Text = "Height (" + MillimetersToInches((mprinter.PrintableAreaMM.Width / 100).ToString()) + " x " + MillimetersToInches((mprinter.PrintableAreaMM.Height / 100).ToString()) + ")";
            }
        }

          
        void FormShown(object sender, EventArgs c)
        {
            RefreshPreview();
            // mLoaded is set only after the refresh, so earlier option events skip their work.
            mLoaded = true;

        }

        void ScaleToFitClick(object sender, EventArgs c)
        {
            mprinter.PrintScaleToFit();
            Initialize();
            RefreshPreview();
        }

        void CenterClick(object sender, EventArgs c)
        {
            // The margin boxes are cleared before the printer centers the drawing.
            lMargin.Text = "";
            rMargin.Text = "";
            tMargin.Text = "";
            bMargin.Text = "";
            InvalidatePreviewImage();
            mprinter.CenterDrawingToPaper();
            Initialize();
            RefreshPreview();
        }

        void PrinterSetupClick(object sender, EventArgs c)
        {
            mprinter.DialogPrinters(this);
            InvalidatePreviewImage();
            RefreshPreview();
        }

       
        void PaperWidthChanged(object sender, EventArgs c)
        {
            // No limit check is made until a maximum paper width is known.
            if (mMaxPaperSize.Width == 0)
                return;

            try
            {
                // This factor turns millimetres into hundredths of an inch, for example 215.9 *
                // 3.937 ≈ 850, and inches use 100, so 8.5 gives 850. Adding 0.5 rounds to the
                // nearest whole value.
                double value = 3.937007874015748;
                if (mplot == Plot.inches)
                {
                    value = 100;
                }

                int length = (int)(LUnits.DefaultTypeConverter.LengthFromString(spinPaperWidth.Text) * value + 0.5);

                // A width over the maximum is reset to the maximum in the current unit: a maximum
                // of 1100 shows as 279.4 mm or as 11. A parse failure is swallowed and leaves the
                // text as typed.
                if (mplot != Plot.inches)
                {
                    if (length > mMaxPaperSize.Width)
                    {
                        spinPaperWidth.Text = (mMaxPaperSize.Width * 25.4 / 100).ToString();
                    }
                }
                else
                {
                    if (length > mMaxPaperSize.Width)
                    {
                        spinPaperWidth.Text = ((double)mMaxPaperSize.Width / 100).ToString();
                    }
                }
            }
            catch { }
        }

    }
    #endregion
}
