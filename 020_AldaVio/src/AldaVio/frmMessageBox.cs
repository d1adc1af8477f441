/*
 * Builds a fixed-size dialog with a message label and three buttons. When the form is shown
 * modally, OK and Cancel close it and return their DialogResult. Options has no result set, so it
 * does not close the dialog by itself.
 */
#pragma warning disable 108,114
namespace AldaVio
{
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	public class frmMessageBox : global::DevExpress.XtraEditors.XtraForm
	{
		private IContainer components;

		private global::DevExpress.XtraEditors.SimpleButton btnCancel;
		private global::DevExpress.XtraEditors.SimpleButton btnOk;
		private global::DevExpress.XtraEditors.SimpleButton btnOptions;
		private global::DevExpress.XtraEditors.LabelControl lblMessage;

		public frmMessageBox()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
			btnOk = new global::DevExpress.XtraEditors.SimpleButton();
			btnOptions = new global::DevExpress.XtraEditors.SimpleButton();
			lblMessage = new global::DevExpress.XtraEditors.LabelControl();
			base.SuspendLayout();
			//
			// btnCancel
			//
			btnCancel.Location = new global::System.Drawing.Point(166, 136);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(98, 22);
			btnCancel.TabIndex = 0;
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			//
			// btnOk
			//
			btnOk.Location = new global::System.Drawing.Point(270, 136);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(100, 22);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			//
			// btnOptions
			//
			btnOptions.Location = new global::System.Drawing.Point(376, 137);
			btnOptions.Name = "btnOptions";
			btnOptions.Size = new System.Drawing.Size(77, 21);
			btnOptions.TabIndex = 2;
			btnOptions.Text = "Options";
			//
			// lblMessage
			//
			lblMessage.Location = new System.Drawing.Point(12, 40);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new System.Drawing.Size(63, 13);
			lblMessage.TabIndex = 3;
			lblMessage.Text = "lblMessage";
			//
			// frmMessageBox
			//
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(481, 170);
			base.Controls.Add(lblMessage);
			base.Controls.Add(btnOptions);
			base.Controls.Add(btnOk);
			base.Controls.Add(btnCancel);
			base.Name = "frmMessageBox";
			base.Text = "";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
