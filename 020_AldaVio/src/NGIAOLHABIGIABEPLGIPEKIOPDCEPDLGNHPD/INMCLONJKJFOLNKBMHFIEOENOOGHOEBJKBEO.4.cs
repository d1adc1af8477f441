/*
 * Builds a VistaDB table definition, and handles three form events. The first method opens a
 * database through AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL, adds typed columns, an identity and one
 * further definition to a schema, creates the table, and hands any error message to lu. The main
 * click handler checks two input fields in a fixed order and returns at the first failure. It then
 * builds a script, runs it through JIIBOFJFNCKNAPLIGKGBKOOCIGIPPIGMDEML and, depending on
 * DMEMDABHKIMEEPGJMBNDHPCKMGBHMNKKOOAL, either stores a setting and hides the form or resets the
 * fields. The other two handlers toggle a control's Enabled state and run a fixed script whose
 * output picks one of two messages.
 */
using System;
using System.Windows.Forms;
using AldaVio.Translation;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using VistaDB;
using VistaDB.DDA;
using System.Runtime.CompilerServices;

namespace NGIAOLHABIGIABEPLGIPEKIOPDCEPDLGNHPD
{
    internal partial class INMCLONJKJFOLNKBMHFIEOENOOGHOEBJKBEO : DevExpress.XtraEditors.XtraForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AFBDFMDDCDMMPJOFAAKIIBLBNNPKOEHKICHN()
        {
            if (StringProtection.StringTable.IsIntact(84))
            {
                return;
            }
            try
            {
                try
                {
                    // Windows code page 1250, passed only to the NVarChar columns at 33–38; the
                    // 255-length columns at 42–45 are added without a code page.
                    int codePage = 1250;
                    // The file name comes from combining the result of
                    // IJIMPFCDDPPJKBELMHHPFEECAIHDJAFCPAHP with a table string through pf.
                    string fileName = (string)pf(IJIMPFCDDPPJKBELMHHPFEECAIHDJAFCPAHP(), StringProtection.StringTable.Get(31518));
                    // Returned as an object and cast, so a different return type fails here and
                    // lands in the general catch below.
                    VistaDB.DDA.IVistaDBDatabase database = (VistaDB.DDA.IVistaDBDatabase)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(OKIHAONOBEKEBBDAJLMAAKOPPABIIJDGDBPI, fileName, true, StringProtection.StringTable.Get(31542), 1, mi(System.Globalization.CultureInfo.CurrentCulture), false);
                    try
                    {
                        // The schema comes from the opened database. Every column call below must
                        // run before CreateTable at 50, because the table is built from the schema
                        // as it stands at that point.
                        VistaDB.DDA.IVistaDBTableSchema schema = (VistaDB.DDA.IVistaDBTableSchema)pp(database, StringProtection.StringTable.Get(31644));
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31670), VistaDBType.BigInt);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31678), VistaDBType.NVarChar, 50, codePage);
                        // These two columns and the two Int columns at 46–47 go straight through
                        // VistaDB's AddColumn instead of the helper used for the others.
                        schema.AddColumn(StringProtection.StringTable.Get(31688), VistaDBType.NVarChar, 50, codePage);
                        schema.AddColumn(StringProtection.StringTable.Get(31706), VistaDBType.NVarChar, 255, codePage);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31732), VistaDBType.DateTime);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31752), VistaDBType.DateTime);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31774), VistaDBType.NVarChar, 50, codePage);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31796), VistaDBType.BigInt);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31826), VistaDBType.BigInt);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31844), VistaDBType.Bit);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31864), VistaDBType.NVarChar, 255);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31894), VistaDBType.NVarChar, 255);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31924), VistaDBType.NVarChar, 255);
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(31946), VistaDBType.NVarChar, 255);
                        schema.AddColumn(StringProtection.StringTable.Get(31968), VistaDBType.Int);
                        schema.AddColumn(StringProtection.StringTable.Get(31988), VistaDBType.Int);
                        // VistaDB's DefineIdentity takes the column name, the seed expression and
                        // the step expression, all as strings here.
                        schema.DefineIdentity(StringProtection.StringTable.Get(32032), StringProtection.StringTable.Get(32040), StringProtection.StringTable.Get(32046));
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(schema, StringProtection.StringTable.Get(32052), StringProtection.StringTable.Get(32068), true, true);
                        // The table object returned by CreateTable is not kept; only the file is
                        // changed.
                        database.CreateTable(schema, true, false);
                    }
                    finally
                    {
                        // Runs whether table creation succeeded or threw, so the database handed
                        // over at 28 is passed on in every case.
                        AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(database);
                    }
                }
                catch (VistaDB.Diagnostic.VistaDBException exception)
                {
                    // VistaDB errors are reported with their Message appended to a prefix. Other
                    // exceptions are formatted through mj at 63 instead.
                    lu(string.Concat(StringProtection.StringTable.Get(32076), exception.Message));
                }
                catch (Exception exception)
                {
                    lu(pf(StringProtection.StringTable.Get(32094), mj(exception)));
                }
            }
            finally
            {
                // Runs after both success and caught errors, but not after the early return at 20,
                // which sits outside this try.
                GC.Collect();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DIAJDBKGFJBBDIGIMMPPNDIHOKMMFLECMHOA(object sender, EventArgs args)
        {
            if (StringProtection.StringTable.IsIntact(88))
            {
                return;
            }
            // Validation order matters: the first field is tested twice, then the second field
            // three times. Each failure clears the second field, shows one message and returns, so
            // only one message appears per click.
            if (lf(lj(this.HEJAEKKHNHJMHEHFAPOIJLKJEOJGIEIMHBOK)))
            {
                nz(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG, "");
                pq(this, xlate.TR(StringProtection.StringTable.Get(32112)));
                return;
            }
            if (oz(lj(this.HEJAEKKHNHJMHEHFAPOIJLKJEOJGIEIMHBOK), kw(StringProtection.StringTable.Get(32150))))
            {
                nz(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG, "");
                DevExpress.XtraEditors.XtraMessageBox.Show(this, (string)kw(StringProtection.StringTable.Get(32164)));
                return;
            }
            if (lf(lj(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG)))
            {
                this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text = "";
                pq(this, xlate.TR(StringProtection.StringTable.Get(32202)));
                return;
            }
            if (!ov(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text, StringProtection.StringTable.Get(32240)))
            {
                this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text = "";
                pq(this, kw(StringProtection.StringTable.Get(32246)));
                return;
            }
            if (!POLMJCGCMFGLADPDFDKEGKBJHFLDCGEGICGF((string)lj(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG)))
            {
                nz(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG, "");
                DevExpress.XtraEditors.XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(32308)));
                return;
            }
            // Reached only after all five checks pass, before the script is built.
            nz(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG, StringProtection.StringTable.Get(32284));
            // Five format arguments fill placeholders 0–4 of the template, in this order: the
            // field value, two values from LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC, a table string
            // and qj().
            string script = string.Format(StringProtection.StringTable.Get(32346), lj(this.JIDJFHNCGDGMKDPFHLNOAACMKGBODPCONCNJ), this.LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.JNDNLPAIILFNJEENNEEMGCAHPIILMDECPCPM(), this.LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.EIENALEAMJHOEKEKEGAHKKOIBEBIEJGGOHDM(), StringProtection.StringTable.Get(32570), qj());
            string result = JIIBOFJFNCKNAPLIGKGBKOOCIGIPPIGMDEML(script);
            // IEEDMGJHEJKGHIMNKJJEIFFHHLMILOLIMAEC is called with offset 0 only when lf rejects
            // the result and oz matches it. Otherwise the result is ignored and processing
            // continues.
            if (!lf(result) && oz(result, StringProtection.StringTable.Get(32594)))
            {
                IEEDMGJHEJKGHIMNKJJEIFFHHLMILOLIMAEC(result, 0);
            }
            // This branch is decided by DMEMDABHKIMEEPGJMBNDHPCKMGBHMNKKOOAL, not by the script
            // result above.
            if (DMEMDABHKIMEEPGJMBNDHPCKMGBHMNKKOOAL())
            {
                this.BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = this.JDOIENKLEKMGLMOHELKDPJAHNHPJFKHBCOAA;
                this.ADPPMLMAKLBDIJPKCHDJJBCOKDJOPNIEOAML = true;
                // Reads the second field's Text after it was set at 109, and hands the kz
                // conversion of it to LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC before that object is
                // passed on at 121.
                oy(this.LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC, kz(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text));
                FKKOJFMCELONGCDCPIGOLEHHMHGJMEPGCINE(this.LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC);
                string settingName = StringProtection.StringTable.Get(32666);
                int selectedIndex = lv(this.HEJAEKKHNHJMHEHFAPOIJLKJEOJGIEIMHBOK);
                // The int from lv is stored as text, so an index of 3 is saved as "3" under
                // SettingsPaths.ONEM.
                qp(AldaVio.SettingsPaths.ONEM, settingName, selectedIndex.ToString());
                lu(this.JDOIENKLEKMGLMOHELKDPJAHNHPJFKHBCOAA);
                // Hide keeps the form instance alive instead of closing it.
                base.Hide();
            }
            else
            {
                // On failure the second field is emptied directly and the label is given a table
                // string, which is then passed to lw.
                this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text = "";
                nz(this.BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH, StringProtection.StringTable.Get(32694));
                lw(lj(this.BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GCCEAKPBGBCJONFGLDEMJFLNCFAAGIKMOAKA(object sender, EventArgs args)
        {
            // Re-evaluated on every firing, so the control's Enabled state follows the current lp
            // result rather than latching.
            this.IHGMAGBAKNGMKINMDOMHGDFBNPPJMCIIPBBO.Enabled = lp(this.CCAOGCBGBIPPGDBCBDBHFNOGMLJOFFOHAHLE);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LGKGBHFIBAMHMBGPLIIOABKCLIJCGJGHBBIN(object sender, EventArgs args)
        {
            string source = StringProtection.StringTable.Get(32800);
            string content = JIIBOFJFNCKNAPLIGKGBKOOCIGIPPIGMDEML(source);
            // The first message appears only for a qr result above zero; zero or a negative result
            // shows the second message.
            if (qr(content, StringProtection.StringTable.Get(32846), 0) > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(StringProtection.StringTable.Get(32856));
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(StringProtection.StringTable.Get(32874));
            }
        }
    }
}
