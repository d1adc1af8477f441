/*
 * Loads the format definitions for either system names or cable numbers into a lookup editor, and
 * sets the form's caption to match the chosen mode. The constructor builds the token and sample
 * dictionaries, loads tokens, fills control fields from the workspace and records the mode. The
 * refresh handler reads that mode, reloads the matching format collection and preselects its
 * selected format. It also remembers that format's name and simple mask, and marks the formats as
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;
using AldaVio;

namespace AldaVio
{
  public partial class frmFormatCableNumbers : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Only stores the mode; changing it does not reload the lookup, which happens on the next
    /// refresh click.
    /// </summary>
    public Enums.FormatModes FormatMode
    {
      get { return formatMode; }
      set { formatMode = value; }
    }

    public frmFormatCableNumbers(Workspace ws, Enums.FormatModes mode)
    {
      InitializeComponent();

      // Both dictionaries are created before LoadFormatTokens is called, so they already exist
      // when it runs.
      formatTokens = new Dictionary<string, string>();

      fieldSamples = new Dictionary<string, string>();

      AldaVio.Translation.xlate.xLateForm(this);
      LoadFormatTokens();
      // The workspace is kept for later refreshes; SetControlFields receives the same instance
      // directly.
      workspace = ws;
      SetControlFields(ws);

      FormatMode = mode;
      // Only SysNames and Cables set a caption; any other mode keeps the caption the designer set.
      switch(mode)
      {
        case Enums.FormatModes.SysNames:
          this.Text = xlate.TR("Format sys-names");
          break;
        case Enums.FormatModes.Cables:
          this.Text = xlate.TR("Format cable numbers");
          break;
      }

      CFPDKIOKHHNKGPGHBFMEONMDJMAMFKDMGBLI.Text = xlate.TR(CFPDKIOKHHNKGPGHBFMEONMDJMAMFKDMGBLI.Text);
      // The example labels start empty and stay so until something fills them.
      lblExample.Text = string.Empty;
      lblMatchedExample.Text = string.Empty;
      xlate.xLateForm(this);
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
      PrepareRefresh();
      // The default branch serves SysNames and every mode except Cables, so both branches must be
      // kept in step when columns or bindings change.
      switch (FormatMode)
      {
        default:
          workspace.DataAccess.ProjectSysNameFormatMasterCollection.QueryReset();
          workspace.DataAccess.ProjectSysNameFormatMasterCollection.LoadAll();
          lookUpFormatFile.Properties.DataSource = workspace.DataAccess.ProjectSysNameFormatMasterCollection;
          // The name is shown and the key is the value: the handlers look the format up by its Guid.
          lookUpFormatFile.Properties.DisplayMember = (string)workspace.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatName;
          lookUpFormatFile.Properties.ValueMember = (string)workspace.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatGUID;
          
          // Columns are cleared first so that repeated refresh clicks do not add duplicate
          // columns.
          lookUpFormatFile.Properties.Columns.Clear();
          lookUpFormatFile.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo((string)workspace.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatName));
          lookUpFormatFile.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo((string)workspace.DataAccess.ProjectSysNameFormatMasterCollection.Query.FormatMaskSimple));
          lookUpFormatFile.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo((string)workspace.DataAccess.ProjectSysNameFormatMasterCollection.Query.SelectedFormat));
          
          // If several rows are marked selected, the last one in collection order wins. If none
          // is, EditValue and the remembered name and mask keep whatever values they had before.
          foreach ( SysNameFormatMaster sys in workspace.DataAccess.ProjectSysNameFormatMasterCollection)
          {
            if (sys.SelectedFormat.Value)
            {
              lookUpFormatFile.EditValue = sys.FormatGUID;
              previousFormatName = sys.FormatName;
              previousFormatMask = sys.FormatMaskSimple;
            }
          }
          break;
        case Enums.FormatModes.Cables:
          workspace.DataAccess.CableNoFormatMasterCollection.QueryReset();
          workspace.DataAccess.CableNoFormatMasterCollection.LoadAll();
          lookUpFormatFile.Properties.DataSource = workspace.DataAccess.CableNoFormatMasterCollection;
          lookUpFormatFile.Properties.DisplayMember = (string)workspace.DataAccess.CableNoFormatMasterCollection.Query.FormatName;
          lookUpFormatFile.Properties.ValueMember = (string)workspace.DataAccess.CableNoFormatMasterCollection.Query.FormatGUID;

          // Same reset as in the other branch, so repeated clicks do not stack columns.
          lookUpFormatFile.Properties.Columns.Clear();
          lookUpFormatFile.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo((string)workspace.DataAccess.CableNoFormatMasterCollection.Query.FormatName));
          lookUpFormatFile.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo((string)workspace.DataAccess.CableNoFormatMasterCollection.Query.FormatMaskSimple));
          lookUpFormatFile.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo((string)workspace.DataAccess.CableNoFormatMasterCollection.Query.SelectedFormat));

          // As above, the last selected row wins and no selection leaves the earlier values in
          // place.
          foreach (CableNoFormatMaster com in workspace.DataAccess.CableNoFormatMasterCollection)
          {
            if (com.SelectedFormat.Value)
            {
              lookUpFormatFile.EditValue = com.FormatGUID;
              previousFormatName = com.FormatName;
              previousFormatMask = com.FormatMaskSimple;
            }
          }
          break;
      }
      // Set after either branch, even when no format was marked selected.
      formatsLoaded = true;
    }
  }
}
