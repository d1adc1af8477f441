/*
 * Handles the equipment library form's events. Hiding the form saves pending edits, a connections
 * button rebinds the input or output grid for the current equipment, and moving to another
 * equipment row refreshes the bound controls, the title and the status text. It also builds three
 * detail views into the library grid and applies colour palettes to the preview and detail drawing
 * controls, and reapplies them whenever the global drawing settings change. The handlers share
 * m_IsShown, m_IsModified and m_SaveMode, and focused-row handling stays inactive until the form
 * has first been shown.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTab;
using EntitySpaces.Core;
using VectorDraw.Actions;

using AldaVio.GlobalDataAccess;


using AldaVio;
using AldaVio.Interfaces;

using QWhale.Editor;
using QWhale.Syntax;
using QWhale.Common;
using CSScriptLibrary;
using AldaVio.Enums;

namespace AldaVio
{
	public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
	{
		#region Private Methods

		/// <summary>
		/// Becoming visible only records m_IsShown. Hiding saves only when edits are pending and
		/// m_SaveMode is zero, then clears the flag so a second hide does not save again.
		/// </summary>
		private void frmEquipmentLibrary_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				m_IsShown = this.Visible;
				return;
			}

			if (!m_IsModified)
				return;

			if (m_SaveMode != 0)
				return;

			// The handler is called directly with null sender and arguments, outside any event.
			SaveChanges(null, null);
			m_IsModified = false;
		}

		/// <summary>
		/// Both branches read the same current equipment from DetailsBindingSource. A button kind
		/// equal to -4 rebinds the outputs grid, and any other kind rebinds the inputs grid.
		/// </summary>
		private void ConnectionsButtonEdit_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			GlobalDataAccess.Equipment equipment;

			if (e.Button.Kind == (DevExpress.XtraEditors.Controls.ButtonPredefines)(-4))
			{
				equipment = (GlobalDataAccess.Equipment)DetailsBindingSource.Current;
				BindOutputsGrid(OutputsGridControl, equipment.OutputsCollectionByFkEquipment);
			}
			else
			{
				equipment = (GlobalDataAccess.Equipment)DetailsBindingSource.Current;
				BindInputsGrid(InputsGridControl, equipment.InputsCollectionByFKEquip);
			}
		}

		private void TextEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			CheckTextEditValue(sender, e);
		}

		/// <summary>
		/// The event arguments are typed as object so other handlers can share this check. Senders
		/// that are not a TextEdit are ignored, and a match on the lower-cased text moves focus to
		/// DefaultEditor.
		/// </summary>
		private void CheckTextEditValue(object sender, object e)
		{
			if (!(sender is DevExpress.XtraEditors.TextEdit))
				return;

			DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;

			if (textEdit.Text.ToLower() != StringProtection.StringTable.Get(589280))
				return;

			SetActiveControl(this, DefaultEditor);
		}
		
		/// <summary>
		/// The tree list and combo boxes are rebound before the null checks, so they refresh even
		/// when no equipment is focused. The title and status only change when the equipment has
		/// both a part number and a manufacturer, and otherwise the previous text remains.
		/// </summary>
		private void EquipmentsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (!m_IsShown)
				return;

			BindTreeListAndComboBoxes();

			GlobalDataAccess.Equipment equipment = EquipmentsBindingSource.Current as GlobalDataAccess.Equipment;

			if (equipment == null)
				return;

			if (equipment.PartNumber == null)
				return;

			if (equipment.UpToManufacturersByFKManufacturer == null)
				return;

			this.Text = string.Format(LangResourceUtility.GetString("frmEquipementLibrary_FormTitle"), equipment.UpToManufacturersByFKManufacturer.ManufacturerName, equipment.PartNumber, equipment.es.DataID.ToString());

			// The status message reports the part number and the counts of the equipment's input
			// and output collections.
			SetStatusText(string.Format(LangResourceUtility.GetString(StringProtection.StringTable.Get(589906)), equipment.PartNumber.ToString(), equipment.InputsCollectionByFKEquip.Count.ToString(), equipment.OutputsCollectionByFkEquipment.Count.ToString()));
		}

		private void EquipmentsGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}

		private void EquipmentsGridView_Click(object sender, EventArgs e)
		{
		}


		#region Grid Customization

		/// <summary>
		/// Three GridViews are created on LibraryGridControl and each is added to its level tree
		/// under the matching caption string. The loop index picks the column order and the layout
		/// key, and the third view also shows its editor buttons permanently.
		/// </summary>
		private void BuildGridView()
		{
			GridView[] gRView = new GridView[3];
			string[] caption;

			SetViewOptionEnabled(ConnectedEquipmentGridView.OptionsView, true);
			InputConnectedEquipmentRepositoryItem.AutoHeight = false;
			InputConnectedEquipmentRepositoryItem.NullText = LangResourceUtility.GetString("frmEquipmentBib_InputConnectedEquipmentGrid_NullText");

			caption = new string[3];
			caption[0] = "frmEquipmentLibrary_GridEquip";
			caption[1] = "frmEquipmentBib_OutEditor";
			caption[2] = "frmEquipmentBib_TerminalEditor";

			for (int index = 0; index < 3; ++index)
			{
				gRView[index] = new GridView(LibraryGridControl);
				SetDetailOptionEnabled(gRView[index].OptionsDetail, true);
				gRView[index].OptionsDetail.EnableDetailToolTip = true;
				gRView[index].OptionsView.ShowGroupPanel = false;
				// Columns must exist before they are looked up by field name below.
				gRView[index].PopulateColumns();
				LibraryGridControl.LevelTree.Nodes.Add(caption[index], gRView[index]);

				if (index == 0)
				{
					gRView[index].Columns[StringProtection.StringTable.Get(589536)].VisibleIndex = 0;
					gRView[index].Columns[StringProtection.StringTable.Get(589548)].VisibleIndex = 1;
					gRView[index].Columns[StringProtection.StringTable.Get(589560)].VisibleIndex = 2;
					gRView[index].Columns[StringProtection.StringTable.Get(589572)].VisibleIndex = 3;
					ApplyViewLayout(gRView[index], StringProtection.StringTable.Get(589590));
				}
				else if (index == 1)
				{
					gRView[index].Columns[StringProtection.StringTable.Get(589628)].VisibleIndex = 0;
					gRView[index].Columns[StringProtection.StringTable.Get(589640)].VisibleIndex = 1;
					gRView[index].Columns[StringProtection.StringTable.Get(589652)].VisibleIndex = 2;
					gRView[index].Columns[StringProtection.StringTable.Get(589664)].VisibleIndex = 2;
					ApplyViewLayout(gRView[index], StringProtection.StringTable.Get(589682));
				}
				else if (index == 2)
				{
					gRView[index].Columns[StringProtection.StringTable.Get(589722)].VisibleIndex = 0;
					gRView[index].Columns[StringProtection.StringTable.Get(589740)].VisibleIndex = 1;
					gRView[index].Columns[StringProtection.StringTable.Get(589764)].VisibleIndex = 2;
					ApplyViewLayout(gRView[index], StringProtection.StringTable.Get(589790));
					SetShowButtonMode(gRView[index], ShowButtonModeEnum.ShowAlways);
				}
			}
		}
		#endregion

		#region Color Management
		/// <summary>
		/// The preview palette takes the user's ColorPalette setting. The detail palette takes its
		/// background from another drawing setting and then loads the user palette file. RegenAll
		/// redraws each document. Any exception ends the method silently, so a failure in the
		/// preview part also skips the detail part.
		/// </summary>
		private void InitColors()
		{
			try
			{
				VectorDraw.Professional.vdObjects.vdColor c = new VectorDraw.Professional.vdObjects.vdColor();
				AssignPalette(c, PreviewVdControl.ActiveDocument.Palette);
				ApplyColorSetting(c, SettingsUtilities.DrawingSettings.GetUserDrawingSetting("ColorPalette"));
				SetPaletteBackground(PreviewVdControl.ActiveDocument.Palette, GetSystemColor(c));
				PreviewVdControl.ActiveDocument.CommandAction.RegenAll();

				c = new VectorDraw.Professional.vdObjects.vdColor();
				AssignPalette(c, DetailVdControl.ActiveDocument.Palette);
				c.FromString(GetDrawingSetting(StringProtection.StringTable.Get(590002)));
				SetPaletteBackground(DetailVdControl.ActiveDocument.Palette, GetSystemColor(c));
				LoadPalette(DetailVdControl.ActiveDocument, ReadPaletteFile(GetSettingsFilePath(SettingsPaths.User, @"ColorPalette.Palette", @"ColorPalette.Xml")));
				DetailVdControl.ActiveDocument.CommandAction.RegenAll();
			}
			catch {}
		}
		#endregion

		#endregion

		#region Interface Implementation

		/// <summary>
		/// This is the callback from IGlobalDrawingSettingsChanged, and it simply re-runs the
		/// palette setup for both drawing controls.
		/// </summary>
		public void SettingsChanged()
		{
			InitColors();
		}

		#endregion

		/// <summary>
		/// Any cell edit marks the library as modified and enables both save buttons. The same flag
		/// later decides whether hiding the form saves.
		/// </summary>
		private void TerminalsGridView_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			m_IsModified = true;

			SaveBarButton.Enabled = m_IsModified;
			SaveAndCloseBarButton.Enabled = m_IsModified;
		}

		/// <summary>
		/// Tab index 0 runs CustomerDiagTest and index 2 runs FillTheGridView. Every other tab
		/// leaves the button without effect.
		/// </summary>
		private void barLogger_GridComparison_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			switch (LibraryTabControl.SelectedTabPageIndex)
			{
				case 0: 
					{
						CustomerDiagTest(null, null);

						break;
					}
				case 2:
					{
						FillTheGridView(null, null);

						break;
					}
				default: break;
			}
		}

		private void LibraryTabControl_Changed(object sender, TabPageChangedEventArgs e)
		{
			// The comparison button is enabled only on pages named EquipmentsGridControl or
			// frmConfigurator, and every other page disables it.
			if (e.Page.Name == "EquipmentsGridControl" || e.Page.Name == "frmConfigurator")
				barLogger_GridComparison.Enabled = true;
			else
				barLogger_GridComparison.Enabled = false;
		}
	}
}
