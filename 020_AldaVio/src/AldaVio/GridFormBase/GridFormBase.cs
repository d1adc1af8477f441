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
		public event WCGenericEventHandler Refreshed
		{
			// Synchronized locks on the instance, so handlers added from different threads are not
			// lost in the combine and assign.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				FBPALHJHFLKEJFPHJOECBAEPDCGDLPGODCOA = (WCGenericEventHandler)Delegate.Combine((Delegate)FBPALHJHFLKEJFPHJOECBAEPDCGDLPGODCOA, (Delegate)value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				FBPALHJHFLKEJFPHJOECBAEPDCGDLPGODCOA = (WCGenericEventHandler)Delegate.Remove((Delegate)FBPALHJHFLKEJFPHJOECBAEPDCGDLPGODCOA, (Delegate)value);
			}
		}

		public bool SilentSave
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return HBFNKIANBPMEOINHHLEGGOBCOFFACCOBGMJF;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				HBFNKIANBPMEOINHHLEGGOBCOFFACCOBGMJF = value;
			}
		}

		public bool ShowChangesList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value)
				{
					GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB.Visibility = LayoutVisibility.Always;
					LLDCJCONEEKJDDDBFLJCJENHEKGBDJPFKJPB.Visibility = LayoutVisibility.Always;
					return;
				}
				GGMGPDELLDDAOAPNEDGGCHOHPECJLMNCDDNB.Visibility = LayoutVisibility.Never;
				LLDCJCONEEKJDDDBFLJCJENHEKGBDJPFKJPB.Visibility = LayoutVisibility.Never;
			}
		}

		public bool ShowSearchBox
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IIHENJMHKOKCCEJCLCFFFOAKEBMLKFMBBNKF.ContentVisible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// ContentVisible and Visibility are set together so the search box and its layout
				// space appear or disappear as one.
				IIHENJMHKOKCCEJCLCFFFOAKEBMLKFMBBNKF.ContentVisible = value;
				if (value)
				{
					IIHENJMHKOKCCEJCLCFFFOAKEBMLKFMBBNKF.Visibility = LayoutVisibility.Always;
				}
				else
				{
					IIHENJMHKOKCCEJCLCFFFOAKEBMLKFMBBNKF.Visibility = LayoutVisibility.Never;
				}
			}
		}

		public bool ShowExplanationText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BHCCHICHECGPBALGMLNBAIEOFIJECIJKJMEI.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value)
				{
					BHCCHICHECGPBALGMLNBAIEOFIJECIJKJMEI.Visibility = LayoutVisibility.Always;
				}
				else
				{
					BHCCHICHECGPBALGMLNBAIEOFIJECIJKJMEI.Visibility = LayoutVisibility.Never;
				}
			}
		}

		public string ExplanationText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BHCCHICHECGPBALGMLNBAIEOFIJECIJKJMEI.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				BHCCHICHECGPBALGMLNBAIEOFIJECIJKJMEI.Text = value;
			}
		}

		public esEntityCollection Collection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The field is stored before the Application check, so a missing Application
				// throws with the new collection already kept but not yet bound to the grid.
				IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN = value;
				if (Application == null)
				{
					throw new NullReferenceException(StringProtection.StringTable.Get(56514));
				}
				// The grid binds through the binding source, so the source must point at the
				// collection before it is handed to the grid. A null collection still clears both
				// bindings before the early return.
				HDGDFGNGENEOMKKGKHOKHDBCDDDKCKGLDENC.DataSource = IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN;
				MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.DataSource = HDGDFGNGENEOMKKGKHOKHDBCDDDKCKGLDENC;
				if (IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN == null)
				{
					return;
				}
				// Each assignment adds another handler and none is removed, so setting the same
				// collection twice runs Collection_ListChanged twice for each change.
				IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.ListChanged += Collection_ListChanged;
				// Permissions are applied after binding and can clear AllowEdit or AllowNew. The
				// checks below then hide the editing controls to match the user's group.
				Application.DataAccess.Permissions.ApplyPermissions(((Identity)Application.CurrentUser).MyGroup, IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN);
				if (!IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.AllowEdit)
				{
					LDAKBNLJNLBAJDJNHGGDDHKIHNJBOFDBPECM.Visibility = BarItemVisibility.Never;
					MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.Tag = null;
				}
				if (!IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.AllowNew)
				{
					JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
				}
			}
		}

		public bool ReadOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GELKIIEJLBEMDFKJLKABAPFJMIGCJNKANOPB;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Must be set after Collection, because the flags are written straight onto the
				// collection.
				if (IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN == null)
				{
					throw new NullReferenceException(StringProtection.StringTable.Get(56644));
				}
				GELKIIEJLBEMDFKJLKABAPFJMIGCJNKANOPB = value;
				// Read-only turns off edit, delete and new together. Setting false enables all
				// three again, even ones the group permissions had turned off.
				IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.AllowEdit = !GELKIIEJLBEMDFKJLKABAPFJMIGCJNKANOPB;
				IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.AllowDelete = !GELKIIEJLBEMDFKJLKABAPFJMIGCJNKANOPB;
				IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.AllowNew = !GELKIIEJLBEMDFKJLKABAPFJMIGCJNKANOPB;
				if (GELKIIEJLBEMDFKJLKABAPFJMIGCJNKANOPB)
				{
					OCGOMIGBGDKLKBIPKEAOFALKMLJEMEADFAOI.Visibility = BarItemVisibility.Never;
					LDAKBNLJNLBAJDJNHGGDDHKIHNJBOFDBPECM.Visibility = BarItemVisibility.Never;
					MDCFJHMMAAJHOFKDOMGBAFJPNNGPOFAFDIHA.Visibility = BarItemVisibility.Never;
					LKNMIGOBEJDKFDDIGBDGKMGCDILOLAAFFDAF.Visibility = BarItemVisibility.Never;
					MLOEELBMPNIIDHJFLDFMCILCGEEBIFFLEMFO.Visibility = BarItemVisibility.Never;
					PAOMEFOEMPFLPFIBPKGCEGNCKDPCAFLANMJL.Visibility = BarItemVisibility.Never;
					EKCMFBCPFFCJKKIPADPONKOBCBMBCOKFBFPM.Visibility = BarItemVisibility.Never;
					MDCFJHMMAAJHOFKDOMGBAFJPNNGPOFAFDIHA.Visibility = BarItemVisibility.Never;
				}
				else
				{
					OCGOMIGBGDKLKBIPKEAOFALKMLJEMEADFAOI.Visibility = BarItemVisibility.Always;
					LDAKBNLJNLBAJDJNHGGDDHKIHNJBOFDBPECM.Visibility = BarItemVisibility.Always;
					MDCFJHMMAAJHOFKDOMGBAFJPNNGPOFAFDIHA.Visibility = BarItemVisibility.Always;
					LKNMIGOBEJDKFDDIGBDGKMGCDILOLAAFFDAF.Visibility = BarItemVisibility.Always;
					MLOEELBMPNIIDHJFLDFMCILCGEEBIFFLEMFO.Visibility = BarItemVisibility.Always;
					PAOMEFOEMPFLPFIBPKGCEGNCKDPCAFLANMJL.Visibility = BarItemVisibility.Always;
					EKCMFBCPFFCJKKIPADPONKOBCBMBCOKFBFPM.Visibility = BarItemVisibility.Always;
					MDCFJHMMAAJHOFKDOMGBAFJPNNGPOFAFDIHA.Visibility = BarItemVisibility.Always;
				}
			}
		}

		public Workspace Application
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return JDMHBAIIIAJGNBELIIBDLGCIMPFIPJEHACFD;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				JDMHBAIIIAJGNBELIIBDLGCIMPFIPJEHACFD = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GridFormBase()
		{
			OIGLHMKBBJHFMGHKIGFAOEAHNMLNNFFMIGAO = string.Empty;
			// The layout items and grid view used below are created here, so this call must stay
			// first.
			NNAFHGFLBGDANDLANCDCGIFIMIAPNMCCDEBL();
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.KeyUp += new System.Windows.Forms.KeyEventHandler(GridView_KeyUp);
			// The changes list starts hidden; a subclass sets ShowChangesList to true to show it.
			ShowChangesList = false;
			MOJFJJBHNJKCFEGKAPJMFGNDMAJLJGOPCACC.EmbeddedNavigator.Buttons.Append.Visible = false;
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.OptionsDetail.SmartDetailExpandButtonMode = DetailExpandButtonMode.CheckDefaultDetail;
			// Alpha 60 of 255 gives a light translucent blue tint over the default row background.
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Appearance.Row.BackColor = Color.FromArgb(60, 0, 0, 240);
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.Appearance.GroupRow.BackColor = Color.FromArgb(60, 0, 0, 240);
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.OptionsSelection.MultiSelect = true;
			bbiSaveAs.Visibility = BarItemVisibility.Never;
			JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
			ShowExplanationText = false;
			ShowSearchBox = false;
			SilentSave = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GridView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape reloads the grid view from its data source.
			if (e.KeyCode == Keys.Escape)
			{
				JIBNDBDEAEOCINBFNELNFEGPMONMFPLJEIPC.RefreshData();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Collection_ListChanged(object sender, ListChangedEventArgs e)
		{
			MDCFJHMMAAJHOFKDOMGBAFJPNNGPOFAFDIHA.Enabled = IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.IsDirty;
			LDAKBNLJNLBAJDJNHGGDDHKIHNJBOFDBPECM.Enabled = IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.IsDirty;
			if (!IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN.IsDirty)
			{
				return;
			}
			if (e.ListChangedType != ListChangedType.ItemChanged)
			{
				return;
			}
			// Only a SystemsCollection feeds the changes list; with any other collection only the
			// enabled state above is updated.
			if (!(IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN is SystemsCollection))
			{
				return;
			}
			// NewIndex is the position of the edited row in the collection, so the indexer returns
			// the record that changed.
			Systems systems = (Systems)IODIHDBNGLDEPEIELCEHMCKDLMMFDBOFJCHN[e.NewIndex];
			if (systems == null)
			{
				return;
			}
			// Removing and re-adding moves an already listed record to the end, so the list holds
			// each changed system once and is ordered by most recent edit.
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
