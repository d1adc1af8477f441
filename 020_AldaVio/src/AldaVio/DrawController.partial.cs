/*
 * Exposes the active VectorDraw document of the drawing form, picks an unused default drawing name
 * among the MDI child windows, reacts to open and progress events, and keeps one grip selection
 * for each layout and viewport. When a drawing opens, the title and timestamp come from its file
 * name, the standard defaults are applied under a re-entry guard, and point and insert figures are
 * refreshed before the model layout is made active. GetGripSelection finds its selection by a name
 * built from handles and removes deleted entries before returning it.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;

namespace AldaVio
{
    public partial class frmDraw
    {
        // Set by Utilities while it builds into this drawing.
        public bool IsBusy;

        public vdDocument GetDocument()
        {
            return vdScrollableControl1.BaseControl.ActiveDocument;
        }

        public void RefreshDrawing()
        {
            vdScrollableControl1.BaseControl.ActiveDocument.Redraw(true);
        }

        internal string GetDefaultName()
        {
            // The loop has no exit condition and counts up from 1 until no MDI child already uses
            // the name, so with "Drawing 1" and "Drawing 2" open it returns "Drawing 3". It also
            // sets the form title and the document FileName to that name.
            for (int i = 1; ; i++)
            {
                string Name = Translation.xlate.TR("Drawing") + " " + i.ToString();
                if (!TryActivateExistingForm(Name))
                {
                    this.Text = Name;
                    vdScrollableControl1.BaseControl.ActiveDocument.FileName = Name;
                    return Name;
                }
            }
        }

        private bool TryActivateExistingForm(string Name)
        {
            string Name2;
            // Assumes this form is an MDI child, because the names are taken from the parent's
            // children.
            foreach (Form ActiveChildForm in this.MdiParent.MdiChildren)
            {
                // A single trailing "*" is removed before comparing, so "Drawing 1*" still counts
                // as "Drawing 1".
                if (ActiveChildForm.Text.EndsWith("*"))
                    Name2 = ActiveChildForm.Text.Substring(0, ActiveChildForm.Text.Length - 1);
                else
                    Name2 = ActiveChildForm.Text;

                // The comparison ignores case.
                if (string.Compare(Name2, Name, true) == 0)
                    return true;
            }
            return false;
        }

        void OnProgressUpdate(object sender, long percent, string message)
        {
            // Progress is passed on only when there is a message, and the long percent is narrowed
            // to int.
            if (message != "")
                application.Commands.SetProgress((int)percent);
        }

        void OnOpenDrawing(object sender)
        {
            vdDocument doc = (vdDocument)sender;
            doc.Selections.Add("wcSheetEditor2");
            if (vdScrollableControl1.BaseControl.ActiveDocument.FileName != "")
            {
                this.Text = System.IO.Path.GetFileName(vdScrollableControl1.BaseControl.ActiveDocument.FileName);
                // The timestamp is recorded only for a drawing that has a file name.
                LastWriteTimeUtc = GetTimeStamp(doc.FileName);
            }
            // While defaults are being applied, the method returns early, so a nested call does
            // not run the defaults or the updates below a second time.
            if (this.applyingDefaults == true)
                return;

            this.applyingDefaults = true;
            ValidateDwg.EnsureAldaVioDefaults(vdScrollableControl1.BaseControl.ActiveDocument, SchemaFile);
            // Only point style mode 7 is changed, to 2; any other mode is kept.
            if (vdScrollableControl1.BaseControl.ActiveDocument.PointStyleMode == 7)
            {
                vdScrollableControl1.BaseControl.ActiveDocument.PointStyleMode = 2;
            }
            this.applyingDefaults = false;

            // These run after the flag is cleared, so they see the ensured styles and blocks.
            UpdateCustomPointStyle();
            UpdateEquipment();
            SetDefaultLayout();
        }

        /// <summary>
        /// The drawing whose standard layers, styles and blocks every drawing gets (the default
        /// canvas the new-drawing command also uses).
        /// </summary>
        string SchemaFile
        {
            get { return AldaVio.CommonPaths.Paths.GetAppDataDir() + "\\modules\\plcit_modules_c.Layouts\\defaultcanvas.dwg"; }
        }

        /// <summary>
        /// Points are drawn with the document's point style, so the model's points are updated
        /// after the style is set on open.
        /// </summary>
        void UpdateCustomPointStyle()
        {
            foreach (VectorDraw.Professional.vdPrimaries.vdFigure figure in vdScrollableControl1.BaseControl.ActiveDocument.Model.Entities)
                if (figure is VectorDraw.Professional.vdFigures.vdPoint)
                    figure.Update();
        }

        /// <summary>
        /// The model's equipment blocks (inserts) are updated after the standard layers, styles and
        /// blocks are ensured, so they show them.
        /// </summary>
        void UpdateEquipment()
        {
            foreach (VectorDraw.Professional.vdPrimaries.vdFigure figure in vdScrollableControl1.BaseControl.ActiveDocument.Model.Entities)
                if (figure is VectorDraw.Professional.vdFigures.vdInsert)
                    figure.Update();
        }

        /// <summary>
        /// An opened drawing starts in its model layout.
        /// </summary>
        void SetDefaultLayout()
        {
            vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut = vdScrollableControl1.BaseControl.ActiveDocument.Model;
        }

        public vdSelection GetGripSelection(bool Create)
        {
            vdSelection oVdSelection = null;

            // The name is "GRIP_VERTEX_" followed by the layout handle and then the viewport
            // handle, or nothing when there is no active viewport, so each layout and viewport
            // pair gets its own selection.
            string SelectionName = "GRIP_VERTEX" + "_"
                + vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.Handle.ToStringValue()
                + (vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort != null ? vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : "");

            oVdSelection = vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.FindName(SelectionName);

            if (Create && oVdSelection == null)
                oVdSelection = vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.Document.Selections.Add(SelectionName);

            // Returns null when Create is false and no selection of that name exists.
            if (oVdSelection == null)
                return oVdSelection;

            // The loop walks backwards so that RemoveAt does not shift the indices still to be
            // checked.
            for (int i = oVdSelection.Count - 1; i >= 0; i--)
                if (oVdSelection[i].Deleted)
                    oVdSelection.RemoveAt(i);

            return oVdSelection;
        }
    }
}
