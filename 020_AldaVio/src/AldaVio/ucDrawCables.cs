/*
 * Part of a cable-drawing panel that keeps its toolbar buttons and database-entry-mode radio group
 * in step with a DrawCableInfo object. cableInfo_PropertyChanged has the PropertyChanged handler
 * signature and reads the cableInfo field. It does nothing while isLoading is set. Otherwise it
 * refreshes the property window, then reacts to the changed property name, and finally copies
 * DatabaseEntryMode into the radio group before calling UpdateEntryControls. SetCableInfoOption
 * only toggles whether the radio group can be edited; its info argument is not read.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using VectorDraw.Professional.Components;
using AldaVio.Interfaces;

namespace AldaVio
{
	public partial class ucDrawCables : XtraUserControl, IGlobalDrawingSettingsChanged
	{
		private vdDocumentComponent documentComponent;

		/// <summary>
		/// The settings object the change handler mirrors; the handler dereferences it without a
		/// null check, so it must be assigned before any notification reaches the handler.
		/// </summary>
		private DrawCableInfo cableInfo;

		public frmMain parentform;

		private Workspace workspace;

		/// <summary>
		/// While true, cableInfo_PropertyChanged returns at once, so no button, radio group or
		/// property window is updated for that notification.
		/// </summary>
		private bool isLoading;

		public ListViewItem DraggingItem;

		private double storedX;

		private double storedY;

		private IContainer components;

		private BarButtonItem btnOneToOne;

		private BarButtonItem btnOneToMany;

		private BarButtonItem btnManyToOne;

		private BarButtonItem btnTerminalToOne;

		private BarButtonItem btnOneToTerminal;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private ImageList imageList1;

		private RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private RepositoryItemButtonEdit repositoryItemButtonEdit2;

		private BarButtonItem btnManyToMany;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private BarButtonItem barButtonItem1;

		private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;

		private RepositoryItemButtonEdit repositoryItemButtonEdit3;

		private RepositoryItemProgressBar repositoryItemProgressBar1;

		private SimpleButton simpleButton1;

		private SimpleButton btnDrawCable;

		/// <summary>
		/// The panel's button that draws a cable of the set-up kind into the drawing.
		/// </summary>
		internal SimpleButton DrawAction
		{
			// Hands out the private button itself, so code elsewhere in the assembly can reach the
			// same instance without a setter.
			get { return btnDrawCable; }
		}

		private LayoutControlItem layoutControlItem1;

		private LayoutControl layoutControl2;

		private LayoutControlGroup layoutControlGroup2;

		private GroupControl groupControl1;

		private CheckEdit checkEdit1;

		private LayoutControlItem layoutControlItem2;

		private LayoutControlItem layoutControlItem3;

		private SpinEdit spinEdit1;

		private SpinEdit spinEdit2;

		private LayoutControl layoutControl3;

		private GroupControl groupControl2;

		private LayoutControl layoutControl4;

		private LayoutControlGroup layoutControlGroup3;

		private LayoutControlGroup layoutControlGroup4;

		private LayoutControlItem layoutControlItem4;

		private LayoutControl layoutControl5;

		private GroupControl groupControl3;

		private LayoutControl layoutControl6;

		private SpinEdit spinEdit3;

		private LayoutControlGroup layoutControlGroup5;

		private LayoutControlItem layoutControlItem5;

		private LayoutControlGroup layoutControlGroup6;

		private LayoutControlItem layoutControlItem6;

		private SpinEdit spinEdit4;

		private LayoutControlItem layoutControlItem7;

		private LayoutControl layoutControl7;

		private GroupControl groupControl4;

		private LayoutControl layoutControl8;

		private SpinEdit spinEdit5;

		private SpinEdit spinEdit6;

		private SpinEdit spinEdit7;

		private SpinEdit spinEdit8;

		private LayoutControlGroup layoutControlGroup7;

		private LayoutControlItem layoutControlItem8;

		private LayoutControlItem layoutControlItem9;

		private LayoutControlItem layoutControlItem10;

		private SimpleButton simpleButton2;

		private LayoutControlGroup layoutControlGroup8;

		private LayoutControlItem layoutControlItem11;

		private LayoutControlItem layoutControlItem12;

		private SpinEdit spinEdit9;

		private RadioGroup radioGroup1;

		private LayoutControlItem layoutControlItem13;

		private LayoutControlItem layoutControlItem14;

		private ImageList imageList2;

		private ListView listView1;

		private LayoutControlItem layoutControlItem15;

		private ListView listView2;

		private LayoutControlItem layoutControlItem16;

		private SpinEdit spinEdit10;

		private LayoutControlItem layoutControlItem17;

		private BarButtonItem barButtonItem2;

		private LayoutControl layoutControl9;

		private LayoutControlGroup layoutControlGroup9;

		private GroupControl groupControl5;

		private LayoutControlItem layoutControlItem18;

		private BarButtonItem barButtonItem3;

		internal BarButtonItem barButtonItem4;

		private ucPropWindow propWindow;

		private BarCheckItem barCheckItem1;

		private SimpleButton simpleButton3;

		private LayoutControlItem layoutControlItem19;

		/// <summary>
		/// The change handler maps index 0 to SingleEntry and index 1 to MultiEntry, so the order
		/// of its items must stay in that order.
		/// </summary>
		private RadioGroup rgDatabaseEntryMode;

		private LayoutControlItem layoutControlItem20;

		private CheckEdit checkEdit2;

		private LayoutControlItem layoutControlItem21;

		private EmptySpaceItem emptySpaceItem1;

		private LayoutControl layoutControl10;

		private LayoutControlGroup layoutControlGroup10;

		private LayoutControlGroup layoutControlGroup11;

		private BarCheckItem barCheckItem2;

		private ListView listView3;

		private LayoutControlGroup layoutControlGroup12;

		private LayoutControlItem layoutControlItem22;

		private VectorDraw.Professional.Control.VectorDrawBaseControl vectorDrawBaseControl1;

		private LayoutControlItem layoutControlItem23;

		private VectorDraw.Professional.Control.VectorDrawBaseControl vectorDrawBaseControl2;

		private LayoutControlItem layoutControlItem24;

		private VectorDraw.Professional.Control.VectorDrawBaseControl vectorDrawBaseControl3;

		private LayoutControlItem layoutControlItem25;

		private SplitterItem splitterItem1;

		private SplitterItem splitterItem2;

		private SplitterItem splitterItem3;

		private LayoutControlItem layoutControlItem26;

		private LayoutControlItem layoutControlItem27;

		private LayoutControlGroup layoutControlGroup13;

		private LayoutControlGroup layoutControlGroup14;

		private LayoutControlGroup layoutControlGroup15;

		private LayoutControlGroup layoutControlGroup16;

		private LayoutControlGroup layoutControlGroup17;

		private SpinEdit spinEdit11;

		private LayoutControlItem layoutControlItem28;

		private SpinEdit spinEdit12;

		private SpinEdit spinEdit13;

		private LayoutControlGroup layoutControlGroup18;

		private LayoutControlItem layoutControlItem29;

		private LayoutControlItem layoutControlItem30;

		private ComboBoxEdit comboBoxEdit1;

		private LayoutControlItem layoutControlItem31;

		private SpinEdit spinEdit14;

		private SpinEdit spinEdit15;

		private LayoutControlItem layoutControlItem32;

		private LayoutControlItem layoutControlItem33;

		private BindingSource bindingSource1;

		internal BarManager barManager1;

		internal Bar bar1;

		internal BarCheckItem barCheckItem3;

		internal BarCheckItem barCheckItem4;

		private CheckEdit checkEdit3;

		private LayoutControlItem layoutControlItem34;

		private SpinEdit spinEdit16;

		private LayoutControlItem layoutControlItem35;

		private TextEdit textEdit1;

		private LayoutControlItem layoutControlItem36;

		private ImageComboBoxEdit imageComboBoxEdit1;

		private LayoutControlItem layoutControlItem37;

		private EmptySpaceItem emptySpaceItem2;

		private ImageComboBoxEdit imageComboBoxEdit2;

		private LayoutControlItem layoutControlItem38;

		private ContextMenuStrip contextMenuStrip1;

		private BarCheckItem barCheckItem5;

		private EmptySpaceItem emptySpaceItem3;

		private CheckEdit checkEdit4;

		private LayoutControlItem layoutControlItem39;

		private ButtonEdit buttonEdit1;

		private LayoutControlItem layoutControlItem40;

		private ButtonEdit buttonEdit2;

		private LayoutControlItem layoutControlItem41;

		// Only the "many" relationships let the user choose the database entry mode; the others
		// are single entry (DrawCableInfo.CableRelationship forces it).
		private void SetCableInfoOption(DrawCableInfo info, bool singleEntryOnly)
		{
			// The flag is inverted: passing true disables the radio group and passing false
			// enables it.
			rgDatabaseEntryMode.Enabled = !singleEntryOnly;
		}

		void cableInfo_PropertyChanged(
			object sender,
			System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (isLoading)
				return;
			// The refresh happens before the name is inspected, so it runs for every notification
			// that gets past isLoading, including one with a null name.
			propWindow.Refresh();

			string name = e.PropertyName;
			// A null name skips both branches below but still falls through to the entry-mode sync
			// at the end.
			if (name != null)
			{
				// A relationship change only presses the matching toolbar button; it does not
				// change whether the entry-mode radio group is enabled, since that happens only in
				// the empty-name branch.
				if (name == "CableRelationship")
				{
					// Each of the six listed relationships presses its own button; for example
					// OneToMany sets btnOneToMany.Down. Any other value leaves every button as it
					// was.
					switch (cableInfo.CableRelationship)
					{
						case DrawCableInfo.CableRelationships.TerminalToOne:
							btnTerminalToOne.Down = true;
							break;
						case DrawCableInfo.CableRelationships.OneToOne:
							btnOneToOne.Down = true;
							break;
						case DrawCableInfo.CableRelationships.ManyToMany:
							btnManyToMany.Down = true;
							break;
						case DrawCableInfo.CableRelationships.OneToTerminal:
							btnOneToTerminal.Down = true;
							break;
						case DrawCableInfo.CableRelationships.ManyToOne:
							btnManyToOne.Down = true;
							break;
						case DrawCableInfo.CableRelationships.OneToMany:
							btnOneToMany.Down = true;
							break;
					}
				}
				else if (name == "")
				{
					// The radio group is disabled first and re-enabled only for the three "many"
					// relationships. For example, ManyToOne ends enabled after two calls, while
					// TerminalToOne or OneToTerminal stays disabled.
					SetCableInfoOption(cableInfo, true);
					if (cableInfo.CableRelationship == DrawCableInfo.CableRelationships.ManyToMany
						|| cableInfo.CableRelationship == DrawCableInfo.CableRelationships.ManyToOne
						|| cableInfo.CableRelationship == DrawCableInfo.CableRelationships.OneToMany)
						SetCableInfoOption(cableInfo, false);
				}
			}

			// This sync runs for every notification past isLoading, whatever the property name
			// was. A mode other than the two listed leaves SelectedIndex unchanged.
			switch (cableInfo.DatabaseEntryMode)
			{
				case DrawCableInfo.DatabaseEntryModes.SingleEntry:
					rgDatabaseEntryMode.SelectedIndex = 0;
					break;
				case DrawCableInfo.DatabaseEntryModes.MultiEntry:
					rgDatabaseEntryMode.SelectedIndex = 1;
					break;
			}
			// Called last, after the radio group has been set to the current mode, so that helper
			// runs after every update above has been applied.
			UpdateEntryControls();
		}
	}
}
