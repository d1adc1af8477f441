/*
 * Lets the user edit the attribute values of one drawing block insert. Setting InsertToWorkWith
 * copies the insert's attributes into the editors and splits two pipe-separated attributes into
 * three fields each. Load fills the combo lists from two database collections opened on the
 * workspace's global equipment connection. It enables the cable, terminal-size and label sections
 * only when the insert carries the matching attribute, and records this in the flags Handled,
 * manualChange and shouldEnable. OK writes the fields back, rebuilding the combined strings only
 * for flagged sections, then updates and invalidates the insert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;
using EntitySpaces.Interfaces;

namespace AldaVio
{
    public partial class frmTermAtts : XtraForm
    {
        /// <summary>
        /// _util is assigned here because the InsertToWorkWith setter reads every attribute through
        /// it, so the setter may run any time after construction.
        /// </summary>
        public frmTermAtts(Workspace ws)
        {
            _ws = ws;
            this.Icon = ws.ProgramIcon;
            _util = ws.Utilities; InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = xlate.TR("Terminal-Details");
            xlate.xLateForm(this);
        }
        public vdInsert InsertToWorkWith
        {
            set
            {
                // Each editor gets whatever SafeGetAttributeValueFromTagString returns for its
                // tag; no field is validated here.
                _InsertToWorkWith = value;
                #region<< Captions >>

                this.txtText2.Text = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfeDEVICE_SUFFIX);
                this.txtText1.Text = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfeDEVICE_CODE);
                this.txtDesc1.Text = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfeTERMINAL_DESC);
                this.txtDesc2.Text = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfeTERMINAL_DESC2);
                this.txtKeyText2.Text = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfeKEY_TEXT2);
                this.txtKeyText1.Text = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfeKEY_TEXT1);
                this.txtEtikett.Text = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfeMARKER_OVERRIDES);
                #endregion

                #region<< Size, Cable & Color >>

                // The cable attribute holds circuit, cable and terminal separated by '|'. For
                // example "K1|X2|T3" gives txtCableCircuit "K1", cboCable "X2" and cboTerminal
                // "T3". A value equal to strQuestionMarks, or one splitting into any count other
                // than three (such as "K1|X2"), leaves all three fields unchanged.
                string size = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfePART_CABLE);
                string[] attribvalues;
                if (size != Properties.Resources.strQuestionMarks)
                {
                    attribvalues = size.Split('|');
                    if (attribvalues.Length == 3)
                    {
                        this.txtCableCircuit.Text = attribvalues[0];
                        this.cboCable.Text = attribvalues[1];
                        this.cboTerminal.Text = attribvalues[2];
                    }
                }
                // The same parsing, reusing size and attribvalues, for the terminal-size
                // attribute: circuit, color and size.
                size = _util.SafeGetAttributeValueFromTagString(_InsertToWorkWith, Properties.Resources.sfePART_TERMSIZE);
                if (size != Properties.Resources.strQuestionMarks)
                {
                    attribvalues = size.Split('|');
                    if (attribvalues.Length == 3)
                    {
                        this.txtCircuit.Text = attribvalues[0];
                        this.cboColor.Text = attribvalues[1];
                        this.cboSize.Text = attribvalues[2];
                    }
                }
                #endregion
            }
            get { return _InsertToWorkWith;}
        }
        private void frmTermAtts_Load(object sender, EventArgs e)
        {
            // InsertToWorkWith must be set between construction and showing the form, otherwise
            // Load throws.
            if (InsertToWorkWith == null)
            {
                throw new ArgumentNullException(Properties.Resources.sfeMSG_DEBUG_CANHASL);
            }
            this.grpAttribues.Text = Properties.Resources.strTermAttsInfo;

            SignalTypesCollection signalTypes = new SignalTypesCollection();
            ConnectorsCollection connectors = new ConnectorsCollection();
            // Both collections are pointed at the workspace's global equipment connection before
            // LoadAll. Sort is set afterwards, on the loaded rows.
            signalTypes.es.Connection.Name = _ws.GlobalEquipmentConnection.Name;
            connectors.es.Connection.Name = _ws.GlobalEquipmentConnection.Name;
            signalTypes.LoadAll();
            connectors.LoadAll();
            signalTypes.Sort = Properties.Resources.sfeType;
            connectors.Sort = Properties.Resources.sfeConnector;

            // The lists are cleared before filling. Entries with a null or empty name are skipped.
            // Each signal type feeds both the terminal and size combos, and each connector feeds
            // both the cable and color combos.
            this.cboCable.Properties.Items.Clear();
            this.cboColor.Properties.Items.Clear();
            this.cboTerminal.Properties.Items.Clear();
            this.cboSize.Properties.Items.Clear();

            foreach (SignalTypes item in signalTypes)
            {
                if (string.IsNullOrEmpty(item.Type))
                    continue;
                this.cboTerminal.Properties.Items.Add(item.Type);
                this.cboSize.Properties.Items.Add(item.Type);
            }

            foreach (Connectors item in connectors)
            {
                if (string.IsNullOrEmpty(item.Connector))
                    continue;
                this.cboCable.Properties.Items.Add(item.Connector);
                this.cboColor.Properties.Items.Add(item.Connector);
            }

            // A section is enabled only if the insert has that tag. The enabled state is copied
            // into a flag because btnOk_Click checks the flags, not the controls, when deciding
            // which attributes to write.
            vdAttrib att = InsertToWorkWith.Attributes.FindTagName(Properties.Resources.sfePART_CABLE);
            this.layoutControlGroup3.Enabled = !(att == null);
            att = InsertToWorkWith.Attributes.FindTagName(Properties.Resources.sfePART_TERMSIZE);
            this.layoutControlGroup2.Enabled = !(att == null);
            this.Handled = this.layoutControlGroup3.Enabled;
            this.manualChange = this.layoutControlGroup2.Enabled;
            att = InsertToWorkWith.Attributes.FindTagName(Properties.Resources.sfeMARKER_OVERRIDES);
            this.txtEtikett.Enabled = !(att == null);
            this.shouldEnable = this.txtEtikett.Enabled;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // These attributes are written on every OK. The connection overrides attribute is set
            // to null and the symbol state is set to strSymbolEdited.
            _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeDEVICE_SUFFIX, this.txtText2.Text);
            _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeDEVICE_CODE, this.txtText1.Text);
            _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeTERMINAL_DESC, this.txtDesc1.Text);
            _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeTERMINAL_DESC2, this.txtDesc2.Text);
            _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeKEY_TEXT2, this.txtKeyText2.Text);
            _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeCONNECTION_OVERRIDES, null);
            _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeKEY_TEXT1, this.txtKeyText1.Text);
            _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeSYMBOL_STATE, Properties.Resources.strSymbolEdited);

            string size = string.Empty;
            if (Handled)
            {
                // The parts are joined in the same order the setter splits them, so the value
                // round-trips on the next open. If a part itself contains '|', the stored string
                // splits into more than three parts and the setter then ignores it. Each part is
                // also written to its own attribute.
                size = this.txtCableCircuit.Text + "|" + this.cboCable.Text + "|" + this.cboTerminal.Text;
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfePART_CABLE, size);
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeCABLE_CIRCUIT, this.txtCableCircuit.Text);
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeCABLE_CONNECTOR, this.cboCable.Text);
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfePART_TERM, this.cboTerminal.Text);
            }
            if (manualChange == true)
            {
                size = this.txtCircuit.Text + "|" + this.cboColor.Text + "|" + this.cboSize.Text;
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfePART_TERMSIZE, size);
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeTERM_CIRCUIT, this.txtCircuit.Text);
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfePLC_COLOR, this.cboColor.Text);
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeTERM_SIZE, this.cboSize.Text);
            }
            if (shouldEnable)
            {
                _util.SafeSetAttributeValue(_InsertToWorkWith, Properties.Resources.sfeMARKER_OVERRIDES, this.txtEtikett.Text);
            }

            // Update is followed by Invalidate so the changed insert is redrawn. Setting
            // DialogResult ends a dialog shown with ShowDialog, and the caller sees OK.
            _InsertToWorkWith.Update();
            _InsertToWorkWith.Invalidate();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing writes nothing, because attributes change only in btnOk_Click.
            this.Close();
        }

    }
}
