/*
 * Gathers the command-related helpers of the Commands class: writing the command table to text
 * files, finding a command by any of its names, building command entries from the class's public
 * static methods by reflection, and small UI actions. GetCommandInfos, Help and
 * GetCommandInfoByNameOrShortCut all read the CommandInfos collection. MergeCommands adds one
 * entry per public static method of AldaVio.Commands to a given list and sorts it. The static
 * command methods take a Workspace and reach the main window through ws.MainForm, which they cast
 * to frmMain to toggle docking panels or use as the parent of child forms. The launchers for
 * sample drawings and UCS documents fall back to a file dialog and store the picked path in the
 * application settings before starting it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.CommonPaths;
using AldaVio.Translation;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class Commands
    {
        /// <summary>
        /// GetCommandInfos
        /// </summary>
        /// <remarks>
        /// This method writes all commands with their shortcut, names, alternative name, class and method to a list file in the application folder
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool GetCommandInfos()
        {
            // The list goes to CommandList.txt in the folder from Paths.AppDir(), and the
            // StreamWriter path constructor overwrites any earlier copy.
            string Path = string.Format(@"{0}\CommandList.txt", Paths.AppDir());
            // The writer is created before the try, so a failure to open or create the file
            // propagates to the caller instead of returning false; the using block still disposes
            // the writer on every path out.
            using (StreamWriter file = new StreamWriter(Path))
            {
                try
                {
                    file.WriteLine(@"#Aldavio Command List for: IsExposeable Check");
                    file.WriteLine(@"#Every Not IsExposeable Command must be moved to Exclude Commands Here");
                    file.WriteLine();

                    // Both section headers get the same column line, and the per-command rows
                    // follow the exclude section, with CommandLongName filling both name columns.
                    file.WriteLine(@"[CommandList]");
                    file.WriteLine(@"ShortCut,CommandName,LongName,CommandAlt,NameSpaceAndClass.MethodName,CtrlKey,Shift");
                    file.WriteLine();

                    file.WriteLine(@"[ExcludeCommandList]");
                    file.WriteLine(@"ShortCut,CommandName,LongName,CommandAlt,NameSpaceAndClass.MethodName,CtrlKey,Shift");
                    file.WriteLine();

                    foreach (var item in CommandInfos)
                    {
                        // string.Format writes null fields as empty text, so a command without a
                        // shortcut starts its row with a comma.
                        file.WriteLine(@"{0},{1},{2},{3},{4}.{5}", item.ShortCut, item.CommandLongName, item.CommandLongName, item.CommandAlt, item.NameSpaceAndClass, item.MethodName);
                    }
                    file.Close();
                }
                catch (Exception)
                {
                    // Any write error yields false; Close flushes the rows already written, so the
                    // file can be left partly filled.
                    file.Close();
                    return false;
                }
            }

            // True means every row was written without an exception.
            return true;
        }


        /// <summary>
        /// Help
        /// </summary>
        /// <remarks>
        /// This method writes a help entry for every command method to a text file in the application folder
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool Help()
        {
            // Like the command list, CommandHelp.txt is recreated in the application folder on
            // each call.
            string Path = string.Format(@"{0}\CommandHelp.txt", Paths.AppDir());
            using (StreamWriter file = new StreamWriter(Path))
            {
                try
                {
                    file.WriteLine(@"#Aldavio Advisory List for: EXPOSE/CTRL/SHIFT");
                    file.WriteLine();

                    // Each entry is keyed by MethodName only and followed by an empty description
                    // and a separator, so entries that share a method name appear more than once.
                    foreach (var item in CommandInfos)
                    {
                        file.WriteLine(@"#Command: " + item.MethodName);
                        file.WriteLine(@"#Description:");
                        file.WriteLine(@"#----------");
                    }
                    file.WriteLine();
                    file.Close();
                }
                catch (Exception)
                {
                    file.Close();
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// GetCommandInfoByNameOrShortCut
        /// </summary>
        /// <param name="commandName">The commandName for retrieving the info</param>
        /// <returns>Command Info Object</returns>
        /// <remarks>
        /// This method find a command by its long name, shortcut, alternative name or method name, and returns the CommandInfo object fot it.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandInfo GetCommandInfoByNameOrShortCut(string commandName)
        {
            // The list is walked once and the first item that matches on any field wins, so the
            // field order below ranks fields within one item only. For example, if an earlier item
            // has ShortCut "L" and a later one has long name "L", the input "l" returns the
            // earlier item.
            foreach (CommandInfo item in this.CommandInfos)
            {
                // Items with no long name, alternative name or shortcut are skipped even when
                // their MethodName would match, so such a command cannot be found here.
                if (item.CommandLongName == null && item.CommandAlt == null && item.ShortCut == null)
                {
                    continue;
                }
                // Matching is case-insensitive through ToLower on both sides; a null commandName
                // throws NullReferenceException as soon as any compared field is non-empty.
                if (!string.IsNullOrEmpty(item.CommandLongName) && item.CommandLongName.ToLower() == commandName.ToLower()) // first priority
                {
                    return item;
                }
                if (!string.IsNullOrEmpty(item.ShortCut) && (item.ShortCut.ToLower() == commandName.ToLower())) // shortcut matches
                {
                    return item;
                }
                if (!string.IsNullOrEmpty(item.CommandAlt) && (item.CommandAlt.ToLower() == commandName.ToLower()))
                {
                    return item;
                }
                if (!string.IsNullOrEmpty(item.MethodName) && (item.MethodName.ToLower() == commandName.ToLower())) // then methodname matches
                {
                    return item;
                }
            }
            // Null means no item matched, and callers must handle it.
            return null;
        }


        /// <summary>
        /// It MergeList of Methods into CommandInfoCollection.
        /// </summary>
        /// <param name="commandInfosToMerge">List of commands to merge.</param>
        /// <returns>List of CommandInfo.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<CommandInfo> MergeCommands(List<CommandInfo> commandInfosToMerge)
        {
            // The reflection lookup depends on this fully qualified class name; if the name
            // changes, GetType returns null and the next call throws.
            string nameSpaceAndClass = "AldaVio.Commands";
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // GetMethods without binding flags returns public methods only, both instance and
            // static and including inherited ones; the check below keeps the static ones.
            MethodInfo[] methodInfos = executingAssembly.GetType(nameSpaceAndClass).GetMethods();
            for (int i = 0; i < methodInfos.Length; i++)
            {
                MethodInfo methodInfo = methodInfos[i];
                if (methodInfo.IsStatic && methodInfo.IsPublic)
                {
                    // A MethodInfo always reports MemberTypes.Method, so this test passes for
                    // every static public method that reaches it.
                    if (methodInfo.MemberType == MemberTypes.Method)
                    {
                        // The method name is used for both constructor arguments of the new entry.
                        CommandInfo commandInfo = new CommandInfo(methodInfo.Name, methodInfo.Name);
                        // Duplicate detection relies on CommandInfo's equality, so for overloads
                        // of one static method it decides whether the second entry is skipped.
                        if (!commandInfosToMerge.Contains(commandInfo))
                        {
                            commandInfosToMerge.Add(commandInfo);
                        }
                    }
                }
            }

            // The list passed in is changed in place, sorted by CommandInfoComparer and returned
            // as the same instance.
            CommandInfoComparer comparer = new CommandInfoComparer();
            commandInfosToMerge.Sort(comparer);
            return commandInfosToMerge;
        }

        /// <summary>
        /// Toggles the Project Explorer visibility
        /// </summary>
        /// <param name="ws">The workspace object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ToggleProjectExplorer(Workspace ws)
        {
            ((frmMain)ws.MainForm).dockPanel1.Visible = !((frmMain)ws.MainForm).dockPanel1.Visible;
        }

        /// <summary>
        /// Toggles the Drawing Properites visibility
        /// </summary>
        /// <param name="ws">The workspace object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ToggleDrawingProperites(Workspace ws)
        {
            ((frmMain)ws.MainForm).dockPanel2.Visible = !((frmMain)ws.MainForm).dockPanel2.Visible;
        }

        /// <summary>
        /// Toggles the DrawCables visibility
        /// </summary>
        /// <param name="ws">The workspace object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ToggleDrawCables(Workspace ws)
        {
            ((frmMain)ws.MainForm).dockPanel4.Visible = !((frmMain)ws.MainForm).dockPanel4.Visible;
        }

        /// <summary>
        /// Toggles the Command Line visibility
        /// </summary>
        /// <param name="ws">The workspace object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ToggleCommandLine(Workspace ws)
        {
            ((frmMain)ws.MainForm).dockPanel3.Visible = !((frmMain)ws.MainForm).dockPanel3.Visible;
        }

        /// <summary>
        /// ShowStartPage
        /// </summary>
        /// <param name="ws">The workspace object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowStartPage(Workspace ws)
        {
            frmStartUp startUp;

            startUp = new frmStartUp(ws);
            // Making the start page an MDI child requires ws.MainForm to be an MDI container, or
            // WinForms rejects the assignment.
            startUp.MdiParent = (Form)ws.MainForm;
            // Show is non-modal, and each call opens another start page.
            startUp.Show();
        }

        /// <summary>
        /// Comand for Opening DrawIDE
        /// </summary>
        /// <param name="ws">The workspace object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowIDE(Workspace ws)
        {
            string openDwg;
            bool isValidFilePath = false;

            OpenFileDialog ofd;
            // The sample folder path is built from the workspace's application data directory.
            openDwg = ws.GetApplicationDataDirectory() + @"\Sample Drawings";
            if (!string.IsNullOrEmpty(openDwg) && Directory.Exists(openDwg))
            {
                isValidFilePath = true;
            }
            if (isValidFilePath == true)
            {
                // Process.Start hands the folder path to the shell, which opens it in the file
                // browser.
                Process.Start(openDwg);
            }
            else
            {
                string question = xlate.TR("Do you want to load file in the editor mode?");
                // Only Yes continues; No, Cancel and closing the box all return without any
                // action.
                if (XtraMessageBox.Show(ws.MainForm, question, xlate.TR("Question?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.RestoreDirectory = true;
                ofd.Filter = "VDML Files (*.vdml)|*.vdml";
                // Only Cancel ends the command; any other result goes on with the selected file.
                if (ofd.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                // The chosen path is saved under DrawingCADFilePath before launch, so it is kept
                // even if starting the file fails.
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "DrawingCADFilePath", ofd.FileName);
                Process.Start(ofd.FileName);
            }
        }

        /// <summary>
        /// Starts the fixed UCS Document.ucx under the application data directory with FilePath as
        /// its arguments. If that file is absent, it asks the user, launches a picked file and
        /// stores its path as DrawingUCSFilePath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowUCSEditor(Workspace ws, string FilePath)
        {
            string openUCS;
            bool isValidFilePath = false;

            openUCS = ws.GetApplicationDataDirectory() + "\\AldaVio\\UCS files" + "\\UCS Document.ucx";
            if (!string.IsNullOrEmpty(openUCS) && File.Exists(openUCS))
            {
                isValidFilePath = true;
            }

            OpenFileDialog ofd;
            if (isValidFilePath)
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = openUCS;
                // FilePath is used only in this branch; the dialog branch launches the picked file
                // without it.
                proc.StartInfo.Arguments = FilePath;
                proc.Start();
            }
            else
            {
                string msg = xlate.TR("Do you want to load UZS/UCS file?");
                if (MessageBox.Show(ws.MainForm, msg, xlate.TR("Question?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.RestoreDirectory = true;
                // The dialog filter comes from Paths.Shape3FileOpenFilter.
                ofd.Filter = Paths.Shape3FileOpenFilter();


                if (ofd.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "DrawingUCSFilePath", ofd.FileName);
                Process.Start(ofd.FileName);
            }
        }


        /// <summary>
        /// Script
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Script()
        {
            // The form is bound to this instance's activeWorkspace, not to the ws passed to the
            // static overload, and it is shown non-modally, so several scripting windows can be
            // open at once.
            frmScripting frmScripting = new frmScripting(activeWorkspace);
            frmScripting.Show();
        }

        /// <summary>
        /// Script
        /// </summary>
        /// <param name="ws">The workspace object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Script(Workspace ws)
        {
            ((Commands)ws.Commands).Script();
        }

        /// <summary>
        /// ShowPluginManager
        /// </summary>
        /// <param name="ws">The workspace object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowPluginManager(Workspace ws)
        {
            // ShowDialog makes the plugin manager modal, so this command returns only after it is
            // closed.
            PluginManager pm = new PluginManager(ws);
            pm.ShowDialog();
        }
    }
}
