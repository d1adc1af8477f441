/*
 * Connects the cable-drawing control to a Workspace and switches its option panels from the
 * toolbar. InitControl stores the workspace, subscribes to its project events, sets the spin-edit
 * limits, creates a DrawCableInfo and binds it, and prepares three VectorDraw documents. The
 * cableInfo instance is shared state: before a project switch it is written to a settings file
 * named from the old project's database, and after the switch it is replaced by one loaded from a
 * file named from the new database, or by a fresh one. Toolbar clicks show the panel for the
 * clicked item and set cableInfo.CableRelationship from the item's name.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;

using AldaVio.Translation;
using AldaVio.Interfaces;
using AldaVio.Delegates;


using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;


namespace AldaVio
{
    public partial class ucDrawCables : DevExpress.XtraEditors.XtraUserControl, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        #region Private Attributes
        /// <summary>
        /// Sets up the control against ws. The order matters: cableInfo is created and subscribed
        /// before InitializeBindings, so the bindings attach to that instance, and isLoading is
        /// cleared only after binding.
        /// </summary>
        public void InitControl(Workspace ws)
        {
            this.workspace = ws;
            this.propWindow.Visible = false;

            this.workspace.CurrentProjectConnectionChanged += new AldaVio.Delegates.WCCurrentProjectChangedDelegate(ws_CurrentProjectConnectionChanged);
            this.workspace.ProjectChanging += new WCProjectChangingDelegate(ws_ProjectChanging);
            this.workspace.ProjectChanged += new WCProjectChangingDelegate(ws_ProjectChanged);

            // Both spin edits accept whole numbers only, from 2 through 65000.
            spinEdit3.Properties.IsFloatValue = false;
            spinEdit3.Properties.MinValue = 2;
            spinEdit3.Properties.MaxValue = 65000;

            spinEdit4.Properties.IsFloatValue = false;
            spinEdit4.Properties.MinValue = 2;
            spinEdit4.Properties.MaxValue = 65000;

            // Creates the first settings object; ws_ProjectChanged later replaces it per project.
            cableInfo = new DrawCableInfo();
            cableInfo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(cableInfo_PropertyChanged);

            InitializeBindings();
            isLoading = false;

            // Each VectorDraw control must have a document before its ActiveDocument is used
            // below.
            this.vectorDrawBaseControl1.EnsureDocument();
            this.vectorDrawBaseControl2.EnsureDocument();
            this.vectorDrawBaseControl3.EnsureDocument();

            this.vectorDrawBaseControl1.ActiveDocument.DefaultDir = AldaVio.CommonPaths.Paths.GetAppDataDir();
            this.vectorDrawBaseControl2.ActiveDocument.DefaultDir = AldaVio.CommonPaths.Paths.GetAppDataDir();
            this.vectorDrawBaseControl3.ActiveDocument.DefaultDir = AldaVio.CommonPaths.Paths.GetAppDataDir();

            // Runs after the documents exist and their DefaultDir is set.
            InsertDrawing();

            // A nonzero app mode of this workspace ends setup here, so the toolbar items
            // and the check box below keep their designer state; only a zero result disables them.
            if ((int)workspace.AppMode != 0)
            {
                return;
            }

            btnManyToMany.Enabled = false;
            btnOneToMany.Enabled = false;
            btnManyToOne.Enabled = false;
            barCheckItem1.Checked = false;
            barCheckItem1.Enabled = false;
        }

        
        /// <summary>
        /// Saves the outgoing project's cable settings. With no old project locator nothing is
        /// saved, and the PropertyChanged subscription stays in place.
        /// </summary>
        void ws_ProjectChanging(object sender, AldaVio.Delegates.WCProjectChangingEventArgs e)
        {
            if (e.OldProjectLocatorFile == null)
            {
                return;
            }

            // Unsubscribes from the instance being saved; ws_ProjectChanged subscribes whichever
            // instance replaces it.
            cableInfo.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(cableInfo_PropertyChanged);

            // The file path comes from a format string in the string table, filled with the old
            // project's database name.
            string sSettingsFile = string.Format(StringProtection.StringTable.Get(161192), e.OldProjectLocatorFile.DatabaseName);
            CableDrawingInfoFileOperations.SaveAs(sSettingsFile, cableInfo);
        }

        /// <summary>
        /// Loads the cable settings for the project now current. With no current location,
        /// cableInfo and its bindings are left unchanged.
        /// </summary>
        void ws_ProjectChanged(object sender, AldaVio.Delegates.WCProjectChangingEventArgs e)
        {
            if (workspace.CurrentProjectLocation == null)
            {
                return;
            }

            // Uses the same kind of format-based naming as the save step, filled with the new
            // project's database name.
            string str1 = string.Format(StringProtection.StringTable.Get(161132), workspace.CurrentProjectLocation.DatabaseName);

            cableInfo.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(cableInfo_PropertyChanged);
            // Cleared first, so that when the file is missing the null check below falls back to a
            // new instance.
            cableInfo = null;

            if (System.IO.File.Exists(str1))
            {
                cableInfo = CableDrawingInfoFileOperations.LoadFromFile(str1);
            }

            // Also covers the case where LoadFromFile returns null.
            if (cableInfo == null)
            {
                cableInfo = new DrawCableInfo();
            }

            cableInfo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(cableInfo_PropertyChanged);

            // Rebinds the controls, since cableInfo is now a different object.
            InitializeBindings();
        }

        void ws_CurrentProjectConnectionChanged(object sender, AldaVio.Delegates.WCCurrentProjectChangedEventArgs e)
        {
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles toolbar clicks in two passes. The first compares the clicked item by reference
        /// to choose which panel to show. The second compares the item's name to string-table
        /// values to set the cable relationship.
        /// </summary>
        private void barManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Resets every panel to hidden and every group and spin edit to enabled, so each click
            // starts from the same baseline before one branch adjusts it.
            layoutControl7.Visible = false;
            layoutControl2.Visible = false;
            layoutControl3.Visible = false;
            layoutControl5.Visible = false;
            layoutControl9.Visible = false;
            layoutControl1.Visible = false;

            layoutControlGroup6.Enabled = true;
            layoutControlGroup5.Enabled = true;
            spinEdit3.Enabled = true;
            spinEdit4.Enabled = true;

            if (e.Item.Equals(btnOneToOne))
            {
                radioGroup1.SelectedIndex = 0;
                layoutControl7.Visible = true;
            }

            if (e.Item.Equals(btnOneToMany))
            {
                groupControl3.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(161252));
                layoutControl5.Visible = true;
                // One-to-many locks group 5, enables group 6 and puts a string-table value into
                // spinEdit4.
                layoutControlGroup5.Enabled = false;
                layoutControlGroup6.Enabled = true;
                spinEdit4.Text = StringProtection.StringTable.Get(161278);
            }

            if (e.Item.Equals(btnManyToOne))
            {
                groupControl3.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(161284));
                layoutControl5.Visible = true;
                // Many-to-one is the mirror case: group 6 is locked and spinEdit3 receives the
                // preset text.
                layoutControlGroup5.Enabled = true;
                layoutControlGroup6.Enabled = false;
                spinEdit3.Text = StringProtection.StringTable.Get(161310);
            }

            if (e.Item.Equals(btnTerminalToOne))
            {
                radioGroup1.SelectedIndex = 0;
                layoutControl2.Visible = true;
            }

            if (e.Item.Equals(btnOneToTerminal))
            {
                radioGroup1.SelectedIndex = 0;
                layoutControl3.Visible = true;
            }

            if (e.Item.Equals(btnManyToMany))
            {
                groupControl3.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(161316));
                layoutControl5.Visible = true;
                layoutControlGroup5.Enabled = true;
                layoutControlGroup6.Enabled = true;
                // Many-to-many leaves both groups enabled but disables spinEdit3.
                spinEdit3.Enabled = false;
                spinEdit4.Text = StringProtection.StringTable.Get(161344);
            }

            if (e.Item.Equals(barButtonItem1))
            {
                layoutControl1.Visible = true;
            }

            // A null name ends the handler after the panel change, leaving CableRelationship as it
            // was; a name that matches none of the values below does the same.
            string sItemName = e.Item.Name;
            if (sItemName == null)
            {
                return;
            }

            // Each name maps to one relationship value; only the first match in the chain is
            // applied.
            if (sItemName == StringProtection.StringTable.Get(161350))
            {
                cableInfo.CableRelationship = DrawCableInfo.CableRelationships.OneToOne;
            }
            else if (sItemName == StringProtection.StringTable.Get(161376))
            {
                cableInfo.CableRelationship = DrawCableInfo.CableRelationships.ManyToOne;
            }
            else if (sItemName == StringProtection.StringTable.Get(161404))
            {
                cableInfo.CableRelationship = DrawCableInfo.CableRelationships.OneToMany;
            }
            else if (sItemName == StringProtection.StringTable.Get(161432))
            {
                cableInfo.CableRelationship = DrawCableInfo.CableRelationships.TerminalToOne;
            }
            else if (sItemName == StringProtection.StringTable.Get(161464))
            {
                cableInfo.CableRelationship = DrawCableInfo.CableRelationships.OneToTerminal;
            }
            else if (sItemName == StringProtection.StringTable.Get(161498))
            {
                cableInfo.CableRelationship = DrawCableInfo.CableRelationships.ManyToMany;
            }
        }
        #endregion

    }
}
