/*
 * Shows a project's Systems records in a grid form and lets the user search them, list them all,
 * and open the SysName formatting dialogs. DoSearch and DoShowAll each build a new
 * SystemsCollection on the workspace's current project connection and swap it into the inherited
 * Collection property. Focus changes on the grid update the context-menu captions. The format
 * command first checks that IsReadOnly is false and that the permission call returns true, then
 * picks a dialog from the stored format data.
 */
namespace AldaVio
{
   using System;
   using System.Windows.Forms;
   using System.Drawing.Printing;
   using System.Data;
   using System.ComponentModel;
   using System.Drawing.Imaging;

   using DevExpress.XtraBars;
   using DevExpress.XtraEditors;
   using DevExpress.XtraEditors.Controls;
   using DevExpress.XtraPrinting;
   using VectorDraw.Professional.Utilities;
   using EntitySpaces.Core;
   using EntitySpaces.Interfaces;
   using EntitySpaces.Loader;
   using AldaVio.ProjectFile.DAL;
   using AldaVio.GridFormBase;
   using AldaVio.Delegates;
   using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;
    using CSScriptLibrary;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTreeList.StyleFormatConditions;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

public partial class frmProjectSystemsGrid : AldaVio.GridFormBase.GridFormBase, INeedsRefresh
{
    private string filterString;
    /// <summary>
    /// Shared by every handler below; it supplies the project connection, the permission data, the
    /// command progress bar and the main form's command line.
    /// </summary>
    private Workspace workspace;
    private Utilities utilities;
    private SystemsCollection systemsCollection;
    private string sortString;
    private DevExpress.XtraBars.PopupMenu popupMenu1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.BindingSource bindingSource2;
    private System.Windows.Forms.BindingSource bindingSource3;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
    private System.Windows.Forms.ToolStripMenuItem gluePointsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem dmgFormatSysnamblesemblesToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
    internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    internal DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
    internal DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    internal DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
    internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
    private System.Windows.Forms.BindingSource bindingSource4;
    private System.Windows.Forms.BindingSource bindingSource5;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;

    /// <summary>
    /// When true, the focus handler sets the "view only" captions and the format command returns at
    /// once.
    /// </summary>
    public bool IsReadOnly { get; set; }

    private string projectConnectionName;
    private string defaultCaption;

    /// <summary>
    /// Both the workspace and the connection name are stored here, but the queries below take their
    /// connection name from workspace.CurrentProjectConnection instead.
    /// </summary>
    public frmProjectSystemsGrid(Workspace ws, string connectionName)
    {
        InitializeComponent();
        workspace = ws;
        Application = ws;
        utilities = new Utilities(ws);
        projectConnectionName = connectionName;
    }

   #region Member Methods
   override public void DoSearch(string p)
   {
      // Only an existing collection with unsaved changes raises the prompt. Yes saves it first,
      // Cancel abandons the search, and No goes on, so the unsaved collection is replaced below
      // without being saved.
      if (Collection != null && Collection.IsDirty)
      {
         DialogResult resp = MessageBox.Show("Problem accessing this collection.", "Error", MessageBoxButtons.YesNoCancel);

         switch (resp)
         {
            case DialogResult.None:
               break;

            case DialogResult.OK:
               break;

            case DialogResult.Cancel:
               return;

            case DialogResult.Abort:
               break;

            case DialogResult.Retry:
               break;

            case DialogResult.Ignore:
               break;

            case DialogResult.Yes:
               Collection.Save();
               break;

            case DialogResult.No:
               break;
         }
      }

      // Wraps the text in SQL wildcards, so "AB" becomes "%AB%" and matches any value containing
      // AB; an empty search gives "%%".
      string textToFind = String.Format("%{0}%", p);

      SystemsCollection c = new SystemsCollection();
      c.es.Connection.Name = workspace.CurrentProjectConnection.Name;
      c.QueryReset();
      // Or as the default conjunction joins each Where below with OR, so a row is returned when
      // any one of the listed columns matches.
      c.Query.es.DefaultConjunction = esConjunction.Or;

      c.Query.Where(c.Query.Manufacturer.Like(textToFind));
                
      c.Query.Where(c.Query.Flags.Like(textToFind));

      // Fill by Revision
      //
      c.Query.Where(c.Query.CurrentProjectRevision.Like(textToFind));

      // Fill by Elevation
      //
      c.Query.Where(c.Query.Elevation.Like(textToFind));

      // Fill by EquUnitName
      //
      c.Query.Where(c.Query.EquipmentName.Like(textToFind));

      // Fill by IPAddress
      //
      c.Query.Where(c.Query.IPAddress.Like(textToFind));

      // Fill by Spoolgrouping
      //
      c.Query.Where(c.Query.Spoolgrouping.Like(textToFind));

      // Fill by Status
      //
      c.Query.Where(c.Query.Status.Like(textToFind));

      c.Query.Where(c.Query.Sysname.Like(textToFind));

      c.Query.Where(c.Query.Tag.Like(textToFind));

      c.Query.Where(c.Query.User2.Like(textToFind));

      c.Query.Load();
      // Collection is cleared before the new collection is assigned, so the base class sees a
      // change from no collection to the new one.
      Collection = null;
      Collection = c;
   }

