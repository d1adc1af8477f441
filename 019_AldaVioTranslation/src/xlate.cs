/*
 * Translates user interface text through a VistaDB table named StringTable, with one column per
 * two-letter language code and a KeyString column holding the source text. Initialize opens the
 * database and installs localizers so DevExpress built-in strings also pass through TR. It then
 * loads the current UI culture's translations into two dictionaries. TR answers from those
 * dictionaries first, then seeks the table, and adds a new row for text it has never seen. The
 * xLate* walkers visit forms, controls, grid columns, layout items, bars and super tips, sending
 * each text through TR. Until Initialize has set the database location, TR returns every text
 * unchanged.
 */
using System;
using System.Collections.Generic;
using VistaDB;
using VistaDB.DDA;
using VistaDB.Provider;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;

namespace AldaVio.Translation
{
    public static class xlate
    {
        /// <summary>
        /// Stays null until Initialize has confirmed the file exists; TR passes text through
        /// untouched while it is empty.
        /// </summary>
        static string databaseLocation = null;
        /// <summary>
        /// Bypass makes TR and the walkers return at once. Warn makes a text whose stored
        /// translation is null come back as "STRING NOT TRANSLATED", while Run returns the source
        /// text in that case. The field starts as Run, the first enum member.
        /// </summary>
        public enum TranslationModes { Run, Bypass, Warn };
        static TranslationModes translationMode;
        /// <summary>
        /// A single cursor shared by RebuildDictionary and TR; both move its current row with
        /// First, Find, Insert and Next.
        /// </summary>
        static IVistaDBTable stringTable;
        static IVistaDBDatabase languagesDB;
        static VistaDBConnection conn = null;
        /// <summary>
        /// Opened once when the class is first used; Initialize opens the database through it.
        /// </summary>
        static readonly IVistaDBDDA DDA = VistaDBEngine.Connections.OpenDDA();
        public static TranslationModes TranslationMode
        {
            get { return translationMode; }
            set { translationMode = value; }
        }
        /// <summary>
        /// Maps a source text to its translation, which may be null when a row has neither the
        /// culture's text nor an "en" text. dicDWgProp holds only the rows whose CalledBy starts
        /// with "AldaVio.ucDrawingProperties".
        /// </summary>
        static Dictionary<string, string> dic = new Dictionary<string, string>();
        static Dictionary<string, string> dicDWgProp = new Dictionary<string, string>();

        /// <summary>
        /// Path exactly as given to Initialize, exposed read-only through LanguagesDbLocation.
        /// </summary>
        static string languagesDbLocation;

        public static string LanguagesDbLocation
        {
            get { return languagesDbLocation; }
        }

        /// <summary>
        /// Throws FileNotFoundException before touching any state if the path does not exist. The
        /// database is opened non-exclusively for read and write because TR inserts rows for
        /// unknown text.
        /// </summary>
        public static void Initialize(string LanguagesDBlocation)
        {
            if (System.IO.File.Exists(LanguagesDBlocation)) databaseLocation = LanguagesDBlocation;
            else throw new System.IO.FileNotFoundException("Can't Find File");
            languagesDbLocation = LanguagesDBlocation;
            
            languagesDB = DDA.OpenDatabase(databaseLocation, VistaDBDatabaseOpenMode.NonexclusiveReadWrite, null);
            stringTable = languagesDB.OpenTable("StringTable", false, false);
          
            // Each Active assignment makes that DevExpress library fetch its built-in strings
            // through the matching wc localizer, and so through TR, from here on.
            DevExpress.XtraGrid.Localization.GridLocalizer.Active =
              new wcGridLocalizer ();
            DevExpress.XtraEditors.Controls.Localizer.Active =
              new wcEditorLocalizer();
            DevExpress.XtraBars.Localization.BarLocalizer.Active = new wcBarLocalizer();
            DevExpress.XtraLayout.Localization.LayoutLocalizer.Active = new wcLayoutLocalizer();
            DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active = new wcPrintingLocalizer();
            DevExpress.XtraReports.Localization.ReportLocalizer.Active = new wcReportLocalizer();
            DevExpress.XtraTreeList.Localization.TreeListLocalizer.Active = new wcTreeListLocalizer();
            DevExpress.XtraVerticalGrid.Localization.VGridLocalizer.Active = new wcVGridLocalizer();


            // The dictionaries are built for the calling thread's UI culture as it is at this
            // moment. A later culture change needs another RebuildDictionary call.
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;            
            RebuildDictionary (ci);
        }

