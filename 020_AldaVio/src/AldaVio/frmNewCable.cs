/*
 * Declares the state of a DevExpress XtraForm for entering cable data: text, combo and button
 * editors placed by a DataLayoutControl through layout items and groups, a BindingSource, OK and
 * Cancel buttons, and references to a workspace, inputs, outputs, existing cable number info and a
 * cables data object. Only fields and disposal appear here. Dispose releases the components
 * container first and then always calls the XtraForm base, so the form's own resources are freed
 * even when no container was created.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using AldaVio.GlobalDataAccess;

namespace AldaVio {
    public partial class frmNewCable : XtraForm {
        /// <summary>
        /// Holds non-control components; it starts as null, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Root layout host for the editors; the LayoutControlItem, LayoutControlGroup and
        /// EmptySpaceItem fields further down are the layout elements that position these controls
        /// inside it.
        /// </summary>
        DataLayoutControl dataLayoutControl1;
        LayoutControlGroup layoutControlGroup2;
        TextEdit txtFrCAB;
        /// <summary>
        /// A BindingSource sits between bound controls and a data list; it is the only binding
        /// source declared in the form.
        /// </summary>
        private BindingSource sync_cablesBindingSource;
        TextEdit txtToNODE;
        TextEdit txtToCAB;
        TextEdit txtFrNODE;
        TextEdit txtFrLAY;
        TextEdit txtFrTER;
        /// <summary>
        /// ComboBoxEdit fields present a drop-down list of values to pick from.
        /// </summary>
        ComboBoxEdit cmbToDIREC;
        ComboBoxEdit cmbFrDIREC;
        TextEdit TXTPRECIP;
        TextEdit txtRefCAB;
        /// <summary>
        /// Declared as a ButtonEdit, not a ComboBoxEdit, despite its cmb prefix, so it shows an
        /// editor button rather than a plain drop-down list.
        /// </summary>
        ButtonEdit cmbCableType;
        TextEdit txtLenBYPASS;
        ComboBoxEdit cmbBundleType;
        ComboBoxEdit cmbFunction;
        ComboBoxEdit cmbMaterial;
        TextEdit txtPARType;
        TextEdit txtOVER;
        TextEdit txtINS;
        TextEdit txtOutDIAM;
        TextEdit txtSSQ;
        TextEdit txtCor;
        TextEdit txtEdge;
        TextEdit txtConf;
        TextEdit txtWeight;
        TextEdit txtCoreLay;
        TextEdit txtPElem;
        TextEdit txtBunDiam;
        TextEdit txtCoreMn;
        TextEdit txtTotInDIAM;
        TextEdit txtOutWEIGHT;
        TextEdit txtTotInWEIGHT;
        TextEdit txtCoreWEIGHT;
        TextEdit txtBunWEIGHT;
        TextEdit txtOutENVWEIGHT;
        TextEdit txtAtuSupply;
        TextEdit txtAtuCable;
        TextEdit txtAtuSpare;
        TextEdit txtAtuTotal;
        TextEdit txtTDREP;
        TextEdit txtSDREP;
        ComboBoxEdit cmbFrTERType;
        ComboBoxEdit cmbToTERType;
        TextEdit txtPhisLenAddProj;
        TextEdit txtPhisLenAddReq;
        TextEdit txtDiametroPolvereria;
        TextEdit txtlunghezzaPolvereria;

        /// <summary>
        /// Each item wraps one control for the layout; the numbers in these names are not in order
        /// and carry no meaning in this code.
        /// </summary>
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem86;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem89;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem78;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem84;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem72;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem74;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem75;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem76;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem77;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem87;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem88;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem79;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem81;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem82;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem90;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem91;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        /// <summary>
        /// The two buttons that close the dialog; they sit in layout items 98 and 99 next to an
        /// empty space item.
        /// </summary>
        DevExpress.XtraEditors.SimpleButton btnOK;
        DevExpress.XtraEditors.SimpleButton btnCancel;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem98;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem99;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        /// <summary>
        /// Workspace reference held by the form; nothing in the shown code assigns it.
        /// </summary>
        Workspace _Workspace;

        /// <summary>
        /// Inputs and Outputs objects are held side by side as the form's data state.
        /// </summary>
        Inputs _inputs;
        Outputs _outputs;
        /// <summary>
        /// A List keeps its entries in order and allows duplicates, so it can hold more than one
        /// entry with the same name.
        /// </summary>
        List<CableNoInfo> _existingCablesNames;
        /// <summary>
        /// Data-access object from the ProjectFile.DAL namespace, typed as Cables.
        /// </summary>
        ProjectFile.DAL.Cables objCable;

        /// <summary>
        /// disposing is true for an explicit Dispose call and false when called from the finalizer;
        /// managed components are released only in the first case, since during finalization they
        /// may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            // Runs whether or not the container existed, so the form's window handle and child
            // controls are always released.
            base.Dispose(disposing);
        }
    }
}
