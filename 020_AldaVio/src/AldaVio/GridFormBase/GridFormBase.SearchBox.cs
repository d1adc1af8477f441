/*
 * Routes button presses on the search box to two overridable hooks: a button tagged "Clear" passes
 * the box's current text to DoSearch, and one tagged "ClearAll" calls DoShowAll, which empties the
 * box.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using System.Resources;
using DevExpress.XtraGrid;
using AldaVio.Interfaces;

namespace AldaVio.GridFormBase
{
    public partial class GridFormBase : XtraForm, IIsDirtySaveAndClose
    {
		private void ButtonEdit_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
            // Presses that carry no button are ignored.
            if(e.Button == null)
                return;

            if (e.Button.Tag.ToString() == "Clear")
            {
                DoSearch(buttonEdit.Text);
                return;
            }

            if (((DevExpress.XtraEditors.Controls.EditorButton)e.Button).Tag.ToString() == "ClearAll")
            {
                DoShowAll();
                return;
            }
		}
		

        public virtual void DoShowAll()
        {
            buttonEdit.Text = "";
        }
				/// <summary>
				/// Does nothing here, so a search has effect only in a derived form that overrides
				/// it.
				/// </summary>
				public virtual void DoSearch(string p)
        {            
		}
    }
}
