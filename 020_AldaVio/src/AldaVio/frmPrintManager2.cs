/*
 * Provides a print-setup dialog around a VectorDraw vdPrint object, with properties for
 * orientation, partial printing, plot units, scale-to-fit and print area. The constructor builds
 * the controls, sets the default print area to Window, translates the form, and then LoadSettings
 * reflects the area and units into the radio buttons. Before every preview refresh, print and
 * printer selection, the handlers call ApplyPrinterSettings, so the vdPrint object matches the
 * controls when it is used. Print, Ignore and Cancel each close the form with their own
 * DialogResult, so the caller can tell the three outcomes apart.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;

namespace AldaVio
{
    public partial class frmPrintManager2 : XtraForm
    {
        /// <summary>
        /// The print, preview and printer-selection handlers all call through this object, so it
        /// must be assigned before any of those buttons is used.
        /// </summary>
        public vdPrint mprinter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _printer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _printer = value;
            }
        }

        public bool mFireChangedEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fireChangedEvent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fireChangedEvent = value;
            }
        }

        public Orientation morientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _orientation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _orientation = value;
            }
        }

        public bool mPartial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _partial;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _partial = value;
            }
        }

        public Plot mplot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _plot;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _plot = value;
            }
        }

        public bool mScaleToFit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _scaleToFit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _scaleToFit = value;
            }
        }

        /// <summary>
        /// This is static, so every instance of the dialog shares it. The setter keeps only the
        /// size and drops the location: assigning Rectangle(5, 5, 800, 600) stores (0, 0, 800,
        /// 600).
        /// </summary>
        public static Rectangle FormMaximumPaperSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mMaxPaperSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                mMaxPaperSize = new Rectangle(0, 0, value.Width, value.Height);
            }
        }

        public bool mNeedNewImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _needNewImage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _needNewImage = value;
            }
        }

        public bool IsPrinterToForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _printerToForm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _printerToForm = value;
            }
        }

        internal PrintArea mPrintArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _printArea;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _printArea = value;
                // Any area other than Extends (including the constructor's default, Window) checks
                // the window radio button and enables its control; only Extends turns that control
                // off. These controls are set here, so assign this property after
                // InitializeComponent.
                if (value != PrintArea.Extends)
                {
                    rbWindow.Checked = true;
                    btnPickWindow.Enabled = true;
                }
                else
                {
                    rbExtents.Checked = true;
                    btnPickWindow.Enabled = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmPrintManager2()
        {
            InitializeComponent();
            // The field is set before LoadSettings because LoadSettings reads it and passes it
            // back through mPrintArea, which checks the window radio button and enables
            // btnPickWindow.
            _printArea = PrintArea.Window;
            AldaVio.Translation.xlate.xLateForm(this);
            LoadSettings();
            Icon = AldaVio.Workspace.Current.ProgramIcon;
        }

        // The print area and unit radio buttons are set from the current values.
        private void LoadSettings()
        {
            mPrintArea = _printArea;
            // Any plot value other than inches selects the millimeters radio button.
            if (mplot == Plot.inches)
                rbInches.Checked = true;
            else
                rbMillimeters.Checked = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkScaleToFit_CheckedChanged(object b, EventArgs c)
        {
            // The scale numerator and denominator fields can be edited only while fit-to-paper is
            // unchecked. Checking it disables both fields and records the choice in mScaleToFit.
            txtScaleDenominator.Enabled = !chkFitToPaper.Checked;
            txtScaleNumerator.Enabled = !chkFitToPaper.Checked;
            mScaleToFit = chkFitToPaper.Checked;
            // Until mLoaded is set, a change only records the flag and does not push settings to
            // the printer or redraw the preview.
            if (mLoaded)
            {
                ApplyPrinterSettings();
                RefreshPreview();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkWindow_CheckedChanged(object b, EventArgs c)
        {
            // This keeps the window-pick button in step with the window radio button, as the
            // mPrintArea setter does.
            btnPickWindow.Enabled = rbWindow.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnIgnore_Click(object b, EventArgs c)
        {
            // Ignore closes the dialog without printing, like Cancel, but the caller receives a
            // different result.
            DialogResult = DialogResult.Ignore;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Control_Changed(object b, EventArgs c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnUpdate_Click(object b, EventArgs c)
        {
            UpdatePicture();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePicture()
        {
            ApplyPrinterSettings();
            RefreshPreview();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPrint_Click(object b, EventArgs c)
        {
            // The settings are pushed before PrintOut so the output uses the dialog's current
            // values, and DialogResult.OK is set only after printing returns.
            ApplyPrinterSettings();
            mprinter.PrintOut();
            base.DialogResult = DialogResult.OK;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectPrinter_Click(object b, EventArgs c)
        {
            // The current choices are applied before the printer dialog opens. Initialize then
            // runs after the user has picked a printer, so the form reloads from the newly
            // selected printer before the title and preview are updated.
            ApplyPrinterSettings();
            mprinter.DialogPrinter();
            Initialize();
            // The title joins fixed text, a label looked up in GlobalizedDictionary and the
            // selected printer's name, so it changes whenever a different printer is chosen.
            Text = string.Concat(StringProtection.StringTable.Get(431276), GlobalizedDictionary.Dictionary[StringProtection.StringTable.Get(431286)], mprinter.PrinterName, StringProtection.StringTable.Get(431316));
            RefreshPreview();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object b, EventArgs c)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
