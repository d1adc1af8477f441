/*
 * Builds the command table and its name lookup, exposes four lock-guarded events around command
 * execution, and holds a few static drawing commands. The constructor needs a fixed order:
 * InitialCommands fills the live list, a detached copy is kept as the defaults, and only then does
 * InitialCommandMap index every name; after any edit to CommandInfos, OnCommandInfosChanged must
 * rebuild that index. fr swaps every insert of one block, in all layouts and in model space, for a
 * new insert of the same block, carrying attribute text across. getCusorSelection and
 * SetUserString are static helpers working on a drawing's named selection and user-string prompt.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Collections.Generic;
using accessibilityType = System.Int32;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtility;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;
using AldaVio.Delegates;
using QWhale.Editor;
using InputBoxes;
using QWhale;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class Commands
    {
        #region Type1
        /// <summary>
        /// Backing delegates for the four events below; each is null until a handler is added.
        /// </summary>
        private WCGenericEventHandler commandRouterError;
        private WCGenericEventHandler message;
        private WCGenericEventHandler beforeCommandExecute;
        private WCGenericEventHandler afterCommandExecute;
        // The command list as first read, kept for restoring the defaults.
        private List<CommandInfo> defaultCommandInfos;
        // Every name a command answers to (long name, alternative, shortcut, method) -> command.
        private Dictionary<string, CommandInfo> commandMap;

        /// <summary>
        /// Subscribing and unsubscribing lock on this instance, so handlers added or removed from
        /// two threads at once are not lost.
        /// </summary>
        public event WCGenericEventHandler CommandRouterError
        {
            add { lock (this) commandRouterError += value; }
            remove { lock (this) commandRouterError -= value; }
        }
        public event WCGenericEventHandler Message
        {
            add { lock (this) message += value; }
            remove { lock (this) message -= value; }
        }
        public event WCGenericEventHandler BeforeCommandExecute
        {
            add { lock (this) beforeCommandExecute += value; }
            remove { lock (this) beforeCommandExecute -= value; }
        }
        /// <summary>
        /// The null check means raising with no subscribers does nothing instead of throwing.
        /// </summary>
        public virtual void OnBeforeCommandExecute(WCGenericEventArgs ea)
        {
            if (this.beforeCommandExecute != null) this.beforeCommandExecute(this, ea);
        }
        public event WCGenericEventHandler AfterCommandExecute
        {
            add { lock (this) afterCommandExecute += value; }
            remove { lock (this) afterCommandExecute -= value; }
        }
        public virtual void OnAfterCommandExecute(WCGenericEventArgs ea)
        {
            if (this.afterCommandExecute != null) this.afterCommandExecute(this, ea);
        }
        #endregion
        /// <summary>
        /// The order matters: the default copy must be taken after InitialCommands has filled the
        /// list, and the map reads CommandInfos, so it must come last.
        /// </summary>
        public Commands(Workspace ws)
        {
            this.activeWorkspace = ws; 
            #region Initial CommandInfos
            InitialCommands();
            // Each entry is a new CommandInfo, so later edits to the live entries do not change
            // these defaults.
            defaultCommandInfos = CopyCommandInfos(this.CommandInfos);
            InitialCommandMap();
            #endregion
        }

        /// <summary>
        /// Fills the command list from the command file, then adds every public static method of
        /// this class that the file does not name.
        /// </summary>
        private void InitialCommands()
        {
            ParseCommandFile();
            commandInfos = MergeCommands(commandInfos);
        }

        /// <summary>
        /// Builds one new CommandInfo per source entry, copying method name, long name, args,
        /// alternative name, shortcut, assembly and namespace-and-class; an empty source gives an
        /// empty list.
        /// </summary>
        private static List<CommandInfo> CopyCommandInfos(List<CommandInfo> source)
        {
            List<CommandInfo> copy = new List<CommandInfo>(source.Count);
            foreach (CommandInfo ci in source)
            {
                CommandInfo c = new CommandInfo(ci.MethodName, ci.CommandLongName, ci.Args);
                c.CommandAlt = ci.CommandAlt;
                c.ShortCut = ci.ShortCut;
                c.Assembly = ci.Assembly;
                c.NameSpaceAndClass = ci.NameSpaceAndClass;
                copy.Add(c);
            }
            return copy;
        }

        /// <summary>
        /// Maps each name of each command to it; where two commands share a name, the first in the
        /// list keeps it.
        /// </summary>
        private void InitialCommandMap()
        {
            // Rebuilt from scratch each time, so names dropped from the list also disappear from
            // the map.
            commandMap = new Dictionary<string, CommandInfo>();
            foreach (CommandInfo ci in CommandInfos)
            {
                // Names are tried long name first, then alternative, shortcut and method. With
                // list [A(long "Line", shortcut "L"), B(long "L")], A claims "L" first and B's
                // long name is skipped. Keys are case-sensitive, so "Line" and "line" are
                // different names.
                foreach (string name in new string[] { ci.CommandLongName, ci.CommandAlt, ci.ShortCut, ci.MethodName })
                {
                    if (!string.IsNullOrEmpty(name) && !commandMap.ContainsKey(name))
                        commandMap.Add(name, ci);
                }
            }
        }

        /// <summary>
        /// The command that answers to this exact name, or null.
        /// </summary>
        public CommandInfo this[string name]
        {
            get
            {
                CommandInfo ci;
                // The null guard is needed because Dictionary throws on a null key.
                if (name != null && commandMap.TryGetValue(name, out ci)) return ci;
                return null;
            }
        }

        /// <summary>
        /// Call this after changing CommandInfos; otherwise the indexer keeps returning the old
        /// commands.
        /// </summary>
        public void OnCommandInfosChanged()
        {
            InitialCommandMap();
        }       
        public void ShowLibrary()
        {
            // Opens modally, so the caller waits until the dialog is closed.
            frmEquipmentLibrary frm = new frmEquipmentLibrary(activeWorkspace);
            frm.ShowDialog();
        }
        public static void fr(Workspace ws)
        {
            // Returns silently when there is no drawing or no block named by the lower-cased
            // TermGroup.
            if (ws.ActiveDrawing == null) return;
            var block = ws.ActiveDrawing.Blocks.FindName(WCSysMrg.Parser.TermGroup.ToLower());
            if (block == null) return;
            // All matching inserts are gathered before any removal, so no entity collection is
            // changed while it is being enumerated.
            List<VectorDraw.Professional.vdFigures.vdInsert> inserts = new List<vdInsert>();
            foreach (vdLayout layout in ws.ActiveDrawing.LayOuts)
                foreach (vdFigure fig in layout.Entities)
                {
                    var ins = fig as vdInsert;
                    if (ins != null && ins.Block.Name == block.Name) inserts.Add(ins);
                }
            foreach (vdFigure fig in ws.ActiveDrawing.Model.Entities)
            {
                var ins = fig as vdInsert;
                if (ins != null && ins.Block.Name == block.Name) inserts.Add(ins);
            }
            // Counts only the inserts for which CmdInsert reported success.
            int n = 0;
            vdSelection tempSelect = ws.ActiveDrawing.Selections.Add("tempSelect");
            foreach (vdLayout layout in ws.ActiveDrawing.LayOuts)
            {
                // Each collected insert found in this layout is removed and reinserted with its
                // old insertion point, scales and rotation.
                foreach (var bm in inserts) if (layout.Entities.FindItem(bm))
                    {
                        layout.Entities.RemoveItem(bm);
                        tempSelect.RemoveAll();
                        if (ws.ActiveDrawing.CommandAction.CmdInsert(block.Name, bm.InsertionPoint, bm.Xscale, bm.Yscale, bm.Rotation))
                        {
                            // The last entry after selecting all is taken as the insert just
                            // created; its attributes receive the old text.
                            tempSelect.Select(VectorDraw.Render.RenderSelect.SelectingMode.All, null);
                            var bmTermbox = tempSelect[tempSelect.Count - 1] as VectorDraw.Professional.vdFigures.vdInsert;
                            foreach (vdAttrib attrib in bm.Attributes)
                            {
                                // Attributes are matched by tag; old tags with no counterpart on
                                // the new insert are ignored.
                                var vda = bmTermbox.Attributes.FindTagName(attrib.TagString);
                                if (vda != null) vda.TextString = attrib.TextString;
                            }
                            n++;
                        }
                    }
            }

            // Model space gets the same remove-and-reinsert treatment as the layouts.
            foreach (vdInsert ins in inserts)
                if (ws.ActiveDrawing.Model.Entities.FindItem(ins))
                {
                    ws.ActiveDrawing.Model.Entities.RemoveItem(ins);
                    tempSelect.RemoveAll();
                    if (ws.ActiveDrawing.CommandAction.CmdInsert(block.Name, ins.InsertionPoint, ins.Xscale, ins.Yscale, ins.Rotation))
                    {
                        tempSelect.Select(VectorDraw.Render.RenderSelect.SelectingMode.All, null);
                        var bmTermbox = tempSelect[tempSelect.Count - 1] as vdInsert;
                        foreach (vdAttrib attrib in ins.Attributes)
                        {
                            var att = bmTermbox.Attributes.FindTagName(attrib.TagString);
                            if (att != null) att.TextString = attrib.TextString;
                        }
                        n++;
                    }
                }
            // One redraw after all replacements, then the total is reported.
            ws.ActiveDrawing.Redraw(true);
            MessageBox.Show(string.Format("{0} terminal boxes replaced.", n.ToString()));
        }
        static vdSelection getCusorSelection(bool checkProcess, vdDocument doc)
        {
            vdSelection sel = null;
            // The selection name joins the layout handle and the viewport handle; with layout
            // handle 12 and no active viewport, it becomes "slt12_".
            var name = string.Format("slt{0}_{1}", doc.ActiveLayOut.Handle.ToString(), doc.ActiveLayOut.ActiveViewPort == null ?
                 "" : doc.ActiveLayOut.ActiveViewPort.Handle.ToString());
            frmDraw frmDraw = (frmDraw)doc.ActionControl.FindForm();
            sel = doc.ActiveLayOut.Document.Selections.FindName(name);
            // A missing selection is created only when checkProcess is true.
            if (checkProcess)
            {
                if (sel == null) sel = doc.ActiveLayOut.Document.Selections.Add(name);
            }
            // Walks backwards so that RemoveAt does not shift entries that have not been checked
            // yet.
            for (int i = sel.Count - 1; i >= 0; i--)
            {
                if (sel[i].Deleted) sel.RemoveAt(i);
            }
            return sel;
        }
        static void SetUserString(Workspace ws, string name,string userString)
        {
            vdDocument doc;
            // Does nothing unless IsActiveDrawing reports an active drawing.
            if(IsActiveDrawing(ws, false))
                 doc= ws.ActiveDrawing; 
            else
                return;
            // Shows the name as the prompt, puts the text into the draw form's user-string input
            // before calling getUserString, then clears the prompt with null.
            doc.Prompt(name);
            doc.SetUserStringText((frmDraw)doc.ActionControl.FindForm(), userString);
            doc.ActionUtility.getUserString();
            doc.Prompt(null);
        }
    }
}
