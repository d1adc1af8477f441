using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AldaVio;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using vdxFcnv;

namespace dwgDiff
{
    /// <summary>
    /// Compares two drawings entity by entity. Entities are matched by handle: one found only in
    /// the first drawing was removed, one found only in the second was added, and one in both whose
    /// type, layer or extents differ was changed.
    /// </summary>
    public class Form1 : XtraForm
    {
        private Workspace workSpace;
        private ButtonEdit beFirst;
        private ButtonEdit beSecond;
        private SimpleButton btnCompare;
        private ListBoxControl lbDifferences;

        public Form1(Workspace ws)
        {
            workSpace = ws;
            InitializeComponent();
            // The active drawing, when there is one, is offered as the first drawing.
            if (ws != null && ws.ActiveDrawing != null && File.Exists(ws.ActiveDrawing.FileName))
                beFirst.Text = ws.ActiveDrawing.FileName;
        }

        private void InitializeComponent()
        {
            beFirst = new ButtonEdit { Dock = DockStyle.Top };
            beSecond = new ButtonEdit { Dock = DockStyle.Top };
            btnCompare = new SimpleButton { Dock = DockStyle.Top, Text = "Compare" };
            lbDifferences = new ListBoxControl { Dock = DockStyle.Fill };
            beFirst.ButtonClick += new ButtonPressedEventHandler(be_ButtonClick);
            beSecond.ButtonClick += new ButtonPressedEventHandler(be_ButtonClick);
            btnCompare.Click += new EventHandler(btnCompare_Click);
            Controls.Add(lbDifferences);
            Controls.Add(btnCompare);
            Controls.Add(beSecond);
            Controls.Add(new LabelControl { Dock = DockStyle.Top, Text = "Second drawing" });
            Controls.Add(beFirst);
            Controls.Add(new LabelControl { Dock = DockStyle.Top, Text = "First drawing" });
            ClientSize = new Size(520, 420);
            Text = "DWG Diff";
        }

        private void be_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit be = (ButtonEdit)sender;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Drawings (*.dwg)|*.dwg|All files (*.*)|*.*";
            // The dialog opens at the path already in the box.
            ofd.FileName = be.Text;
            if (ofd.ShowDialog(this) == DialogResult.OK)
                be.Text = ofd.FileName;
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            lbDifferences.Items.Clear();
            foreach (string line in Compare(beFirst.Text, beSecond.Text))
                lbDifferences.Items.Add(line);
        }

        /// <summary>
        /// Opens both drawings and lists their differences, one line each.
        /// </summary>
        public static List<string> Compare(string firstFile, string secondFile)
        {
            List<string> result = new List<string>();
            // Both files are read before either result is checked, so an error is listed for each
            // file that fails to open.
            Dictionary<string, vdFigure> first = ReadEntities(firstFile, result);
            Dictionary<string, vdFigure> second = ReadEntities(secondFile, result);
            // If either file fails, only the error lines are returned.
            if (first == null || second == null)
                return result;

            foreach (KeyValuePair<string, vdFigure> kv in first)
            {
                vdFigure other;
                if (!second.TryGetValue(kv.Key, out other))
                    result.Add(string.Format("Removed: {0} {1}", Describe(kv.Value), kv.Key));
                else if (Describe(kv.Value) != Describe(other))
                    result.Add(string.Format("Changed: {0} -> {1} {2}", Describe(kv.Value), Describe(other), kv.Key));
            }
            foreach (KeyValuePair<string, vdFigure> kv in second)
                if (!first.ContainsKey(kv.Key))
                    result.Add(string.Format("Added: {0} {1}", Describe(kv.Value), kv.Key));
            // The list is never empty, so the form always shows at least one line.
            if (result.Count == 0)
                result.Add("The drawings are the same.");
            return result;
        }

        private static Dictionary<string, vdFigure> ReadEntities(string fileName, List<string> messages)
        {
            // Each file is opened into its own new document.
            vdDocument doc = new vdDocumentComponent().Document;
            if (string.IsNullOrEmpty(fileName) || !ConversionUtilities.OpenDwg(doc, fileName))
            {
                messages.Add(string.Format("Error opening {0}", fileName));
                return null;
            }
            Dictionary<string, vdFigure> entities = new Dictionary<string, vdFigure>();
            foreach (vdFigure f in doc.Model.Entities)
                if (!f.Deleted)
                    entities[f.Handle.ToString()] = f;
            return entities;
        }

        private static string Describe(vdFigure f)
        {
            // A figure without a layer shows an empty layer name.
            return string.Format("{0} on {1} at {2}", f.GetType().Name, f.Layer == null ? "" : f.Layer.Name, f.BoundingBox);
        }
    }
}