        /// <summary>
        /// Loads every row into memory for the given culture's two-letter column, falling back to
        /// the "en" column when that column is empty or the table has no such column.
        /// </summary>
        public static void RebuildDictionary(System.Globalization.CultureInfo _ci)
        {
            // Both dictionaries are emptied so that a rebuild for another culture replaces entries
            // rather than merging them. Two rows with the same KeyString that land in the same
            // dictionary make Add throw ArgumentException.
            dic.Clear();
            dicDWgProp.Clear();
          
            // Checked once per rebuild. For example, with culture "de" and no "de" column, every
            // row yields its "en" text.
            bool hasLanguageColumn = DoesColumnExist(ref languagesDB, "StringTable", _ci.TwoLetterISOLanguageName);

            stringTable.First();

            
            do
            {
                string str1=null, str2=null, str3=null;

                if (stringTable.StartOfTable) break;

                // CalledBy only decides which of the two dictionaries a row goes into.
                if (stringTable.Get("CalledBy").Value != null) str3 = stringTable.Get("CalledBy").Value.ToString();
                if (stringTable.Get("KeyString").Value != null) str1 = stringTable.Get("KeyString").Value.ToString();
                if (hasLanguageColumn && stringTable.Get(_ci.TwoLetterISOLanguageName).Value != null) str2 = stringTable.Get(_ci.TwoLetterISOLanguageName).Value.ToString();
                
                // Inside a do-while, continue jumps straight to the EndOfTable test, so Next must
                // run first. Otherwise the same keyless row would be read again forever.
                if (String.IsNullOrEmpty(str1)) {stringTable.Next();continue;} //key id (en text) is mandatory

                // An empty or missing translation falls back to the "en" text. If that is null
                // too, the row is stored with a null value, and TR then treats the text as
                // untranslated.
                if (String.IsNullOrEmpty(str2))
                {
                    if (stringTable.Get("en").Value != null) str2 = stringTable.Get("en").Value.ToString();
                }

                if (!String.IsNullOrEmpty(str3))
                {
                    if (str3.StartsWith("AldaVio.ucDrawingProperties")) dicDWgProp.Add(str1, str2);
                    else dic.Add(str1, str2);
                }
                else
                    dic.Add(str1, str2);

                // Advances before the EndOfTable test, so the loop ends after the last row has
                // been added.
                stringTable.Next();
            } while (!stringTable.EndOfTable);

           
        }

