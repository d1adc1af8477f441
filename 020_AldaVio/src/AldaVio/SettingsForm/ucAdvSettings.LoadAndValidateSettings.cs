/*
 * Validates rows as they are committed in three settings grids, loads user and application
 * settings into their grids, and copies a cell of another grid's focused row into a label. Each
 * validator reads the row's name cell and lets names in its own static exempt set pass unchecked.
 * Other rows have their value cell checked for null and then checked through SettingsValueCheck.
 * Both loaders run the same steps in the same order: fetch the settings, accept changes, bind the
 * first table, build columns, then lock the first column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GlobalDAL;
using AldaVio.Translation;

namespace AldaVio.SettingsForm
{
  public partial class ucAdvSettings : XtraUserControl, ISettingsControlPanel
  {
    /// <summary>
    /// Row names that OnSettingsRowValidate lets through unchecked. The set's default comparer is
    /// used, so a match must be exact and case-sensitive.
    /// </summary>
    private static readonly HashSet<string> SettingsRowExemptNames = new HashSet<string>
    {
      StringProtection.StringTable.Get(73546),
      StringProtection.StringTable.Get(73602),
      StringProtection.StringTable.Get(73642),
      StringProtection.StringTable.Get(73706),
      StringProtection.StringTable.Get(73754),
      StringProtection.StringTable.Get(73800),
      StringProtection.StringTable.Get(73838),
      StringProtection.StringTable.Get(73900)
    };

    /// <summary>
    /// Row names exempt from OnUserSettingsRowValidate, matched the same exact way.
    /// </summary>
    private static readonly HashSet<string> UserSettingsRowExemptNames = new HashSet<string>
    {
      StringProtection.StringTable.Get(74124),
      StringProtection.StringTable.Get(74160),
      StringProtection.StringTable.Get(74210),
      StringProtection.StringTable.Get(74248),
      StringProtection.StringTable.Get(74308),
      StringProtection.StringTable.Get(74360),
      StringProtection.StringTable.Get(74408),
      StringProtection.StringTable.Get(74486),
      StringProtection.StringTable.Get(74540),
      StringProtection.StringTable.Get(74562)
    };

    private static readonly HashSet<string> AdditionalSettingsRowExemptNames = new HashSet<string>
    {
      StringProtection.StringTable.Get(74784),
      StringProtection.StringTable.Get(74820),
      StringProtection.StringTable.Get(74868),
      StringProtection.StringTable.Get(74938),
      StringProtection.StringTable.Get(74974),
      StringProtection.StringTable.Get(74998)
    };

    private void OnSettingsEvent(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Validates rows in gridView4. Setting e.Valid to false keeps the grid from committing the row
    /// and shows e.ErrorText.
    /// </summary>
    private void OnSettingsRowValidate(object sender, ValidateRowEventArgs e)
    {
      string text = gridView4.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(73528)).ToString();
      if (SettingsRowExemptNames.Contains(text))
        return;
      // A null value does not end the method, because the value check below still runs. A row
      // failing both checks ends with the second message. A row passing the second check keeps
      // this first one.
      if (gridView4.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(73986)) == null)
      {
        e.ErrorText = xlate.TR(StringProtection.StringTable.Get(74000));
        e.Valid = false;
      }
      if (SettingsValueCheck.IsValid(gridView4.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(74054)).ToString()))
        return;
      e.ErrorText = xlate.TR(StringProtection.StringTable.Get(74068));
      e.Valid = false;
    }

    /// <summary>
    /// Runs the same steps as OnSettingsRowValidate on gridView5, using its own exempt set.
    /// </summary>
    private void OnUserSettingsRowValidate(object sender, ValidateRowEventArgs e)
    {
      string text = gridView5.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(74106)).ToString();
      if (UserSettingsRowExemptNames.Contains(text))
        return;
      if (gridView5.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(74652)) == null)
      {
        e.ErrorText = xlate.TR(StringProtection.StringTable.Get(74666));
        e.Valid = false;
      }
      if (SettingsValueCheck.IsValid(gridView5.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(74720)).ToString()))
        return;
      e.ErrorText = xlate.TR(StringProtection.StringTable.Get(74734));
      e.Valid = false;
    }

    /// <summary>
    /// Runs the same steps on gridView3, except that the value is tested with
    /// SettingsValueCheck.IsAccepted rather than IsValid.
    /// </summary>
    private void OnAdditionalSettingsRowValidate(object sender, ValidateRowEventArgs e)
    {
      string text = gridView3.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(74772)).ToString();
      if (AdditionalSettingsRowExemptNames.Contains(text))
        return;
      if (gridView3.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(75024)) == null)
      {
        e.ErrorText = xlate.TR(StringProtection.StringTable.Get(75038));
        e.Valid = false;
      }
      if (SettingsValueCheck.IsAccepted(gridView3.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(75092)).ToString()))
        return;
      e.ErrorText = xlate.TR(StringProtection.StringTable.Get(75106));
      e.Valid = false;
    }

    /// <summary>
    /// Loads user-level settings into gridView5, keeping the DataSet in userSettings.
    /// </summary>
    private void LoadUserSettings()
    {
      userSettings = SettingsUtilities.GetProjectSettings(SettingsPaths.User, StringProtection.StringTable.Get(75144));
      // The values as read are the ones the grid's edits are told from when it is saved.
      userSettings.AcceptChanges();
      this.gridControl5.DataSource = userSettings.Tables[0];
      // Columns are built from the bound table. This call must follow the DataSource assignment
      // and come before the Columns[0] access below.
      this.gridView5.PopulateColumns();
      // The key column (the settings table's first, SettingName) is locked so a setting can't be
      // renamed; only its value can be edited.
      this.gridView5.Columns[0].OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Mirrors LoadUserSettings for application-level settings shown in gridView1.
    /// </summary>
    private void LoadApplicationSettings()
    {
      applicationSettings = SettingsUtilities.GetProjectSettings(SettingsPaths.Application, StringProtection.StringTable.Get(75174));
      applicationSettings.AcceptChanges();
      this.gridControl1.DataSource = applicationSettings.Tables[0];
      this.gridView1.PopulateColumns();
      this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
    }

    private void OnReloadRequested(object sender, EventArgs e)
    {
      ReloadSettings();
    }

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
    }

    /// <summary>
    /// Copies one cell's display text from gridView2's focused row into labelControl3.
    /// </summary>
    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      try
      {
        this.labelControl3.Text = this.gridView2.GetFocusedRowCellDisplayText(StringProtection.StringTable.Get(75204));
      }
      catch (ArgumentNullException)
      {
        // When the lookup throws ArgumentNullException, the label is cleared rather than left
        // showing the previous row's text.
        this.labelControl3.Text = string.Empty;
      }
    }
  }
}
