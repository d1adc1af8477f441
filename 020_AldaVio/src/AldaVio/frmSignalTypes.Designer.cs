namespace AldaVio
{
    partial class frmSignalTypes : AldaVio.GridFormBase.GridFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSignalTypes));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItems = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.riLineEditorE = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLineEditorE)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(AldaVio.GlobalDataAccess.SignalTypesCollection);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // riLineEditorE
            // 
            resources.ApplyResources(this.riLineEditorE, "riLineEditorE");
            this.riLineEditorE.Mask.EditMask = resources.GetString("riLineEditorE.Mask.EditMask");
            this.riLineEditorE.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("riLineEditorE.Mask.MaskType")));
            this.riLineEditorE.Mask.PlaceHolder = ((char)(resources.GetObject("riLineEditorE.Mask.PlaceHolder")));
            this.riLineEditorE.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("riLineEditorE.Mask.ShowPlaceHolders")));
            this.riLineEditorE.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("riLineEditorE.Mask.UseMaskAsDisplayFormat")));
            this.riLineEditorE.Name = "riLineEditorE";
            // 
            // frmSignalTypes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmSignalTypes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSignalTypeBrowser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLineEditorE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.PersistentRepository repositoryItems;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riLineEditorE;
    }
}
