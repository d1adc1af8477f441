/*
 * Dialog for editing one vdText. The constructor keeps the passed text and copies its string and
 * formatting into a rich edit box and bar controls. SetUserInterface later builds a fresh vdText.
 * It first copies every property of the kept text, then overwrites the edited ones from the
 * controls, so the original object is not changed here. The palette button opens a color dialog on
 * the current color object.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace AldaVio
{
	/// <summary>
	/// Generic mText editor form window. Changes the mText to which refers
	/// the vdText member of the class
	/// </summary>
	public partial class frmTextEdit : DevExpress.XtraEditors.XtraForm
	{
		public frmTextEdit(vdText mText)
		{
			InitializeComponent();
			this.currmText = mText;
			IntialSettings(mText);
		}

		#region Functions and Events
        /// <summary>
		/// Used to Initialize the editor form.
		/// </summary>
		/// <param name="mText">vdText</param>
		private void IntialSettings(vdText mText)
		{
			//------ The editor values------------
			//
            this.richEdit.Text = mText.TextString;
			this.ToggleFontBoldItem.Checked = mText.Bold;
			this.barEdtTextStyle.EditValue = mText.Style;
			this.barEdtFontSize.EditValue = mText.Height;
			// Rotation is stored in radians but shown in degrees, so π/2 appears as 90.
			this.barEdtAngle.EditValue = (mText.Rotation * 180.0 / Math.PI);
			this.barEdtLayer.EditValue = mText.Layer;
            this.barEdtPaletteColor.EditValue = mText.PenColor;
            this.barEdtPaletteColor.Tag = mText.PenWidth;
			// Any nonzero oblique angle, positive or negative, turns italic on. The exact angle is
			// lost, because SetUserInterface writes back a fixed 20.
			if (mText.ObliqueAngle != 0.0)
				this.ToggleFontItalicItem.Checked = true;
			//
			switch (mText.TextLine)
			{
				case grTextStyleExtra.TextLineFlags.StrikeOut: this.ToggleFontStrikeoutItem.Checked = true; break;
				case grTextStyleExtra.TextLineFlags.UnderLine: this.ToggleFontUnderlineItem.Checked = true; break;
			}
            //
            switch (mText.HorJustify)
			{
                case VdConstHorJust.VdTextHorLeft: this.ToggleParagraphAlignmentLeftItem.Checked = true; break;
                case VdConstHorJust.VdTextHorCenter: this.ToggleParagraphAlignmentCenterItem.Checked = true; break;
				case VdConstHorJust.VdTextHorRight: this.ToggleParagraphAlignmentRightItem.Checked = true; break;
                case VdConstHorJust.VdTextHorFit: this.ToggleParagraphAlignmentJustifyItem.Checked = true; break;
			}
			//
			switch (mText.VerJustify)
			{
                case VdConstVerJust.VdTextVerTop: this.barChkTop.Checked = true; break;
                case VdConstVerJust.VdTextVerCen: this.barChkMiddle.Checked = true; break;
				case VdConstVerJust.VdTextVerBaseLine: this.barChkBase.Checked = true; break;
                case VdConstVerJust.VdTextVerBottom: this.barChkBottom.Checked = true; break;
			}
		}
		
		/// <summary>
		/// Builds a new vdText from the editor's settings
		/// </summary>
		/// <param name="richtext">RichEditControl</param>
		private vdText SetUserInterface(DevExpress.XtraRichEdit.RichEditControl richtext)
		{
			vdText text = new vdText();
            // Copying the original's properties first means anything not read from a control, such
            // as position or pen width, carries over to the new text.
            text.MatchProperties(this.currmText, this.currmText.Document);
            text.TextString = (string)this.GetRtfString(richtext);
            // The degree value goes through its string form before conversion. It is then turned
            // back to radians, so 45 becomes π/4.
            double rot = Convert.ToDouble(this.barEdtAngle.EditValue.ToString());
            text.Rotation = rot * Math.PI / 180;
            text.Style = (vdTextstyle)this.barEdtTextStyle.EditValue;
            text.Layer = (vdLayer)this.barEdtLayer.EditValue;
            text.Height = Convert.ToDouble(this.barEdtFontSize.EditValue.ToString());
            text.Bold = this.ToggleFontBoldItem.Checked;
            text.PenColor = this.barEdtPaletteColor.EditValue as vdColor;
            // Italic is a fixed 20 oblique angle, and clearing the toggle sets it back to exactly
            // 0.
            if (this.ToggleFontItalicItem.Checked)
                text.ObliqueAngle = 20.0;
            else
                text.ObliqueAngle = 0.0;
            //
            if (this.ToggleParagraphAlignmentLeftItem.Checked) text.HorJustify = VdConstHorJust.VdTextHorLeft;
            // These checks run in order, so if several toggles are checked the later one wins
            // (Justify over Right over Center over Left). If none is checked, the alignment copied
            // from the original stays.
            if (this.ToggleParagraphAlignmentCenterItem.Checked) text.HorJustify = VdConstHorJust.VdTextHorCenter;
            if (this.ToggleParagraphAlignmentRightItem.Checked) text.HorJustify = VdConstHorJust.VdTextHorRight;
            if (this.ToggleParagraphAlignmentJustifyItem.Checked) text.HorJustify = VdConstHorJust.VdTextHorFit;
            //
            if (this.barChkMiddle.Checked) text.VerJustify = VdConstVerJust.VdTextVerCen;
            if (this.barChkBottom.Checked) text.VerJustify = VdConstVerJust.VdTextVerBottom;
            if (this.barChkTop.Checked) text.VerJustify = VdConstVerJust.VdTextVerTop;
            if (this.barChkBase.Checked) text.VerJustify = VdConstVerJust.VdTextVerBaseLine;
            //
            text.TextLine = grTextStyleExtra.TextLineFlags.None;
            if (this.ToggleFontStrikeoutItem.Checked) text.TextLine = grTextStyleExtra.TextLineFlags.StrikeOut;
            if (this.ToggleFontUnderlineItem.Checked) text.TextLine = grTextStyleExtra.TextLineFlags.UnderLine;
            return text;
		}

        /// <summary>
        /// The text as the editor holds it, in the form IntialSettings put it there.
        /// </summary>
        private object GetRtfString(DevExpress.XtraRichEdit.RichEditControl richtext)
        {
            // This returns the control's plain Text, not RTF markup, which matches how
            // IntialSettings loaded it.
            return richtext.Text;
        }
        #endregion

        #region Buttons Events

        /// <summary>
        /// The toggle's checked state is read only when SetUserInterface runs, so clicking it needs
        /// no handling.
        /// </summary>
        private void ToggleFontBoldItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ToggleFontItalicItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ToggleFontUnderlineItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void repositoryItemButtonEditPalette_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // This reads the color object currently held by the editor. Cancelling the dialog
            // returns before the edit value is reassigned.
            vdColor col = this.barEdtPaletteColor.EditValue as vdColor;
            col.SetUnRegisterDocument(null);
            frmColor frmCol = new frmColor(col, false, false);
            frmCol.StartPosition = FormStartPosition.CenterParent;
            if (frmCol.ShowDialog() == DialogResult.Cancel) return;
            // Stores the chosen color object in the editor.
            this.barEdtPaletteColor.EditValue = col;
        }
        #endregion

		/// <summary>
		/// Designer components are released only on an explicit dispose; the base class then
		/// finishes.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