        /// <summary>
        /// Looks the column up by name in the table's schema. Returns true only when an entry
        /// exists and has a non-empty name.
        /// </summary>
        public static bool DoesColumnExist(ref IVistaDBDatabase db, string TableName, string targetColumn)
        {
            IVistaDBTableSchema tableSchema = db.TableSchema(TableName);
            IVistaDBColumnAttributes columnAttributes = tableSchema[targetColumn];
            if (columnAttributes == null)
                return false;
            if (!String.IsNullOrEmpty (columnAttributes.Name))
                return true;
            return false;
        }
        /// <summary>
        /// Resolves text in this order: the Bypass check, the in-memory dictionaries, a seek on the
        /// table, and finally inserting a new row. Caller picks the dictionary and is stored as
        /// CalledBy on inserted rows. ci only affects the seek and the insert; the dictionaries
        /// hold whatever culture the last RebuildDictionary used.
        /// </summary>
        public static string TR(string strToXlate, System.Globalization.CultureInfo ci, string Caller)
        {
            if (xlate.TranslationMode == TranslationModes.Bypass) return strToXlate; //English 

            // A null culture means the calling thread's current UI culture.
            if (ci == null)
            {
                System.Globalization.CultureInfo cc = System.Threading.Thread.CurrentThread.CurrentUICulture;
                ci = cc;
            }
            if (String.IsNullOrEmpty(databaseLocation)) return strToXlate;

            string str1 = null;
            if (!String.IsNullOrEmpty(Caller))
            {
                // Drawing-properties callers try their own dictionary first, then the general one.
                // Text in neither falls through to the table seek below. In every dictionary
                // branch, a key present with a null value counts as untranslated.
                if (Caller.StartsWith("AldaVio.ucDrawingProperties"))
                {
                    if (dicDWgProp.ContainsKey(strToXlate))
                    {
                        str1 = dicDWgProp[strToXlate];
                        if (str1 == null)
                        {
                            if (translationMode == TranslationModes.Warn) return "STRING NOT TRANSLATED";
                            return strToXlate;
                        }
                        else
                            return str1;
                    }
                    else if (dic.ContainsKey(strToXlate))
                    {
                        str1 = dic[strToXlate];
                        if (str1 == null)
                        {
                            if (translationMode == TranslationModes.Warn) return "STRING NOT TRANSLATED";
                            return strToXlate;
                        }
                        else
                            return str1;
                    }
                }
                else
                {
                    // Any other caller, and a call with no caller, consults only the general
                    // dictionary.
                    if (dic.ContainsKey(strToXlate))
                    {
                        str1 = dic[strToXlate];
                        if (str1 == null)
                        {
                            if (translationMode == TranslationModes.Warn) return "STRING NOT TRANSLATED";
                            return strToXlate;
                        }
                        else
                            return str1;
                    }
                }
            }
            else
            {
                if (dic.ContainsKey(strToXlate))
                {
                    str1 = dic[strToXlate];
                    if (str1 == null)
                    {
                        if (translationMode == TranslationModes.Warn) return "STRING NOT TRANSLATED";
                        return strToXlate;
                    }
                    else
                        return str1;
                }
            }

            //otherwise do a seek
            string KeyString = null;
            KeyString = strToXlate;

            bool Found = false;
            stringTable.First();

           

            // Builds the Find expression and doubles single quotes so they survive inside the
            // quoted literal. For example, It's becomes KeyString:'It''s'.
            string s = "KeyString:'" + (KeyString == null ? null : KeyString.Replace("'", "''")) + "'";
            try
            {

                // Seeks through the "Strings" index. Any exception is swallowed and leaves Found
                // false, so the text is then inserted as new.
                if (stringTable.Find(s, "Strings", false, false))
                {
                    Found = true;
                    // A found row's empty culture cell becomes null, so it is handled as
                    // untranslated below. A missing value leaves str1 null as well.
                    if (((IVistaDBValue)stringTable.CurrentRow[ci.TwoLetterISOLanguageName]).Value != null)
                    {
                        str1 = String.IsNullOrEmpty(((IVistaDBValue)stringTable.CurrentRow[ci.TwoLetterISOLanguageName]).Value.ToString()) ? null : ((IVistaDBValue) stringTable.CurrentRow[ci.TwoLetterISOLanguageName]).Value.ToString();
                    }
                    
                }
            }
            catch { }

            //If not, add it
            if (!Found)
            {
               
                // Empty text is returned as is and never stored.
                if (strToXlate == string.Empty) return string.Empty;
                // The new row gets the "en" text, the culture column if the table has one, the key
                // and the caller. It is written to the table only when Post succeeds.
                stringTable.Insert();
                stringTable.PutString("en", strToXlate);
               
                // The new row starts with the source text in the current language column too, so a
                // rebuild returns it unchanged until someone translates it. A culture with no column
                // of its own gets only the "en" text.
                if (ci != null && DoesColumnExist(ref languagesDB, "StringTable", ci.TwoLetterISOLanguageName)) stringTable.PutString(ci.TwoLetterISOLanguageName, strToXlate);
                
                stringTable.PutString("Keystring", KeyString);
                stringTable.PutString("CalledBy", Caller);
                
                try
                {
                    // A failed Post is ignored, so the row may be missing from the table while
                    // still being cached below.
                    stringTable.Post();
                }
                catch { }

                // Only text that appears in neither dictionary reaches this point, so Add does not
                // collide here. str1 is still null, so the text is cached as untranslated. This
                // call returns the source text even in Warn mode, but later calls in Warn mode get
                // "STRING NOT TRANSLATED". New text from a drawing-properties caller goes into dic
                // until a rebuild moves it by CalledBy.
                dic.Add(strToXlate, str1);
                str1 = strToXlate;
            }
            
            // Reached when the row was found but holds no text for this culture.
            if (str1 == null)
            {
                if (translationMode == TranslationModes.Warn) return "STRING NOT TRANSLATED";
                return strToXlate;
            }
            return str1;
        }
        /// <summary>
        /// Uses the full type name of the method that called this overload (stack frame 1) as
        /// Caller, and leaves the culture null so the current UI culture applies. For example, a
        /// call from wcGridLocalizer.GetLocalizedString records
        /// "AldaVio.Translation.wcGridLocalizer".
        /// </summary>
        public static string TR (string strToXlate)
        {
            if (xlate.TranslationMode == TranslationModes.Bypass) return strToXlate; //English  
            
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("fr");   

            ci = null;
           

            StackTrace stackTrace = new StackTrace();           // get call stack
            StackFrame stackFrame = stackTrace.GetFrame(1);   // get calling method name
            MethodBase methodBase = stackFrame.GetMethod();

            return (TR(strToXlate, ci, methodBase.DeclaringType.FullName.ToString()));

        }

