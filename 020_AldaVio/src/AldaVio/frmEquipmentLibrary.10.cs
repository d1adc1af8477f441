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
        private void PopulateStockShapesCollection()
        {
            // Fills the stock shape list only when this check passes; otherwise the list is left
            // as it was and no entries are added.
            if (!StringProtection.StringTable.IsIntact(2392))
                return;

            // Each block builds one entry and adds it; list order follows the order of the blocks,
            // so moving a block changes its position in the lookup.
            StockShapesInfo si;

            si = new StockShapesInfo();
            nok(si, nbz());
            nol(si, StringProtection.StringTable.Get(578394));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = Resources.frmLib_3_il128x1281;
            si.ShapeNumber = 1;
            nus(si, true);
            nut(si, true);
            nol(si, StringProtection.StringTable.Get(578474));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, nca());
            nta(si, 0);
            nuu(si, true);
            si.Description = StringProtection.StringTable.Get(578526);
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, ncb());
            nta(si, 0);
            si.TearLeft = true;
            si.Description = StringProtection.StringTable.Get(578610);
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, ncc());
            nta(si, 0);
            si.TearRight = true;
            nol(si, StringProtection.StringTable.Get(578690));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, ncd());
            si.ShapeNumber = 0;
            nuv(si, true);
            nol(si, StringProtection.StringTable.Get(578772));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = Resources.frmLib_3_il128x1286;
            nta(si, 2);
            nuw(si, true);
            nux(si, true);
            // The two bulge values here have opposite signs, 0.3 and -0.3, so one side bows out
            // while the other bows in.
            si.BulgeRight = 0.3;
            nxd(si, -0.3);
            si.Description = StringProtection.StringTable.Get(578850);
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = (System.Drawing.Image)nce();
            nta(si, 2);
            nuw(si, true);
            si.BulgeLeft = 0.3;
            nol(si, StringProtection.StringTable.Get(578890));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, ncf());
            nta(si, 2);
            nuw(si, true);
            nux(si, true);
            nxe(si, 0.3);
            si.BulgeLeft = 0.3;
            nol(si, StringProtection.StringTable.Get(578934));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = (System.Drawing.Image)ncg();
            nta(si, 2);
            si.TearRight = true;
            nxd(si, 0.0);
            nxe(si, 0.3);
            si.Description = StringProtection.StringTable.Get(578964);
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = Resources.frmLib_3_il128x12810;
            si.ShapeNumber = 2;
            si.TearLeft = true;
            si.TearRight = true;
            // Both sides get the same bulge of -0.15 here, giving a symmetric shape.
            nxe(si, -0.15);
            nxd(si, -0.15);
            si.Description = StringProtection.StringTable.Get(579006);
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            si.ShapeImage = (System.Drawing.Image)nch();
            si.ShapeNumber = 3;
            // Values set to false or 0.0 on a fresh object are restated here so the entry lists
            // its full setup in one place.
            si.TearLeft = false;
            nux(si, false);
            si.BulgeRight = 0.0;
            nxd(si, 0.15);
            nol(si, StringProtection.StringTable.Get(579050));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, nci());
            nta(si, 3);
            nuw(si, false);
            nux(si, false);
            nxe(si, 0.0);
            nxd(si, 0.0);
            nol(si, StringProtection.StringTable.Get(579072));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, ncj());
            nta(si, 3);
            nuw(si, false);
            si.TearRight = false;
            nxe(si, 0.0);
            nxd(si, -0.15);
            nol(si, StringProtection.StringTable.Get(579094));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, nck());
            nta(si, 3);
            nuw(si, false);
            nux(si, false);
            si.BulgeRight = -0.15;
            si.BulgeLeft = 0.0;
            nol(si, StringProtection.StringTable.Get(579116));
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);

            si = new StockShapesInfo();
            nok(si, ncl());
            nta(si, 3);
            si.TearLeft = true;
            si.TearRight = true;
            nxe(si, 0.15);
            nxd(si, 0.15);
            si.Description = StringProtection.StringTable.Get(579138);
            AIJKKFFKBDJGIEDCALJINIKFPOBKJDHNNBCL.Add(si);
        }

        /// <summary>
        /// Fills the mechanical stencil template list; returns early, adding nothing, when the
        /// check fails.
        /// </summary>
        private void InitMechStencilInfos()
        {
            if (!StringProtection.StringTable.IsIntact(2396))
                return;

            // One template object is built per block and appended, so list order matches the order
            // of the blocks.
            KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.PFHBMOKNLPINLDOJNBNLNOFJLPDEGNPAAHDF ps;

            ps = new KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.PFHBMOKNLPINLDOJNBNLNOFJLPDEGNPAAHDF();
            nom(ps, StringProtection.StringTable.Get(579160));
            non(ps, StringProtection.StringTable.Get(579192));
            noo(ps, ncm());
            nop(ps, StringProtection.StringTable.Get(579234));
            OGHABCKEPMCKGKPDFBNHOIHGPBNLOBFKKKME.Add(ps);

            ps = new KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.PFHBMOKNLPINLDOJNBNLNOFJLPDEGNPAAHDF();
            nom(ps, StringProtection.StringTable.Get(579278));
            non(ps, StringProtection.StringTable.Get(579300));
            ps.EJOAIHICAFLKDDDLPJEABFNGEJHFGJPHCNEF((Bitmap)ncn());
            nop(ps, StringProtection.StringTable.Get(579332));
            OGHABCKEPMCKGKPDFBNHOIHGPBNLOBFKKKME.Add(ps);

            ps = new KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.PFHBMOKNLPINLDOJNBNLNOFJLPDEGNPAAHDF();
            nom(ps, StringProtection.StringTable.Get(579366));
            non(ps, StringProtection.StringTable.Get(579378));
            ps.EJOAIHICAFLKDDDLPJEABFNGEJHFGJPHCNEF((Bitmap)nco());
            nop(ps, StringProtection.StringTable.Get(579460));
            OGHABCKEPMCKGKPDFBNHOIHGPBNLOBFKKKME.Add(ps);

            ps = new KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.PFHBMOKNLPINLDOJNBNLNOFJLPDEGNPAAHDF();
            nom(ps, StringProtection.StringTable.Get(579486));
            // This entry sets its second text through a different member than the other blocks
            // use.
            ps.PMMCOHCGLHGGKPBGAEGDLMHPEOBPDPLHDJDG(StringProtection.StringTable.Get(579518));
            noo(ps, Resources._35_half_left128);
            nop(ps, StringProtection.StringTable.Get(579560));
            OGHABCKEPMCKGKPDFBNHOIHGPBNLOBFKKKME.Add(ps);

            ps = new KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.PFHBMOKNLPINLDOJNBNLNOFJLPDEGNPAAHDF();
            nom(ps, StringProtection.StringTable.Get(579620));
            non(ps, StringProtection.StringTable.Get(579654));
            noo(ps, Resources._3d_half_right128);
            // This entry sets its last text through a different member than the other blocks use.
            ps.BJPHEPHDLKBCFMKAGGOPNEPHMBHOCHMFAFOD(StringProtection.StringTable.Get(579696));
            OGHABCKEPMCKGKPDFBNHOIHGPBNLOBFKKKME.Add(ps);
        }

        /// <summary>
        /// Attached as a value-change handler but does nothing on purpose, so edits in the editor
        /// trigger no work.
        /// </summary>
        private void HandleValueChanged(object sender, EventArgs e)
        {
        }

        private void GraphicPropGrid_SelectedObjectsChanged(object sender, EventArgs e)
        {
            if (!StringProtection.StringTable.IsIntact(2400))
                return;

            // Both casts throw if the grid's object or the selected lookup row is of another type,
            // and the second dereference throws when no stock shape is selected; the handler has
            // no guard for either case.
            DisplayPropertyInfo p = (DisplayPropertyInfo)nec(DNHEMIPMBEJNEOHOECBADFHPGAEDJOCKPMNH);
            StockShapesInfo _currentStockSelected = (StockShapesInfo)ndk(PGOJNPEANMJGMGILCPJJKCBDNLDOJPJNLDNO);

            // Every field of the chosen stock shape is copied onto the display object before the
            // grid is refreshed, so the grid never shows a mix of old and new shape values.
            ntb(p, _currentStockSelected.ShapeNumber);
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(p, nhp(_currentStockSelected));
            nxa(p, nhq(_currentStockSelected));
            nwz(p, nhr(_currentStockSelected));
            p.RightBulgeFactor = nhs(_currentStockSelected);
            nuy(p, _currentStockSelected.TearBottom);
            nuz(p, nht(_currentStockSelected));
            nva(p, nhu(_currentStockSelected));
            nvb(p, nhv(_currentStockSelected));
            p.VerticallyCenterPins = nhw(_currentStockSelected);
            nvc(p, nhx(_currentStockSelected));

            // Refresh only after all assignments above, so the grid reads the completed set of
            // values in one pass.
            nho(DNHEMIPMBEJNEOHOECBADFHPGAEDJOCKPMNH);

            // When the flag is set the grid is updated but the preview redraw is skipped, so the
            // selection change only copies values.
            if (ILGCAFLGCKFIDPCJHNOPOGMGPGOJEOCBPFOH) return;

            // The preview is redrawn from the document held by the drawing control, after the grid
            // already shows the new values.
            UpdatePreview((vdDocument)ndv(IGNLLNBMPPLGKCJEAAHADBNHCAFMHDNJIFKP));
        }

        /// <summary>
        /// Reacts only to the editor button at index 1; clicks on any other button are ignored.
        /// </summary>
        private void iStockShapesLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            int _index;

            _index = ((EditorButton)nhy(e)).Index;

            switch (_index)
            {
                case 1:
                    // Redraws from the drawing control's active document, so the preview shows
                    // whatever document is active right now.
                    UpdatePreview(IGNLLNBMPPLGKCJEAAHADBNHCAFMHDNJIFKP.ActiveDocument);
                    break;
                default:
                    break;
            }
        }
    }
}
