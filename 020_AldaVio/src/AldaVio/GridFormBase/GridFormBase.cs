/*
 * Binds an entity collection to a DevExpress grid, applies the current user group's permissions to
 * it, and shows or hides toolbar buttons and optional layout panels to match. Application must be
 * set before Collection, whose setter throws without it, and Collection must be set before
 * ReadOnly, which also throws without one. Assigning Collection subscribes Collection_ListChanged,
 * so Save and Cancel then follow the collection's dirty state, and edited Systems rows are listed
 * in lbChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using EntitySpaces.Core;
using AldaVio.Delegates;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.GridFormBase
{
	public partial class GridFormBase : XtraForm, IIsDirtySaveAndClose
	{
		/// <summary>
		/// Add and remove lock on the instance and combine into the refreshed field. Nothing shown
		/// here raises the event.
		/// </summary>
		public event WCGenericEventHandler Refreshed
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				refreshed = (WCGenericEventHandler)Delegate.Combine((Delegate)refreshed, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				refreshed = (WCGenericEventHandler)Delegate.Remove((Delegate)refreshed, (Delegate)value);
			}
		}

		/// <summary>
		/// Only stored here. No code shown reads the flag.
		/// </summary>
		public bool SilentSave
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return silentSave;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				silentSave = value;
			}
		}

		/// <summary>
		/// Write-only. The changes list and its clear button are always shown or hidden together.
		/// </summary>
		public bool ShowChangesList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value)
				{
					layoutControlItemChanges.Visibility = LayoutVisibility.Always;
					layoutControlItemClearChanges.Visibility = LayoutVisibility.Always;
					return;
				}
				layoutControlItemChanges.Visibility = LayoutVisibility.Never;
				layoutControlItemClearChanges.Visibility = LayoutVisibility.Never;
			}
		}

		/// <summary>
		/// The setter changes both ContentVisible and Visibility, but the getter reports
		/// ContentVisible only.
		/// </summary>
		public bool ShowSearchBox
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return layoutControlItemSearch.ContentVisible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				layoutControlItemSearch.ContentVisible = value;
				if (value)
				{
					layoutControlItemSearch.Visibility = LayoutVisibility.Always;
				}
				else
				{
					layoutControlItemSearch.Visibility = LayoutVisibility.Never;
				}
			}
		}

		/// <summary>
		/// The getter reads Visible, while the setter writes Visibility.
		/// </summary>
		public bool ShowExplanationText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return layoutControlItemExplanation.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value)
				{
					layoutControlItemExplanation.Visibility = LayoutVisibility.Always;
				}
				else
				{
					layoutControlItemExplanation.Visibility = LayoutVisibility.Never;
				}
			}
		}

		public string ExplanationText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return layoutControlItemExplanation.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				layoutControlItemExplanation.Text = value;
			}
		}

		public esEntityCollection Collection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return collection;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The field is assigned before the Application check, so if that check throws, the
				// field holds the new collection while the grid keeps its old binding.
				collection = value;
				if (Application == null)
				{
					throw new NullReferenceException(StringProtection.StringTable.Get(56514));
				}
				// Assigning a null collection still rebinds, which empties the grid, and then
				// returns before any handler or permission work.
				bindingSource1.DataSource = collection;
				gridControl1.DataSource = bindingSource1;
				if (collection == null)
				{
					return;
				}
				collection.ListChanged += Collection_ListChanged;
				// Permissions are applied for the identity's group first, so the AllowEdit and
				// AllowNew checks below read the restricted values. For example, a group without
				// edit rights has its Save button hidden.
				Application.DataAccess.PermissionsFunctions.SetPermissionsOnCollection(Application.Identity.MyGroup, collection);
				if (!collection.AllowEdit)
				{
					bbiSave.Visibility = BarItemVisibility.Never;
					gridControl1.Tag = null;
				}
				if (!collection.AllowNew)
				{
					gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
				}
			}
		}

		public bool ReadOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return readOnly;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Requires Collection to be set first, because the flags below are written
				// straight onto it.
				if (collection == null)
				{
					throw new NullReferenceException(StringProtection.StringTable.Get(56644));
				}
				readOnly = value;
				// One flag drives all three collection permissions and the whole set of editing
				// toolbar buttons.
				collection.AllowEdit = !readOnly;
				collection.AllowDelete = !readOnly;
				collection.AllowNew = !readOnly;
				if (readOnly)
				{
					bbiAdd.Visibility = BarItemVisibility.Never;
					bbiSave.Visibility = BarItemVisibility.Never;
					bbiCancel.Visibility = BarItemVisibility.Never;
					bbiDeleteRows.Visibility = BarItemVisibility.Never;
					bbiClearCells.Visibility = BarItemVisibility.Never;
					bbiIncrementCells.Visibility = BarItemVisibility.Never;
					bbiFillDown.Visibility = BarItemVisibility.Never;
					bbiCancel.Visibility = BarItemVisibility.Never;
				}
				else
				{
					bbiAdd.Visibility = BarItemVisibility.Always;
					bbiSave.Visibility = BarItemVisibility.Always;
					bbiCancel.Visibility = BarItemVisibility.Always;
					bbiDeleteRows.Visibility = BarItemVisibility.Always;
					bbiClearCells.Visibility = BarItemVisibility.Always;
					bbiIncrementCells.Visibility = BarItemVisibility.Always;
					bbiFillDown.Visibility = BarItemVisibility.Always;
					bbiCancel.Visibility = BarItemVisibility.Always;
				}
			}
		}

		public Workspace Application
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return application;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				application = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GridFormBase()
		{
			// Set before InitializeComponent so the field is never null during designer setup.
			layoutFileName = string.Empty;
			InitializeComponent();
			gridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(GridView_KeyUp);
			// These default setters run after InitializeComponent because they touch layout items
			// that it creates.
			ShowChangesList = false;
			gridControl1.EmbeddedNavigator.Buttons.Append.Visible = false;
			gridView1.OptionsDetail.SmartDetailExpandButtonMode = DetailExpandButtonMode.CheckDefaultDetail;
			// Alpha 60 of 255 gives rows and group rows a light translucent blue tint.
			gridView1.Appearance.Row.BackColor = Color.FromArgb(60, 0, 0, 240);
			gridView1.Appearance.GroupRow.BackColor = Color.FromArgb(60, 0, 0, 240);
			gridView1.OptionsSelection.MultiSelect = true;
			bbiSaveAs.Visibility = BarItemVisibility.Never;
			// Cell-level multi-selection is the selection the clear, increment and fill-down tools
			// have to work on.
			gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
			ShowExplanationText = false;
			ShowSearchBox = false;
			SilentSave = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GridView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape makes the view reload its rows from the bound data.
			if (e.KeyCode == Keys.Escape)
			{
				gridView1.RefreshData();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Collection_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Save and Cancel are enabled only while the collection has unsaved changes. Once it
			// is clean, the handler stops here.
			bbiCancel.Enabled = collection.IsDirty;
			bbiSave.Enabled = collection.IsDirty;
			if (!collection.IsDirty)
			{
				return;
			}
			// Only edits to existing items in a SystemsCollection are recorded. Adds, deletes and
			// resets are ignored.
			if (e.ListChangedType != ListChangedType.ItemChanged)
			{
				return;
			}
			if (!(collection is SystemsCollection))
			{
				return;
			}
			// For ItemChanged, NewIndex is the position of the edited entity in the collection.
			Systems systems = (Systems)collection[e.NewIndex];
			if (systems == null)
			{
				return;
			}
			// An entity already in the list is removed and re-added. It appears once, and the list
			// stays ordered by most recent edit. For example, editing A, then B, then A again
			// gives B, A.
			if (lbChanges.Items.Contains(systems))
			{
				lbChanges.Items.Remove(systems);
				lbChanges.Items.Add(systems);
			}
			else
			{
				lbChanges.Items.Add(systems);
			}
		}
	}
}
