using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmNewKit : XtraForm
    {
        public frmNewKit(Workspace ws)
        {
            InitializeComponent();

            CHDOLIHKFGBNLINEELPGMPKFOAGIBEOCKJLA = new EquipmentCollection();
            HKODOPLDOGOCGJFGIFKHKIHOEPBPADIIGFPO = new KitsRelationsCollection();
            IPCDDPBJMDHDAOJPHGPJECLGGFMEKOJCKJLP = new KitsCollection();
            NGCKDMEFPIIOMPPJBCEHKKGBDPAKCLLMCEDN = new Dictionary<string, Equipment>();
            BBBFMCJLPNIGBPAFCFILKLBFHGANGJKEKNCP = new KitsCollection();
            NNAFHGFLBGDANDLANCDCGIFIMIAPNMCCDEBL();

            workspace = ws;
            this.Icon = ws.ApplicationIcon;
            this.Text = AldaVio.Translation.xlate.TR("New BOM User");
            AldaVio.Translation.xlate.xLateForm(this); // Note OK
        }
        
        void frmNewKit_OnLoad(object sender, EventArgs e)
        {
            this.BOFPMCHEHFEAEEBPIKFIMPOGBHFNMCPCLDMN.SelectedPageChanging += new WizardPageChangingEventHandler(wizardControl1_SelectedPageChanging);
            this.BOFPMCHEHFEAEEBPIKFIMPOGBHFNMCPCLDMN.FinishClick += new CancelEventHandler(wizardControl1_FinishClick);
            this.BOFPMCHEHFEAEEBPIKFIMPOGBHFNMCPCLDMN.CancelClick += new CancelEventHandler(wizardControl1_CancelClick);
            // Connection names must be set before the AddNew, LoadAll and queries below use these
            // collections.
            CHDOLIHKFGBNLINEELPGMPKFOAGIBEOCKJLA.es.Connection.Name = workspace.GlobalEquipmentConnection;
            HKODOPLDOGOCGJFGIFKHKIHOEPBPADIIGFPO.es.Connection.Name = workspace.GlobalKitsConnection;
            IPCDDPBJMDHDAOJPHGPJECLGGFMEKOJCKJLP.es.Connection.Name = workspace.GlobalKitsConnection;
            // This one new kit row is what the bound editor edits and what Finish saves.
            AJAFBHBPICBJDCDMGAAPLGEPCEHFFPBBFNKI = IPCDDPBJMDHDAOJPHGPJECLGGFMEKOJCKJLP.AddNew();
            workspace.GlobalManufacturersCollection.QueryReset();
            workspace.GlobalManufacturersCollection.LoadAll();
            // The manufacturers are reloaded from scratch each time the form loads, so the list
            // reflects the current data.
            this.DPAHFLKCGGFAPJKCKEGLGMCKPNKKJBCKCLMG.DataSource = workspace.GlobalManufacturersCollection;
            OFBPAHOIGKHPDHLBOJOBNMJGFBIFILKFNMAG.DataSource = AJAFBHBPICBJDCDMGAAPLGEPCEHFFPBBFNKI;
            BBBFMCJLPNIGBPAFCFILKLBFHGANGJKEKNCP.es.Connection.Name = workspace.GlobalKitsConnection;
        }

        void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            // The manufacturer key is set inside a begin/end edit pair so the bound row takes the
            // change as one edit.
            AJAFBHBPICBJDCDMGAAPLGEPCEHFFPBBFNKI.TransactionBeginEditing();
            // The cast needs a manufacturer to be chosen. checkOK requires that field before the
            // wizard moves forward from the first page.
            AJAFBHBPICBJDCDMGAAPLGEPCEHFFPBBFNKI.FKManuID = (Guid)EGMGFCPGKGGOCEBCKCBOPKBIFIPIDHFFJNMP.EditValue;
            AJAFBHBPICBJDCDMGAAPLGEPCEHFFPBBFNKI.EndEdit();
            int i = 0;
            while (i <= this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.Items.Count - 1)
            {
                // Each list entry is matched back to its dictionary entry by the text before the
                // first translated "of". If no key matches, the dictionary indexer throws
                // KeyNotFoundException and the save below is never reached.
                String strEq = this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.Items[i].ToString().Substring(0, this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.Items[i].ToString().IndexOf(xlate.TR("of")));
                NGCKDMEFPIIOMPPJBCEHKKGBDPAKCLLMCEDN[strEq].TransactionBeginEditing();
                AJAFBHBPICBJDCDMGAAPLGEPCEHFFPBBFNKI.AssociateEquipmentCollection(NGCKDMEFPIIOMPPJBCEHKKGBDPAKCLLMCEDN[strEq]);
                i += 1;
            }
            // Only the kits collection is saved; the equipment links travel with the kit through
            // AssociateEquipmentCollection.
            IPCDDPBJMDHDAOJPHGPJECLGGFMEKOJCKJLP.Save();
            this.Close();
        }

        void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Validation runs only when moving forward from this page, so going back is never
            // blocked.
            if (
                ((e.Page == this.JCDKFPDHAIEMNBJGPHIMMOOMACFIHKNEJKKA)
                && (e.Direction == DevExpress.XtraWizard.Direction.Forward)))
            {
                if (!checkOK())
                {
                    e.Cancel = true;
                }
            }
        }

        bool checkOK()
        {
            // Checks run in order and stop at the first failure, so only one field's error is
            // flagged per attempt.
            if (!DHDJCENIIKNPHILMOGCLINDOHPKPJNLFIEHD(this.HDKPKNPBPHPODKKDDPBLMJAHMBFJIMABOKEE, 50))
            {
                return false;
            }
            if (!GCOOPMFAHJFEEGGBEJICBLAAOODGFBDMKOMO(this.LIEDBICCEDEJMMLKICKADIOBGNINLPFLAAIF, 50))
            {
                return false;
            }
            if (!GCOOPMFAHJFEEGGBEJICBLAAOODGFBDMKOMO(this.OFINBIJPFBJPNBPPJLKJMKGOHLILDGBLEJEO, 50))
            {
                return false;
            }
            // The manufacturer field is checked last and only for being non-empty.
            return ValidateRequiredControl(this.EGMGFCPGKGGOCEBCKCBOPKBIFIPIDHFFJNMP);
        }

        void buttonAdd_Click(object sender, EventArgs e)
        {
            FOGDNAIDFJGMMEOGMLLOBDAMELOKMIEGBPFM.EndEdit();
            // EditValue must hold a Guid here; an empty selection makes the cast throw before the
            // null check below runs.
            Equipment eq = CHDOLIHKFGBNLINEELPGMPKFOAGIBEOCKJLA.FindByPrimaryKey((Guid)KJNBPGPFJNIKOJMIMOGEIJJJGECAFGBMMOJK.EditValue);
            // Convert.ToInt32 turns a null EditValue into 0, so an empty quantity is listed as 0
            // units.
            Int32 qty = Convert.ToInt32(PPGIJFHHDDKEGPHHJJDADEAPIKBIADMGDJEO.EditValue);
            if (eq == null)
            {
                return;
            }
            try
            {
                // Equipment names are the dictionary keys, so adding the same name twice throws
                // ArgumentException. The message is shown and the method returns before the list
                // row is added, so the list never gets an entry without a key.
                NGCKDMEFPIIOMPPJBCEHKKGBDPAKCLLMCEDN.Add(eq.EquipmentName, eq);
            }
            catch (ArgumentException ex)
            {
                XtraMessageBox.Show(this, ex.Message);
                return;
            }
            DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.Items.Add(eq.EquipmentName + String.Format(AldaVio.Translation.xlate.TR("{0} units of "), qty.ToString()));
        }

        void buttonRemove_Click(object sender, EventArgs e)
        {
            String eqName;
            if (this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.SelectedIndex < 0)
            {
                return;
            }
            // Removal finds its key the same way, using the text before the translated "of". The
            // dictionary entry and the list row are removed together so the two stay aligned.
            eqName = this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.SelectedItem.ToString().Substring(0, this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.Text.IndexOf(xlate.TR("of")));
            NGCKDMEFPIIOMPPJBCEHKKGBDPAKCLLMCEDN.Remove(eqName);
            this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.Items.RemoveAt(this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.SelectedIndex);
        }

        void buttonClear_Click(object sender, EventArgs e)
        {
            NGCKDMEFPIIOMPPJBCEHKKGBDPAKCLLMCEDN.Clear();
            this.DDBPCOKDCDABOIEAODABLNLEANBMMCECMEII.Items.Clear();
        }

        void okBt_Click(object sender, EventArgs e)
        {
        }

        void cancelBt_Click(object sender, EventArgs e)
        {
        }

        void editType_EditValueChanged(object sender, EventArgs e)
        {
            // The query is reset so each manufacturer change starts a fresh filter instead of
            // adding another Where clause.
            CHDOLIHKFGBNLINEELPGMPKFOAGIBEOCKJLA.QueryReset();
            CHDOLIHKFGBNLINEELPGMPKFOAGIBEOCKJLA.Query.Where(CHDOLIHKFGBNLINEELPGMPKFOAGIBEOCKJLA.Query.FKManufacturer == EGMGFCPGKGGOCEBCKCBOPKBIFIPIDHFFJNMP.EditValue);
            CHDOLIHKFGBNLINEELPGMPKFOAGIBEOCKJLA.Query.Load();
            // Clearing DataSource first forces the grid to rebind, because the same collection
            // instance is assigned again.
            this.FOGDNAIDFJGMMEOGMLLOBDAMELOKMIEGBPFM.DataSource = null;
            this.FOGDNAIDFJGMMEOGMLLOBDAMELOKMIEGBPFM.DataSource = CHDOLIHKFGBNLINEELPGMPKFOAGIBEOCKJLA;
        }

        bool ValidateRequiredControl(DevExpress.XtraEditors.BaseEdit control)
        {
            // A null Text and a whitespace-only Text are both treated as missing.
            if ((((Control)control).Text == null))
            {
                this.ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.SetError(((Control)control), AldaVio.Translation.xlate.TR("This field is required."), ErrorType.Critical);
                return false;
            }
            else if (((((Control)control).Text).Trim().Length == 0))
            {
                this.ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.SetError(((Control)control), AldaVio.Translation.xlate.TR("This field is required."), ErrorType.Critical);
                return false;
            }
            else
            {
                // An empty message clears any earlier error on this control.
                ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.SetError(control, "");
            }
            return true;
        }
    }
}
