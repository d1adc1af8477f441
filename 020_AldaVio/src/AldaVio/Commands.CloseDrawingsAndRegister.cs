/*
 * Holds the workspace commands that activate a viewport, close drawings, open the named paths
 * grid, scan or recover cables, pack, unpack and check in projects, and exit, plus the registry of
 * command-line commands. Most commands take the Workspace and first check for an active project or
 * drawing, then either change the drawing state directly or open a form that does the work. Cable
 * commands hook a Utilities object's progress and message events to this class's handlers for the
 * length of one call. The command list is loaded from a per-user settings file by
 * ParseCommandFile, changed by the register and unregister methods, and written back by
 * SaveCommandInfos.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtility;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using WinMsgMannager;
using AldaVio.Delegates;
using AldaVio.Plugins;

namespace AldaVio
{
    public partial class Commands
    {
        /// <summary>
        /// List of commands registered by the applicaiton and its plugins
        /// </summary>
        private List<CommandInfo> commandInfos;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ActivateViewport(Workspace ws)
        {
            vdViewport vp = null;
            vdFigure fg;
            gPoint ip;

            if (!IsActiveDrawing(ws, true)) return;
            // The layout name is lowercased before it is compared with a string-table value, so a
            // layout whose name differs from it only in case is also refused with a message.
            if (ws.ActiveDrawing.ActiveLayOut.Name.ToLower() == StringProtection.StringTable.Get(139120))
            {
                System.Windows.Forms.MessageBox.Show(StringProtection.StringTable.Get(139134));
                return;
            }
            ws.ActiveDrawing.Prompt(StringProtection.StringTable.Get(139210));

            // ask for selecting a viewport
            if (ws.ActiveDrawing.ActionUtility.getUserEntity(out fg, out ip) != StatusCode.Normal)
                return;

            // Only a picked viewport is used; any other picked figure gives null here and leaves
            // the active viewport unchanged.
            vp = fg as vdViewport;
            // A picked viewport becomes the layout's active one.
            if (null != vp)
                ws.ActiveDrawing.ActiveLayOut.ActiveViewPort = vp;

            // Clears the prompt shown at the start once the pick has been handled.
            ws.ActiveDrawing.Prompt("");
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CloseAllDrawings(Workspace ws)
        {
            Form[] drawings;
            frmDraw fd;
            int i;

            // MdiChildren returns a new array, so closing forms inside the loop does not change
            // the array being walked.
            drawings = ws.MainForm.MdiChildren;

            for (i = 0; i < drawings.Length; i++)
            {
                // MDI children of other form types stay open.
                if (!(drawings[i] is frmDraw)) continue;
                fd = (frmDraw)drawings[i];
                // QuickQuit is set before Close so the form sees it while it closes.
                fd.QuickQuit = true;
                fd.Close();
            }
            // close name paths grid if opened
            ws.MainForm.NamedPathsGrid.Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CloseDrawing(Workspace ws)
        {
            // Does nothing when there is no active drawing.
            if (null == ws.ActiveDrawing) return;

            // The cast throws if the action control is not hosted in a frmDraw; the null check only
            // covers a missing form.
            frmDraw fd = (frmDraw)ws.ActiveDrawing.ActionControl.FindForm();
            if (null == fd) return;
            fd.Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowNamedPathsGrid(Workspace ws)
        {
            frmNamedPathsGrid fnpg;

            if (!IsActiveProject(ws, true)) return;

            fnpg = new frmNamedPathsGrid(ws);
            fnpg.Show(ws.MainForm);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ScanDrawingsForCables(Workspace ws)
        {
            if (!IsActiveProject(ws, true)) return;

            Utilities u = new Utilities(ws);
            //adding event handler to display progress
            u.Progress += new ProgressHandler(ws.Commands.util_Progress);
            //adding event handler for messenger
            u.SBMessage += new WCGenericEventHandler(ws.Commands.util_SBMessage);
            u.ScanDrawingsForCables();
            // The history line is added only after the scan returns.
            ws.MainForm.CommandLine.AppendHistory(StringProtection.StringTable.Get(139244));
            u.SBMessage -= new WCGenericEventHandler(ws.Commands.util_SBMessage);
            u.Progress -= new ProgressHandler(ws.Commands.util_Progress);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RecoverCablesFromDB(Workspace ws)
        {
            if (!IsActiveProject(ws, true)) return;
            // Both a project and a drawing are required, because the recovered cables are written
            // into the active drawing.
            if (!IsActiveDrawing(ws, true)) return;

            Utilities u = new Utilities(ws);

            //adding event handler to display progress
            u.Progress += new ProgressHandler(ws.Commands.util_Progress);
            //adding event handler for messenger
            u.SBMessage += new WCGenericEventHandler(ws.Commands.util_SBMessage);

            u.RecoverCablesFromDatabseIntoDrawing(ws.ActiveDrawing);
            u.Progress -= new ProgressHandler(ws.Commands.util_Progress);
            u.SBMessage -= new WCGenericEventHandler(ws.Commands.util_SBMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CheckInProject(Workspace ws)
        {
            if (!IsActiveProject(ws, true)) return;

            using (frmUnPack cip = new frmUnPack(ws))
            {
                // Check-in reuses the unpack form; IsCheckIn is set before ShowDialog so the form
                // opens in that mode.
                cip.IsCheckIn = true;

                cip.ShowDialog();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Exit(Workspace ws)
        {
            // The workspace is disposed before the application is told to exit.
            ws.Dispose();
            Application.Exit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PackUp(Workspace ws)
        {
            if (!IsActiveProject(ws, true)) return;
            using (frmPackUp fpu = new frmPackUp(ws))
                fpu.ShowDialog();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UnPack(Workspace ws)
        {
            // Unpacking is refused while a project is active; false is passed for the second
            // argument here, unlike the other commands, which pass true.
            if (IsActiveProject(ws, false))
            {
                System.Windows.Forms.MessageBox.Show(StringProtection.StringTable.Get(139292));

                return;
            }

            using (frmUnPack fup = new frmUnPack(ws))
            {
                fup.IsCheckIn = false;
                fup.ShowDialog();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ParseCommandFile()
        {
            string commandsFile;
            // The file path is built by formatting a string-table value with the user settings
            // folder; SaveCommandInfos builds the same path, so both use one file.
            commandsFile = String.Format(StringProtection.StringTable.Get(139380), ApplicationPaths.GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix));

            //Init
            commandInfos = new System.Collections.Generic.List<CommandInfo>();
            //Let's read the commands file

            try
            {
                using (StreamReader sr = new StreamReader(commandsFile))
                {
                    String line;
                    String[] fields = null;
                    CommandInfo ci;


                    while (null != (line = sr.ReadLine()))
                    {
                        // Blank lines and lines starting with a string-table prefix are skipped.
                        if (String.IsNullOrEmpty(line) || line.StartsWith(StringProtection.StringTable.Get(139420)))
                            continue;
                        // Skips a line with no comma, and also one whose first character is a
                        // comma (index 0).
                        if (line.IndexOf(',') <= 0) continue;

                        fields = line.Split(',');
                        // A line must split into exactly six parts: "a,b,c,d,e,f" gives 6 and is
                        // kept, while a seventh comma gives 7 and the line is dropped.
                        if (fields.Length != 6)
                        {
                            fields = null;
                            continue;
                        }

                        // The whole line, not the split fields, is passed to CommandInfo, which
                        // does its own parsing.
                        ci = new CommandInfo(line);
                        commandInfos.Add(ci);
                    }

                    //close the file
                    sr.Close();

                }
                // True even when the file held no usable lines; any exception, such as a missing
                // file, gives false.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the command list back to the file ParseCommandFile reads, in the same six fields.
        /// </summary>
        public bool SaveCommandInfos()
        {
            string commandsFile = String.Format(StringProtection.StringTable.Get(139380), ApplicationPaths.GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix));
            // The names as saved (a shortcut or alternative name set in the settings) are the ones
            // the command line finds from now on.
            OnCommandInfosChanged();
            try
            {
                using (StreamWriter sw = new StreamWriter(commandsFile))
                {
                    foreach (CommandInfo ci in commandInfos)
                        sw.WriteLine(String.Join(",", new string[] { ci.CommandLongName, ci.CommandAlt, ci.ShortCut, ci.Assembly, ci.NameSpaceAndClass, ci.MethodName }));
                }
                return true;
            }
            catch (Exception)
            {
                // Any write failure is reported as false; OnCommandInfosChanged has already been
                // raised by then.
                return false;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that add or remove through it change the
        /// registry directly.
        /// </summary>
        public List<CommandInfo> CommandInfos
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return commandInfos; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CommandInfo RegisterCommand(PluginInfo pi)
        {
            CommandInfo ci;

            // Copies the plugin's type, static method, command-line names and assembly into a new
            // CommandInfo.
            ci = new CommandInfo();
            ci.NameSpaceAndClass = pi.Type;
            ci.MethodName = pi.StaticMethodName;
            ci.CommandLongName = pi.CommandLineLongName;
            ci.ShortCut = pi.CommandLineShortName;
            ci.CommandAlt = pi.CommandLineAlt;
            ci.Assembly = pi.Assembly;

            // Contains uses CommandInfo's equality; on a match the new object is returned and the
            // entry already stored is left as it is.
            if (activeWorkspace.Commands.CommandInfos.Contains(ci))
                return ci;

            activeWorkspace.Commands.CommandInfos.Add(ci);
            // The change event is raised only when an entry was actually added.
            activeWorkspace.Commands.OnCommandInfosChanged();

            return ci;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CommandInfo RegisterCommand(CommandInfo ci)
        {
            CommandInfo commandInfo;
            // A command not yet listed is added and returned as given.
            if (activeWorkspace.Commands.CommandInfos.Contains(ci) == false)
            {
                activeWorkspace.Commands.CommandInfos.Add(ci);
                activeWorkspace.Commands.OnCommandInfosChanged();

                return ci;
            }

            // For a duplicate, the stored entry that equals the argument is found and returned, so
            // the caller gets the registered object.
            commandInfo = activeWorkspace.Commands.CommandInfos.Find(delegate(CommandInfo ci1) { return ci.Equals(ci1); });
            // Only non-null Args from the argument overwrite the stored entry's Args.
            if (ci.Args != null)
                commandInfo.Args = ci.Args;

            return commandInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UnRegisterCommand(CommandInfo ci)
        {
            // An unknown command returns early, so no change event is raised when nothing is
            // removed.
            if (false == CommandInfos.Contains(ci)) return;

            CommandInfos.Remove(ci);
            OnCommandInfosChanged();
        }
    }
}
