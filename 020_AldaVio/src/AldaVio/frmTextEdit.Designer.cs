namespace AldaVio
{
    partial class frmTextEdit
    {
        private System.ComponentModel.IContainer components = null;
        private VectorDraw.Professional.vdFigures.vdText currmText;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barFont;
        private DevExpress.XtraBars.Bar barParagraph;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraRichEdit.RichEditControl richEdit;
        private DevExpress.XtraBars.BarEditItem barEdtTextStyle;
        private DevExpress.XtraBars.BarEditItem barEdtFontSize;
        private DevExpress.XtraBars.BarEditItem barEdtAngle;
        private DevExpress.XtraBars.BarEditItem barEdtLayer;
        private DevExpress.XtraBars.BarEditItem barEdtPaletteColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditPalette;
        private DevExpress.XtraBars.BarCheckItem ToggleFontBoldItem;
        private DevExpress.XtraBars.BarCheckItem ToggleFontItalicItem;
        private DevExpress.XtraBars.BarCheckItem ToggleFontUnderlineItem;
        private DevExpress.XtraBars.BarCheckItem ToggleFontStrikeoutItem;
        private DevExpress.XtraBars.BarCheckItem ToggleParagraphAlignmentLeftItem;
        private DevExpress.XtraBars.BarCheckItem ToggleParagraphAlignmentCenterItem;
        private DevExpress.XtraBars.BarCheckItem ToggleParagraphAlignmentRightItem;
        private DevExpress.XtraBars.BarCheckItem ToggleParagraphAlignmentJustifyItem;
        private DevExpress.XtraBars.BarCheckItem barChkTop;
        private DevExpress.XtraBars.BarCheckItem barChkMiddle;
        private DevExpress.XtraBars.BarCheckItem barChkBase;
        private DevExpress.XtraBars.BarCheckItem barChkBottom;

        /// <summary>
        /// A font bar (style, size, angle, layer, colour, bold/italic/underline/strikeout) and a
        /// paragraph bar (horizontal and vertical justification) above the text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barFont = new DevExpress.XtraBars.Bar(this.barManager1, "Font");
            this.barParagraph = new DevExpress.XtraBars.Bar(this.barManager1, "Paragraph");
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.richEdit = new DevExpress.XtraRichEdit.RichEditControl();
            this.repositoryItemButtonEditPalette = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barEdtTextStyle = new DevExpress.XtraBars.BarEditItem();
            this.barEdtFontSize = new DevExpress.XtraBars.BarEditItem();
            this.barEdtAngle = new DevExpress.XtraBars.BarEditItem();
            this.barEdtLayer = new DevExpress.XtraBars.BarEditItem();
            this.barEdtPaletteColor = new DevExpress.XtraBars.BarEditItem();
            this.ToggleFontBoldItem = new DevExpress.XtraBars.BarCheckItem();
            this.ToggleFontItalicItem = new DevExpress.XtraBars.BarCheckItem();
            this.ToggleFontUnderlineItem = new DevExpress.XtraBars.BarCheckItem();
            this.ToggleFontStrikeoutItem = new DevExpress.XtraBars.BarCheckItem();
            this.ToggleParagraphAlignmentLeftItem = new DevExpress.XtraBars.BarCheckItem();
            this.ToggleParagraphAlignmentCenterItem = new DevExpress.XtraBars.BarCheckItem();
            this.ToggleParagraphAlignmentRightItem = new DevExpress.XtraBars.BarCheckItem();
            this.ToggleParagraphAlignmentJustifyItem = new DevExpress.XtraBars.BarCheckItem();
            this.barChkTop = new DevExpress.XtraBars.BarCheckItem();
            this.barChkMiddle = new DevExpress.XtraBars.BarCheckItem();
            this.barChkBase = new DevExpress.XtraBars.BarCheckItem();
            this.barChkBottom = new DevExpress.XtraBars.BarCheckItem();
            this.SuspendLayout();
            this.barEdtTextStyle.Caption = "Style";
            this.barEdtTextStyle.Edit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEdtFontSize.Caption = "Size";
            this.barEdtFontSize.Edit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEdtAngle.Caption = "Angle";
            this.barEdtAngle.Edit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEdtLayer.Caption = "Layer";
            this.barEdtLayer.Edit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEdtPaletteColor.Caption = "Color";
            this.barEdtPaletteColor.Edit = this.repositoryItemButtonEditPalette;
            this.repositoryItemButtonEditPalette.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditPalette_ButtonPressed);
            this.ToggleFontBoldItem.Caption = "Bold";
            this.ToggleFontBoldItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleFontBoldItem_ItemClick);
            this.ToggleFontItalicItem.Caption = "Italic";
            this.ToggleFontItalicItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleFontItalicItem_ItemClick);
            this.ToggleFontUnderlineItem.Caption = "Underline";
            this.ToggleFontUnderlineItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleFontUnderlineItem_ItemClick);
            this.ToggleFontStrikeoutItem.Caption = "Strikeout";
            this.ToggleParagraphAlignmentLeftItem.Caption = "Left";
            this.ToggleParagraphAlignmentCenterItem.Caption = "Center";
            this.ToggleParagraphAlignmentRightItem.Caption = "Right";
            this.ToggleParagraphAlignmentJustifyItem.Caption = "Justify";
            this.barChkTop.Caption = "Top";
            this.barChkMiddle.Caption = "Middle";
            this.barChkBase.Caption = "Base";
            this.barChkBottom.Caption = "Bottom";
            this.barFont.AddItems(new DevExpress.XtraBars.BarItem[] { this.barEdtTextStyle, this.barEdtFontSize, this.barEdtAngle, this.barEdtLayer,
                this.barEdtPaletteColor, this.ToggleFontBoldItem, this.ToggleFontItalicItem, this.ToggleFontUnderlineItem, this.ToggleFontStrikeoutItem });
            this.barParagraph.AddItems(new DevExpress.XtraBars.BarItem[] { this.ToggleParagraphAlignmentLeftItem, this.ToggleParagraphAlignmentCenterItem,
                this.ToggleParagraphAlignmentRightItem, this.ToggleParagraphAlignmentJustifyItem, this.barChkTop, this.barChkMiddle, this.barChkBase, this.barChkBottom });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.Form = this;
            this.richEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.richEdit);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmTextEdit";
            this.Text = "Text Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
