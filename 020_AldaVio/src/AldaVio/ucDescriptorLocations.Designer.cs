using System;

using System.Globalization;

using AldaVio.Translation;


using System.Windows.Forms;


namespace AldaVio
{
	public partial class ucDescriptorLocations
	{
		
		private void InitPositionPanels()
		{
			//
			// Position panels
			//
			PositionPanels[0] = panelUpperR1C1;
			PositionPanels[1] = panelUpperR2C1;
			PositionPanels[2] = panelUpperR3C1;
			PositionPanels[3] = panelUpperR4C1;
			PositionPanels[4] = panelUpperR5C1;
			PositionPanels[5] = panelLowerR1C1;
			PositionPanels[6] = panelLowerR2C1;
			PositionPanels[7] = panelLowerR3C1;
			PositionPanels[8] = panelLowerR4C1;
			PositionPanels[9] = panelLowerR5C1;
			PositionPanels[10] = panelUpperR1C2;
			PositionPanels[11] = panelUpperR2C2;
			PositionPanels[12] = panelUpperR3C2;
			PositionPanels[13] = panelUpperR4C2;
			PositionPanels[14] = panelUpperR5C2;
			PositionPanels[15] = panelLowerR1C2;
			PositionPanels[16] = panelLowerR2C2;
			PositionPanels[17] = panelLowerR3C2;
			PositionPanels[18] = panelLowerR4C2;
			PositionPanels[19] = panelLowerR5C2;
			PositionPanels[20] = panelUpperR1C3;
			PositionPanels[21] = panelUpperR2C3;
			PositionPanels[22] = panelUpperR3C3;
			PositionPanels[23] = panelUpperR4C3;
			PositionPanels[24] = panelUpperR5C3;
			PositionPanels[25] = panelLowerR1C3;
			PositionPanels[26] = panelLowerR2C3;
			PositionPanels[27] = panelLowerR3C3;
			PositionPanels[28] = panelLowerR4C3;
			PositionPanels[29] = panelLowerR5C3;
			
			int i = default;
			for (i = 0; i <= 29; i++) {
				PositionPanels[i].DragDrop += new DragEventHandler(PositionPanel_DragDrop);
				PositionPanels[i].DragEnter += new DragEventHandler(PositionPanel_DragEnter);
				PositionPanels[i].Tag = i;
			}
		}
		
		private void PositionPanel_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}
		
		private void PositionPanel_DragDrop(object sender, DragEventArgs e)
		{
			
			DevExpress.XtraEditors.PanelControl aPanel = sender as DevExpress.XtraEditors.PanelControl;
			int newPos = default;
			if (object.ReferenceEquals(aPanel, null))
				return;
			
			if (e.Effect == DragDropEffects.Move && draggedLabel != null) {
				newPos = Convert.ToInt32(aPanel.Tag);
				draggedLabel.Tag = newPos;
				PlaceDescriptorLabel(aPanel, newPos, draggedLabel);
				
			}
		}
		
		
		private void PlaceDescriptorLabel(DevExpress.XtraEditors.PanelControl panel, int position, Label label)
		{
			
			if (position >= 1 && position <= 10) {
				label.Location = new System.Drawing.Point(panel.Location.X + panel.Width / 2, panel.Location.Y + panel.Height / 2 - label.Height / 2);
				
			} else if (position >= 11 && position <= 19) {
				label.Location = new System.Drawing.Point(panel.Location.X + panel.Width / 2 - label.Width / 2, panel.Location.Y + panel.Height / 2 - label.Height / 2);
			} else {
				label.Location = new System.Drawing.Point(panel.Location.X + panel.Width - label.Width, panel.Location.Y + panel.Height / 2 - label.Height / 2);
			}
			
			switch (position) {
				case 0:
				case 1:
				case 2:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
				case 22:
				case 27:
				case 28:
				case 29:
					{
						ApplyDescriptorColor(label, PrimaryDescriptorColor());
						break;
					}
				default:
					{
						label.ForeColor = SecondaryDescriptorColor();
						break;
					}
			}
			
		}
		
		
		public void InitDescriptorPositions(string FormattedDescriptorString)
		{
			
			if (string.IsNullOrEmpty(FormattedDescriptorString)) {
				return;
			}
			
			string[] dParts = null;
			int newPos = 20;
			
			// the separator UpdateLocationText writes between the parts
			dParts = FormattedDescriptorString.Split(new string[] { StringProtection.StringTable.Get(13846) }, StringSplitOptions.None);
			
			int lastLabel = dParts.Length - 3;
			int i = 0;
			int hold = -1;
			
			for (i = 0; i <= lastLabel; i++) {
				
				hold = int.Parse(dParts[i].Substring(dParts[i].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
				
				if (hold >= 0) {
					PlaceDescriptorLabel(PositionPanels[hold], hold, descriptorLabels[i]);
				} else {
					descriptorLabels[i].Top = panelPreview.Top + newPos;
					descriptorLabels[i].Left = 15;
					newPos += 14;
				}
				descriptorLabels[i].Tag = hold;
			}
			
			if (lastLabel == 9) {
				descriptorLabels[10].Top = panelPreview.Top + newPos;
				descriptorLabels[10].Left = 15;
				newPos += 14;
				descriptorLabels[11].Top = panelPreview.Top + newPos;
				descriptorLabels[11].Left = 15;
				newPos += 14;
				GpdtxtPosX.EditValue = double.Parse(dParts[10].Substring(dParts[10].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
				spinEditPosY.EditValue = double.Parse(dParts[11].Substring(dParts[11].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
			} else {
				GpdtxtPosX.EditValue = double.Parse(dParts[12].Substring(dParts[12].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
				spinEditPosY.EditValue = double.Parse(dParts[13].Substring(dParts[13].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
			}
			
		}
		
		private void DescriptorLabel_MouseUp(object sender, MouseEventArgs e)
		{
			
			draggedLabel = null;
			
		}
		
		private void DescriptorLabel_MouseDown(object sender, MouseEventArgs e)
		{
			
			Label aLabel = default;
			
			if (System.Windows.Forms.MouseButtons.Left == e.Button) {
				isDraggingLabel = true;
			} else {
				return;
			}
			
			
			aLabel = sender as Label;
			
			if (object.ReferenceEquals(aLabel, null))
				return;
			
			draggedLabel = aLabel;
			aLabel.DoDragDrop(sender, System.Windows.Forms.DragDropEffects.Move);
			
		}
		
		private void ucDescriptorLocations_Load(object sender, EventArgs e)
		{
		}
		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!ValidatePositiveValue(spinEditPosY))
				return;
			UpdateLocationText();
			DialogResult = DialogResult.OK;
		}
		
		private bool ValidatePositiveValue(DevExpress.XtraEditors.BaseEdit edit)
		{
			try {
				double value = Convert.ToDouble(edit.EditValue);
				if (value > 0) {
					dxErrorProvider.SetError(edit, "");
					return true;
				}
				
				dxErrorProvider.SetError(edit, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(13724)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
				
				return false;
				
			} catch {
				
				dxErrorProvider.SetError(edit, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(13800)), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
				return false;
			}
		}
		
		
		private void NoDrop_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
		}

	}
}
