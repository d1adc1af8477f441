/*
 * Validation and preview helpers for the add-ports form. Each check examines one or more editors,
 * sets or clears a mark on the shared dxErrorProvider1 and returns whether the input passed. An
 * empty message clears a mark left by an earlier failed check. MakeName assembles a generated name
 * from the prefix, an optional zero-padded number and the suffix, and both TestResultLength and
 * the preview label use it. chkAddType selects between numbered and plain names, and the width of
 * txtFilter sets the padding.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmAddPorts : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fails when the editor has no value or its displayed text is empty, and marks it with a
        /// critical, translated message. On success the mark is cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TestString(DevExpress.XtraEditors.BaseEdit b)
        {
            if (b.EditValue == null || b.Text.Length == 0)
            {
                dxErrorProvider1.SetError(b, xlate.TR(StringProtection.StringTable.Get(298640)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                return false;
            }
            dxErrorProvider1.SetError(b, "");
            return true;
        }

        /// <summary>
        /// Same test as the overload above, but the caller chooses the severity and the
        /// untranslated message. It looks at EditValue's string form rather than the displayed
        /// Text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TestString(DevExpress.XtraEditors.BaseEdit b, DevExpress.XtraEditors.DXErrorProvider.ErrorType t, string s)
        {
            if (b.EditValue == null || b.EditValue.ToString().Length == 0)
            {
                dxErrorProvider1.SetError(b, xlate.TR(s), t);
                return false;
            }
            dxErrorProvider1.SetError(b, "");
            return true;
        }

        /// <summary>
        /// Only a null EditValue fails here, so any non-null value passes whatever it contains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TestIntegerString(DevExpress.XtraEditors.BaseEdit b)
        {
            if (b.EditValue != null)
            {
                dxErrorProvider1.SetError(b, "");
                return true;
            }
            dxErrorProvider1.SetError(b, xlate.TR(StringProtection.StringTable.Get(298694)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            return false;
        }

        /// <summary>
        /// Checks the length of the name that would be generated, not the editor's own text. An
        /// empty result is only a warning, while a name longer than max is critical. For example,
        /// with max 10 the name "PORT0007A" (9 characters) passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TestResultLength(DevExpress.XtraEditors.BaseEdit b, int max)
        {
            // Passes -1 in plain mode so that MakeName leaves the number out.
            int? number = chkAddType.Checked ? Convert.ToInt32(spinEdit1.EditValue) : -1;
            string s = MakeName(number);
            if (s == null || s.Length == 0)
            {
                dxErrorProvider1.SetError(b, xlate.TR(StringProtection.StringTable.Get(298746)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);
                return false;
            }
            if (s.Length <= max)
            {
                dxErrorProvider1.SetError(b, "");
                return true;
            }
            dxErrorProvider1.SetError(b, string.Format(xlate.TR(StringProtection.StringTable.Get(298880)), max.ToString()), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            return false;
        }

        /// <summary>
        /// A text exactly max characters long still passes, because the comparison is &lt;=.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TestStringLength(DevExpress.XtraEditors.BaseEdit b, int max)
        {
            if (b.Text.Length <= max)
            {
                dxErrorProvider1.SetError(b, "");
                return true;
            }
            dxErrorProvider1.SetError(b, string.Format(xlate.TR(StringProtection.StringTable.Get(298976)), max.ToString()), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool VerifyFinishNum()
        {
            dxErrorProvider1.SetError(spinEdit1, "");
            return true;
        }

        /// <summary>
        /// The result is discarded, so the outcome shows only through the error provider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtResult_EditValueChanged(object sender, EventArgs e)
        {
            CheckStartNumber();
        }

        /// <summary>
        /// Compares txtFilter character by character with a single string from the table. Any
        /// mismatch flags the whole field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckStartNumber()
        {
            bool invalid = false;
            for (int i = 0; i < txtFilter.EditValue.ToString().Length - 1; i++)
            {
                if (txtFilter.EditValue.ToString().Substring(i, 1) != StringProtection.StringTable.Get(299072))
                    invalid = true;
            }
            if (invalid)
            {
                dxErrorProvider1.SetError(txtFilter, xlate.TR(StringProtection.StringTable.Get(299078)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                return false;
            }
            dxErrorProvider1.SetError(txtFilter, "");
            return true;
        }

        /// <summary>
        /// At least one of the three check boxes must be ticked. On failure all three are marked,
        /// so the user sees the group as the problem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckSelection()
        {
            if (checkEdit2.Checked || checkEdit3.Checked || checkEdit4.Checked)
                return true;
            dxErrorProvider1.SetError(checkEdit2, xlate.TR(StringProtection.StringTable.Get(299136)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            dxErrorProvider1.SetError(checkEdit3, xlate.TR(StringProtection.StringTable.Get(299186)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            dxErrorProvider1.SetError(checkEdit4, xlate.TR(StringProtection.StringTable.Get(299236)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            return false;
        }

        /// <summary>
        /// A number is included only when it has a value other than -1. For example, with txtFilter
        /// "000", number 7, prefix "P" and suffix "X", the result is "P007X". PadLeft only widens,
        /// so 1234 stays "1234" with width 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string MakeName(int? no)
        {
            if (no.HasValue && no.Value != -1)
            {
                string number = Convert.ToString(no.Value).PadLeft(txtFilter.Text.Length, '0');
                if (string.IsNullOrEmpty(textEdit1.Text))
                    return btnEditName.Text + number;
                return btnEditName.Text + number + textEdit1.Text;
            }
            // Plain mode trims the prefix only when the suffix text is null. Otherwise the prefix
            // and suffix are joined untrimmed.
            if (textEdit1.Text == null)
                return btnEditName.Text.Trim();
            return btnEditName.Text + textEdit1.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPrefix_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Numbered mode previews with 1 as a sample number, which shows the padding the filter
            // width produces.
            if (chkAddType.Checked)
                lblPreview.Text = string.Format(xlate.TR(StringProtection.StringTable.Get(299286)), MakeName(1));
            else
                lblPreview.Text = string.Format(xlate.TR(StringProtection.StringTable.Get(299314)), MakeName(null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chk_Validating(object sender, CancelEventArgs e)
        {
            // e.Cancel is never set, so focus can leave even when no box is ticked.
            CheckSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPrefix_Validating(object sender, CancelEventArgs e)
        {
            // Refreshes the same kind of preview once the prefix editor validates.
            if (chkAddType.Checked)
                lblPreview.Text = string.Format(xlate.TR(StringProtection.StringTable.Get(299342)), MakeName(1));
            else
                lblPreview.Text = string.Format(xlate.TR(StringProtection.StringTable.Get(299370)), MakeName(null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtSuffix_Validating(object sender, CancelEventArgs e)
        {
            // Refreshes the preview when the suffix editor validates, since the suffix changes the
            // generated name.
            if (chkAddType.Checked)
                lblPreview.Text = string.Format(xlate.TR(StringProtection.StringTable.Get(299398)), MakeName(1));
            else
                lblPreview.Text = string.Format(xlate.TR(StringProtection.StringTable.Get(299426)), MakeName(null));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose. On the finalizer path only
            // the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
