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
        public event WCGenericEventHandler CommandRouterError
        {
            add { lock (this) DKPGMIOAPLCOLHCFNAOAANKDGONHCDOCACDG += value; }
            remove { lock (this) DKPGMIOAPLCOLHCFNAOAANKDGONHCDOCACDG -= value; }
        }
        public event WCGenericEventHandler Message
        {
            add { lock (this) ILPCNFHBAFDDIADLGCACOBADOHDDPHOCJEKC += value; }
            remove { lock (this) ILPCNFHBAFDDIADLGCACOBADOHDDPHOCJEKC -= value; }
        }
        /// <summary>
        /// Handler add and remove lock on this instance, as every event in this region does, so
        /// subscriptions from several threads do not lose each other.
        /// </summary>
        public event WCGenericEventHandler BeforeCommandExecute
        {
            add { lock (this) JMONLEEPGHLEMAKONAGMMIAHCOKAJDGJCHNO += value; }
            remove { lock (this) JMONLEEPGHLEMAKONAGMMIAHCOKAJDGJCHNO -= value; }
        }
        /// <summary>
        /// Raising does nothing when no handler is attached, so calling this with no listeners is
        /// harmless.
        /// </summary>
        public virtual void OnBeforeCommandExecute(WCGenericEventArgs ea)
        {
            if (this.JMONLEEPGHLEMAKONAGMMIAHCOKAJDGJCHNO != null) this.JMONLEEPGHLEMAKONAGMMIAHCOKAJDGJCHNO(this, ea);
        }
        public event WCGenericEventHandler AfterCommandExecute
        {
            add { lock (this) NLOHMPGNDLEKBOOMMCNLKCCJBMJGMHICCCKG += value; }
            remove { lock (this) NLOHMPGNDLEKBOOMMCNLKCCJBMJGMHICCCKG -= value; }
        }
        public virtual void OnAfterCommandExecute(WCGenericEventArgs ea)
        {
            if (this.NLOHMPGNDLEKBOOMMCNLKCCJBMJGMHICCCKG != null) this.NLOHMPGNDLEKBOOMMCNLKCCJBMJGMHICCCKG(this, ea);
        }
        #endregion
        public Commands(Workspace ws)
        {
            this.activeWorkspace = ws; 
            #region Initial CommandInfos
            // CommandInfos must be filled before it is copied on the next line, and the copy
            // exists before the command map is built.
            InitialCommands();
            DIGBANNEEPLPABCJCKCIPGFDKEOGFBDHKPNB = CopyCommandInfos(this.CommandInfos);
            InitialCommandMap();
            #endregion
        }       
        public void ShowLibrary()
        {
            frmEquipmentLibrary frm = new frmEquipmentLibrary(activeWorkspace);
            frm.ShowDialog();
        }
        /// <summary>
        /// Replaces every insert of the terminal-group block with a fresh insert at the same point,
        /// scale and rotation, and carries the attribute values across by tag name.
        /// </summary>
        public static void fr(Workspace ws)
        {
            if (ws.ActiveDrawing == null) return;
            // The block is looked up by the lower-cased parser name. With no active drawing or no
            // such block, nothing happens and no message is shown.
            var block = ws.ActiveDrawing.Blocks.FindName(WCSysMrg.Parser.TermGroup.ToLower());
            if (block == null) return;
            // All matching inserts are gathered first, from every layout and then the model, so
            // the entity collections are not changed while they are being enumerated.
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
            int n = 0;
            // One working selection is reused for every replacement and is emptied before each
            // insert.
            vdSelection tempSelect = ws.ActiveDrawing.Selections.Add("tempSelect");
            foreach (vdLayout layout in ws.ActiveDrawing.LayOuts)
            {
                foreach (var bm in inserts) if (layout.Entities.FindItem(bm))
                    {
                        ws.ActiveDrawing.Model.Entities.RemoveItem(bm);
                        tempSelect.RemoveAll();
                        if (ws.ActiveDrawing.CommandAction.CmdInsert(block.Name, bm.InsertionPoint, bm.Xscale, bm.Yscale, bm.Rotation))
                        {
                            // The first entry after selecting all is taken as the insert just
                            // created; its attributes receive the old text.
                            tempSelect.Select(VectorDraw.Render.RenderSelect.SelectingMode.All, null);
                            var bmTermbox = tempSelect[0] as VectorDraw.Professional.vdFigures.vdInsert;
                            foreach (vdAttrib attrib in bm.Attributes)
                            {
                                // Attributes are matched by tag string, so a tag present only on
                                // the old insert has no counterpart to receive its value.
                                var vda = bmTermbox.Attributes.FindTagName(attrib.TagString);
                                vda.TextString = attrib.TextString;
                            }
                            // Only inserts whose CmdInsert returned true are counted, so the
                            // reported total can be less than the number found.
                            n++;
                        }
                    }
            }

            // Model-space inserts are handled after the layout pass and go through the same
            // replace-and-copy steps.
            foreach (vdInsert ins in inserts)
                if (ws.ActiveDrawing.Model.Entities.FindItem(ins))
                {
                    ws.ActiveDrawing.Model.Entities.RemoveItem(ins);
                    tempSelect.RemoveAll();
                    if (ws.ActiveDrawing.CommandAction.CmdInsert(block.Name, ins.InsertionPoint, ins.Xscale, ins.Yscale, ins.Rotation))
                    {
                        tempSelect.Select(VectorDraw.Render.RenderSelect.SelectingMode.All, null);
                        var bmTermbox = tempSelect[0] as vdInsert;
                        foreach (vdAttrib attrib in ins.Attributes)
                        {
                            var att = bmTermbox.Attributes.FindTagName(attrib.TagString);
                            att.TextString = attrib.TextString;
                        }
                        n++;
                    }
                }
            ws.ActiveDrawing.Redraw(true);
            MessageBox.Show(string.Format("{0} terminal boxes replaced.", n.ToString()));
        }
        static vdSelection getCusorSelection(bool checkProcess, vdDocument doc)
        {
            vdSelection sel = null;
            // The selection name joins the active layout handle and the active viewport handle;
            // with no viewport the second part is empty.
            var name = "slt{0}_{1}".FormatString(doc.ActiveLayOut.Handle.ToString(), doc.ActiveLayOut.ActiveViewPort == null ?
                 "" : doc.ActiveLayOut.ActiveViewPort.Handle.ToString());
            frmDraw frmDraw = (frmDraw)doc.VdFrmDraw();
            sel = doc.ActiveLayOut.Document.Selections.FindName(name);
            // A missing selection is created only when checkProcess is true.
            if (checkProcess)
            {
                if (sel == null) sel = doc.ActiveLayOut.Document.Selections.Add(name);
            }
            // The loop walks backwards so that RemoveAt does not shift entries it has yet to
            // visit.
            for (int i = sel.Count - 1; i >= 0; i--)
            {
                if (sel[i].Deleted) sel.RemoveAt(i);
            }
            return sel;
        }
        static void SetUserString(Workspace ws, string name,string userString)
        {
            vdDocument doc;
            // Without an active drawing the method returns without prompting.
            if(IsActiveDrawing(ws, false))
                 doc= ws.ActiveDrawing; 
            else
                return;
            // The prompt is shown, the text is preset and the user string is read, in that order;
            // the prompt is then cleared with null.
            doc.Prompt(name);
            doc.SetUserStringText(doc.VdFrmDraw(), userString);
            doc.ActionUtility.getUserString();
            doc.Prompt(null);
        }
    }
}
