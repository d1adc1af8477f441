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
			PositionPanels[0] = pnlPosition0;
			PositionPanels[1] = pnlPosition1;
			PositionPanels[2] = pnlPosition2;
			PositionPanels[3] = pnlPosition3;
			PositionPanels[4] = pnlPosition4;
			PositionPanels[5] = pnlPosition5;
			PositionPanels[6] = pnlPosition6;
			PositionPanels[7] = pnlPosition7;
			PositionPanels[8] = pnlPosition8;
			PositionPanels[9] = pnlPosition9;
			PositionPanels[10] = pnlPosition10;
			PositionPanels[11] = pnlPosition11;
			PositionPanels[12] = pnlPosition12;
			PositionPanels[13] = pnlPosition13;
			PositionPanels[14] = pnlPosition14;
			PositionPanels[15] = pnlPosition15;
			PositionPanels[16] = pnlPosition16;
			PositionPanels[17] = pnlPosition17;
			PositionPanels[18] = pnlPosition18;
			PositionPanels[19] = pnlPosition19;
			PositionPanels[20] = pnlPosition20;
			PositionPanels[21] = pnlPosition21;
			PositionPanels[22] = pnlPosition22;
			PositionPanels[23] = pnlPosition23;
			PositionPanels[24] = pnlPosition24;
			PositionPanels[25] = pnlPosition25;
			PositionPanels[26] = pnlPosition26;
			PositionPanels[27] = pnlPosition27;
			PositionPanels[28] = pnlPosition28;
			PositionPanels[29] = pnlPosition29;
			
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
			
			dParts = FormattedDescriptorString.Split('|');
			
			int lastLabel = dParts.Length - 3;
			int i = 0;
			int hold = -1;
			
			for (i = 0; i <= lastLabel; i++) {
				
				hold = int.Parse(dParts[i].Substring(dParts[i].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
				
				if (hold >= 0) {
					PlaceDescriptorLabel(PositionPanels[hold], hold, DescriptorLabels[i]);
				} else {
					DescriptorLabels[i].Top = pnlUnplacedDescriptors.Top + newPos;
					DescriptorLabels[i].Left = 15;
					newPos += 14;
				}
				DescriptorLabels[i].Tag = hold;
			}
			
			if (lastLabel == 9) {
				DescriptorLabels[10].Top = pnlUnplacedDescriptors.Top + newPos;
				DescriptorLabels[10].Left = 15;
				newPos += 14;
				DescriptorLabels[11].Top = pnlUnplacedDescriptors.Top + newPos;
				DescriptorLabels[11].Left = 15;
				newPos += 14;
				numUpDownLeftPlacement.EditValue = double.Parse(dParts[10].Substring(dParts[10].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
				numUpDownTopPlacement.EditValue = double.Parse(dParts[11].Substring(dParts[11].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
			} else {
				numUpDownLeftPlacement.EditValue = double.Parse(dParts[12].Substring(dParts[12].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
				numUpDownTopPlacement.EditValue = double.Parse(dParts[13].Substring(dParts[13].LastIndexOf(':') + 1), NumberStyles.Any, NumberFormatInfo.CurrentInfo);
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
			if (!ValidatePositiveValue(numUpDownTopPlacement))
				return;
			SaveDescriptorPositions();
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