   override public void DoShowAll()
   {
      SystemsCollection c = new SystemsCollection();
      c.es.Connection.Name = workspace.CurrentProjectConnection.Name;
      c.QueryReset();
      c.LoadAll();
      // Orders the loaded rows by the SysIndex column.
      c.Sort = SystemsMetadata.ColumnNames.SysIndex + " ";
      Collection = null;
      Collection = c;

      // The base implementation runs only after the new collection is in place.
      base.DoShowAll();
   }
   #endregion

   #region Events
   /// <summary>
   /// Passes the command's maximum and current value on to the workspace progress display.
   /// </summary>
   private void myCommands_ProgressEvent(object sender, ProgressEventArgs pe)
   {
      // --------------
      workspace.Commands.SetProgress(pe.max, pe.val);
      // --------------
   }

   /// <summary>
   /// Appends the command's text to the main form's command-line history.
   /// </summary>
   private void myCommands_CmdLine(object sender, WCGenericEventArgs e)
   {
      // --------------
      workspace.MainForm.CommandLine.AppendHistory(e.Value);
      // --------------
   }

   #region SetObjects
   private void grdDetailView1_FocusedRowChanged(object sender,
      DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
   {
       bool isReadOnly = IsReadOnly;
       // In read-only mode only the "view only" captions are set. The method returns before
       // reading the row, so the captions never name a system.
       if (isReadOnly == true)
       {
           gluePointsToolStripMenuItem.Text = "Gluepoints (view only)";
           dmgFormatSysnamblesemblesToolStripMenuItem.Text = "Soft Format Sysnames (view only)";
           return;
       }
       else
       {
           gluePointsToolStripMenuItem.Text = "Gluepoints";
           dmgFormatSysnamblesemblesToolStripMenuItem.Text = "Soft Format Sysnames...";

       }

       // If no object is found for the focused handle, the generic captions set above stay in
       // place.
       Systems c = (Systems)gridView1.GetRow(e.FocusedRowHandle);
       if (c == null)
           return;

       // With a SysExternalID of "P-101" the captions read "Gluepoints for 'P-101'" and "Soft
       // Format Sysnames for 'P-101'...".
       gluePointsToolStripMenuItem.Text = string.Format("Gluepoints for '{0}'", c.SysExternalID);
       dmgFormatSysnamblesemblesToolStripMenuItem.Text = string.Format("Soft Format Sysnames for '{0}'...", c.SysExternalID);
   }
   //----------------------------------------------
   #endregion

   #region Syscrimp Invokers
   private void dmgFormatSysnamblesemblesToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
   {
       bool isReadOnly = IsReadOnly;
       if (isReadOnly == true)
           return;
      // The command stops when this call returns false for the SysFormatSysNames command name.
      if (JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(workspace.DataAccess.PermsCollection, workspace, ProjectConstants.CommandNames.SysFormatSysNames) == false)
         return;

      SysNameFormatMasterCollection c = new SysNameFormatMasterCollection();

      // Repeats until the format data has details or the user cancels. After the setup dialog
      // closes with any other result, the query runs again and the result is checked anew.
      while (true)
      {
         c.es.Connection.Name = workspace.CurrentProjectConnection.Name;
         c.Query.Where(c.Query.SelectedFormat == true);

         frmFormatSysNames f;

         // Load returns false when no format row is marked as selected, so the user is sent to the
         // setup dialog.
         if (c.Query.Load() == false)
         {
            XtraMessageBox.Show(this, "No SysName Formatting objects have been defined for this model.");
            f = new frmFormatSysNames(this.workspace);
         }
         else if (c.Count >= 1 && c[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail.Count >= 1)
         {
            frmAssignSysNames ff;
            ff = new frmAssignSysNames(this.workspace);
            ff.InitNew(null, null);
            ff.ShowDialog();
            return;
         }
         else
         {
            XtraMessageBox.Show(this, "The SysName Formatting objects of this model have no details.");
            f = new frmFormatSysNames(this.workspace);
         }

         // Cancel from the setup dialog ends the command. Any other result loops back to query
         // again.
         if (f.ShowDialog() == DialogResult.Cancel)
            return;
      }
   }
   #endregion
   //-----------------------------------------------
   #endregion
}
}
