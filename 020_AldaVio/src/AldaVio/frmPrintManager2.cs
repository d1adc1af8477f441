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
        public vdPrint mprinter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return JIKALJPMKMKCFDCOOODGNEJDFDPCOCENIPJM;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                JIKALJPMKMKCFDCOOODGNEJDFDPCOCENIPJM = value;
            }
        }

        public bool mFireChangedEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return OBLCKGEBOJLELOLMBAKLAGHIBEHNKAKLPBAP;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                OBLCKGEBOJLELOLMBAKLAGHIBEHNKAKLPBAP = value;
            }
        }

        public Orientation morientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BPJJDLMGJCGFMHEPOBPCDJLMMOJNCBAKFPHB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                BPJJDLMGJCGFMHEPOBPCDJLMMOJNCBAKFPHB = value;
            }
        }

        public bool mPartial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return JFGPLKPHJKHPEPKCIKBKLEPHIHJDGFKPGEMA;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                JFGPLKPHJKHPEPKCIKBKLEPHIHJDGFKPGEMA = value;
            }
        }

        public Plot mplot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return HHKCMABGBKMEDCPKLJEMHGGLEEAKKLJLILHE;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                HHKCMABGBKMEDCPKLJEMHGGLEEAKKLJLILHE = value;
            }
        }

        public bool mScaleToFit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PNINLJJIMBCGJCGLIJHNBAGJIJFNLPAINEJG;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                PNINLJJIMBCGJCGLIJHNBAGJIJFNLPAINEJG = value;
            }
        }

        public static Rectangle FormMaximumPaperSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return LGKOEEADIIDPAFKCGKFMGFODPKAOEIMGAAFJ;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The stored rectangle always starts at the origin: a value of (10, 20, 850, 1100)
                // is kept as (0, 0, 850, 1100), and only the width and height carry over.
                LGKOEEADIIDPAFKCGKFMGFODPKAOEIMGAAFJ = new Rectangle(0, 0, value.Width, value.Height);
            }
        }

        public bool mNeedNewImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GFNOEPIMBEKMINBDMHFAFACEEJELKBNCPALK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                GFNOEPIMBEKMINBDMHFAFACEEJELKBNCPALK = value;
            }
        }

        public bool IsPrinterToForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return OLCABEMELCADECDKFGFEOCNIDMIKKINJJPMF;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                OLCABEMELCADECDKFGFEOCNIDMIKKINJJPMF = value;
            }
        }

        internal PrintArea mPrintArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FLIJOKPNAIJDHIIMODIHKPDEHFECPNMBEGIA;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                FLIJOKPNAIJDHIIMODIHKPDEHFECPNMBEGIA = value;
                // Any area other than Extents (including the constructor's default, Window) checks
                // the window radio button and enables its control; only Extents turns that control
                // off. These controls are set here, so assign this property after
                // InitializeComponent.
                if (value != PrintArea.Extents)
                {
                    PDBPGFANNLLPCCAAOOPBKOFGGHNEOHFFGPKC.Checked = true;
                    NAFLHKAGAMDFLNLEEOMOGECGJAOGKAPGDNNI.Enabled = true;
                }
                else
                {
                    FHHCOEBFJDIHBPPMBPEHMHAANDDBHNDILHCG.Checked = true;
                    NAFLHKAGAMDFLNLEEOMOGECGJAOGKAPGDNNI.Enabled = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmPrintManager2()
        {
            InitializeComponent();
            // This writes the backing field directly, so the radio buttons and the window control
            // are not synced here; LoadSettings or a later assignment of mPrintArea has to do
            // that.
            FLIJOKPNAIJDHIIMODIHKPDEHFECPNMBEGIA = PrintArea.Window;
            Translator.Translate(this);
            LoadSettings();
            Icon = AldaVio.Workspace.Current.ProgramIcon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkScaleToFit_CheckedChanged(object b, EventArgs c)
        {
            // The two fixed-scale controls are usable only when scale-to-fit is off.
            GCKHOPIPDDEPCDIEHGKNOPBIPMCCKNNPHKIE.Enabled = !CPGGNLAAODLGHOBEMECBIDIOOBNKJALJBODN.Checked;
            DPGKNCBGPHOJLIPPJNJFMABEDFABDOLBCMFF.Enabled = !CPGGNLAAODLGHOBEMECBIDIOOBNKJALJBODN.Checked;
            mScaleToFit = CPGGNLAAODLGHOBEMECBIDIOOBNKJALJBODN.Checked;
            // The new scale mode is applied and previewed only while this flag is set; otherwise
            // mScaleToFit is stored but nothing is redrawn.
            if (EEABJEMGCEKHIOBADMGCDOEDNBNJEAPGMDEA)
            {
                ApplySettings();
                DrawPreview();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkWindow_CheckedChanged(object b, EventArgs c)
        {
            // Enabling follows the checkbox only; mPrintArea is left unchanged here.
            NAFLHKAGAMDFLNLEEOMOGECGJAOGKAPGDNNI.Enabled = PDBPGFANNLLPCCAAOOPBKOFGGHNEOHFFGPKC.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnIgnore_Click(object b, EventArgs c)
        {
            // Ignore is a third result, separate from OK (printed) and Cancel.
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
            ApplySettings();
            DrawPreview();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnPrint_Click(object b, EventArgs c)
        {
            // Settings are applied before PrintOut so that the job uses what is currently on the
            // form, not the last preview.
            ApplySettings();
            mprinter.PrintOut();
            // OK is set only after PrintOut returns; if PrintOut throws, the form stays open.
            base.DialogResult = DialogResult.OK;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSelectPrinter_Click(object b, EventArgs c)
        {
            // The form's settings are pushed into the printer before the printer dialog opens, so
            // the dialog starts from them.
            ApplySettings();
            mprinter.DialogPrinter();
            // The controls are refreshed from the printer after the dialog, since the chosen
            // printer may change paper and orientation.
            RefreshControls();
            // The caption names the printer that is now selected.
            Text = string.Concat(StringProtection.StringTable.Get(431276), GlobalizedDictionary.Dictionary[StringProtection.StringTable.Get(431286)], mprinter.PrinterName, StringProtection.StringTable.Get(431316));
            DrawPreview();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object b, EventArgs c)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
