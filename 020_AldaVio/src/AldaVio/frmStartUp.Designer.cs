using System;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
namespace AldaVio {
	partial class frmStartUp {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStartUp));
			this.MANGLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.WCstartUpBrowser = new System.Windows.Forms.WebBrowser();
			this.NaviBar = new DevExpress.XtraNavBar.NavBarControl();
			this.TasksGroup = new DevExpress.XtraNavBar.NavBarGroup();
			this.ProjectFile1 = new DevExpress.XtraNavBar.NavBarItem();
			this.ProjectFile2 = new DevExpress.XtraNavBar.NavBarItem();
			this.ProjectFile3 = new DevExpress.XtraNavBar.NavBarItem();
			this.ProjectFile4 = new DevExpress.XtraNavBar.NavBarItem();
			this.ProjectFile5 = new DevExpress.XtraNavBar.NavBarItem();
			this.ProjectFile6 = new DevExpress.XtraNavBar.NavBarItem();
			this.OpenProject = new DevExpress.XtraNavBar.NavBarItem();
			this.NewProject = new DevExpress.XtraNavBar.NavBarItem();
			this.LinksGroup = new DevExpress.XtraNavBar.NavBarGroup();
			this.Whatsnew = new DevExpress.XtraNavBar.NavBarItem();
			this.Homepage = new DevExpress.XtraNavBar.NavBarItem();
			this.WCOnline = new DevExpress.XtraNavBar.NavBarItem();
			this.FAQ = new DevExpress.XtraNavBar.NavBarItem();
			this.ImageList = new System.Windows.Forms.ImageList(this.components);
			this.autoGenControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciLeftNavBar = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciStartPage = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlSplitter = new DevExpress.XtraLayout.SplitterItem();
			((System.ComponentModel.ISupportInitialize)(this.MANGLayoutControl)).BeginInit();
			this.MANGLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NaviBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoGenControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLeftNavBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStartPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlSplitter)).BeginInit();
			this.SuspendLayout();
			// 
			// MANGLayoutControl
			// 
			this.MANGLayoutControl.Controls.Add(this.WCstartUpBrowser);
			this.MANGLayoutControl.Controls.Add(this.NaviBar);
			this.MANGLayoutControl.Dock = DockStyle.Fill;
			this.MANGLayoutControl.Location = new System.Drawing.Point(0, 0);
			this.MANGLayoutControl.Name = "mAiNnavigationPanel";
			this.MANGLayoutControl.Root = this.autoGenControlGroup1;
			this.MANGLayoutControl.Size = new System.Drawing.Size(796, 425);
			this.MANGLayoutControl.TabIndex = 0;
			this.MANGLayoutControl.Text = "mAiNnavigationPanel";
			// 
			// WCstartUpBrowser
			// 
			this.WCstartUpBrowser.Location = new System.Drawing.Point(217, 7);
			this.WCstartUpBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.WCstartUpBrowser.Name = "browser";
			this.WCstartUpBrowser.Size = new System.Drawing.Size(572, 411);
			this.WCstartUpBrowser.TabIndex = 5;
			// 
			// NaviBar
			// 
			this.NaviBar.ActiveGroup = this.TasksGroup;
			this.NaviBar.ContentButtonHint = null;
			this.NaviBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.TasksGroup,
            this.LinksGroup});
			this.NaviBar.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.Whatsnew,
            this.ProjectFile1,
            this.ProjectFile2,
            this.ProjectFile3,
            this.ProjectFile4,
            this.ProjectFile5,
            this.ProjectFile6,
            this.OpenProject,
            this.NewProject,
            this.Homepage,
            this.WCOnline,
            this.FAQ});
			this.NaviBar.Location = new System.Drawing.Point(7, 7);
			this.NaviBar.Name = "navigationNav";
			this.NaviBar.OptionsNavPane.ExpandedWidth = 197;
			this.NaviBar.Size = new System.Drawing.Size(200, 411);
			this.NaviBar.SmallImages = this.ImageList;
			this.NaviBar.TabIndex = 4;
			this.NaviBar.Text = "Navi Bar";
			// 
			// TasksGroup
			// 
			this.TasksGroup.Caption = "Task";
			this.TasksGroup.Expanded = true;
			this.TasksGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
				new DevExpress.XtraNavBar.NavBarItemLink(this.ProjectFile1),
				new DevExpress.XtraNavBar.NavBarItemLink(this.ProjectFile2),
				new DevExpress.XtraNavBar.NavBarItemLink(this.ProjectFile3),
				new DevExpress.XtraNavBar.NavBarItemLink(this.ProjectFile4),
				new DevExpress.XtraNavBar.NavBarItemLink(this.ProjectFile5),
				new DevExpress.XtraNavBar.NavBarItemLink(this.ProjectFile6),
				new DevExpress.XtraNavBar.NavBarItemLink(this.OpenProject),
				new DevExpress.XtraNavBar.NavBarItemLink(this.NewProject)});
			this.TasksGroup.Name = "_TasksGroup";
			// 
			// ProjectFile1
			// 
			this.ProjectFile1.Caption = "...";
			this.ProjectFile1.Name = "ProjectFile1";
			this.ProjectFile1.SmallImage = AldaVio.Properties.Resources.wc6Icon16;
			this.ProjectFile1.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RecentFileHandler);
			// 
			// ProjectFile2
			// 
			this.ProjectFile2.Caption = "...";
			this.ProjectFile2.Name = "ProjectFile2";
			this.ProjectFile2.SmallImage = AldaVio.Properties.Resources.wc6Icon16;
			this.ProjectFile2.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RecentFileHandler);
			// 
			// ProjectFile3
			// 
			this.ProjectFile3.Caption = "...";
			this.ProjectFile3.Name = "ProjectFile3";
			this.ProjectFile3.SmallImage = AldaVio.Properties.Resources.wc6Icon16;
			this.ProjectFile3.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RecentFileHandler);
			// 
			// ProjectFile4
			// 
			this.ProjectFile4.Caption = "...";
			this.ProjectFile4.Name = "ProjectFile4";
			this.ProjectFile4.SmallImage = AldaVio.Properties.Resources.wc6Icon16;
			this.ProjectFile4.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RecentFileHandler);
			// 
			// ProjectFile5
			// 
			this.ProjectFile5.Caption = "...";
			this.ProjectFile5.Name = "ProjectFile5";
			this.ProjectFile5.SmallImage = AldaVio.Properties.Resources.wc6Icon16;
			this.ProjectFile5.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RecentFileHandler);
			// 
			// ProjectFile6
			// 
			this.ProjectFile6.Caption = "...";
			this.ProjectFile6.Name = "ProjectFile6";
			this.ProjectFile6.SmallImage = AldaVio.Properties.Resources.wc6Icon16;
			this.ProjectFile6.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RecentFileHandler);
			// 
			// OpenProject
			// 
			this.OpenProject.Caption = "Open Project";
			this.OpenProject.Name = "_OpenProject";
			this.OpenProject.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OpenProjHandler);
			// 
			// NewProject
			// 
			this.NewProject.Caption = "New Project";
			this.NewProject.Name = "_NewProject";
			this.NewProject.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NewProjectHandler);
			// 
			// LinksGroup
			// 
			this.LinksGroup.Caption = @"AldaVio Online";
			this.LinksGroup.Expanded = true;
			this.LinksGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.Whatsnew),
            new DevExpress.XtraNavBar.NavBarItemLink(this.Homepage),
            new DevExpress.XtraNavBar.NavBarItemLink(this.WCOnline),
            new DevExpress.XtraNavBar.NavBarItemLink(this.FAQ)});
			this.LinksGroup.Name = "_InfoGroup";
			// 
			// Whatsnew
			// 
			this.Whatsnew.Caption = @"What's New";
			this.Whatsnew.Name = "_wcOnline";
			this.Whatsnew.SmallImageIndex = 2;
			this.Whatsnew.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RoutePageToWebBrowser);
			// 
			// Homepage
			// 
			this.Homepage.Caption = "AldaVio Homepage";
			this.Homepage.Name = "_Homepage";
			this.Homepage.SmallImageIndex = 2;
			this.Homepage.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RoutePageToWebBrowser);
			// 
			// WCOnline
			// 
			this.WCOnline.Caption = @"WC6 Online";
			this.WCOnline.Name = "_WCOnline";
			this.WCOnline.SmallImageIndex = 2;
			this.WCOnline.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.RoutePageToWebBrowser);
			// 
			// FAQ
			// 
			this.FAQ.Caption = @"FAQ";
			this.FAQ.Name = "_FAQ";
			this.FAQ.Visible = false;
			// 
			// imageList1
			// 
			this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.ImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.ImageList.Images.SetKeyName(0, "");
			this.ImageList.Images.SetKeyName(1, "");
			this.ImageList.Images.SetKeyName(2, "MAC");
			// 
			// autoGenControlGroup1
			// 
			this.autoGenControlGroup1.CustomizationFormText = "Root";
			this.autoGenControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.autoGenControlGroup1.GroupBordersVisible = false;
			this.autoGenControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.lciLeftNavBar,this.lciStartPage,this.layoutControlSplitter});
			this.autoGenControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.autoGenControlGroup1.Name = "Root";
			this.autoGenControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.autoGenControlGroup1.ShowInCustomizationForm = false;
			this.autoGenControlGroup1.Size = new System.Drawing.Size(796, 425);
			this.autoGenControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.autoGenControlGroup1.Text = "Root";
			this.autoGenControlGroup1.TextVisible = false;
			// 
			// lciLeftNavBar
			// 
			this.lciLeftNavBar.Control = this.NaviBar;
			this.lciLeftNavBar.CustomizationFormText = "lciLeftNavBar";
			this.lciLeftNavBar.Location = new System.Drawing.Point(0, 0);
			this.lciLeftNavBar.Name = "naviPan";
			this.lciLeftNavBar.Size = new System.Drawing.Size(204, 415);
			this.lciLeftNavBar.Text = "lciLeftNavBar";
			this.lciLeftNavBar.TextSize = new System.Drawing.Size(0, 0);
			this.lciLeftNavBar.TextToControlDistance = 0;
			this.lciLeftNavBar.TextVisible = false;
			// 
			// lciStartPage
			// 
			this.lciStartPage.Control = this.WCstartUpBrowser;
			this.lciStartPage.CustomizationFormText = "lciStartPage";
			this.lciStartPage.Location = new System.Drawing.Point(210, 0);
			this.lciStartPage.Name = "lciStartPage";
			this.lciStartPage.Size = new System.Drawing.Size(576, 415);
			this.lciStartPage.Text = "lciStartPage";
			this.lciStartPage.TextSize = new System.Drawing.Size(0, 0);
			this.lciStartPage.TextToControlDistance = 0;
			this.lciStartPage.TextVisible = false;
			// 
			// layoutControlSplitter
			// 
			this.layoutControlSplitter.AllowHotTrack = true;
			this.layoutControlSplitter.CustomizationFormText = "layoutControlSplitter";
			this.layoutControlSplitter.Location = new System.Drawing.Point(204, 0);
			this.layoutControlSplitter.Name = "layoutControlSplitter";
			this.layoutControlSplitter.Size = new System.Drawing.Size(6, 415);
			// 
			// form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 425);
			this.Controls.Add(this.MANGLayoutControl);
			this.Name = "StartupWindow";
			this.Text = "StartupWindow";
			this.Load += new System.EventHandler(this.StartGlobePageLd);
			((System.ComponentModel.ISupportInitialize)(this.MANGLayoutControl)).EndInit();
			this.MANGLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NaviBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoGenControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciLeftNavBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStartPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlSplitter)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private NavBarGroup navBarGroup1;
		private DevExpress.XtraLayout.LayoutControl MANGLayoutControl;
		private DevExpress.XtraNavBar.NavBarControl NaviBar;
		private NavBarGroup TasksGroup;
		private DevExpress.XtraLayout.LayoutControlGroup autoGenControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem lciLeftNavBar;
		private System.Windows.Forms.WebBrowser WCstartUpBrowser;
		private NavBarItem ProjectFile1;
		private NavBarItem ProjectFile2;
		private NavBarItem ProjectFile3;
		private NavBarItem ProjectFile4;
		private NavBarItem ProjectFile5;
		private NavBarItem ProjectFile6;
		private NavBarItem OpenProject;
		private NavBarItem NewProject;
		private NavBarGroup LinksGroup;
		private NavBarItem Whatsnew;
		private DevExpress.XtraLayout.LayoutControlItem lciStartPage;
		private NavBarItem Homepage;
		private NavBarItem WCOnline;
		private NavBarItem FAQ;
		private DevExpress.XtraLayout.SplitterItem layoutControlSplitter;
		private System.Windows.Forms.ImageList ImageList;
	}
}
