using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

using VectorDraw.Serialize;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace AldaVio
{
	public partial class frmTodoGrid : AldaVio.GridFormBase.GridFormBase
	{
		private Workspace workspace;

		public frmTodoGrid()
		{
			InitializeComponent();	
		}

		public frmTodoGrid(Workspace ws) : this()
		{
			workspace = ws;
			Application = ws;
		}

		/// <summary>
		/// Reads workspace, which only the Workspace constructor sets.
		/// </summary>
		private void frmTodoList_Load(object sender, EventArgs e)
		{
			((TodoListCollection)workspace.DataAccess.TodoListCollection).QueryReset();
			((TodoListCollection)workspace.DataAccess.TodoListCollection).LoadAll();
			Collection = (EntitySpaces.Core.esEntityCollection)workspace.DataAccess.TodoListCollection;
            // Grid columns are looked up by the string form of each query column.
            gridView1.Columns[((TodoListCollection)workspace.DataAccess.TodoListCollection).Query.RepGUID.ToString()].Visible = false;
            gridView1.Columns[((TodoListCollection)workspace.DataAccess.TodoListCollection).Query.TodoGUID.ToString()].Visible = false;
			gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
            gridView1.Columns[((TodoListCollection)workspace.DataAccess.TodoListCollection).Query.ProjectID.ToString()].Visible = false;
			AldaVio.Translation.xlate.xLateForm(this);
		}
	}
}
