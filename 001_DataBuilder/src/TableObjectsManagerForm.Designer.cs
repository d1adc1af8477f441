namespace DataBuilder
{
    partial class TableObjectsManagerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroupIndexes = new System.Windows.Forms.ListViewGroup("Indexes Information:", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroupConstraints = new System.Windows.Forms.ListViewGroup("Constraints Information:", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroupRelationships = new System.Windows.Forms.ListViewGroup("Relationships Information:", System.Windows.Forms.HorizontalAlignment.Left);
            this.listViewObjects = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.firstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonMod = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewObjects
            // 
            this.listViewObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewObjects.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewObjects.FullRowSelect = true;
            listViewGroupIndexes.Header = "Indexes Information:";
            listViewGroupIndexes.Name = "listViewGroupIndexes";
            listViewGroupConstraints.Header = "Constraints Information:";
            listViewGroupConstraints.Name = "listViewGroupConstraints";
            listViewGroupRelationships.Header = "Relationships Information:";
            listViewGroupRelationships.Name = "listViewGroupRelationships";
            this.listViewObjects.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroupIndexes,
            listViewGroupConstraints,
            listViewGroupRelationships});
            this.listViewObjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewObjects.HideSelection = false;
            this.listViewObjects.Location = new System.Drawing.Point(0, 0);
            this.listViewObjects.MultiSelect = false;
            this.listViewObjects.Name = "listViewObjects";
            this.listViewObjects.Size = new System.Drawing.Size(652, 367);
            this.listViewObjects.TabIndex = 0;
            this.listViewObjects.UseCompatibleStateImageBehavior = false;
            this.listViewObjects.View = System.Windows.Forms.View.Details;
            this.listViewObjects.DoubleClick += new System.EventHandler(this.listViewObjects_DoubleClick);
            this.listViewObjects.SelectedIndexChanged += new System.EventHandler(this.listViewObjects_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstToolStripMenuItem,
            this.secondToolStripMenuItem,
            this.thirdToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(121, 70);
            // 
            // firstToolStripMenuItem
            // 
            this.firstToolStripMenuItem.Image = global::DataBuilder.Properties.Resources.add3;
            this.firstToolStripMenuItem.Name = "firstToolStripMenuItem";
            this.firstToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.firstToolStripMenuItem.Text = "First";
            this.firstToolStripMenuItem.Click += new System.EventHandler(this.firstToolStripMenuItem_Click);
            // 
            // secondToolStripMenuItem
            // 
            this.secondToolStripMenuItem.Enabled = false;
            this.secondToolStripMenuItem.Image = global::DataBuilder.Properties.Resources.refresh;
            this.secondToolStripMenuItem.Name = "secondToolStripMenuItem";
            this.secondToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.secondToolStripMenuItem.Text = "Second";
            this.secondToolStripMenuItem.Click += new System.EventHandler(this.secondToolStripMenuItem_Click);
            // 
            // thirdToolStripMenuItem
            // 
            this.thirdToolStripMenuItem.Enabled = false;
            this.thirdToolStripMenuItem.Image = global::DataBuilder.Properties.Resources.@remove;
            this.thirdToolStripMenuItem.Name = "thirdToolStripMenuItem";
            this.thirdToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.thirdToolStripMenuItem.Text = "Third";
            this.thirdToolStripMenuItem.Click += new System.EventHandler(this.thirdToolStripMenuItem_Click);
            // 
            // buttonMod
            // 
            this.buttonMod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMod.Enabled = false;
            this.buttonMod.Image = global::DataBuilder.Properties.Resources.refresh;
            this.buttonMod.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonMod.Location = new System.Drawing.Point(375, 373);
            this.buttonMod.Name = "buttonMod";
            this.buttonMod.Size = new System.Drawing.Size(130, 30);
            this.buttonMod.TabIndex = 2;
            this.buttonMod.Text = "Modify Constraint";
            this.buttonMod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMod.UseVisualStyleBackColor = true;
            this.buttonMod.Click += new System.EventHandler(this.button3_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDel.Enabled = false;
            this.buttonDel.Image = global::DataBuilder.Properties.Resources.@remove;
            this.buttonDel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDel.Location = new System.Drawing.Point(511, 373);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(130, 30);
            this.buttonDel.TabIndex = 3;
            this.buttonDel.Text = "Drop Constraint";
            this.buttonDel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Image = global::DataBuilder.Properties.Resources.add3;
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAdd.Location = new System.Drawing.Point(239, 373);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(130, 30);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add Constraint";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.button1_Click);
            // 
            // TableObjectsManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 415);
            this.Controls.Add(this.listViewObjects);
            this.Controls.Add(this.buttonMod);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TableObjectsManagerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Constraints Manager";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonMod;
        private System.Windows.Forms.ListView listViewObjects;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem firstToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem secondToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thirdToolStripMenuItem;
    }
}
