/*
 * Fills a read-only dialog with details about the workspace's current conversion. Loading the form
 * fills the version tab from the workspace and then runs the form through the translation helper.
 * Helper properties read attributes from the executing assembly. The OK button disposes the
 * dialog, the test button throws an exception on purpose, and the open-folder button passes the
 * request on to the workspace.
 */
using DevExpress.LookAndFeel;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraNavBar;
using System.IO;
using Microsoft.Win32;
using System.Reflection;
using System.Diagnostics;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using AldaVio.Translation;

namespace NGIEGEJFPFFCLGELOEDJFGEOMMJKBJLHMNCB
{
    internal partial class frmConversionProperty : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Workspace that LoadData reads from and that btnOpenFolder_Click hands its request to;
        /// LoadData calls a method on it with no null check, so it must be set before the form
        /// loads.
        /// </summary>
        private AldaVio.Workspace pWC;

        private void LoadData()
        {
            DateTime dtConversionLastUse;

            // On each early return below, the edit boxes keep their Designer or resource values,
            // because nothing has been written to them yet.
            if (!StringProtection.StringTable.IsIntact(2956))
            {
                return;
            }

            if (pWC.AKPNBINDPGKBGJBJAKFJDOCNMLJDBBJNAHHE() == null)
            {
                return;
            }

            if (pWC.AKPNBINDPGKBGJBJAKFJDOCNMLJDBBJNAHHE().IsDisposed)
            {
                return;
            }

            // These two texts come straight from the workspace object's methods, and edtVersion
            // shows the workspace's AppMode by its enum name.
            edtFileModificationDateTime.Text = pWC.AKPNBINDPGKBGJBJAKFJDOCNMLJDBBJNAHHE().LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.JBLHMFAACGMJIIHLJAFDFCOBDADDPGFAKLEM();
            edtVesrionConversion.Text = pWC.AKPNBINDPGKBGJBJAKFJDOCNMLJDBBJNAHHE().LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.JNDNLPAIILFNJEENNEEMGCAHPIILMDECPCPM();
            edtVersion.Text = pWC.AppMode.ToString();

            if (pWC.AKPNBINDPGKBGJBJAKFJDOCNMLJDBBJNAHHE() == null)
            {
                return;
            }

            // The value is read as seconds after 1970-01-01 00:00:00, with no DateTimeKind set;
            // for example, 86400 gives 1970-01-02 00:00:00. The date is built before the checks
            // below but is shown only in the middle branch.
            dtConversionLastUse = new System.DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(pWC.AKPNBINDPGKBGJBJAKFJDOCNMLJDBBJNAHHE().LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.EIENALEAMJHOEKEKEGAHKKOIBEBIEJGGOHDM());

            // Zero and int.MaxValue are each treated as a special marker and shown as a translated
            // message; any other value is shown as the date above, formatted with the current
            // culture.
            if (pWC.AKPNBINDPGKBGJBJAKFJDOCNMLJDBBJNAHHE().LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.EIENALEAMJHOEKEKEGAHKKOIBEBIEJGGOHDM() == 0)
            {
                edtLastConversion.Text = xlate.TR(StringProtection.StringTable.Get(726744));
            }
            else if (pWC.AKPNBINDPGKBGJBJAKFJDOCNMLJDBBJNAHHE().LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.EIENALEAMJHOEKEKEGAHKKOIBEBIEJGGOHDM() != int.MaxValue)
            {
                edtLastConversion.Text = dtConversionLastUse.ToString();
            }
            else
            {
                edtLastConversion.Text = xlate.TR(StringProtection.StringTable.Get(726774));
            }
        }

        /// <summary>
        /// Falls back to the assembly file name without its extension when there is no title
        /// attribute or the title is empty.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // This property and the next three return an empty string when the attribute is
                // absent, and otherwise the first attribute found.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        private void rtbLogElements_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Disposing closes the dialog and, through the Designer's Dispose override, releases
            // its components container.
            this.Dispose();
        }

        private void rtbText_TextChanged(object sender, EventArgs e)
        {
        }

        private void frmConversionProperty_Load(object sender, EventArgs e)
        {
            // Runs once for each load: data is filled in first, then the whole form is passed to
            // xlate.xLateForm.
            LoadData();
            xlate.xLateForm(this);
        }

        private string GetVdScrollableVersion()
        {
            // Reads the version of the assembly that defines vdScrollable's type, not of this
            // assembly.
            Assembly assembly = vdScrollable.GetType().Assembly;
            AssemblyName assemblyName = new AssemblyName(assembly.FullName);
            return assemblyName.Version.ToString();
        }

        private void FillFileList()
        {
            try
            {
                System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();

                // Adds one line per module loaded in the current process, formatted from its file
                // path and file version; if any exception occurs, a single fallback entry is added
                // after the lines already added.
                foreach (System.Diagnostics.ProcessModule mod in proc.Modules)
                {
                    lbFileList.Items.Add(string.Format(StringProtection.StringTable.Get(726788), mod.FileName, mod.FileVersionInfo.FileVersion));
                }
            }
            catch
            {
                lbFileList.Items.Add(StringProtection.StringTable.Get(726806));
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            int dummyToCauseDivByZero = 0;
            // Dividing by the zero-valued local throws DivideByZeroException every time this
            // button is clicked.
            dummyToCauseDivByZero = 1 / dummyToCauseDivByZero;
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            pWC.JGPNKFMEGGCNGBFNEGNOLAIJADNPLLPAPFEF();
        }
    }
}
