namespace DataBuilder
{
    partial class RelationShipEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelationShipEditForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxDesc = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxForeinTable = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxPrimaryTabl = new System.Windows.Forms.ComboBox();
            this.dataGridViewRelStruct = new System.Windows.Forms.DataGridView();
            this.PKCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFK = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonUpNull = new System.Windows.Forms.RadioButton();
            this.radioButtonUpDef = new System.Windows.Forms.RadioButton();
            this.radioButtonUpCas = new System.Windows.Forms.RadioButton();
            this.radioButtonUpNo = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButtonDelNull = new System.Windows.Forms.RadioButton();
            this.radioButtonDelDef = new System.Windows.Forms.RadioButton();
            this.radioButtonDelCas = new System.Windows.Forms.RadioButton();
            this.radioButtonDelNo = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRelStruct)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxName);
            this.groupBox1.Location = new System.Drawing.Point(8, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 41);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Relationship name";
            // 
            // textBoxName
            // 
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxName.Location = new System.Drawing.Point(3, 16);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(452, 20);
            this.textBoxName.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxDesc);
            this.groupBox2.Location = new System.Drawing.Point(8, 59);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(458, 85);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Relationship description";
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDesc.Location = new System.Drawing.Point(3, 16);
            this.textBoxDesc.Multiline = true;
            this.textBoxDesc.Name = "textBoxDesc";
            this.textBoxDesc.Size = new System.Drawing.Size(452, 66);
            this.textBoxDesc.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxForeinTable);
            this.groupBox3.Location = new System.Drawing.Point(8, 150);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(458, 44);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Foreign Table Name";
            // 
            // textBoxForeinTable
            // 
            this.textBoxForeinTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxForeinTable.Enabled = false;
            this.textBoxForeinTable.Location = new System.Drawing.Point(3, 16);
            this.textBoxForeinTable.Name = "textBoxForeinTable";
            this.textBoxForeinTable.Size = new System.Drawing.Size(452, 20);
            this.textBoxForeinTable.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBoxPrimaryTabl);
            this.groupBox4.Location = new System.Drawing.Point(8, 195);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(458, 45);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Primary Table Name";
            // 
            // comboBoxPrimaryTabl
            // 
            this.comboBoxPrimaryTabl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrimaryTabl.FormattingEnabled = true;
            this.comboBoxPrimaryTabl.Location = new System.Drawing.Point(3, 18);
            this.comboBoxPrimaryTabl.Name = "comboBoxPrimaryTabl";
            this.comboBoxPrimaryTabl.Size = new System.Drawing.Size(449, 21);
            this.comboBoxPrimaryTabl.TabIndex = 0;
            this.comboBoxPrimaryTabl.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrimaryTabl_SelectedIndexChanged);
            // 
            // dataGridViewRelStruct
            // 
            this.dataGridViewRelStruct.AllowUserToAddRows = false;
            this.dataGridViewRelStruct.AllowUserToDeleteRows = false;
            this.dataGridViewRelStruct.AllowUserToOrderColumns = true;
            this.dataGridViewRelStruct.AllowUserToResizeColumns = false;
            this.dataGridViewRelStruct.AllowUserToResizeRows = false;
            this.dataGridViewRelStruct.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewRelStruct.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewRelStruct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRelStruct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PKCol,
            this.ColumnFK});
            this.dataGridViewRelStruct.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewRelStruct.Location = new System.Drawing.Point(8, 246);
            this.dataGridViewRelStruct.Name = "dataGridViewRelStruct";
            this.dataGridViewRelStruct.RowHeadersVisible = false;
            this.dataGridViewRelStruct.Size = new System.Drawing.Size(455, 123);
            this.dataGridViewRelStruct.TabIndex = 5;
            // 
            // PKCol
            // 
            this.PKCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PKCol.HeaderText = "Primary Key Columns";
            this.PKCol.Name = "PKCol";
            this.PKCol.ReadOnly = true;
            this.PKCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PKCol.Width = 200;
            // 
            // ColumnFK
            // 
            this.ColumnFK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnFK.HeaderText = "Foreign Key Columns";
            this.ColumnFK.Name = "ColumnFK";
            this.ColumnFK.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnFK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(310, 477);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 8;
            this.buttonOk.TabStop = false;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(391, 477);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.TabStop = false;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonUpNull);
            this.groupBox5.Controls.Add(this.radioButtonUpDef);
            this.groupBox5.Controls.Add(this.radioButtonUpCas);
            this.groupBox5.Controls.Add(this.radioButtonUpNo);
            this.groupBox5.Location = new System.Drawing.Point(12, 375);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(454, 46);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Update Integrity";
            // 
            // radioButtonUpNull
            // 
            this.radioButtonUpNull.AutoSize = true;
            this.radioButtonUpNull.Location = new System.Drawing.Point(242, 19);
            this.radioButtonUpNull.Name = "radioButtonUpNull";
            this.radioButtonUpNull.Size = new System.Drawing.Size(62, 17);
            this.radioButtonUpNull.TabIndex = 3;
            this.radioButtonUpNull.Text = "Set Null";
            this.radioButtonUpNull.UseVisualStyleBackColor = true;
            // 
            // radioButtonUpDef
            // 
            this.radioButtonUpDef.AutoSize = true;
            this.radioButtonUpDef.Location = new System.Drawing.Point(158, 19);
            this.radioButtonUpDef.Name = "radioButtonUpDef";
            this.radioButtonUpDef.Size = new System.Drawing.Size(78, 17);
            this.radioButtonUpDef.TabIndex = 2;
            this.radioButtonUpDef.Text = "Set Default";
            this.radioButtonUpDef.UseVisualStyleBackColor = true;
            // 
            // radioButtonUpCas
            // 
            this.radioButtonUpCas.AutoSize = true;
            this.radioButtonUpCas.Location = new System.Drawing.Point(85, 19);
            this.radioButtonUpCas.Name = "radioButtonUpCas";
            this.radioButtonUpCas.Size = new System.Drawing.Size(67, 17);
            this.radioButtonUpCas.TabIndex = 1;
            this.radioButtonUpCas.Text = "Cascade";
            this.radioButtonUpCas.UseVisualStyleBackColor = true;
            // 
            // radioButtonUpNo
            // 
            this.radioButtonUpNo.AutoSize = true;
            this.radioButtonUpNo.Checked = true;
            this.radioButtonUpNo.Location = new System.Drawing.Point(10, 19);
            this.radioButtonUpNo.Name = "radioButtonUpNo";
            this.radioButtonUpNo.Size = new System.Drawing.Size(72, 17);
            this.radioButtonUpNo.TabIndex = 0;
            this.radioButtonUpNo.TabStop = true;
            this.radioButtonUpNo.Text = "No Action";
            this.radioButtonUpNo.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButtonDelNull);
            this.groupBox6.Controls.Add(this.radioButtonDelDef);
            this.groupBox6.Controls.Add(this.radioButtonDelCas);
            this.groupBox6.Controls.Add(this.radioButtonDelNo);
            this.groupBox6.Location = new System.Drawing.Point(12, 427);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(454, 44);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Delete Integriry";
            // 
            // radioButtonDelNull
            // 
            this.radioButtonDelNull.AutoSize = true;
            this.radioButtonDelNull.Location = new System.Drawing.Point(242, 19);
            this.radioButtonDelNull.Name = "radioButtonDelNull";
            this.radioButtonDelNull.Size = new System.Drawing.Size(62, 17);
            this.radioButtonDelNull.TabIndex = 3;
            this.radioButtonDelNull.Text = "Set Null";
            this.radioButtonDelNull.UseVisualStyleBackColor = true;
            // 
            // radioButtonDelDef
            // 
            this.radioButtonDelDef.AutoSize = true;
            this.radioButtonDelDef.Location = new System.Drawing.Point(158, 19);
            this.radioButtonDelDef.Name = "radioButtonDelDef";
            this.radioButtonDelDef.Size = new System.Drawing.Size(78, 17);
            this.radioButtonDelDef.TabIndex = 2;
            this.radioButtonDelDef.Text = "Set Default";
            this.radioButtonDelDef.UseVisualStyleBackColor = true;
            // 
            // radioButtonDelCas
            // 
            this.radioButtonDelCas.AutoSize = true;
            this.radioButtonDelCas.Location = new System.Drawing.Point(85, 19);
            this.radioButtonDelCas.Name = "radioButtonDelCas";
            this.radioButtonDelCas.Size = new System.Drawing.Size(67, 17);
            this.radioButtonDelCas.TabIndex = 1;
            this.radioButtonDelCas.Text = "Cascade";
            this.radioButtonDelCas.UseVisualStyleBackColor = true;
            // 
            // radioButtonDelNo
            // 
            this.radioButtonDelNo.AutoSize = true;
            this.radioButtonDelNo.Checked = true;
            this.radioButtonDelNo.Location = new System.Drawing.Point(10, 19);
            this.radioButtonDelNo.Name = "radioButtonDelNo";
            this.radioButtonDelNo.Size = new System.Drawing.Size(72, 17);
            this.radioButtonDelNo.TabIndex = 0;
            this.radioButtonDelNo.TabStop = true;
            this.radioButtonDelNo.Text = "No Action";
            this.radioButtonDelNo.UseVisualStyleBackColor = true;
            // 
            // RelationShipEditForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(475, 514);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.dataGridViewRelStruct);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RelationShipEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RelationShipEditForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRelStruct)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxDesc;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxForeinTable;
        private System.Windows.Forms.ComboBox comboBoxPrimaryTabl;
        private System.Windows.Forms.DataGridView dataGridViewRelStruct;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioButtonUpCas;
        private System.Windows.Forms.RadioButton radioButtonUpNo;
        private System.Windows.Forms.RadioButton radioButtonUpNull;
        private System.Windows.Forms.RadioButton radioButtonUpDef;
        private System.Windows.Forms.RadioButton radioButtonDelNull;
        private System.Windows.Forms.RadioButton radioButtonDelDef;
        private System.Windows.Forms.RadioButton radioButtonDelCas;
        private System.Windows.Forms.RadioButton radioButtonDelNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PKCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnFK;
    }
}
