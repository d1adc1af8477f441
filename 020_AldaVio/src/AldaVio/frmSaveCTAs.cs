using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    /// <summary>
    /// "Save cable type as" (frmCableTypesGrid): copies the given cable type and its conductors
    /// under a new name into the global cable types and saves them.
    /// </summary>
    public class frmSaveCTAs : XtraForm
    {
        private Workspace workspace;
        private CableTypes source;
        private TextEdit txtCableType;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmSaveCTAs(Workspace ws, CableTypes type)
        {
            workspace = ws;
            source = type;
            txtCableType = new TextEdit { Dock = DockStyle.Top, Text = type.CableType };
            btnOK = new SimpleButton { Text = "OK", Dock = DockStyle.Right };
            btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            btnOK.Click += new EventHandler(btnOK_Click);
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(txtCableType);
            Controls.Add(new LabelControl { Text = "New Cable Type", Dock = DockStyle.Top });
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(320, 80);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Save Cable Type As";
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtCableType.Text.Trim();
            // The name is trimmed and compared case-sensitively; a blank or unchanged name returns
            // and leaves the dialog open.
            if (name.Length == 0 || name == source.CableType)
                return;
            CableTypesCollection types = workspace.DataAccess.GlobalCableTypesCollection;
            CableTypes copy = types.AddNew();
            // Columns are copied before the name is set, so the new name overwrites the copied
            // one.
            CopyColumns(source, copy);
            copy.CableType = name;
            foreach (CablePairs pair in source.CablePairsCollectionByFKCableType)
            {
                CablePairs newPair = copy.CablePairsCollectionByFKCableType.AddNew();
                CopyColumns(pair, newPair);
                // The copied FKCableType still points at the source type and is re-pointed to the
                // copy's CableTypeGUID.
                newPair.FKCableType = copy.CableTypeGUID;
            }
            types.Save();
            // Tells listeners that the data has changed after the save.
            workspace.DataAccess.EmitNeedsRefresh();
            // Set only after Save returns; if Save throws, the dialog stays open.
            DialogResult = DialogResult.OK;
        }

        // Copies every column but the primary key.
        private static void CopyColumns(EntitySpaces.Core.esEntity from, EntitySpaces.Core.esEntity to)
        {
            foreach (esColumnMetadata column in from.es.Meta.Columns)
            {
                // Primary keys are skipped, so the new row keeps its own key and does not share
                // the source's.
                if (!column.IsInPrimaryKey)
                    to.SetColumn(column.Name, from.GetColumn(column.Name));
            }
        }
    }
}
