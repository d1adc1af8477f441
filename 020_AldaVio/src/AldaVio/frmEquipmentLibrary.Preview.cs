#region Using Directives

using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Interfaces;

#endregion

namespace AldaVio
{
	public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
	{
		#region Update Event Handlers

		private void bPreviewUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The toolbar buttons forward to the form's button handlers.
			updatePreviewButton_Click(sender, null);
		}

		private void bApply_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			applyButton_Click(null, null);
		}

		private void systemsBindingSource_CurrentChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event Handler for when a drawing setting changes (i.e. switch from feet to inches)
		/// </summary>
		/// <param name="sender">sending instance</param>
		/// <param name="e">empty</param>
		private void bDrawingSettingsChanged(object sender, EventArgs e)
		{
			// When a block is edited in place, the preview keeps the system being edited, so a
			// units change does not move the block to a temporary system.
			if (EditMode == EquipmentLibraryEditModes.EditBlockInPlace)
			{
				UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument, SysInfoToEdit);
				return;
			}
			UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
		}

		/// <summary>
		/// Changes the currently displayed preview block
		/// </summary>
		/// <param name="doc">Document the preview block is created in</param>
		/// <returns>the <see cref="VectorDraw.Professional.vdFigures.vdInsert">vdInsert</see> preview of the edited block</returns>
		public VectorDraw.Professional.vdFigures.vdInsert UpdatePreview(vdDocument doc)
		{
			//Skip while an update is running or before the window has been shown.
			if (IsPreviewUpdating) return null;
			// Returns null until the window has been shown, so events raised while the form loads
			// build nothing.
			if (!HasBeenShownAndPreviewUpdated) return null;

			//If a block is selected, convert it into a vdInsert.
			AldaVio.GlobalDataAccess.Equipment tempEquipmentRecord = equipmentBindingSource.Current as AldaVio.GlobalDataAccess.Equipment;
			if (tempEquipmentRecord == null) return null;

			//Get all Pin Inputs/Outputs for the preview block (if there are any)
			List<AldaVio.GlobalDataAccess.Inputs> tempInputs = new List<AldaVio.GlobalDataAccess.Inputs>();
			for (int i = 0; i <= gridViewPinsInput.RowCount - 1; i++)
			{
				AldaVio.GlobalDataAccess.Inputs newInput = (AldaVio.GlobalDataAccess.Inputs)gridViewPinsInput.GetRow(i);
				// Null rows are skipped, so the lists hold only real pin records.
				if (newInput != null) tempInputs.Add(newInput);
			}

			List<AldaVio.GlobalDataAccess.Outputs> tempOutputs = new List<AldaVio.GlobalDataAccess.Outputs>();
			for (int i = 0; i <= gridViewPinsOutput.RowCount - 1; i++)
			{
				AldaVio.GlobalDataAccess.Outputs newOutput = (AldaVio.GlobalDataAccess.Outputs)gridViewPinsOutput.GetRow(i);
				if (newOutput != null) tempOutputs.Add(newOutput);
			}

			//Create the preview block by calling the CreateBlock libraries prepared for this
			CreateBlock blockGenerator = new CreateBlock(_application);
			blockGenerator.VD = doc;

			//Get display properties
			DisplayPropertyInfo pInfo = equipmentLibraryLookPropertyGrid.SelectedObject as DisplayPropertyInfo;
			if (pInfo == null) return null;
			// The values are adjusted on a copy, so the grid keeps what was entered and each
			// refresh adjusts it once.
			pInfo = pInfo.Clone();

			//Adjust values from 1..1000 to 0.01..10
			if (pInfo.BottomBulgeFactor >= 1d) pInfo.BottomBulgeFactor = pInfo.BottomBulgeFactor / 100d;
			if (pInfo.TopBulgeFactor >= 1d) pInfo.TopBulgeFactor = pInfo.TopBulgeFactor / 100d;
			if (pInfo.LeftBulgeFactor >= 1d) pInfo.LeftBulgeFactor = pInfo.LeftBulgeFactor / 100d;
			if (pInfo.RightBulgeFactor >= 1d) pInfo.RightBulgeFactor = pInfo.RightBulgeFactor / 100d;
			if (pInfo.TextHeight >= 1d) pInfo.TextHeight = pInfo.TextHeight / 100d;
			if (pInfo.BodyPenWidth >= 1d) pInfo.BodyPenWidth = pInfo.BodyPenWidth / 100d;

			// A throwaway system record gives the preview block an owner without touching any real
			// project system.
			AldaVio.ProjectFile.DAL.Systems tempSys = new AldaVio.ProjectFile.DAL.Systems();
			tempSys.Sysname = "Preview";
			tempSys.Location = "TEMPORARY";

			// On the mapped-block tab, the preview document is emptied before the block is
			// created.
			if (grpControlLook.SelectedTabPage.Name.Equals(xtraTabPage_MappedBlock.Name))
			{
				//Erase all of the current library's contents
				equipmentLibraryPreviewScrollableControl.ActiveDocument.ActiveLayOut.Entities.RemoveAll();
				equipmentLibraryPreviewScrollableControl.ActiveDocument.ClearEraseItems();
				// Pending messages are processed so that the emptied view paints before the new
				// block is added.
				System.Windows.Forms.Application.DoEvents();
				equipmentLibraryPreviewScrollableControl.Redraw();
			}

			// Settings are saved with the equipment record only when a project is open and the
			// mapped-block tab is not shown.
			if (grpControlLook.SelectedTabPage.Name != xtraTabPage_MappedBlock.Name && _application.CurrentProjectLocation != null)
			{
				//Store the display properties with the equipment record
				tempEquipmentRecord.DisplayParams = pInfo.ToString();
				tempEquipmentRecord.Collection.Save();

				// On the first save in this dialog, the remembered mode is seeded from the project
				// default. The project default is then overwritten with the current settings,
				// whatever was read.
				if (string.IsNullOrEmpty(LastUserSelectedShapeMode))
				{
					LastUserSelectedShapeMode = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "EquipmentLibraryDefaultDisplayParams", string.Empty, _application);
					if (string.IsNullOrEmpty(LastUserSelectedShapeMode)) LastUserSelectedShapeMode = pInfo.ToString();
					SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "EquipmentLibraryDefaultDisplayParams", pInfo.ToString(), _application);
				}

				string promptSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "EquipmentLibraryPromptForDefaultDisplayParams", bool.TrueString, _application);
				bool promptForDefaults = true;
				// If the setting is missing, the default is the string "True". If the stored text
				// cannot be parsed, TryParse sets promptForDefaults to false, so the prompt is
				// turned off.
				bool.TryParse(promptSetting, out promptForDefaults);

				if (promptForDefaults)
				{
					if (string.IsNullOrEmpty(LastUserSelectedShapeMode)) LastUserSelectedShapeMode = pInfo.ToString();

					//Offer to make the changed display properties the project default
					if (LastUserSelectedShapeMode != pInfo.ToString()
						&& System.Windows.Forms.MessageBox.Show(this,
							AldaVio.Translation.xlate.TR("#EQPM_Save_Default_Display_Message"),
							AldaVio.Translation.xlate.TR("#EQPM_Save_Default_Display_Caption"),
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
					{
						SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "EquipmentLibraryDefaultDisplayParams", pInfo.ToString(), _application);
					}
				}
			}

			// The preview is inserted at the origin. This overload passes the pin lists gathered
			// above.
			return blockGenerator.CreateBlockInDrawing(true, new gPoint(), "", false, pInfo, tempSys, tempEquipmentRecord, tempInputs, tempOutputs);
		}
		/// <summary>
		/// Changes the currently displayed preview block
		/// </summary>
		/// <param name="doc">Document the preview block is created in</param>
		/// <param name="SysInfo">Project System record the new inserted block will belong to</param>
		/// <returns></returns>
		public VectorDraw.Professional.vdFigures.vdInsert UpdatePreview(vdDocument doc, AldaVio.ProjectFile.DAL.Systems SysInfo)
		{
			if (!HasBeenShownAndPreviewUpdated) return null;

			//If a block is selected, convert it into a vdInsert.
			AldaVio.GlobalDataAccess.Equipment tempEquipmentRecord = equipmentBindingSource.Current as AldaVio.GlobalDataAccess.Equipment;
			if (tempEquipmentRecord == null) return null;

			for (int j = 0; j <= gridViewPinsOutput.RowCount - 1; j++)
			{
				// Output and input pins are renumbered 0, 1, 2… in grid order before the block is
				// built, so ENUM_INDEX is contiguous whatever it held before. The index is stored
				// as a short.
				gridViewPinsOutput.SetRowCellValue(j, "ENUM_INDEX", (short)j);
			}
			for (int j = 0; j <= gridViewPinsInput.RowCount - 1; j++)
			{
				gridViewPinsInput.SetRowCellValue(j, "ENUM_INDEX", (short)j);
			}

			//Get display properties
			DisplayPropertyInfo pInfo = equipmentLibraryLookPropertyGrid.SelectedObject as DisplayPropertyInfo;
			if (pInfo == null) return null;
			// The values are adjusted on a copy, so the grid keeps what was entered and each
			// refresh adjusts it once.
			pInfo = pInfo.Clone();

			//Adjust values from 1..1000 to 0.01..10
			if (pInfo.BottomBulgeFactor > 1d) pInfo.BottomBulgeFactor = pInfo.BottomBulgeFactor / 100d;
			if (pInfo.TopBulgeFactor > 1d) pInfo.TopBulgeFactor = pInfo.TopBulgeFactor / 100d;
			if (pInfo.LeftBulgeFactor > 1d) pInfo.LeftBulgeFactor = pInfo.LeftBulgeFactor / 100d;
			if (pInfo.RightBulgeFactor > 1d) pInfo.RightBulgeFactor = pInfo.RightBulgeFactor / 100d;
			if (pInfo.TextHeight >= 1d) pInfo.TextHeight = pInfo.TextHeight / 100d;
			if (pInfo.BodyPenWidth >= 1d) pInfo.BodyPenWidth = pInfo.BodyPenWidth / 100d;

			//Create the preview block by calling the CreateBlock libraries prepared for this
			CreateBlock blockGenerator = new CreateBlock(_application);
			blockGenerator.VD = doc;

			//in line block editing support added
			if (EditMode == EquipmentLibraryEditModes.EditBlockInPlace)
			{
				// In-place editing marks the generator as inline before the block is created.
				blockGenerator.LibEditMode = true;
			}

			//Erase all of the current library's contents
			equipmentLibraryPreviewScrollableControl.ActiveDocument.ActiveLayOut.Entities.RemoveAll();
			equipmentLibraryPreviewScrollableControl.ActiveDocument.ClearEraseItems();
			System.Windows.Forms.Application.DoEvents();
			equipmentLibraryPreviewScrollableControl.Redraw();

			// The display settings are saved with the record on every refresh, except on the
			// mapped-block tab.
			if (grpControlLook.SelectedTabPage.Name != xtraTabPage_MappedBlock.Name)
			{
				//Store the display properties with the equipment record
				tempEquipmentRecord.DisplayParams = pInfo.ToString();
				tempEquipmentRecord.Collection.Save();
			}

            //CreateBlockInDrawing is now a documented end-user documented DLL contact.
            vdInsert preView = blockGenerator.CreateBlockInDrawing(true, new gPoint(), "", false, pInfo, SysInfo, tempEquipmentRecord);

            //Return the generated preview
            return preView;
		}

		private void useCustomBlockCheckBox_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Event Handler for when a tab is changed
		/// </summary>
		/// <param name="sender">sending instance</param>
		/// <param name="e">the newly selected page</param>
		private void grpControlLook_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (e.Page == null) return;

			// This is a direct cast, so it throws if the grid holds another type. A tag outside
			// the three cases leaves ShapeMode as it was.
			DisplayPropertyInfo varPairs = (DisplayPropertyInfo)equipmentLibraryLookPropertyGrid.SelectedObject;
			string tabCalled = (string)e.Page.Tag;

			switch (tabCalled)
			{
				case "Stock":
					{
						varPairs.ShapeMode = ShapeModes.StockShape;

						break;
					}
				case "Terminal":
					{
						varPairs.ShapeMode = ShapeModes.MappableTerminal;
                        break;
					}
                case "Custom":
					{
						varPairs.ShapeMode = ShapeModes.CustomShape;

						break;
					}
			}
			// The grid is refreshed so that it shows the new ShapeMode before the shape mode is
			// applied.
			equipmentLibraryLookPropertyGrid.Refresh();

			ApplyShapeMode(varPairs.ShapeMode);

			if ((useCustomBlockCheckBox.Checked != true))
			{
                //Only update the preview when changing tabs if the user
                //has checked the "Use Custom Block" checkbox.
				return;
			}
			UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
		}
		#endregion
	}
}
