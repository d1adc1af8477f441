/*
 * Keeps a settings record in a VistaDB table, loading it into a record object and saving it back,
 * and also fills a set of form string fields from string-table entries. The load method opens the
 * database, and if lz reports zero rows for the table it builds a default record stamped with the
 * current time and passes it to the save method before returning it. Otherwise it copies each
 * non-null column into the record. The save method first copies form control values into the
 * record, then opens the database, inserts or reuses a row, writes the columns and posts. Both
 * methods start with a string-table integrity check.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;
using DevExpress.LookAndFeel;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VistaDB;
using VistaDB.DDA;
using AldaVio.Translation;
namespace NGIAOLHABIGIABEPLGIPEKIOPDCEPDLGNHPD
{
    internal partial class INMCLONJKJFOLNKBMHFIEOENOOGHOEBJKBEO : DevExpress.XtraEditors.XtraForm
    {
        private void EPEFGCKGNEALBMIJGBKGEJBDKKFJGNAABBFF()
        {
            // Eight fields are set here, three through xlate.TR and five through kw with a string
            // cast; no assignment depends on another, so their order is free.
            ILNBGKOKKCEEGBIGPAHPCKGCOKNFOAMKKMPP = (string)kw(StringProtection.StringTable.Get(28606));
            EFLBHIKJJAKOCFKNJEJMDGFHAMMIPDILKOKH = (string)kw(StringProtection.StringTable.Get(28900));
            BIBOLFLPCNFNLJMJCAODMNAHJJIAEMNPOPAP = (string)kw(StringProtection.StringTable.Get(28932));
            IKODPGJCHCFIHNOMGMPFBPFGFPMOFEMDHFNI = xlate.TR(StringProtection.StringTable.Get(28960));
            LDHMDIKMKNEKHDANOJAJAIOHEIOMNFBHNGFF = (string)kw(StringProtection.StringTable.Get(29190));
            JDOIENKLEKMGLMOHELKDPJAHNHPJFKHBCOAA = xlate.TR(StringProtection.StringTable.Get(29472));
            JNGMPPDOBHBLCDIHBHGOPCECFJAFGOMKAAIG = (string)kw(StringProtection.StringTable.Get(29538));
            JJKCABIHBOONHKFGKIDCBOJMAJCKGAFFDKAC = xlate.TR(StringProtection.StringTable.Get(29568));
        }

        private void FKKOJFMCELONGCDCPIGOLEHHMHGJMEPGCINE(FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII pb)
        {
            IVistaDBDatabase vistaDBDatabase;
            IVistaDBTable vistaDBTable;
            string s;
            // When entry 76 fails its check, the method returns before touching the record or the
            // database, so nothing is saved.
            if (!StringProtection.StringTable.IsIntact(76))
            {
                return;
            }
            // This branch does not return, so the save still goes ahead after lu, lx and ly run.
            if (FHGJPLLDLHHAKDNPCDDDEHAKHDHHKCGJPMNP())
            {
                lu(StringProtection.StringTable.Get(29600));
                lx(StringProtection.StringTable.Get(29940));
                ly(ql());
            }
            // Control values are copied into pb first, so the row written below holds what the
            // form shows now, not what was loaded.
            pb.DPPIFIGEDJJEBIIEAAAOKJJHLPEOGDFPAMDN(CCAOGCBGBIPPGDBCBDBHFNOGMLJOFFOHAHLE.Checked);
            pb.GEBIMMEOCPCDDEDKBHKPINHEBMCEBBNMFBEL((string)kz(OAKEOBDJCMLKGFKHMHHEBNBLIBKGBLDGMBKG.Text));
            ph(pb, kz(PFJLMGBLOJMOJBEHLGDIGONGENMNMJGPLLPI.Text));
            pj(pb, kz(lj(OCFLHKEGMHCHNKEKAGFOCOHMOIAKLDFHBLPD)));
            // Trim removes leading and trailing spaces before the value is stored, so "  abc " is
            // kept as "abc".
            pl(pb, GAFBNOCKCGOBADBDOAPIJBPFNFLMPIGNDFKL.Text.Trim());
            // The path comes from pf with a fixed string-table entry; the load method builds its
            // path the same way from a different entry.
            s = (string)pf(IJIMPFCDDPPJKBELMHHPFEECAIHDJAFCPAHP(), StringProtection.StringTable.Get(29970));
            // NonexclusiveReadWrite lets other connections keep the database open while this one
            // writes.
            vistaDBDatabase = (IVistaDBDatabase)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(OKIHAONOBEKEBBDAJLMAAKOPPABIIJDGDBPI, s, VistaDBDatabaseOpenMode.NonexclusiveReadWrite, StringProtection.StringTable.Get(29994));
            vistaDBTable = (IVistaDBTable)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(vistaDBDatabase, StringProtection.StringTable.Get(30096), true, false);
            // An empty table gets a fresh row from Insert. Otherwise ma runs on the table, and the
            // writes below go to the row it is on after that call.
            if (lz(vistaDBTable) == 0L)
            {
                vistaDBTable.Insert();
            }
            else
            {
                ma(vistaDBTable);
            }
            // Values go in through three routes, qg, PutString and the long-named helper, each
            // keyed by a column name taken from the string table.
            qg(vistaDBTable, StringProtection.StringTable.Get(30122), lg(pb));
            vistaDBTable.PutString(StringProtection.StringTable.Get(30132), (string)le(pb));
            qg(vistaDBTable, StringProtection.StringTable.Get(30154), pb.KCAIHFMOPCHJEFPNDKGAINKJFCKNIBGPNHHI());
            qg(vistaDBTable, StringProtection.StringTable.Get(30180), mb(pb));
            vistaDBTable.PutString(StringProtection.StringTable.Get(30202), pb.AMPJILABLHPHAKAJPKOPCJPEFMNECOPEMLEB());
            qg(vistaDBTable, StringProtection.StringTable.Get(30232), lb(pb));
            qg(vistaDBTable, StringProtection.StringTable.Get(30254), la(pb));
            vistaDBTable.PutString(StringProtection.StringTable.Get(30284), (string)lh(pb));
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(vistaDBTable, StringProtection.StringTable.Get(30302), mc(pb));
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(vistaDBTable, StringProtection.StringTable.Get(30322), pb.NPLGFCKJLFJFEDDNGPIDOINAJGFDGHPDAKPI());
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(vistaDBTable, StringProtection.StringTable.Get(30344), md(pb));
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(vistaDBTable, StringProtection.StringTable.Get(30364), li(pb));
            // Post commits the inserted or edited row; without it the Put calls above are not
            // stored.
            vistaDBTable.Post();
            // me gets the database only after Post, so the row is committed first.
            me(vistaDBDatabase);
        }

        private FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII AGNMFMHCLEOCIAAPHHMLBAHIADLNHJHFKHDO()
        {
            string text;
            IVistaDBDatabase vistaDBDatabase;
            FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII nb;
            IVistaDBTable vistaDBTable;
            // The message and process kill happen only when both conditions hold; if either one is
            // false, loading goes on as usual.
            if (!StringProtection.StringTable.IsIntact(80) && FHGJPLLDLHHAKDNPCDDDEHAKHDHHKCGJPMNP())
            {
                XtraMessageBox.Show((string)kw(StringProtection.StringTable.Get(30408)));
                ((Process)ql()).Kill();
            }
            text = (string)pf(IJIMPFCDDPPJKBELMHHPFEECAIHDJAFCPAHP(), StringProtection.StringTable.Get(30754));
            // When mf rejects the path, AFBDFMDDCDMMPJOFAAKIIBLBNNPKOEHKICHN runs before the open
            // below.
            if (!mf(text))
            {
                AFBDFMDDCDMMPJOFAAKIIBLBNNPKOEHKICHN();
            }
            vistaDBDatabase = (IVistaDBDatabase)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(OKIHAONOBEKEBBDAJLMAAKOPPABIIJDGDBPI, text, VistaDBDatabaseOpenMode.NonexclusiveReadWrite, StringProtection.StringTable.Get(30778));
            // The record starts from the constructor with 2 and 0; any column that is null later
            // leaves the matching value as the constructor set it.
            nb = new FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII(2, 0);
            vistaDBTable = vistaDBDatabase.OpenTable(StringProtection.StringTable.Get(30880), true, false);
            // Empty-table branch: the record gets defaults, with the current time for two date
            // values and an empty string via pg, and the rest from qm, qj and
            // MEPAJNLMOCEGJKIAAIGGFHJAHCBFCHICHLBO.
            if (lz(vistaDBTable) == 0L)
            {
                qn(nb, DateTime.Now);
                pg(nb, "");
                nb.LBDENLFOCCPOPNMHGADPOKOFHNAEJJBJJGAO(DateTime.Now);
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(nb, qm());
                pm(nb, qj());
                ox(nb, MEPAJNLMOCEGJKIAAIGGFHJAHCBFCHICHLBO());
                // me is called on this handle before the save method runs, and that method opens
                // its own database handle.
                me(vistaDBDatabase);
                // Saving the defaults straight away means the next load finds a row and takes the
                // non-empty path.
                FKKOJFMCELONGCDCPIGOLEHHMHGJMEPGCINE(nb);
                return nb;
            }
            // ma runs before any Get, so every column below is read from the row the table is on
            // after that call.
            ma(vistaDBTable);
            if (!vistaDBTable.Get(StringProtection.StringTable.Get(30906)).IsNull)
            {
                nb.EDHMMBCMBNFJIJHAJJKPACFAEMAPCCIPPJHH(mg(pn(vistaDBTable, StringProtection.StringTable.Get(30916))).ToString());
            }
            if (!((IVistaDBValue)pn(vistaDBTable, StringProtection.StringTable.Get(30926))).IsNull)
            {
                // The DateTime, int and bool casts unbox the stored object, so a column holding a
                // different type throws InvalidCastException.
                nb.LBDENLFOCCPOPNMHGADPOKOFHNAEJJBJJGAO((DateTime)mg(vistaDBTable.Get(StringProtection.StringTable.Get(30948))));
            }
            if (!mh(vistaDBTable.Get(StringProtection.StringTable.Get(30970))))
            {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(nb, (DateTime)((IVistaDBValue)pn(vistaDBTable, StringProtection.StringTable.Get(30990))).Value);
            }
            if (!mh(pn(vistaDBTable, StringProtection.StringTable.Get(31010))))
            {
                qb(nb, (int)mg(pn(vistaDBTable, StringProtection.StringTable.Get(31054))));
            }
            if (!vistaDBTable.Get(StringProtection.StringTable.Get(31098)).IsNull)
            {
                qc(nb, (int)mg(vistaDBTable.Get(StringProtection.StringTable.Get(31118))));
            }
            if (!mh(vistaDBTable.Get(StringProtection.StringTable.Get(31138))))
            {
                nb.DPPIFIGEDJJEBIIEAAAOKJJHLPEOGDFPAMDN((bool)mg(vistaDBTable.Get(StringProtection.StringTable.Get(31158))));
            }
            if (!mh(vistaDBTable.Get(StringProtection.StringTable.Get(31178))))
            {
                // String columns are read with ToString, so the record gets the text form of
                // whatever value is stored.
                ox(nb, vistaDBTable.Get(StringProtection.StringTable.Get(31200)).ToString());
            }
            if (!((IVistaDBValue)pn(vistaDBTable, StringProtection.StringTable.Get(31222))).IsNull)
            {
                pm(nb, pn(vistaDBTable, StringProtection.StringTable.Get(31248)).ToString());
            }
            if (!mh(vistaDBTable.Get(StringProtection.StringTable.Get(31274))))
            {
                po(nb, pn(vistaDBTable, StringProtection.StringTable.Get(31296)).ToString());
            }
            if (!mh(vistaDBTable.Get(StringProtection.StringTable.Get(31318))))
            {
                nb.CPLFFHDICCNNEHNLPIALOHDNANEKAJNKGEEC(pn(vistaDBTable, StringProtection.StringTable.Get(31348)).ToString());
            }
            if (!mh(pn(vistaDBTable, StringProtection.StringTable.Get(31378))))
            {
                nb.LOFMIGNOOKBOFKJIICINECMOPIEBNDGKILBO(vistaDBTable.Get(StringProtection.StringTable.Get(31400)).ToString());
            }
            if (!vistaDBTable.Get(StringProtection.StringTable.Get(31422)).IsNull)
            {
                nb.DHAPNHNPJEFFAGIOAEFLJHLAANOAAAFFOKBB(pn(vistaDBTable, StringProtection.StringTable.Get(31452)).ToString());
            }
            if (!mh(vistaDBTable.Get(StringProtection.StringTable.Get(31482))))
            {
                oy(nb, pn(vistaDBTable, StringProtection.StringTable.Get(31500)).ToString());
            }
            ((IVistaDBTable)vistaDBDatabase).Close();
            // The caller gets the record built from the row, including the constructor values of
            // any null columns.
            return nb;
        }
    }
}
