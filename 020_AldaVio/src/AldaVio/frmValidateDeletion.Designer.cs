using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AldaVio.Properties;

namespace AldaVio;

public partial class frmValidateDeletion : XtraForm
{
	private System.ComponentModel.IContainer components;

	private LayoutControl lcInfoMessage;

	private CheckEdit chkApplyToAll;

	private SimpleButton btnNo;

	private SimpleButton btnYes;

	private PictureBox picMessage;

	private LayoutControlGroup lcgRoot;

	private LayoutControlItem lPicture;

	private LayoutControlItem lBtnYes;

	private LayoutControlItem lBtnNo;

	private LayoutControlItem lApplyToAll;

	private EmptySpaceItem lSep;

	private LabelControl lblWarningMessage;

	private LayoutControlItem lLabel;

	private SimpleLabelItem lblMessage;

	private EmptySpaceItem lSpace;

	private SimpleButton btnCancel;

	private LayoutControlItem lBtnCancel;

	private Workspace workspace;

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		lcInfoMessage = new LayoutControl();
		btnCancel = new SimpleButton();
		lblWarningMessage = new LabelControl();
		chkApplyToAll = new CheckEdit();
		btnNo = new SimpleButton();
		btnYes = new SimpleButton();
		picMessage = new PictureBox();
		lcgRoot = new LayoutControlGroup();
		lPicture = new LayoutControlItem();
		lBtnYes = new LayoutControlItem();
		lBtnNo = new LayoutControlItem();
		lApplyToAll = new LayoutControlItem();
		lSep = new EmptySpaceItem();
		lLabel = new LayoutControlItem();
		lblMessage = new SimpleLabelItem();
		lSpace = new EmptySpaceItem();
		lBtnCancel = new LayoutControlItem();
		((ISupportInitialize)lcInfoMessage).BeginInit();
		lcInfoMessage.SuspendLayout();
		((ISupportInitialize)chkApplyToAll.Properties).BeginInit();
		((ISupportInitialize)picMessage).BeginInit();
		((ISupportInitialize)lcgRoot).BeginInit();
		((ISupportInitialize)lPicture).BeginInit();
		((ISupportInitialize)lBtnYes).BeginInit();
		((ISupportInitialize)lBtnNo).BeginInit();
		((ISupportInitialize)lApplyToAll).BeginInit();
		((ISupportInitialize)lSep).BeginInit();
		((ISupportInitialize)lLabel).BeginInit();
		((ISupportInitialize)lblMessage).BeginInit();
		((ISupportInitialize)lSpace).BeginInit();
		((ISupportInitialize)lBtnCancel).BeginInit();
		SuspendLayout();
		lcInfoMessage.Controls.Add(btnCancel);
		lcInfoMessage.Controls.Add(lblWarningMessage);
		lcInfoMessage.Controls.Add(chkApplyToAll);
		lcInfoMessage.Controls.Add(btnNo);
		lcInfoMessage.Controls.Add(btnYes);
		lcInfoMessage.Controls.Add(picMessage);
		lcInfoMessage.Dock = DockStyle.Fill;
		lcInfoMessage.Location = new Point(0, 0);
		lcInfoMessage.Name = "lcInfoMessage";
		lcInfoMessage.Root = lcgRoot;
		lcInfoMessage.Size = new Size(603, 254);
		lcInfoMessage.TabIndex = 0;
		lcInfoMessage.Text = "lcInfoMessage";
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Location = new Point(513, 220);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new Size(78, 22);
		btnCancel.StyleController = lcInfoMessage;
		btnCancel.TabIndex = 9;
		btnCancel.Text = "btnCancel";
		lblWarningMessage.Appearance.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblWarningMessage.Appearance.Options.UseFont = true;
		lblWarningMessage.AutoSizeMode = LabelAutoSizeMode.None;
		lblWarningMessage.Location = new Point(198, 12);
		lblWarningMessage.Name = "lblWarningMessage";
		lblWarningMessage.Size = new Size(393, 19);
		lblWarningMessage.StyleController = lcInfoMessage;
		lblWarningMessage.TabIndex = 8;
		lblWarningMessage.Text = "lblWarningMessage";
		chkApplyToAll.Location = new Point(198, 220);
		chkApplyToAll.Name = "chkApplyToAll";
		chkApplyToAll.Properties.Caption = "ApplyToAll";
		chkApplyToAll.Size = new Size(179, 18);
		chkApplyToAll.StyleController = lcInfoMessage;
		chkApplyToAll.TabIndex = 7;
		btnNo.DialogResult = DialogResult.No;
		btnNo.Location = new Point(453, 220);
		btnNo.Name = "btnNo";
		btnNo.Size = new Size(56, 22);
		btnNo.StyleController = lcInfoMessage;
		btnNo.TabIndex = 6;
		btnNo.Text = "btnNo";
		btnYes.DialogResult = DialogResult.Yes;
		btnYes.Location = new Point(381, 220);
		btnYes.Name = "btnYes";
		btnYes.Size = new Size(68, 22);
		btnYes.StyleController = lcInfoMessage;
		btnYes.TabIndex = 5;
		btnYes.Text = "btnYes";
		picMessage.Image = Resources.Stop14;
		picMessage.Location = new Point(12, 12);
		picMessage.Name = "picMessage";
		picMessage.Size = new Size(182, 204);
		picMessage.SizeMode = PictureBoxSizeMode.StretchImage;
		picMessage.TabIndex = 4;
		picMessage.TabStop = false;
		lcgRoot.CustomizationFormText = "Root";
		lcgRoot.Items.AddRange(new BaseLayoutItem[9]
		{
			lPicture,
			lBtnYes,
			lBtnNo,
			lApplyToAll,
			lSep,
			lLabel,
			lblMessage,
			lSpace,
			lBtnCancel
		});
		lcgRoot.Location = new Point(0, 0);
		lcgRoot.Name = "Root";
		lcgRoot.Size = new Size(603, 254);
		lcgRoot.Text = "Root";
		lcgRoot.TextVisible = false;
		lPicture.Control = picMessage;
		lPicture.CustomizationFormText = "lPicture";
		lPicture.Location = new Point(0, 0);
		lPicture.Name = "lPicture";
		lPicture.Size = new Size(186, 208);
		lPicture.Text = "lPicture";
		lPicture.TextSize = new Size(0, 0);
		lPicture.TextToControlDistance = 0;
		lPicture.TextVisible = false;
		lBtnYes.Control = btnYes;
		lBtnYes.CustomizationFormText = "lBtnYes";
		lBtnYes.Location = new Point(369, 208);
		lBtnYes.Name = "lBtnYes";
		lBtnYes.Size = new Size(72, 26);
		lBtnYes.Text = "lBtnYes";
		lBtnYes.TextSize = new Size(0, 0);
		lBtnYes.TextToControlDistance = 0;
		lBtnYes.TextVisible = false;
		lBtnNo.Control = btnNo;
		lBtnNo.CustomizationFormText = "lBtnNo";
		lBtnNo.Location = new Point(441, 208);
		lBtnNo.Name = "lBtnNo";
		lBtnNo.Size = new Size(60, 26);
		lBtnNo.Text = "lBtnNo";
		lBtnNo.TextSize = new Size(0, 0);
		lBtnNo.TextToControlDistance = 0;
		lBtnNo.TextVisible = false;
		lApplyToAll.Control = chkApplyToAll;
		lApplyToAll.CustomizationFormText = "lApplyToAll";
		lApplyToAll.Location = new Point(186, 208);
		lApplyToAll.Name = "lApplyToAll";
		lApplyToAll.Size = new Size(183, 26);
		lApplyToAll.Text = "lApplyToAll";
		lApplyToAll.TextSize = new Size(0, 0);
		lApplyToAll.TextToControlDistance = 0;
		lApplyToAll.TextVisible = false;
		lSep.CustomizationFormText = "lSep";
		lSep.Location = new Point(0, 208);
		lSep.Name = "lSep";
		lSep.Size = new Size(186, 26);
		lSep.Text = "lSep";
		lSep.TextSize = new Size(0, 0);
		lLabel.Control = lblWarningMessage;
		lLabel.CustomizationFormText = "lblWarningMessage";
		lLabel.Location = new Point(186, 0);
		lLabel.Name = "lLabel";
		lLabel.Size = new Size(397, 23);
		lLabel.Text = "lLabel";
		lLabel.TextSize = new Size(0, 0);
		lLabel.TextToControlDistance = 0;
		lLabel.TextVisible = false;
		lblMessage.CustomizationFormText = "lblMessage";
		lblMessage.Location = new Point(186, 23);
		lblMessage.Name = "lblMessage";
		lblMessage.Size = new Size(397, 17);
		lblMessage.Text = "lblMessage";
		lblMessage.TextSize = new Size(107, 13);
		lSpace.CustomizationFormText = "EmptySpaceItem1";
		lSpace.Location = new Point(186, 40);
		lSpace.Name = "lSpace";
		lSpace.Size = new Size(397, 168);
		lSpace.Text = "EmptySpaceItem1";
		lSpace.TextSize = new Size(0, 0);
		lBtnCancel.Control = btnCancel;
		lBtnCancel.CustomizationFormText = "lBtnCancel";
		lBtnCancel.Location = new Point(501, 208);
		lBtnCancel.Name = "lBtnCancel";
		lBtnCancel.Size = new Size(82, 26);
		lBtnCancel.Text = "lBtnCancel";
		lBtnCancel.TextSize = new Size(0, 0);
		lBtnCancel.TextToControlDistance = 0;
		lBtnCancel.TextVisible = false;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(603, 254);
		Controls.Add(lcInfoMessage);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "frmValidateDeletion";
		StartPosition = FormStartPosition.CenterParent;
		Text = "frmValidateDeletion";
		((ISupportInitialize)lcInfoMessage).EndInit();
		lcInfoMessage.ResumeLayout(false);
		((ISupportInitialize)chkApplyToAll.Properties).EndInit();
		((ISupportInitialize)picMessage).EndInit();
		((ISupportInitialize)lcgRoot).EndInit();
		((ISupportInitialize)lPicture).EndInit();
		((ISupportInitialize)lBtnYes).EndInit();
		((ISupportInitialize)lBtnNo).EndInit();
		((ISupportInitialize)lApplyToAll).EndInit();
		((ISupportInitialize)lSep).EndInit();
		((ISupportInitialize)lLabel).EndInit();
		((ISupportInitialize)lblMessage).EndInit();
		((ISupportInitialize)lSpace).EndInit();
		((ISupportInitialize)lBtnCancel).EndInit();
		ResumeLayout(false);
	}
}
