using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    // Written anew: the designer part of this form was missing. Controls are those the pieces use;
    // the obfuscated names of .cs/.2/.3 were pointed at the readable names of .4.
    public partial class frmPrintManager2
    {
        private vdPrint _printer;
        private bool _fireChangedEvent;
        private Orientation _orientation;
        private bool _partial;
        private Plot _plot;
        private bool _scaleToFit;
        private static Rectangle mMaxPaperSize;
        private bool _needNewImage;
        private bool _printerToForm;
        private PrintArea _printArea;
        private bool mLoaded;

        private ComboBoxEdit cbPaper;
        private TextEdit spinPaperWidth, spinPaperHeight, txtPrintWidth;
        private TextEdit lMargin, rMargin, tMargin, bMargin;
        private TextEdit txtScaleNumerator, txtScaleDenominator;
        private SpinEdit spinCopies;
        private RadioButton rbWindow, rbExtents, radioButton1, radioButton2, rbMillimeters, rbInches;
        private RadioButton chkFullDrawing, rbPartialDrawing, rbCurrent, rbSelection;
        private CheckEdit chkFitToPaper, chkKeepAspectRatio, chkBlackWhite, chkA4, chkShowPrintArea;
        private Label lblCaption, lblPreview, lblPrintableSize, laPaperHeight;
        private SimpleButton btnPickWindow, btnPrint, btnCancel, btnIgnore, btnUpdate, btnSelectPrinter, btnScaleToFit, btnCenter, btnPrinterSetup;
        private PictureBox PictureBox1;

        /// <summary>The print object the dialog edits (Commands.PrintPreviewEx).</summary>
        public vdPrint Printer
        {
            get { return mprinter; }
            set { mprinter = value; Initialize(); }
        }

        public bool Partial { get { return mPartial; } set { mPartial = value; } }

        public bool ScaleToFit { get { return mScaleToFit; } set { mScaleToFit = value; } }

        public void SetShowHidePrintArea(bool show) { chkShowPrintArea.Checked = show; }

        public bool GetShowHidePrintArea() { return chkShowPrintArea.Checked; }

        public void SetPrintArea(PrintArea area) { mPrintArea = area; }

        public PrintArea GetPrintArea() { return mPrintArea; }

        public DialogResult ShowPrintDialog(vdDocument document, vdLayout layout)
        {
            return ShowDialog(document.ActionControl);
        }

        private void InvalidatePreviewImage() { mNeedNewImage = true; }

        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 330, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
            lblCaption = new Label { AutoSize = true, Text = "Printer" };
            cbPaper = new ComboBoxEdit { Width = 300 };
            cbPaper.SelectedIndexChanged += new EventHandler(PaperChanged);
            chkA4 = new CheckEdit { Text = "A4" };
            laPaperHeight = new Label { AutoSize = true, Text = "Height" };
            spinPaperWidth = new TextEdit();
            spinPaperWidth.TextChanged += new EventHandler(PaperWidthChanged);
            spinPaperHeight = new TextEdit();
            txtPrintWidth = new TextEdit();
            lMargin = new TextEdit(); rMargin = new TextEdit(); tMargin = new TextEdit(); bMargin = new TextEdit();
            radioButton1 = new RadioButton { Text = "Portrait", Checked = true };
            radioButton2 = new RadioButton { Text = "Landscape" };
            radioButton2.CheckedChanged += new EventHandler(OrientationChanged);
            rbMillimeters = new RadioButton { Text = "Millimeters", Checked = true };
            rbMillimeters.CheckedChanged += new EventHandler(OnUnitsChanged);
            rbInches = new RadioButton { Text = "Inches" };
            rbWindow = new RadioButton { Text = "Window", Checked = true };
            rbWindow.CheckedChanged += new EventHandler(chkWindow_CheckedChanged);
            rbExtents = new RadioButton { Text = "Extents" };
            rbExtents.CheckedChanged += new EventHandler(PrintAreaChanged);
            btnPickWindow = new SimpleButton { Text = "Pick Window", DialogResult = DialogResult.Retry };
            chkFullDrawing = new RadioButton { Text = "Full Drawing", Checked = true };
            chkFullDrawing.CheckedChanged += new EventHandler(PartialChanged);
            rbPartialDrawing = new RadioButton { Text = "Partial Drawing" };
            rbCurrent = new RadioButton { Text = "Current" };
            rbSelection = new RadioButton { Text = "Selection" };
            chkShowPrintArea = new CheckEdit { Text = "Show Print Area" };
            chkFitToPaper = new CheckEdit { Text = "Scale To Fit" };
            chkFitToPaper.CheckedChanged += new EventHandler(chkScaleToFit_CheckedChanged);
            lblPrintableSize = new Label { AutoSize = true, Text = "Printable" };
            txtScaleNumerator = new TextEdit();
            txtScaleDenominator = new TextEdit();
            chkKeepAspectRatio = new CheckEdit { Text = "Keep Aspect Ratio" };
            chkBlackWhite = new CheckEdit { Text = "Black And White" };
            spinCopies = new SpinEdit();
            btnScaleToFit = new SimpleButton { Text = "Scale To Fit" };
            btnScaleToFit.Click += new EventHandler(ScaleToFitClick);
            btnCenter = new SimpleButton { Text = "Center" };
            btnCenter.Click += new EventHandler(CenterClick);
            btnPrinterSetup = new SimpleButton { Text = "Printer Setup" };
            btnPrinterSetup.Click += new EventHandler(PrinterSetupClick);
            btnSelectPrinter = new SimpleButton { Text = "Select Printer" };
            btnSelectPrinter.Click += new EventHandler(btnSelectPrinter_Click);
            btnUpdate = new SimpleButton { Text = "Update" };
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            btnPrint = new SimpleButton { Text = "Print" };
            btnPrint.Click += new EventHandler(btnPrint_Click);
            btnIgnore = new SimpleButton { Text = "Ignore" };
            btnIgnore.Click += new EventHandler(btnIgnore_Click);
            btnCancel = new SimpleButton { Text = "Cancel" };
            btnCancel.Click += new EventHandler(btnCancel_Click);
            panel.Controls.AddRange(new Control[] { lblCaption, cbPaper, chkA4, spinPaperWidth, laPaperHeight, spinPaperHeight, txtPrintWidth,
                new Label { AutoSize = true, Text = "Margins" }, lMargin, rMargin, tMargin, bMargin,
                // Each choice is a group of its own, so picking one option does not clear another.
                new FlowLayoutPanel { AutoSize = true, Controls = { radioButton1, radioButton2 } }, new FlowLayoutPanel { AutoSize = true, Controls = { rbMillimeters, rbInches } },
                new FlowLayoutPanel { AutoSize = true, Controls = { rbWindow, rbExtents } }, btnPickWindow,
                new FlowLayoutPanel { AutoSize = true, Controls = { chkFullDrawing, rbPartialDrawing, rbCurrent, rbSelection } }, chkShowPrintArea, chkFitToPaper,
                lblPrintableSize, txtScaleNumerator, txtScaleDenominator, chkKeepAspectRatio, chkBlackWhite, new Label { AutoSize = true, Text = "Copies" }, spinCopies,
                btnScaleToFit, btnCenter, btnPrinterSetup, btnSelectPrinter, btnUpdate, btnPrint, btnIgnore, btnCancel });
            lblPreview = new Label { Dock = DockStyle.Top, Text = "Preview" };
            PictureBox1 = new PictureBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle, BackgroundImageLayout = ImageLayout.Zoom };
            Controls.Add(PictureBox1);
            Controls.Add(lblPreview);
            Controls.Add(panel);
            CancelButton = btnCancel;
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Print";
            Shown += new EventHandler(FormShown);
        }
    }
}
