/*
 * Static one-line helpers that each apply a single property assignment, event subscription or
 * initialization/layout call to the layout item, form or control passed in. They keep no state and
 * return nothing except the control collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

namespace AldaVio
{
    public partial class frmBOM : FormEditBase
    {
        /// <summary>
        /// Changes only ContentVisible, which governs the hosted control, not the item's own
        /// Visible flag.
        /// </summary>
        internal static void SetContentVisible(LayoutControlItem item, bool visible)
        {
            item.ContentVisible = visible;
        }

        /// <summary>
        /// The parameter is BaseLayoutItem, so any layout item kind is accepted, not just
        /// LayoutControlItem.
        /// </summary>
        internal static void SetTextLocation(BaseLayoutItem item, Locations location)
        {
            item.TextLocation = location;
        }

        internal static void SetTextAlignMode(LayoutControlItem item, TextAlignModeItem mode)
        {
            item.TextAlignMode = mode;
        }

        internal static void SetClientSize(Form form, Size size)
        {
            form.ClientSize = size;
        }

        /// <summary>
        /// Returns the control's live child collection, so adding or removing through it changes
        /// the control's children directly.
        /// </summary>
        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        internal static void SetName(Control control, string name)
        {
            control.Name = name;
        }

        /// <summary>
        /// Each call adds another subscription, so passing the same handler twice makes it run
        /// twice on Load.
        /// </summary>
        internal static void AddLoadHandler(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        /// <summary>
        /// Like the Load helper, repeated calls stack handlers rather than replacing them.
        /// </summary>
        internal static void AddFormClosingHandler(Form form, FormClosingEventHandler handler)
        {
            form.FormClosing += handler;
        }

        /// <summary>
        /// Meant to close a BeginInit made earlier on the same component under the
        /// ISupportInitialize pattern.
        /// </summary>
        internal static void EndInit(ISupportInitialize component)
        {
            component.EndInit();
        }

        /// <summary>
        /// True also lays out pending changes at once; false only resumes layout for later passes.
        /// </summary>
        internal static void ResumeFormLayout(XtraForm form, bool performLayout)
        {
            form.ResumeLayout(performLayout);
        }
    }
}