        /// <summary>
        /// fOrUc must be a Form or a UserControl. Anything else leaves cc null, and the foreach
        /// then throws NullReferenceException. Only a Form's own caption is translated, with the
        /// caller key made of the calling type plus ".Text". Keys are prefixed with the type of the
        /// method that called xLateForm.
        /// </summary>
        public static void xLateForm(object fOrUc)
        {
            if (xlate.TranslationMode == TranslationModes.Bypass) return; //English

            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("fr");

            ci = null;
           
            StackTrace stackTrace = new StackTrace();           // get call stack
            StackFrame stackFrame = stackTrace.GetFrame(1);   // get calling method name
            MethodBase methodBase = stackFrame.GetMethod();

            
            System.Windows.Forms.Control.ControlCollection cc = null;
            if (fOrUc is System.Windows.Forms.Form)
            {
                System.Windows.Forms.Form f = (System.Windows.Forms.Form)fOrUc;
                f.Text = TR(f.Text.ToString(), ci, methodBase.DeclaringType.FullName.ToString() + ".Text");
                cc = f.Controls;

            }
            else
               if (fOrUc is System.Windows.Forms.UserControl)
            {
                System.Windows.Forms.UserControl f = (System.Windows.Forms.UserControl)fOrUc;
                cc = f.Controls;
            }

           
            foreach (Control c in cc)
            {
                Console.WriteLine(c.GetType().ToString());

                // xLateChildren also translates the container itself, so only a control without
                // children is translated here.
                if (c.HasChildren) xLateChildren(c, ci, methodBase);
                else
                {
                    // A control without children still gets its grid columns and layout items
                    // translated before its own Text.
                    xLateGridColumns(ci, methodBase, c);

                    if (c is LayoutControl)
                    {
                        xLateLayoutControl(ci, methodBase, c);
                    }

                    // The caller key joins the calling type, the control name and ".Text". For
                    // example, type A.B and control okButton give "A.B.okButton.Text".
                    c.Text = TR(c.Text.ToString(), ci, methodBase.DeclaringType.FullName.ToString() + "." + c.Name.ToString() + ".Text");
                }

                
                    // Runs for every top-level control, container or not. xLateChildren does not
                    // call it, so nested controls keep their super tips as they are.
                    xLateSuperTip(ci, methodBase, c);

                // Processes pending window messages after each top-level control.
                Application.DoEvents();
            }
        }

       

