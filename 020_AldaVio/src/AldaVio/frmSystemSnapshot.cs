/*
 * A dialog for picking a project system and a snapshot template, with a drawing preview beside
 * them. On load it sets up the preview document and collects every .wire template under the
 * program's Support/SnapShot folder, choosing one named base.wire as the default. It then loads
 * the systems of the current project into the binding source behind the lookup, and opens that
 * lookup for the user. The insert button is disabled when the workspace has no active drawing.
 * Status text sent to OnStatusChanged is shown in the status bar at once.
 */
namespace AldaVio {
    using System;
    using System.IO;
    using System.Text;
    using System.Drawing;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;
    using System.ComponentModel;
    using AldaVio.Delegates;
    using AldaVio.ProjectFile.DAL;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    
    
    public partial class frmSystemSnapshot : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Set by LoadTemplates to the last file named base.wire it meets, compared without case;
        /// stays null when there is none, and the template box then starts with no selection.
        /// </summary>
        private System.IO.FileInfo defaultTemplateFile;
        /// <summary>
        /// Read in Load and LoadSystems with no null check, so it must be assigned before the form
        /// loads.
        /// </summary>
        private Workspace workspace;
        private Utilities utilities;
        private System.Text.StringBuilder snapshotLog;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraEditors.SimpleButton snapshotButton;
        private DevExpress.XtraEditors.SimpleButton insertButton;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private VectorDraw.Professional.Control.VectorDrawBaseControl previewControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private System.Windows.Forms.BindingSource systemsBindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem;
        private DevExpress.XtraEditors.RadioGroup radioGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit templateComboBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.LookUpEdit systemLookUp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar mainMenuBar;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarStaticItem statusItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarEditItem progressBarItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar marqueeProgressBar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SpinEdit spinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        
        private void OnStatusChanged(object sender, AldaVio.Delegates.WCGenericEventArgs e) {
            this.statusItem.Caption = Convert.ToString(e.Value);
            this.statusItem.Refresh();
            // DoEvents lets the status bar repaint during long work on the UI thread, but it also
            // runs any other queued messages, such as clicks, before returning.
            System.Windows.Forms.Application.DoEvents();
        }
        
        private void frmSystemSnapshot_Load(object sender, System.EventArgs e) {
            this.previewControl.ActiveDocument.ShowUCSAxis = false;
            // The handler is attached before EnsureDocument and before anything is drawn, so every
            // item added to the preview raises it.
            this.previewControl.AfterAddItem += new VectorDraw.Professional.Control.AfterAddItemEventHandler(this.AddFigureInfo);
            this.previewControl.EnsureDocument();
            this.previewControl.ActiveDocument.Palette.Background = System.Drawing.Color.White;
            // The snapshot templates ship with the program (Support/SnapShot).
            this.LoadTemplates(System.IO.Path.Combine(AldaVio.CommonPaths.Paths.AppDir(), "Support", "SnapShot"));
            // Runs after LoadTemplates because the default is only known once every folder has
            // been scanned.
            this.templateComboBox.EditValue = this.defaultTemplateFile;
            this.LoadSystems();
            // Attached only after LoadSystems has reset the DataSource, so loading the list does
            // not raise this event.
            this.systemsBindingSource.CurrentItemChanged += new System.EventHandler(this.systemsBindingSource_CurrentItemChanged);
            if (this.workspace.ActiveDrawing == null) {
                this.insertButton.Enabled = false;
            }
            this.marqueeProgressBar.MarqueeAnimationSpeed = 1000;
            // The marquee starts stopped, so no progress shows until something restarts it.
            this.marqueeProgressBar.Stopped = true;
            this.systemLookUp.ShowPopup();
            this.systemLookUp.Focus();
        }
        
        /// <summary>
        /// Scans depth-first: each subfolder is handled before the folder's own files. With
        /// base.wire both in SnapShot/A and in SnapShot, the copy in A is found first and the
        /// top-level copy, added last, becomes the default. A missing path throws from
        /// GetDirectories.
        /// </summary>
        private void LoadTemplates(string path) {
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(path);
            System.IO.DirectoryInfo[] subDirectories = directory.GetDirectories();
            for (int i = 0; i < subDirectories.Length; i++) {
                this.LoadTemplates(subDirectories[i].FullName);
            }
            System.IO.FileInfo[] files = directory.GetFiles("*.wire");
            for (int j = 0; j < files.Length; j++) {
                System.IO.FileInfo file = files[j];
                // The FileInfo object itself is stored, so the selected EditValue is a FileInfo
                // and not a string.
                this.templateComboBox.Properties.Items.Add(file);
                if ((file.Name).ToLower() == "base.wire") {
                    this.defaultTemplateFile = file;
                }
            }
        }
        
        private void systemsBindingSource_CurrentItemChanged(object sender, System.EventArgs e) {
        }
        
        private void LoadSystems() {
            AldaVio.ProjectFile.DAL.SystemsCollection systemsCollection = new AldaVio.ProjectFile.DAL.SystemsCollection();
            systemsCollection.es.Connection.Name = this.workspace.CurrentProjectConnection.Name;
            systemsCollection.LoadAll();
            // The sort is applied after LoadAll, ordering the loaded rows by DrawingNumberSort
            // ascending.
            systemsCollection.Sort = "DrawingNumberSort ASC";
            // Clearing the DataSource first makes the binding source drop the old list and bind
            // the new one from scratch.
            this.systemsBindingSource.DataSource = null;
            this.systemsBindingSource.DataSource = systemsCollection;
        }
    }
}
