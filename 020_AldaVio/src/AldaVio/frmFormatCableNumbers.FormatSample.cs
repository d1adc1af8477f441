/*
 * Builds a preview of how a cable number or system name is put together from its format parts, and
 * checks a complex format pattern entered by the user. CreateExample looks up the chosen format
 * master, orders its detail rows to follow the grid's sort, and concatenates a sample value per
 * field. It also concatenates what each part's pattern matches in that sample. The format button
 * refreshes before building the preview.
 */
namespace AldaVio
{
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Repository;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraLayout;
  using ProjectFile.DAL;
  using System;
  using System.Text;
  using System.Windows.Forms;
  using AldaVio;
  using AldaVio.Enums;
  using AldaVio.Translation;

  public partial class frmFormatCableNumbers : DevExpress.XtraEditors.XtraForm
  {
    #region form code

    /// <summary>
    /// Writes two labels: the full concatenated example, and the pattern-matched preview. If the
    /// master lookup throws, neither label changes.
    /// </summary>
    private void CreateExample()
    {
      StringBuilder builder = new StringBuilder();
      StringBuilder sample = new StringBuilder();
      if (this.formatMode == FormatModes.SysNames)
      {
        // EditValue is unboxed to Guid, so the lookup needs a selected format.
        SysNameFormatMaster master = this.workspace.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid) this.lookUpFormatFile.EditValue);
        if (master == null)
        {
          throw new ArgumentNullException("SysNameFormatMaster");
        }
        // Only the first grid sort column is consulted, so the preview order follows the grid's
        // direction. With no grid sort the parts are taken in descending Order.
        if (this.gridView.SortInfo.Count > 0)
        {
          if (this.gridView.SortInfo[0].SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
          {
            master.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = "Order Asc";
          }
          else
          {
            master.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = "Order Desc";
          }
        }
        else
        {
          master.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = "Order Desc";
        }
        // Enumerated by hand, with disposal in the finally block, which does what a foreach would.
        System.Collections.Generic.IEnumerator<SysNameFormatDetail> enumerator = ((System.Collections.Generic.IEnumerable<SysNameFormatDetail>)master.SysNameFormatDetailCollectionByFKSysNameFormatDetail).GetEnumerator();
        try
        {
          while (enumerator.MoveNext())
          {
            SysNameFormatDetail current = enumerator.Current;
            // The comparison is case-insensitive because of ToUpper. For this field the sample
            // becomes the row's own Delimiter, so that literal text appears in the example.
            if (current.Field.ToUpper() == "INTRACT SEGMENT")
            {
              this.fieldSamples[current.Field] = current.Delimiter;
            }
            // Appended before the pattern is tried, so the full example keeps this part even when
            // the match preview skips it.
            builder.Append(this.fieldSamples[current.Field]);
            // Delimiter is used as the pattern here with no empty check, unlike the Format check
            // in the cable branch; an invalid pattern adds nothing to the match preview.
            System.Text.RegularExpressions.Regex regex;
            try
            {
              regex = new System.Text.RegularExpressions.Regex(current.Delimiter);
            }
            catch (ArgumentException)
            {
              continue;
            }
            // Match.ToString gives only the matched text, or an empty string when nothing matches.
            // For example, sample "AB12" with pattern \d+ adds "12".
            sample.Append(regex.Match(this.fieldSamples[current.Field]).ToString());
          }
        }
        finally
        {
          if (enumerator != null)
          {
            enumerator.Dispose();
          }
        }
      }
      else
      {
        CableNoFormatMaster master2 = this.workspace.DataAccess.CableNoFormatMasterCollection.FindByPrimaryKey((Guid) this.lookUpFormatFile.EditValue);
        if (master2 == null)
        {
          throw new ArgumentNullException("CableFormatMaster");
        }
        if (this.gridView.SortInfo.Count > 0)
        {
          if (this.gridView.SortInfo[0].SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
          {
            master2.CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "Order Asc";
          }
          else
          {
            master2.CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "Order Desc";
          }
        }
        else
        {
          master2.CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "Order Desc";
        }
        foreach (CableNoFormatDetail detail2 in master2.CableNoFormatDetailCollectionByFKCableFormatMaster)
        {
          // A CONSTANT part shows its Format text itself as the sample value, whatever case the
          // field name is written in.
          if (detail2.Field.ToUpper() == "CONSTANT")
          {
            this.fieldSamples[detail2.Field] = detail2.Format;
          }
          builder.Append(this.fieldSamples[detail2.Field]);
          // Parts with an empty Format or one that is not a valid pattern still add their value
          // to the name but nothing to the match preview.
          if (!string.IsNullOrEmpty(detail2.Format))
          {
            System.Text.RegularExpressions.Regex regex2;
            try
            {
              regex2 = new System.Text.RegularExpressions.Regex(detail2.Format);
            }
            catch (ArgumentException)
            {
              continue;
            }
            sample.Append(regex2.Match(this.fieldSamples[detail2.Field]).ToString());
          }
        }
      }
      this.lblExample.Text = builder.ToString();
      this.lblMatchedExample.Text = sample.ToString();
    }


    /// <summary>
    /// Runs the refresh handler first so the preview is built after the data is reloaded.
    /// </summary>
    private void btnFormat_Click(object b, EventArgs c)
    {
      this.btnRefresh_Click(this, EventArgs.Empty);
      this.CreateExample();
    }


    /// <summary>
    /// Checks only that the text compiles as a .NET regular expression. It does not test the
    /// pattern against any sample.
    /// </summary>
    private void CheckComplexFormat_Click(object b, EventArgs c)
    {
      if (!string.IsNullOrEmpty(this.txtComplexFormat.Text))
      {
        try
        {
          // The Regex constructor rejects bad syntax by throwing. Any exception is caught and
          // shown after the translated prefix, and the success message is then skipped.
          new System.Text.RegularExpressions.Regex(this.txtComplexFormat.Text);
        }
        catch (Exception exception)
        {
          DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR("Regular Expression Error") + exception.Message);
          return;
        }
        DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR("Sample for interface button 1"));
      }
      else
      {
        // An empty box is reported as an error rather than treated as a valid pattern.
        DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR("Sample Error"));
      }
    }


    private void OKLAPAPDJEEDODKIAAJPKEBKICDAFNOOMPOM(object b, EventArgs c)
    {
    }


    #endregion
  }
}
