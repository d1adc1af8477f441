/*
 * A translation editor form loads every row of a string table from a VistaDB database through
 * EntitySpaces and binds it to the grid. The user picks a language from the combo box, and the
 * grid then shows only the English column, the chosen language's column and, if wanted, the
 * CalledBy context column. Moving the focused row recounts translation statistics for that
 * language. The context menu copies English text into the language column or clears it. Saving or
 * closing writes the collection back and calls xlate.RebuildDictionary for the thread's current UI
 * culture.
 */
namespace AldaVio.Translation
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraSpellChecker;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Loader;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using AldaVio.BaseForms;
    using AldaVio.DAL;
    using AldaVio.Languages;
    
    
    public partial class frmXlate : FormBase
    {        
        /// <summary>
        /// The chosen code with its first letter upper-cased (e.g. "de" becomes "De", "kok" becomes
        /// "Kok"), so it matches a grid column's FieldName and can index gridView1.Columns.
        /// </summary>
        private string twoLetterCodeUpper;
        /// <summary>
        /// Lower-case code taken from the combo text; it is compared against lower-cased FieldNames
        /// and shown in the statistics.
        /// </summary>
        private string twoLetterCode;
        /// <summary>
        /// Combo index of the entry whose code matches the UI culture; it stays 0 when no entry
        /// matches.
        /// </summary>
        private int currentCultureIndex;
        /// <summary>
        /// The whole string table, loaded in frmXlate_Load and bound to the grid; edits made in the
        /// grid go into this collection and are persisted by Save.
        /// </summary>
        private StringTableCollection mainCollection = new StringTableCollection();
        /// <summary>
        /// Describes the "Languages" connection; FormSetup registers it and frmXlate_Load points
        /// the collection at it by name.
        /// </summary>
        private esConnectionElement ConnectionElement = new esConnectionElement();

        public frmXlate()
        {            
            this.InitializeComponent();
            this.Text = xlate.TR("Translation Utility");
            // FormSetup must run after InitializeComponent because it changes bar items and labels
            // the designer creates.
            this.FormSetup();
        }

        private void FormSetup()
        {
            this.lblCurrentCulture.Text = string.Format(xlate.TR("Current Culture is: {0} - {1}"), Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, Thread.CurrentThread.CurrentUICulture.DisplayName);

            string connectionString = string.Empty;
            // The data source is the database file path supplied by xlate.LanguagesDbLocation.
            connectionString = "Data Source=" + xlate.LanguagesDbLocation;

            // This name is what frmXlate_Load assigns to mainCollection's connection, so the two
            // must stay equal.
            ConnectionElement.Name = "Languages";
            ConnectionElement.ConnectionString = connectionString;
            ConnectionElement.Provider = "EntitySpaces.VistaDBProvider";
            ConnectionElement.ProviderClass = "DataProvider";
            ConnectionElement.SqlAccessType = esSqlAccessType.DynamicSQL;
            ConnectionElement.ProviderMetadataKey = "VISTADB";

            //Then add the ConnectionElement to ConnectionInfo
            esConfigSettings.ConnectionInfo.Connections.Add(ConnectionElement);

            // Finally use the provider factory to create a data access object.
            esProviderFactory.Factory = new esDataProviderFactory();

            //Bar Managered.
            this.bbExit.ItemClick += new ItemClickEventHandler(bbExit_ItemClick);
            // New, Open and Undo are hidden; only Exit, Print, Refresh, Save and the added Delete
            // Row act on this form.
            this.bbiNew.Visibility = BarItemVisibility.Never;
            this.bbiOpen.Visibility = BarItemVisibility.Never;
            this.bbPrint.ItemClick += new ItemClickEventHandler(bbPrint_ItemClick);
            this.bbRefresh.ItemClick += new ItemClickEventHandler(bbRefresh_ItemClick);
            this.bbSave.ItemClick += new ItemClickEventHandler(bbSave_ItemClick);
            this.bbUndo.Visibility = BarItemVisibility.Never;
            //the following adds a Del key row function to the Edit menu
            BarButtonItem butDelete = new BarButtonItem(this.barManager1, xlate.TR("Delete Row"));
            butDelete.ShortCut = Shortcut.CtrlDel;
            butDelete.ItemClick += new ItemClickEventHandler(bbDeleteRow_ItemClick);
            this.bbEdit.AddItem(butDelete);

            //Translate this form.
            xlate.xLateForm(this);
            // Translation runs last, so it also covers the Delete Row item added above.
            xlate.xLateBarManager(barManager1);
        }

        private void bbDeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletes from whichever view has focus, cast to GridView.
            this.DeleteSelectedRows((GridView)this.gridControl1.FocusedView);
        }

        private void DeleteSelectedRows(GridView view)
        {
            string msg = xlate.TR("Are you sure you want to delete {0} rows?");
            // The count comes from the selected row handles; gridView1 allows multi-select, so
            // several rows can go at once. Answering anything but Yes leaves the data untouched.
            if (DialogResult.Yes != XtraMessageBox.Show(this,
                string.Format(msg, view.GetSelectedRows().Length.ToString()),
                xlate.TR("Delete Selected Rows"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            try
            {
                view.DeleteSelectedRows();
            }
            finally
            {
                // In finally, so the view refreshes even if the delete throws.
                view.RefreshData();
            }
        }

        /// <summary>
        /// Opens frmAddDic as a modal dialog.
        /// </summary>
        private void butDic_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmAddDic addDic = new frmAddDic();
            addDic.ShowDialog();
        }

        private void bbSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mainCollection.Save();
            // The rebuild comes after the save, for the thread's current UI culture rather than
            // the language chosen in the combo.
            xlate.RebuildDictionary(Thread.CurrentThread.CurrentUICulture);
        }

        private void bbRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void bbPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Shows a print preview of the grid when the printing library is present; otherwise
            // shows a message. The wait cursor is restored either way.
            if (PrintHelper.IsPrintingAvailable)
                PrintHelper.ShowPreview(this.gridControl1);
            else
                System.Windows.Forms.MessageBox.Show("Printing Library is not found...", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Cursor.Current = currentCursor;
        }

        private void bbExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void frmXlate_Load(object sender, EventArgs e)
        {
            // The connection must be named before LoadAll, so the query goes to the database
            // registered in FormSetup.
            this.mainCollection.es.Connection.Name = this.ConnectionElement.Name;
            this.mainCollection.LoadAll();
            this.stringTableCollectionBindingSource.DataSource = this.mainCollection;
            // Filling the combo sets SelectedIndex, which fires cboTwoLetter_SelectedIndexChanged
            // and sets the language fields and visible columns.
            this.loadCBO();
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en");
            string exeFolderPath = Path.GetDirectoryName(Application.ExecutablePath);
            string dicPath = Path.Combine(exeFolderPath, "american.xlg");
            string grammPath = Path.Combine(exeFolderPath, "english.aff");
            bool dicExists;
            dicExists = File.Exists(dicPath);
            // A missing file only shows a message; the ISpell dictionary below is still built from
            // the same paths.
            if (!dicExists)
                MessageBox.Show("no dictionary");
            dicExists = File.Exists(grammPath);
            if (!dicExists)
                MessageBox.Show("no grammar");

            SpellCheckerISpellDictionary d = new SpellCheckerISpellDictionary(dicPath, grammPath, ci);

            // This adds a second dictionary next to the OpenOffice one the designer attached to
            // spellChecker1.
            spellChecker1.Dictionaries.Add(d);
        }

        /// <summary>
        /// Loads the culture ComboBox list and selects the current
        /// CurrentUICulture for display purposes.
        /// </summary>
        private void loadCBO()
        {
            // Load ComboBox
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                // Only the entry matching the UI culture's two-letter code records its index;
                // every neutral culture is still added. Each entry reads like "de - Deutsch -
                // German".
                if (ci.TwoLetterISOLanguageName == Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    this.currentCultureIndex = this.cboTwoLetter.Properties.Items.Add(ci.TwoLetterISOLanguageName +
                        " - " + ci.NativeName + " - " + ci.EnglishName);
                }
                else
                {
                    this.cboTwoLetter.Properties.Items.Add(ci.TwoLetterISOLanguageName +
                        " - " + ci.NativeName + " - " + ci.EnglishName);
                }
            }
            // Setting the index fires SelectedIndexChanged even with no user action.
            this.cboTwoLetter.SelectedIndex = this.currentCultureIndex;
        }

        private void cboTwoLetter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text before the first '-' is the code: "de - Deutsch - German" gives "de".
            string[] cboTextSplit = ((ComboBoxEdit)sender).Text.Split('-');
            this.twoLetterCode = cboTextSplit[0].Trim();
            string xx = this.twoLetterCode.Substring(0, 1);
            this.twoLetterCodeUpper = xx.ToUpper() + this.twoLetterCode.Substring(1);

            //Set the grid columns to be visible.
            foreach (GridColumn col in this.gridView1.Columns)
            {
                // Visible columns after this loop are En, the chosen language's column and
                // CalledBy when "Show Context" is checked; every other column is hidden.
                if ((col.FieldName.ToLower() == "en") || (col.FieldName.ToLower() == "calledby") ||
                    (col.FieldName.ToLower() == this.twoLetterCode))
                {
                    if (col.FieldName.ToLower() == "calledby")
                        col.Visible = this.ceContext.Checked;
                    else
                    {
                        col.Visible = true;
                        if (col.FieldName.ToLower() == this.twoLetterCode)
                            col.VisibleIndex = 1;
                    }
                }
                else
                {
                    col.Visible = false;
                }
            }
        }

        private void ceContext_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the CalledBy column at once, without waiting for the next language
            // change.
            GridColumn CalledBy = this.gridView1.Columns["CalledBy"];
            CalledBy.Visible = this.ceContext.Checked;
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The column is looked up by the upper-cased code, so it follows the language
            // currently chosen in the combo.
            GridColumn Translated = this.gridView1.Columns[this.twoLetterCodeUpper];
            GridColumn En = this.gridView1.Columns["En"];
            int blanks = 0;
            int translations = 0;
            int same = 0;
            // Each row handle from 0 to RowCount - 1 lands in one bucket: empty text counts as
            // blank, text equal to English counts as same, anything else counts as translated. For
            // example, 10 rows with 3 empty and 2 equal to English give 3, 2 and 5.
            for (int row = 0; row <= this.gridView1.RowCount - 1; row++)
            {
                string translationString = this.gridView1.GetRowCellDisplayText( row, Translated );
                string englishString = this.gridView1.GetRowCellDisplayText(row, En);
                
                //blank row
                if (string.IsNullOrEmpty(translationString))
                    blanks++;
                else
                    if (translationString == englishString)
                        same++;
                    else
                        translations++;
            }
            // The list is rebuilt from scratch on every focus change, so it always reflects the
            // latest edits.
            this.lbStats.Items.Clear();
            this.lbStats.Items.Add(string.Format(xlate.TR("Total String Count = {0}"), this.gridView1.RowCount.ToString()));
            this.lbStats.Items.Add(string.Format(xlate.TR("Not Translated to {0} = {1}"), this.twoLetterCode, blanks.ToString()));
            this.lbStats.Items.Add(string.Format(xlate.TR("Foreign Language {0} = en count: {1}"), this.twoLetterCode, same.ToString()));
            this.lbStats.Items.Add(string.Format(xlate.TR("Translated = {0}"), translations.ToString()));
        }

        private void copyEnglishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridColumn Translated = this.gridView1.Columns[this.twoLetterCodeUpper];
            GridColumn En = this.gridView1.Columns["En"];
            // The display text of the focused row's En cell is written into the same row's
            // language cell.
            string englishString = this.gridView1.GetRowCellDisplayText( this.gridView1.FocusedRowHandle, En);
            this.gridView1.SetFocusedRowCellValue(Translated, englishString);
        }

        private void copyEnglishAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only an explicit No cancels; closing the box some other way goes on and overwrites
            // every row.
            string msg = xlate.TR("This function will copy all english strings to the current culture overwriting all existing data.\nContinue?");
            if (XtraMessageBox.Show(msg,"Copy All", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
 
            GridColumn Translated = this.gridView1.Columns[this.twoLetterCodeUpper];
            GridColumn En = this.gridView1.Columns["En"];
            // Each English display text is copied over any existing value in the chosen language's
            // column.
            for (int row = 0; row <= this.gridView1.RowCount - 1; row++)
            {
                string englishString = this.gridView1.GetRowCellDisplayText(row, En);
                this.gridView1.SetRowCellValue(row, Translated, englishString);
            }
        }

        private void clearAllFromCurrentCultureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string msg = xlate.TR("This function will clear all translations from the current culture overwriting all existing data.\nContinue?");
            if (XtraMessageBox.Show(msg, "Clear All", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            GridColumn Translated = this.gridView1.Columns[this.twoLetterCodeUpper];
            for (int row = 0; row <= this.gridView1.RowCount - 1; row++)
            {
                // Writing null leaves the cell empty, so these rows then count as blank in the
                // statistics.
                this.gridView1.SetRowCellValue(row, Translated, null);
            }
        }

        private void Save()
        {
            this.mainCollection.Save();
            // The buttons are enabled only if the collection still reports changes after the save.
            this.bbSave.Enabled = this.mainCollection.IsDirty;
            this.bbUndo.Enabled = this.mainCollection.IsDirty;
        }

        private void frmXlate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the collection has unsaved changes. Cancel keeps the
            // form open, Yes saves, and No returns at once, skipping the dictionary rebuild below.
            if (this.mainCollection.IsDirty)
            {
                switch (XtraMessageBox.Show(this,xlate.TR("Would You Like to Save Your Changes"),
                    this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                {
                    case DialogResult.Abort:
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Ignore:
                        break;
                    case DialogResult.No:
                        return;
                    case DialogResult.None:
                        break;
                    case DialogResult.OK:
                        break;
                    case DialogResult.Retry:
                        break;
                    case DialogResult.Yes:
                        Save();
                        break;
                    default:
                        break;
                }
            }
            // Reached on every path except No, including Cancel, where the form stays open.
            xlate.RebuildDictionary(Thread.CurrentThread.CurrentUICulture);
        }

        private void gridView1_ShownEditor(object sender, EventArgs e)
        {
            // This runs each time the grid opens a cell editor, so the spell-check menu is turned
            // on for that active in-place editor.
            this.spellChecker1.SetShowSpellCheckMenu((sender as GridView).ActiveEditor, true);
        }
    }
}