        /// <summary>
        /// Handles GridView, CardView and LayoutView columns; other view types are left alone. An
        /// empty Caption uses the FieldName as the source text, and the result is stored into
        /// Caption. All columns of one grid share the caller key "gridName.ColumnCaption", not one
        /// key per column.
        /// </summary>
        private static void xLateGridColumns(System.Globalization.CultureInfo ci, MethodBase method, Control c)
        {
            if (c is DevExpress.XtraGrid.GridControl)
            {
                DevExpress.XtraGrid.GridControl gc = (DevExpress.XtraGrid.GridControl)c;

                foreach (BaseView bv in gc.ViewCollection)
                {


                    if (bv is GridView)
                    {
                        GridView gv = (GridView)bv;

                        foreach (GridColumn grdC in gv.Columns)
                        {

                            grdC.Caption = TR(String.IsNullOrEmpty(grdC.Caption) ? grdC.FieldName : grdC.Caption, ci, method.DeclaringType.FullName.ToString() + "." + c.Name.ToString() + ".ColumnCaption");

                        }
                    }
                    else if (bv is CardView)
                    {
                        CardView gv = (CardView)bv;

                        foreach (GridColumn grdC in gv.Columns)
                        {
                            grdC.Caption = TR(String.IsNullOrEmpty(grdC.Caption) ? grdC.FieldName : grdC.Caption, ci, method.DeclaringType.FullName.ToString() + "." + c.Name.ToString() + ".ColumnCaption");
                        }
                    }
                    else if (bv is LayoutView)
                    {
                        LayoutView gv = (LayoutView)bv;

                        foreach (GridColumn grdC in gv.Columns)
                        {
                            grdC.Caption = TR(String.IsNullOrEmpty(grdC.Caption) ? grdC.FieldName : grdC.Caption, ci, method.DeclaringType.FullName.ToString() + "." + c.Name.ToString() + ".ColumnCaption");
                        }
                    }

                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Walks depth-first and translates children before their parent. A WebBrowser's own Text
        /// is never set, and the grid and layout steps are skipped for it. xLateLayoutControl does
        /// its own type check, so calling it for every control is harmless.
        /// </summary>
        private static void xLateChildren(Control c, System.Globalization.CultureInfo ci, MethodBase method)
        {
            if (c.HasChildren)
            {
                foreach (System.Windows.Forms.Control cc in c.Controls )
               
                {
                    Console.WriteLine(cc.GetType().ToString());
                    xLateChildren(cc, ci, method);
                    Application.DoEvents();
                }
            }

            if (c is WebBrowser) return;

            c.Text = TR(c.Text.ToString(), ci, method.DeclaringType.FullName.ToString() + "." + c.Name.ToString() + ".Text");

            xLateGridColumns(ci, method, c);
                
            xLateLayoutControl(ci, method, c);
        }

        /// <summary>
        /// Reads and writes a public property named Caption through reflection and skips controls
        /// without one. A Caption that is not a string makes the cast throw InvalidCastException.
        /// </summary>
        private static void xLateCaption(System.Globalization.CultureInfo ci, MethodBase method, Control c)
        {
            PropertyInfo pi = null;
            pi = c.GetType().GetProperty("Caption");
            if (pi != null)
            {
                object[] args_temp = null;
                object val = pi.GetValue(c, args_temp);
                string CaptionVal = (string)val;

                string strval = TR(CaptionVal, ci, method.DeclaringType.FullName.ToString() + "." + c.Name.ToString() + ".Caption");
                pi.SetValue(c, strval, null);
            }
        }

        /// <summary>
        /// Separator items are skipped. An exception on any item ends the loop silently, so the
        /// items after it stay untranslated.
        /// </summary>
        private static void xLateSuperTip(System.Globalization.CultureInfo ci, MethodBase method, BarItem c)
        {
            if (c.SuperTip != null)
            {
                try
                {
                    foreach (DevExpress.Utils.BaseToolTipItem item in c.SuperTip.Items)
                    {
                        if (item is DevExpress.Utils.ToolTipSeparatorItem) continue;
                        if (item is DevExpress.Utils.ToolTipItem)
                        {
                            DevExpress.Utils.ToolTipItem ditem = (DevExpress.Utils.ToolTipItem)item;
                            ditem.Text = TR(ditem.Text, ci, method.DeclaringType.FullName.ToString() + "." + c.Name.ToString() + ".SuperTipItemText");
                        }
                    }
                }
                catch
                { }
            }
        }


        /// <summary>
        /// Only DevExpress BaseControl instances carry a SuperTip here. Items that are not
        /// ToolTipItem, such as separators, are skipped by the as-cast.
        /// </summary>
        private static void xLateSuperTip(System.Globalization.CultureInfo ci, MethodBase method, Control c)
        {
            if (c is DevExpress.XtraEditors.BaseControl)
            {
                DevExpress.XtraEditors.BaseControl bc = (DevExpress.XtraEditors.BaseControl)c;
                if (bc.SuperTip != null)
                {
                    foreach (DevExpress.Utils.BaseToolTipItem baseItem in bc.SuperTip.Items)
                    {
                        DevExpress.Utils.ToolTipItem item = baseItem as DevExpress.Utils.ToolTipItem;
                        if (item == null) continue;
                        item.Text = TR(item.Text, ci, method.DeclaringType.FullName.ToString() + "." + c.Name.ToString() + ".SuperTipItemText");
                    }
                }
            }
        }

        /// <summary>
        /// Every element of Items is cast to BaseLayoutItem, and only items whose text is visible
        /// are translated. The key uses the item's own name, not the layout control's name.
        /// </summary>
        private static void xLateLayoutControl(System.Globalization.CultureInfo ci,
            MethodBase method, Control c)
        {
            if (!(c is LayoutControl)) return;

            LayoutControl lc = (LayoutControl)c;
            foreach (Object o in lc.Items)
            {
                BaseLayoutItem bli = (BaseLayoutItem)o;
                if (bli.TextVisible) bli.Text = TR(bli.Text.ToString(), ci, method.DeclaringType.FullName.ToString() + "." + bli.Name.ToString() + ".Text");
            }
        }

        /// <summary>
        /// Shows an error message to the user; the callers pass the text already translated (or as is).
        /// </summary>
        public static void Error(IWin32Window owner, string message)
        {
            // The dialog title is always looked up with xlate's own type name as caller, whoever
            // calls Error.
            MessageBox.Show(owner, message, TR("Error", null, typeof(xlate).FullName), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Captures the type of the method that called it as the key prefix, then delegates to the
        /// overload below.
        /// </summary>
        public static void xLateBarManager(BarManager bm)
        {
            if (xlate.TranslationMode == TranslationModes.Bypass) return;

            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("fr");

            ci = null;
           
            StackTrace stackTrace = new StackTrace();           // get call stack
            StackFrame stackFrame = stackTrace.GetFrame(1);   // get calling method name
            MethodBase methodBase = stackFrame.GetMethod();

            xLateBarManager(bm, ci, methodBase);
        }

        public static void xLateBarManager(BarManager bm, System.Globalization.CultureInfo ci, MethodBase method)
        {
            if (xlate.TranslationMode == TranslationModes.Bypass) return;
            foreach (Bar b in bm.Bars)
            {
                Application.DoEvents();
                // The source text is the bar's BarName, not its current Text. The same goes for
                // links, whose Caption is built from the item's Name. So rerunning the walk starts
                // again from those names rather than translating already-translated text.
                b.Text = TR(b.BarName, ci, method.DeclaringType.FullName.ToString() + "." + b.BarName.ToString() + ".BarNameText");
                foreach (BarItemLink bil in b.ItemLinks)
                {
                    bil.Caption = TR(bil.Item.Name, ci, method.DeclaringType.FullName.ToString() + "." + bil.Item.Name.ToString() + ".BarItemCaption");
                    xLateBarItem(bil.Item, ci, method);
                }
            }
        }

        /// <summary>
        /// Recurses through sub-menu links with the same name-based captions, then translates the
        /// item's super tip. Items that are not BarSubItem only get the super tip step.
        /// </summary>
        private static void xLateBarItem(BarItem bi, System.Globalization.CultureInfo ci, MethodBase method)
        {
            if (bi is BarSubItem)
            {
                BarSubItem bsi = (BarSubItem)bi;
                foreach (BarItemLink bil in bsi.ItemLinks)
                {
                    Application.DoEvents();
                    bil.Caption = TR(bil.Item.Name, ci, method.DeclaringType.FullName.ToString() + "." + bil.Item.Name.ToString() + ".BarItemCaption");
                    xLateBarItem(bil.Item, ci, method);
                }
            }

            xLateSuperTip(ci, method, bi);

        }
    }
}
