/*
 * Declares a DevExpress form that holds the controls and state for product registration: license
 * number, company name, machine and activation codes, an old key, an expiry date, a product and
 * user name, and a license type. Flags record whether the product is registered, on trial, loaded,
 * activated or closing. The WinForms and DevExpress control fields are arranged through a layout
 * control with tabbed groups, alongside a validation provider, a tooltip and a timer. Disposing
 * the form releases the designer container before the base form cleans up.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using AldaVio.Interfaces;
using GlobalDAL;
using DevExpress.XtraVerticalGrid.Design;
using VectorDraw.Serialize;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using VistaDB.DDA;

namespace NGIAOLHABIGIABEPLGIPEKIOPDCEPDLGNHPD
{
    internal partial class INMCLONJKJFOLNKBMHFIEOENOOGHOEBJKBEO : DevExpress.XtraEditors.XtraForm
    {
        #region Object/Form

        private const string ActivationKey = "YOUR_ACTIVATION_KEY";
        private const string ActivationUrl = "http://activation.example/activation/";
        private const string FormName = "frmNetReg";
        /// <summary>
        /// The value begins with a backslash, so it can be appended directly to a folder path that
        /// has no trailing separator to form a full file path.
        /// </summary>
        private const string LibraryFileName = "\\wcww1.dll";

        #region Letter

        /// <summary>
        /// Container for non-visual components the designer registers with it; Dispose releases it
        /// when the form is disposed from code.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textlisansno;
        private System.Windows.Forms.TextBox textsirket;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureKod;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textaktivasyon;
        private System.Windows.Forms.TextBox txtayyildiz;
        private System.Windows.Forms.TextBox txteski;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox maskeski;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit dateEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.SimpleButton btnCopyMachine;
        private DevExpress.XtraEditors.SimpleButton btnPasteMachine;
        private DevExpress.XtraEditors.SimpleButton btnCopyActivation;
        private DevExpress.XtraEditors.SimpleButton btnPasteActivation;
        private DevExpress.XtraEditors.SimpleButton btnRegister;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit dateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private System.Windows.Forms.Timer time;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraEditors.SimpleButton btnMenuSmoke;
        private DevExpress.XtraLayout.SimpleLabelItem labelMachine;
        private DevExpress.XtraLayout.SimpleLabelItem labelActivation;
        private DevExpress.XtraLayout.SimpleLabelItem labelCopy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        #endregion

        /// <summary>
        /// Being static readonly, this engine reference is shared by every instance of the form and
        /// can only be assigned by a static initializer or a static constructor.
        /// </summary>
        static readonly IVistaDBDDA ddaEngine;
        private AldaVio.Workspace WORKSPACE;
        private CLJFNPGJDIHNEDAKEKMLJHCFCIMDOCLGJPEA registration;
        private string machineId;
        /// <summary>
        /// These internal string fields hold the registration details and can be read or written by
        /// any type in the same assembly, not only by this form.
        /// </summary>
        internal string licenseNumber;
        internal string companyName;
        internal string activationCode;
        internal string machineCode;
        internal string oldKey;
        internal string productName;
        internal string expirationDate;
        internal string userName;
        /// <summary>
        /// Holds the license type as a value of a nested type declared inside another class.
        /// </summary>
        internal PFEKHOBDCACDFBNOGPHJDFGJAGBLMJFJBJED.KLGEEGKJPFFLBNGFGOABIEAEPGEABKAACKLF licenseType;
        /// <summary>
        /// Private flags that track the form's own progress and are not visible outside it.
        /// </summary>
        private bool isLoaded;
        private bool isActivated;
        /// <summary>
        /// Public fields rather than properties, so any code holding the form can read or change
        /// them directly, and no notification is raised when they change.
        /// </summary>
        public bool IsRegistered;
        public bool IsTrial;
        internal FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII registrationData;
        /// <summary>
        /// Static, so the formatter and the file stream below are shared by all instances of this
        /// form rather than owned by one of them.
        /// </summary>
        private static BinaryFormatter formatter;
        private static FileStream fileStream;
        private bool isClosing;

        /// <summary>
        /// Keeps the JIT from inlining this override into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool b)
        {
            // Managed components are released only when disposing is true, which means a call from
            // Dispose() rather than from the finalizer; the null check covers a form whose
            // designer never created the container.
            if (b && components != null)
            {
                components.Dispose();
            }
            // Called whether or not b is true, so the base form always releases its window handle
            // and child controls.
            base.Dispose(b);
        }

        #endregion
    }
}
