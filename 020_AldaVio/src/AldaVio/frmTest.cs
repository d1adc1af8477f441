/*
 * A test window of DevExpress buttons above a docked grid, with click handlers that fill and save
 * a shared DataSet. Initialize empties the DataSet, makes sure a Department table exists, adds one
 * row each to Department and TableUsers, and writes every table to Department.xml. Insert User
 * writes the same DataSet to UserInfo.xml, so that file holds the rows only after Initialize has
 * run. Search shows the path that CommonPaths.Paths.GetSupportPath returns for Department.xml. The
 * Insert, Bom Importer, Update and Delete handlers are empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace AldaVio
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class frmTest : System.Windows.Forms.Form
	{
		#region Fields
		/// <summary>
		/// Container that Dispose releases only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton btnInitialize; 
		private DevExpress.XtraEditors.SimpleButton btnUserPermissions; 
		/// <summary>
		/// Docked to the bottom edge; gridView1 is its main view with 32 visible columns, while
		/// gridView2 is registered with no columns.
		/// </summary>
		private DevExpress.XtraGrid.GridControl winMessagesGrid; 
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1; 
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2; 
		private DevExpress.XtraEditors.SimpleButton btnInsert; 
		private DevExpress.XtraEditors.SimpleButton btnSearch; 
		private DevExpress.XtraEditors.SimpleButton btnUpdate; 
		private DevExpress.XtraEditors.SimpleButton btnDelete; 
		private DevExpress.XtraEditors.SimpleButton btnBom; 
		/// <summary>
		/// Has the caption "Check", and no event handler is attached to it here.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit chkColumnRightToLeft; 
		private DevExpress.XtraGrid.Columns.GridColumn lstcolId;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolSeverity;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolEndTime;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolProjectNo;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolCode;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolLastName;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolInternalCode;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolSeverityType;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolCaption;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolResponsibleID;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolCaption1;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolStartTime;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolPermissionID;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolFirstName;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolCaption2;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolFolderCode;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolMessagePath;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolUserID;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolMessageText;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolProjectName;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolTaskID;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolIcon;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn24;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn25;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn26;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn27;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn28;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn29;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn30;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn31;
		private DevExpress.XtraGrid.Columns.GridColumn lstcolColumn32;
		/// <summary>
		/// Shared by the Initialize and Insert User handlers, so what Insert User saves depends on
		/// whether Initialize ran first.
		/// </summary>
		private System.Data.DataSet dataSet11; 
		#endregion

		#region Constructors and Destructors
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			// Both checks are needed: components is disposed only on an explicit Dispose call, and
			// only when it exists.
			if( disposing && components != null )
				components.Dispose();
			// Always called, so the base form releases its own resources even when components is
			// null.
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.btnInitialize = new DevExpress.XtraEditors.SimpleButton();
			this.btnUserPermissions = new DevExpress.XtraEditors.SimpleButton();
			this.winMessagesGrid = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.lstcolId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolProjectNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolMessagePath = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolMessageText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolLastName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolTaskID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolInternalCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolSeverityType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolResponsibleID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolCaption = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolCaption1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolFolderCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolPermissionID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolUserID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolCaption2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolIcon = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lstcolColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.btnInsert = new DevExpress.XtraEditors.SimpleButton();
			this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
			this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btnBom = new DevExpress.XtraEditors.SimpleButton();
			this.chkColumnRightToLeft = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.winMessagesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkColumnRightToLeft.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnInitialize
			// 
			this.btnInitialize.Location = new System.Drawing.Point(15, 24);
			this.btnInitialize.Name = "btnInitialize";
			this.btnInitialize.Size = new System.Drawing.Size(79, 19);
			this.btnInitialize.TabIndex = 0;
			this.btnInitialize.Text = "Initialize";
			this.btnInitialize.Click += new System.EventHandler(this.btnInitialize_Click);
			// 
			// btnUserPermissions
			// 
			this.btnUserPermissions.Location = new System.Drawing.Point(117, 39);
			this.btnUserPermissions.Name = "btnUserPermissions";
			this.btnUserPermissions.Size = new System.Drawing.Size(90, 15);
			this.btnUserPermissions.TabIndex = 3;
			this.btnUserPermissions.Text = "Insert User";
			this.btnUserPermissions.Click += new System.EventHandler(this.btnInsertUser_Click);
			// 
			// winMessagesGrid
			// 
			this.winMessagesGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.winMessagesGrid.EmbeddedNavigator.Name = "";
			this.winMessagesGrid.Location = new System.Drawing.Point(0, 101);
			this.winMessagesGrid.MainView = this.gridView1;
			this.winMessagesGrid.Name = "winMessagesGrid";
			this.winMessagesGrid.Size = new System.Drawing.Size(609, 355);
			this.winMessagesGrid.TabIndex = 2;
			this.winMessagesGrid.UseEmbeddedNavigator = true;
			this.winMessagesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											this.gridView1,
																											this.gridView2});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.lstcolId,
																							 this.lstcolEndTime,
																							 this.lstcolSeverity,
																							 this.lstcolProjectNo,
																							 this.lstcolMessagePath,
																							 this.lstcolProjectName,
																							 this.lstcolFirstName,
																							 this.lstcolMessageText,
																							 this.lstcolLastName,
																							 this.lstcolTaskID,
																							 this.lstcolInternalCode,
																							 this.lstcolCode,
																							 this.lstcolSeverityType,
																							 this.lstcolResponsibleID,
																							 this.lstcolCaption,
																							 this.lstcolStartTime,
																							 this.lstcolCaption1,
																							 this.lstcolFolderCode,
																							 this.lstcolPermissionID,
																							 this.lstcolUserID,
																							 this.lstcolCaption2,
																							 this.lstcolIcon,
																							 this.lstcolColumn23,
																							 this.lstcolColumn24,
																							 this.lstcolColumn25,
																							 this.lstcolColumn26,
																							 this.lstcolColumn27,
																							 this.lstcolColumn28,
																							 this.lstcolColumn29,
																							 this.lstcolColumn30,
																							 this.lstcolColumn31,
																							 this.lstcolColumn32});
			this.gridView1.GridControl = this.winMessagesGrid;
			this.gridView1.Name = "gridView1";
			// 
			// lstcolId
			// 
			this.lstcolId.Caption = "Id";
			this.lstcolId.FieldName = "Id";
			this.lstcolId.Name = "lstcolId";
			this.lstcolId.Visible = true;
			this.lstcolId.VisibleIndex = 0;
			// 
			// lstcolEndTime
			// 
			this.lstcolEndTime.Caption = "EndTime";
			this.lstcolEndTime.FieldName = "EndTime";
			this.lstcolEndTime.Name = "lstcolEndTime";
			this.lstcolEndTime.Visible = true;
			this.lstcolEndTime.VisibleIndex = 1;
			// 
			// lstcolSeverity
			// 
			this.lstcolSeverity.Caption = "Severity";
			this.lstcolSeverity.FieldName = "Severity";
			this.lstcolSeverity.Name = "lstcolSeverity";
			this.lstcolSeverity.Visible = true;
			this.lstcolSeverity.VisibleIndex = 2;
			// 
			// lstcolProjectNo
			// 
			this.lstcolProjectNo.Caption = "ProjectNo";
			this.lstcolProjectNo.FieldName = "ProjectNo";
			this.lstcolProjectNo.Name = "lstcolProjectNo";
			this.lstcolProjectNo.Visible = true;
			this.lstcolProjectNo.VisibleIndex = 3;
			// 
			// lstcolMessagePath
			// 
			this.lstcolMessagePath.Caption = "MessagePath";
			this.lstcolMessagePath.FieldName = "MessagePath";
			this.lstcolMessagePath.Name = "lstcolMessagePath";
			this.lstcolMessagePath.Visible = true;
			this.lstcolMessagePath.VisibleIndex = 4;
			// 
			// lstcolProjectName
			// 
			this.lstcolProjectName.Caption = "Name";
			this.lstcolProjectName.FieldName = "ProjectName";
			this.lstcolProjectName.Name = "lstcolProjectName";
			this.lstcolProjectName.Visible = true;
			this.lstcolProjectName.VisibleIndex = 5;
			// 
			// lstcolFirstName
			// 
			this.lstcolFirstName.Caption = "FirstName";
			this.lstcolFirstName.FieldName = "FirstName";
			this.lstcolFirstName.Name = "lstcolFirstName";
			this.lstcolFirstName.Visible = true;
			this.lstcolFirstName.VisibleIndex = 6;
			// 
			// lstcolMessageText
			// 
			this.lstcolMessageText.Caption = "MessageText";
			this.lstcolMessageText.FieldName = "MessageText";
			this.lstcolMessageText.Name = "lstcolMessageText";
			this.lstcolMessageText.Visible = true;
			this.lstcolMessageText.VisibleIndex = 7;
			// 
			// lstcolLastName
			// 
			this.lstcolLastName.Caption = "LastName";
			this.lstcolLastName.FieldName = "LastName";
			this.lstcolLastName.Name = "lstcolLastName";
			this.lstcolLastName.Visible = true;
			this.lstcolLastName.VisibleIndex = 8;
			// 
			// lstcolTaskID
			// 
			this.lstcolTaskID.Caption = "TaskID";
			this.lstcolTaskID.FieldName = "TaskID";
			this.lstcolTaskID.Name = "lstcolTaskID";
			this.lstcolTaskID.Visible = true;
			this.lstcolTaskID.VisibleIndex = 9;
			// 
			// lstcolInternalCode
			// 
			this.lstcolInternalCode.Caption = "InternalCode";
			this.lstcolInternalCode.FieldName = "ID";
			this.lstcolInternalCode.Name = "lstcolInternalCode";
			this.lstcolInternalCode.Visible = true;
			this.lstcolInternalCode.VisibleIndex = 10;
			// 
			// lstcolCode
			// 
			this.lstcolCode.Caption = "Code";
			this.lstcolCode.FieldName = "Code";
			this.lstcolCode.Name = "lstcolCode";
			this.lstcolCode.Visible = true;
			this.lstcolCode.VisibleIndex = 11;
			// 
			// lstcolSeverityType
			// 
			this.lstcolSeverityType.Caption = "SeverityType";
			this.lstcolSeverityType.FieldName = "SeverityType";
			this.lstcolSeverityType.Name = "lstcolSeverityType";
			this.lstcolSeverityType.Visible = true;
			this.lstcolSeverityType.VisibleIndex = 12;
			// 
			// lstcolResponsibleID
			// 
			this.lstcolResponsibleID.Caption = "ResponsibleID";
			this.lstcolResponsibleID.FieldName = "ResponsibleID";
			this.lstcolResponsibleID.Name = "lstcolResponsibleID";
			this.lstcolResponsibleID.Visible = true;
			this.lstcolResponsibleID.VisibleIndex = 13;
			// 
			// lstcolCaption
			// 
			this.lstcolCaption.Caption = "Discipline";
			this.lstcolCaption.FieldName = "lstcolCaption";
			this.lstcolCaption.Name = "lstcolCaption";
			this.lstcolCaption.Visible = true;
			this.lstcolCaption.VisibleIndex = 14;
			// 
			// lstcolStartTime
			// 
			this.lstcolStartTime.Caption = "StartTime";
			this.lstcolStartTime.FieldName = "StartTime";
			this.lstcolStartTime.Name = "lstcolStartTime";
			this.lstcolStartTime.Visible = true;
			this.lstcolStartTime.VisibleIndex = 15;
			// 
			// lstcolCaption1
			// 
			this.lstcolCaption1.Caption = "Group";
			this.lstcolCaption1.FieldName = "lstcolCaption1";
			this.lstcolCaption1.Name = "lstcolCaption1";
			this.lstcolCaption1.Visible = true;
			this.lstcolCaption1.VisibleIndex = 16;
			// 
			// lstcolFolderCode
			// 
			this.lstcolFolderCode.Caption = "FolderCode";
			this.lstcolFolderCode.FieldName = "FolderCode";
			this.lstcolFolderCode.Name = "lstcolFolderCode";
			this.lstcolFolderCode.Visible = true;
			this.lstcolFolderCode.VisibleIndex = 17;
			// 
			// lstcolPermissionID
			// 
			this.lstcolPermissionID.Caption = "PermissionID";
			this.lstcolPermissionID.FieldName = "PermissionID";
			this.lstcolPermissionID.Name = "lstcolPermissionID";
			this.lstcolPermissionID.Visible = true;
			this.lstcolPermissionID.VisibleIndex = 18;
			// 
			// lstcolUserID
			// 
			this.lstcolUserID.Caption = "UserID";
			this.lstcolUserID.FieldName = "UserID";
			this.lstcolUserID.Name = "lstcolUserID";
			this.lstcolUserID.Visible = true;
			this.lstcolUserID.VisibleIndex = 19;
			// 
			// lstcolCaption2
			// 
			this.lstcolCaption2.Caption = "Type";
			this.lstcolCaption2.FieldName = "lstcolCaption2";
			this.lstcolCaption2.Name = "lstcolCaption2";
			this.lstcolCaption2.Visible = true;
			this.lstcolCaption2.VisibleIndex = 20;
			// 
			// lstcolIcon
			// 
			this.lstcolIcon.Caption = "Icon";
			this.lstcolIcon.FieldName = "Icon";
			this.lstcolIcon.Name = "lstcolIcon";
			this.lstcolIcon.Visible = true;
			this.lstcolIcon.VisibleIndex = 21;
			// 
			// lstcolColumn23
			// 
			this.lstcolColumn23.Caption = "Column23";
			this.lstcolColumn23.FieldName = "Column23";
			this.lstcolColumn23.Name = "lstcolColumn23";
			this.lstcolColumn23.Visible = true;
			this.lstcolColumn23.VisibleIndex = 22;
			// 
			// lstcolColumn24
			// 
			this.lstcolColumn24.Caption = "Column24";
			this.lstcolColumn24.FieldName = "Column24";
			this.lstcolColumn24.Name = "lstcolColumn24";
			this.lstcolColumn24.Visible = true;
			this.lstcolColumn24.VisibleIndex = 23;
			// 
			// lstcolColumn25
			// 
			this.lstcolColumn25.Caption = "Column25";
			this.lstcolColumn25.FieldName = "Column25";
			this.lstcolColumn25.Name = "lstcolColumn25";
			this.lstcolColumn25.Visible = true;
			this.lstcolColumn25.VisibleIndex = 24;
			// 
			// lstcolColumn26
			// 
			this.lstcolColumn26.Caption = "Column26";
			this.lstcolColumn26.FieldName = "Column26";
			this.lstcolColumn26.Name = "lstcolColumn26";
			this.lstcolColumn26.Visible = true;
			this.lstcolColumn26.VisibleIndex = 25;
			// 
			// lstcolColumn27
			// 
			this.lstcolColumn27.Caption = "Column27";
			this.lstcolColumn27.FieldName = "Column27";
			this.lstcolColumn27.Name = "lstcolColumn27";
			this.lstcolColumn27.Visible = true;
			this.lstcolColumn27.VisibleIndex = 26;
			// 
			// lstcolColumn28
			// 
			this.lstcolColumn28.Caption = "Column28";
			this.lstcolColumn28.FieldName = "Column28";
			this.lstcolColumn28.Name = "lstcolColumn28";
			this.lstcolColumn28.Visible = true;
			this.lstcolColumn28.VisibleIndex = 27;
			// 
			// lstcolColumn29
			// 
			this.lstcolColumn29.Caption = "Column29";
			this.lstcolColumn29.FieldName = "Column29";
			this.lstcolColumn29.Name = "lstcolColumn29";
			this.lstcolColumn29.Visible = true;
			this.lstcolColumn29.VisibleIndex = 28;
			// 
			// lstcolColumn30
			// 
			this.lstcolColumn30.Caption = "Column30";
			this.lstcolColumn30.FieldName = "Column30";
			this.lstcolColumn30.Name = "lstcolColumn30";
			this.lstcolColumn30.Visible = true;
			this.lstcolColumn30.VisibleIndex = 29;
			// 
			// lstcolColumn31
			// 
			this.lstcolColumn31.Caption = "Column31";
			this.lstcolColumn31.FieldName = "Column31";
			this.lstcolColumn31.Name = "lstcolColumn31";
			this.lstcolColumn31.Visible = true;
			this.lstcolColumn31.VisibleIndex = 30;
			// 
			// lstcolColumn32
			// 
			this.lstcolColumn32.Caption = "Column32";
			this.lstcolColumn32.FieldName = "Column32";
			this.lstcolColumn32.Name = "lstcolColumn32";
			this.lstcolColumn32.Visible = true;
			this.lstcolColumn32.VisibleIndex = 31;
			// 
			// gridView2
			// 
			this.gridView2.GridControl = this.winMessagesGrid;
			this.gridView2.Name = "gridView2";
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(17, 49);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(76, 16);
			this.btnInsert.TabIndex = 1;
			this.btnInsert.Text = "Insert";
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(323, 12);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(103, 20);
			this.btnSearch.TabIndex = 7;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(223, 12);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 20);
			this.btnUpdate.TabIndex = 5;
			this.btnUpdate.Text = "Update";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(226, 42);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(71, 23);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnBom
			// 
			this.btnBom.Location = new System.Drawing.Point(119, 19);
			this.btnBom.Name = "btnBom";
			this.btnBom.Size = new System.Drawing.Size(88, 14);
			this.btnBom.TabIndex = 4;
			this.btnBom.Text = "Bom Importer";
			this.btnBom.Click += new System.EventHandler(this.btnBom_Click);
			// 
			// chkColumnRightToLeft
			// 
			this.chkColumnRightToLeft.Location = new System.Drawing.Point(14, 71);
			this.chkColumnRightToLeft.Name = "chkColumnRightToLeft";
			// 
			// chkColumnRightToLeft.Properties
			// 
			this.chkColumnRightToLeft.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.chkColumnRightToLeft.Properties.Caption = "Check";
			this.chkColumnRightToLeft.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style1;
			this.chkColumnRightToLeft.Size = new System.Drawing.Size(83, 24);
			this.chkColumnRightToLeft.TabIndex = 8;
			// 
			// frmTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(609, 456);
			this.Controls.Add(this.chkColumnRightToLeft);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnBom);
			this.Controls.Add(this.btnUserPermissions);
			this.Controls.Add(this.winMessagesGrid);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnInitialize);
			this.Name = "frmTest";
			this.Opacity = 0.5;
			this.Text = "Initialize";
			((System.ComponentModel.ISupportInitialize)(this.winMessagesGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkColumnRightToLeft.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Event Handlers
		/// <summary>
		/// Keeps one row per table on every click: a second click empties the rows first, so the
		/// written file again holds one Department row and one TableUsers row.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnInitialize_Click(object sender, System.EventArgs e)
		{
			// Clear drops the rows of every table but keeps the tables and their columns, so the
			// check below sees Department on later clicks.
			dataSet11.Clear();
			if (!dataSet11.Tables.Contains("Department"))
			{
				// Columns added by name alone are string columns.
				dataSet11.Tables.Add("Department");
				dataSet11.Tables["Department"].Columns.Add("Code");
				dataSet11.Tables["Department"].Columns.Add("Name");
			}

			// Rows.Add with an array fills the columns in order, so "123" goes to Code and the
			// second value to Name.
			string [] stArray = new string [2] {"123", "Kutuphane"};
			dataSet11.Tables["Department"].Rows.Add(stArray);

			stArray = new string [2] {"TU", "Test User"};
			// TableUsers is not created in this method, and its values are also placed by column
			// position.
			dataSet11.Tables["TableUsers"].Rows.Add(stArray);

			// WriteXml saves all tables in the DataSet; a relative file name is resolved against
			// the current working directory.
			dataSet11.WriteXml("Department.xml");
		}

		/// <summary>
		/// Attached to the Insert button; its body is empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnInsert_Click(object sender, System.EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnInsertUser_Click(object sender, System.EventArgs e)
		{
			// Writes the whole DataSet, including Department, under a second file name.
			dataSet11.WriteXml("UserInfo.xml");
		}

		/// <summary>
		/// Attached to the Bom Importer button; its body is empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnBom_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Attached to the Update button; its body is empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Attached to the Delete button; its body is empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Shows only the returned path string; nothing is read from that file.
			MessageBox.Show(AldaVio.CommonPaths.Paths.GetSupportPath("Department.xml"));
		}
		#endregion
	}
}
