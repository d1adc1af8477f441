/*
 * Builds a start-page window with a header picture, three stacked groups of link labels on the
 * left, an embedded web browser on the right and a one-item status bar at the bottom. On load, the
 * browser is sent to an address looked up through SR, and four labels get a Tag of the form
 * "text|text". Hovering a label whose Tag splits on '|' into exactly two parts shows the second
 * part in the status bar. Leaving a wired label clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using QWhale.Common;

namespace StartPage
{
    public class frmStartUp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds components that must be disposed with the form, such as barManager1, which
        /// InitializeComponent creates inside this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupRoot;
        private System.Windows.Forms.LinkLabel linkLabelTop1;
        private System.Windows.Forms.LinkLabel linkLabelBottom1;
        private System.Windows.Forms.WebBrowser wb;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBrowser;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBottom1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTop1;
        private System.Windows.Forms.LinkLabel linkLabelBottom2;
        private System.Windows.Forms.LinkLabel linkLabelMiddle2;
        private System.Windows.Forms.LinkLabel linkLabelMiddle3;
        private System.Windows.Forms.LinkLabel linkLabelMiddle4;
        private System.Windows.Forms.LinkLabel linkLabelMiddle1;
        private System.Windows.Forms.LinkLabel linkLabelMiddle6;
        private System.Windows.Forms.LinkLabel linkLabelMiddle5;
        private System.Windows.Forms.LinkLabel linkLabelTop2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupBrowser;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMiddle1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMiddle4;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMiddle3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMiddle2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBottom2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupTop;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTop2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupMiddle;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMiddle5;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMiddle6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// The one status-bar caption that both the hover and leave handlers write to. It starts
        /// empty.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem nowToolStripStatusLabel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupBottom;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private System.Windows.Forms.LinkLabel linkLabelBottom3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBottom3;
        private System.Windows.Forms.PictureBox pictureBoxHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemHeader;

        /// <summary>
        /// Disposes the component container only on explicit disposal, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The BeginInit and SuspendLayout calls hold off layout until every group and item is
        /// configured, and each must stay paired with its EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStartUp));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.linkLabelBottom3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelBottom2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelMiddle2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelMiddle3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelMiddle4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelMiddle6 = new System.Windows.Forms.LinkLabel();
            this.linkLabelMiddle5 = new System.Windows.Forms.LinkLabel();
            this.linkLabelTop2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelTop1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelMiddle1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelBottom1 = new System.Windows.Forms.LinkLabel();
            this.wb = new System.Windows.Forms.WebBrowser();
            this.layoutGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutGroupBrowser = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemBrowser = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupTop = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemTop1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemTop2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutGroupMiddle = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemMiddle5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemMiddle6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemMiddle1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemMiddle2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemMiddle3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemMiddle4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutGroupBottom = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemBottom1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemBottom2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemBottom3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.nowToolStripStatusLabel = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTop1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTop2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBottom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBottom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBottom3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.pictureBoxHeader);
            this.layoutControl1.Controls.Add(this.linkLabelBottom3);
            this.layoutControl1.Controls.Add(this.linkLabelBottom2);
            this.layoutControl1.Controls.Add(this.linkLabelMiddle2);
            this.layoutControl1.Controls.Add(this.linkLabelMiddle3);
            this.layoutControl1.Controls.Add(this.linkLabelMiddle4);
            this.layoutControl1.Controls.Add(this.linkLabelMiddle6);
            this.layoutControl1.Controls.Add(this.linkLabelMiddle5);
            this.layoutControl1.Controls.Add(this.linkLabelTop2);
            this.layoutControl1.Controls.Add(this.linkLabelTop1);
            this.layoutControl1.Controls.Add(this.linkLabelMiddle1);
            this.layoutControl1.Controls.Add(this.linkLabelBottom1);
            this.layoutControl1.Controls.Add(this.wb);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutGroupRoot;
            this.layoutControl1.Size = new System.Drawing.Size(731, 433);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // pictureBoxHeader
            // 
            this.pictureBoxHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeader.BackgroundImage")));
            this.pictureBoxHeader.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeader.Image")));
            this.pictureBoxHeader.Location = new System.Drawing.Point(7, -1);
            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.Size = new System.Drawing.Size(701, 85);
            this.pictureBoxHeader.TabIndex = 16;
            this.pictureBoxHeader.TabStop = false;
            // 
            // linkLabelBottom3
            // 
            this.linkLabelBottom3.Location = new System.Drawing.Point(26, 399);
            this.linkLabelBottom3.Name = "linkLabelBottom3";
            this.linkLabelBottom3.Size = new System.Drawing.Size(144, 20);
            this.linkLabelBottom3.TabIndex = 15;
            this.linkLabelBottom3.TabStop = true;
            this.linkLabelBottom3.Text = "linkLabelBottom3";
            // 
            // linkLabelBottom2
            // 
            this.linkLabelBottom2.Location = new System.Drawing.Point(26, 378);
            this.linkLabelBottom2.Name = "linkLabelBottom2";
            this.linkLabelBottom2.Size = new System.Drawing.Size(144, 20);
            this.linkLabelBottom2.TabIndex = 14;
            this.linkLabelBottom2.TabStop = true;
            this.linkLabelBottom2.Text = "linkLabelBottom2";
            this.linkLabelBottom2.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelBottom2.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelMiddle2
            // 
            this.linkLabelMiddle2.Location = new System.Drawing.Point(50, 208);
            this.linkLabelMiddle2.Name = "linkLabelMiddle2";
            this.linkLabelMiddle2.Size = new System.Drawing.Size(120, 20);
            this.linkLabelMiddle2.TabIndex = 13;
            this.linkLabelMiddle2.TabStop = true;
            this.linkLabelMiddle2.Text = "linkLabelMiddle2";
            this.linkLabelMiddle2.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelMiddle2.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelMiddle3
            // 
            this.linkLabelMiddle3.Location = new System.Drawing.Point(50, 229);
            this.linkLabelMiddle3.Name = "linkLabelMiddle3";
            this.linkLabelMiddle3.Size = new System.Drawing.Size(120, 20);
            this.linkLabelMiddle3.TabIndex = 12;
            this.linkLabelMiddle3.TabStop = true;
            this.linkLabelMiddle3.Text = "linkLabelMiddle3";
            this.linkLabelMiddle3.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelMiddle3.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelMiddle4
            // 
            this.linkLabelMiddle4.Location = new System.Drawing.Point(50, 250);
            this.linkLabelMiddle4.Name = "linkLabelMiddle4";
            this.linkLabelMiddle4.Size = new System.Drawing.Size(120, 20);
            this.linkLabelMiddle4.TabIndex = 11;
            this.linkLabelMiddle4.TabStop = true;
            this.linkLabelMiddle4.Text = "linkLabelMiddle4";
            this.linkLabelMiddle4.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelMiddle4.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelMiddle6
            // 
            this.linkLabelMiddle6.Location = new System.Drawing.Point(50, 302);
            this.linkLabelMiddle6.Name = "linkLabelMiddle6";
            this.linkLabelMiddle6.Size = new System.Drawing.Size(120, 20);
            this.linkLabelMiddle6.TabIndex = 9;
            this.linkLabelMiddle6.TabStop = true;
            this.linkLabelMiddle6.Text = "linkLabelMiddle6";
            this.linkLabelMiddle6.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelMiddle6.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelMiddle5
            // 
            this.linkLabelMiddle5.Location = new System.Drawing.Point(50, 281);
            this.linkLabelMiddle5.Name = "linkLabelMiddle5";
            this.linkLabelMiddle5.Size = new System.Drawing.Size(120, 20);
            this.linkLabelMiddle5.TabIndex = 8;
            this.linkLabelMiddle5.TabStop = true;
            this.linkLabelMiddle5.Text = "linkLabelMiddle5";
            this.linkLabelMiddle5.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelMiddle5.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelTop2
            // 
            this.linkLabelTop2.Location = new System.Drawing.Point(26, 132);
            this.linkLabelTop2.Name = "linkLabelTop2";
            this.linkLabelTop2.Size = new System.Drawing.Size(144, 20);
            this.linkLabelTop2.TabIndex = 7;
            this.linkLabelTop2.TabStop = true;
            this.linkLabelTop2.Text = "linkLabelTop2";
            this.linkLabelTop2.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelTop2.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelTop1
            // 
            this.linkLabelTop1.Location = new System.Drawing.Point(26, 111);
            this.linkLabelTop1.Name = "linkLabelTop1";
            this.linkLabelTop1.Size = new System.Drawing.Size(144, 20);
            this.linkLabelTop1.TabIndex = 6;
            this.linkLabelTop1.TabStop = true;
            this.linkLabelTop1.Text = "linkLabelTop1";
            this.linkLabelTop1.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelTop1.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelMiddle1
            // 
            this.linkLabelMiddle1.Location = new System.Drawing.Point(50, 187);
            this.linkLabelMiddle1.Name = "linkLabelMiddle1";
            this.linkLabelMiddle1.Size = new System.Drawing.Size(120, 20);
            this.linkLabelMiddle1.TabIndex = 10;
            this.linkLabelMiddle1.TabStop = true;
            this.linkLabelMiddle1.Text = "linkLabelMiddle1";
            this.linkLabelMiddle1.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelMiddle1.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // linkLabelBottom1
            // 
            this.linkLabelBottom1.Location = new System.Drawing.Point(26, 357);
            this.linkLabelBottom1.Name = "linkLabelBottom1";
            this.linkLabelBottom1.Size = new System.Drawing.Size(144, 20);
            this.linkLabelBottom1.TabIndex = 5;
            this.linkLabelBottom1.TabStop = true;
            this.linkLabelBottom1.Text = "linkLabelBottom1";
            this.linkLabelBottom1.MouseLeave += new System.EventHandler(this.LinkLabel_MouseLeave);
            this.linkLabelBottom1.MouseHover += new System.EventHandler(this.LinkLabel_MouseHover);
            // 
            // wb
            // 
            this.wb.Location = new System.Drawing.Point(211, 116);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(494, 308);
            this.wb.TabIndex = 4;
            // 
            // layoutGroupRoot
            // 
            this.layoutGroupRoot.CustomizationFormText = "layoutGroupRoot";
            this.layoutGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutGroupBrowser,
            this.layoutGroupTop,
            this.emptySpaceItem1,
            this.layoutGroupMiddle,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.layoutGroupBottom,
            this.emptySpaceItem6,
            this.layoutItemHeader});
            this.layoutGroupRoot.Location = new System.Drawing.Point(0, -8);
            this.layoutGroupRoot.Name = "layoutGroupRoot";
            this.layoutGroupRoot.Size = new System.Drawing.Size(714, 441);
            this.layoutGroupRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutGroupRoot.Text = "layoutGroupRoot";
            this.layoutGroupRoot.TextVisible = false;
            // 
            // layoutGroupBrowser
            // 
            this.layoutGroupBrowser.CustomizationFormText = "layoutGroupBrowser";
            this.layoutGroupBrowser.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemBrowser});
            this.layoutGroupBrowser.Location = new System.Drawing.Point(201, 96);
            this.layoutGroupBrowser.Name = "layoutGroupBrowser";
            this.layoutGroupBrowser.Size = new System.Drawing.Size(511, 343);
            this.layoutGroupBrowser.Text = "layoutGroupBrowser";
            // 
            // layoutItemBrowser
            // 
            this.layoutItemBrowser.Control = this.wb;
            this.layoutItemBrowser.CustomizationFormText = "layoutItemBrowser";
            this.layoutItemBrowser.Location = new System.Drawing.Point(0, 0);
            this.layoutItemBrowser.Name = "layoutItemBrowser";
            this.layoutItemBrowser.Size = new System.Drawing.Size(505, 319);
            this.layoutItemBrowser.Text = "layoutItemBrowser";
            this.layoutItemBrowser.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemBrowser.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemBrowser.TextToControlDistance = 0;
            this.layoutItemBrowser.TextVisible = false;
            // 
            // layoutGroupTop
            // 
            this.layoutGroupTop.CustomizationFormText = "layoutGroupTop";
            this.layoutGroupTop.ExpandButtonVisible = true;
            this.layoutGroupTop.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemTop1,
            this.layoutItemTop2});
            this.layoutGroupTop.Location = new System.Drawing.Point(16, 96);
            this.layoutGroupTop.Name = "layoutGroupTop";
            this.layoutGroupTop.Size = new System.Drawing.Size(161, 66);
            this.layoutGroupTop.Text = "layoutGroupTop";
            // 
            // layoutItemTop1
            // 
            this.layoutItemTop1.Control = this.linkLabelTop1;
            this.layoutItemTop1.CustomizationFormText = "layoutItemTop1";
            this.layoutItemTop1.Location = new System.Drawing.Point(0, 0);
            this.layoutItemTop1.Name = "layoutItemTop1";
            this.layoutItemTop1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemTop1.Size = new System.Drawing.Size(155, 21);
            this.layoutItemTop1.Text = "layoutItemTop1";
            this.layoutItemTop1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemTop1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemTop1.TextToControlDistance = 0;
            this.layoutItemTop1.TextVisible = false;
            // 
            // layoutItemTop2
            // 
            this.layoutItemTop2.Control = this.linkLabelTop2;
            this.layoutItemTop2.CustomizationFormText = "layoutItemTop2";
            this.layoutItemTop2.Location = new System.Drawing.Point(0, 21);
            this.layoutItemTop2.Name = "layoutItemTop2";
            this.layoutItemTop2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemTop2.Size = new System.Drawing.Size(155, 21);
            this.layoutItemTop2.Text = "layoutItemTop2";
            this.layoutItemTop2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemTop2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemTop2.TextToControlDistance = 0;
            this.layoutItemTop2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(16, 162);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(161, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutGroupMiddle
            // 
            this.layoutGroupMiddle.CustomizationFormText = "layoutGroupMiddle";
            this.layoutGroupMiddle.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemMiddle5,
            this.layoutItemMiddle6,
            this.layoutItemMiddle1,
            this.layoutItemMiddle2,
            this.emptySpaceItem5,
            this.layoutItemMiddle3,
            this.layoutItemMiddle4});
            this.layoutGroupMiddle.Location = new System.Drawing.Point(16, 172);
            this.layoutGroupMiddle.Name = "layoutGroupMiddle";
            this.layoutGroupMiddle.Size = new System.Drawing.Size(161, 160);
            this.layoutGroupMiddle.Text = "layoutGroupMiddle";
            // 
            // layoutItemMiddle5
            // 
            this.layoutItemMiddle5.Control = this.linkLabelMiddle5;
            this.layoutItemMiddle5.CustomizationFormText = "layoutItemMiddle5";
            this.layoutItemMiddle5.Image = ((System.Drawing.Image)(resources.GetObject("layoutItemMiddle5.Image")));
            this.layoutItemMiddle5.ImageToTextDistance = 0;
            this.layoutItemMiddle5.Location = new System.Drawing.Point(0, 94);
            this.layoutItemMiddle5.Name = "layoutItemMiddle5";
            this.layoutItemMiddle5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemMiddle5.Size = new System.Drawing.Size(155, 21);
            this.layoutItemMiddle5.Text = "layoutItemMiddle5";
            this.layoutItemMiddle5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemMiddle5.TextSize = new System.Drawing.Size(19, 16);
            // 
            // layoutItemMiddle6
            // 
            this.layoutItemMiddle6.Control = this.linkLabelMiddle6;
            this.layoutItemMiddle6.CustomizationFormText = "layoutItemMiddle6";
            this.layoutItemMiddle6.Image = ((System.Drawing.Image)(resources.GetObject("layoutItemMiddle6.Image")));
            this.layoutItemMiddle6.ImageToTextDistance = 0;
            this.layoutItemMiddle6.Location = new System.Drawing.Point(0, 115);
            this.layoutItemMiddle6.Name = "layoutItemMiddle6";
            this.layoutItemMiddle6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemMiddle6.Size = new System.Drawing.Size(155, 21);
            this.layoutItemMiddle6.Text = "layoutItemMiddle6";
            this.layoutItemMiddle6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemMiddle6.TextSize = new System.Drawing.Size(19, 16);
            // 
            // layoutItemMiddle1
            // 
            this.layoutItemMiddle1.Control = this.linkLabelMiddle1;
            this.layoutItemMiddle1.CustomizationFormText = "layoutItemMiddle1";
            this.layoutItemMiddle1.Location = new System.Drawing.Point(0, 0);
            this.layoutItemMiddle1.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutItemMiddle1.MinSize = new System.Drawing.Size(7, 21);
            this.layoutItemMiddle1.Name = "layoutItemMiddle1";
            this.layoutItemMiddle1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemMiddle1.Size = new System.Drawing.Size(155, 21);
            this.layoutItemMiddle1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemMiddle1.Text = "layoutItemMiddle1";
            this.layoutItemMiddle1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemMiddle1.TextSize = new System.Drawing.Size(19, 13);
            // 
            // layoutItemMiddle2
            // 
            this.layoutItemMiddle2.Control = this.linkLabelMiddle2;
            this.layoutItemMiddle2.CustomizationFormText = "layoutItemMiddle2";
            this.layoutItemMiddle2.Image = ((System.Drawing.Image)(resources.GetObject("layoutItemMiddle2.Image")));
            this.layoutItemMiddle2.ImageToTextDistance = 0;
            this.layoutItemMiddle2.Location = new System.Drawing.Point(0, 21);
            this.layoutItemMiddle2.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutItemMiddle2.MinSize = new System.Drawing.Size(31, 21);
            this.layoutItemMiddle2.Name = "layoutItemMiddle2";
            this.layoutItemMiddle2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemMiddle2.Size = new System.Drawing.Size(155, 21);
            this.layoutItemMiddle2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemMiddle2.Text = "layoutItemMiddle2";
            this.layoutItemMiddle2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemMiddle2.TextSize = new System.Drawing.Size(19, 16);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 84);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(155, 10);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemMiddle3
            // 
            this.layoutItemMiddle3.Control = this.linkLabelMiddle3;
            this.layoutItemMiddle3.CustomizationFormText = "layoutItemMiddle3";
            this.layoutItemMiddle3.Image = ((System.Drawing.Image)(resources.GetObject("layoutItemMiddle3.Image")));
            this.layoutItemMiddle3.ImageToTextDistance = 0;
            this.layoutItemMiddle3.Location = new System.Drawing.Point(0, 42);
            this.layoutItemMiddle3.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutItemMiddle3.MinSize = new System.Drawing.Size(31, 21);
            this.layoutItemMiddle3.Name = "layoutItemMiddle3";
            this.layoutItemMiddle3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemMiddle3.Size = new System.Drawing.Size(155, 21);
            this.layoutItemMiddle3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemMiddle3.Text = "layoutItemMiddle3";
            this.layoutItemMiddle3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemMiddle3.TextSize = new System.Drawing.Size(19, 16);
            // 
            // layoutItemMiddle4
            // 
            this.layoutItemMiddle4.Control = this.linkLabelMiddle4;
            this.layoutItemMiddle4.CustomizationFormText = "layoutItemMiddle4";
            this.layoutItemMiddle4.Image = ((System.Drawing.Image)(resources.GetObject("layoutItemMiddle4.Image")));
            this.layoutItemMiddle4.ImageToTextDistance = 0;
            this.layoutItemMiddle4.Location = new System.Drawing.Point(0, 63);
            this.layoutItemMiddle4.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutItemMiddle4.MinSize = new System.Drawing.Size(31, 21);
            this.layoutItemMiddle4.Name = "layoutItemMiddle4";
            this.layoutItemMiddle4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemMiddle4.Size = new System.Drawing.Size(155, 21);
            this.layoutItemMiddle4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemMiddle4.Text = "layoutItemMiddle4";
            this.layoutItemMiddle4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemMiddle4.TextSize = new System.Drawing.Size(19, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(177, 96);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(24, 333);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(16, 333);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(16, 332);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(161, 10);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutGroupBottom
            // 
            this.layoutGroupBottom.CustomizationFormText = "layoutGroupBottom";
            this.layoutGroupBottom.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemBottom1,
            this.layoutItemBottom2,
            this.layoutItemBottom3});
            this.layoutGroupBottom.Location = new System.Drawing.Point(16, 342);
            this.layoutGroupBottom.Name = "layoutGroupBottom";
            this.layoutGroupBottom.Size = new System.Drawing.Size(161, 87);
            this.layoutGroupBottom.Text = "layoutGroupBottom";
            // 
            // layoutItemBottom1
            // 
            this.layoutItemBottom1.Control = this.linkLabelBottom1;
            this.layoutItemBottom1.CustomizationFormText = "layoutItemBottom1";
            this.layoutItemBottom1.Location = new System.Drawing.Point(0, 0);
            this.layoutItemBottom1.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutItemBottom1.MinSize = new System.Drawing.Size(31, 21);
            this.layoutItemBottom1.Name = "layoutItemBottom1";
            this.layoutItemBottom1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemBottom1.Size = new System.Drawing.Size(155, 21);
            this.layoutItemBottom1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemBottom1.Text = "layoutItemBottom1";
            this.layoutItemBottom1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemBottom1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemBottom1.TextToControlDistance = 0;
            this.layoutItemBottom1.TextVisible = false;
            // 
            // layoutItemBottom2
            // 
            this.layoutItemBottom2.Control = this.linkLabelBottom2;
            this.layoutItemBottom2.CustomizationFormText = "layoutItemBottom2";
            this.layoutItemBottom2.Location = new System.Drawing.Point(0, 21);
            this.layoutItemBottom2.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutItemBottom2.MinSize = new System.Drawing.Size(31, 21);
            this.layoutItemBottom2.Name = "layoutItemBottom2";
            this.layoutItemBottom2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemBottom2.Size = new System.Drawing.Size(155, 21);
            this.layoutItemBottom2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemBottom2.Text = "layoutItemBottom2";
            this.layoutItemBottom2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemBottom2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemBottom2.TextToControlDistance = 0;
            this.layoutItemBottom2.TextVisible = false;
            // 
            // layoutItemBottom3
            // 
            this.layoutItemBottom3.Control = this.linkLabelBottom3;
            this.layoutItemBottom3.CustomizationFormText = "layoutItemBottom3";
            this.layoutItemBottom3.Location = new System.Drawing.Point(0, 42);
            this.layoutItemBottom3.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutItemBottom3.MinSize = new System.Drawing.Size(31, 21);
            this.layoutItemBottom3.Name = "layoutItemBottom3";
            this.layoutItemBottom3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutItemBottom3.Size = new System.Drawing.Size(155, 21);
            this.layoutItemBottom3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemBottom3.Text = "layoutItemBottom3";
            this.layoutItemBottom3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemBottom3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemBottom3.TextToControlDistance = 0;
            this.layoutItemBottom3.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 429);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(201, 10);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemHeader
            // 
            this.layoutItemHeader.Control = this.pictureBoxHeader;
            this.layoutItemHeader.CustomizationFormText = "layoutItemHeader";
            this.layoutItemHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutItemHeader.MaxSize = new System.Drawing.Size(0, 96);
            this.layoutItemHeader.MinSize = new System.Drawing.Size(111, 96);
            this.layoutItemHeader.Name = "layoutItemHeader";
            this.layoutItemHeader.Size = new System.Drawing.Size(712, 96);
            this.layoutItemHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemHeader.Text = "layoutItemHeader";
            this.layoutItemHeader.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutItemHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemHeader.TextToControlDistance = 0;
            this.layoutItemHeader.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.nowToolStripStatusLabel});
            this.barManager1.MaxItemId = 1;
            this.barManager1.StatusBar = this.bar1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Status bar";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.nowToolStripStatusLabel)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Status bar";
            // 
            // nowToolStripStatusLabel
            // 
            this.nowToolStripStatusLabel.Caption = "";
            this.nowToolStripStatusLabel.Id = 0;
            this.nowToolStripStatusLabel.Name = "nowToolStripStatusLabel";
            this.nowToolStripStatusLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // frmStartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 458);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmStartUp";
            this.Text = "frmStartUp";
            this.Load += new System.EventHandler(this.frmStartUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTop1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTop2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMiddle4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBottom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBottom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBottom3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Functions
        private void frmStartUp_Load(object sender, System.EventArgs e)
        {                        
            // The address comes from a resource lookup keyed by SRData.StartPageURL, not from a
            // literal.
            wb.Navigate(SR.GetString(SRData.StartPageURL));
            // Each Tag holds a name and a description split by '|', and LinkLabel_MouseHover shows
            // the part after the bar. Labels not tagged here leave the caption unchanged on hover.
            linkLabelTop1.Tag = "linkLabelTop1|Description";
            linkLabelTop2.Tag = "linkLabelTop2|Description";
            linkLabelMiddle5.Tag = "linkLabelMiddle5|Description";
            linkLabelMiddle6.Tag = "linkLabelMiddle6|Description";
        }
        #endregion

        #region MRU Functions
        public void InitMRU()
        {
        }

        /// <summary>
        /// Reacts only to a LinkLabel sender whose Tag is a string. Any other sender or Tag returns
        /// without touching the caption.
        /// </summary>
        private void LinkLabel_MouseHover(object sender, EventArgs e)
        {
            LinkLabel currentLinkLabel;
            if (sender is LinkLabel)
                currentLinkLabel = (LinkLabel)sender;
            else
                return;
            if (!(currentLinkLabel.Tag is string))
                return;

            // For example, "linkLabelTop1|Description" splits into two parts and shows
            // "Description". A Tag with no '|' gives one part, one with two bars gives three, and
            // either is ignored.
            string[] demo = currentLinkLabel.Tag.ToString().Split(new char[] {'|'});
            if (demo.Length != 2)
                return;
            nowToolStripStatusLabel.Caption = demo[1];            
        }

        /// <summary>
        /// Clears the caption whatever the sender, so hover text never outlives the pointer leaving
        /// a label.
        /// </summary>
        private void LinkLabel_MouseLeave(object sender, EventArgs e)
        {
            nowToolStripStatusLabel.Caption = "";
        }
        #endregion
    }
}
