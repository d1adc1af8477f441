namespace AldaVio
{
    partial class frmFormatCableNumbers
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

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.LabelControl lblCableFile;
        private DevExpress.XtraEditors.LabelControl lblJobName;
        private DevExpress.XtraEditors.MemoEdit memoInstructions;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblSelectFiles;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.SimpleButton btnFormat;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraGrid.GridControl gridControl;
        private System.Windows.Forms.BindingSource cableBindingSource;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboCodes;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboPartNumbers;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colChange;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn colCableNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colReqId;
        private DevExpress.XtraGrid.Columns.GridColumn colCableId;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colModifier;
        private DevExpress.XtraGrid.Columns.GridColumn colAderityId;
        private DevExpress.XtraGrid.Columns.GridColumn colChemical;
        private DevExpress.XtraGrid.Columns.GridColumn colTerminal;
        private DevExpress.XtraGrid.Columns.GridColumn colPartId;
        private DevExpress.XtraGrid.Columns.GridColumn colCabling;
        private DevExpress.XtraGrid.Columns.GridColumn colPartNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnologyGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colCableType;
        private DevExpress.XtraGrid.Columns.GridColumn colCableNumber2;
        private DevExpress.XtraEditors.LookUpEdit lookUpFormatFile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem itemFormatFile;
        private DevExpress.XtraLayout.LayoutControlItem itemGrid;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceRight1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBottom;
        private DevExpress.XtraLayout.LayoutControlItem itemConfirm;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceRight2;
        private DevExpress.XtraLayout.LayoutControlItem itemFormat;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceRightTop;
        private DevExpress.XtraLayout.LayoutControlItem itemCancel;
        private DevExpress.XtraLayout.LayoutControlItem itemOK;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBottomRight;
        private DevExpress.XtraLayout.LayoutControlItem itemSelect;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceBottomLeft;
        private DevExpress.XtraLayout.LayoutControlGroup groupInstructions;
        private DevExpress.XtraLayout.LayoutControlItem itemInstructions;
        private DevExpress.XtraLayout.LayoutControlGroup groupFiles;
        private DevExpress.XtraLayout.LayoutControlItem itemInfo;
        private DevExpress.XtraLayout.LayoutControlItem itemSelectFiles;
        private DevExpress.XtraLayout.LayoutControlItem itemJobName;
        private DevExpress.XtraLayout.LayoutControlItem itemCableFile;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem layoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCustomizationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeCustomizationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.BindingSource formatBindingSource;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private Workspace workspace;
        private AldaVio.Enums.FormatModes formatMode;
        private System.Collections.Generic.Dictionary<string, string> formatTokens;
        private System.Collections.Generic.Dictionary<string, string> fieldSamples;
        private string previousFormatName;
        private string previousFormatMask;
        private bool formatsLoaded;
    }
}
