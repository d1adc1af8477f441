namespace AldaVio.SettingsForm
{
    /// <summary>
    /// A structure that represents panel information that will be used by a Settings and Options No-Modal Form.
    /// </summary>
    public class SettingsPanelItem
    {
        #region Fields

        /// <summary>
        /// The dialog is given a Type rather than an instance, so a control can be created whenever
        /// the page is shown; nothing here checks that it derives from UserControl.
        /// </summary>
        System.Type panelType;
        System.Drawing.Image glyph;
        string caption;
        string categoryName;

        #endregion

        #region Constructor
        /// <summary>
        /// Ctor
        /// </summary>
        public SettingsPanelItem(System.Type panelType, string caption, string categoryName, System.Drawing.Image glyph)
        {
            // Assignment order does not matter here, since each setter only stores its value and
            // none depends on another.
            PanelType = panelType;
            CategoryName = categoryName;
            Glyph = glyph;
            Caption = caption;
        }

        #endregion


        #region Public Properties
        /// <summary>
        /// Gets or Sets a panel type.
        /// </summary>
        public System.Type PanelType
        {
            get { return panelType; }
            set { panelType = value; }
        }

        /// <summary>
        /// Gets or Sets a panel caption.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// Gets or Sets a panel category name.
        /// </summary>
        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        /// <summary>
        /// Gets or Sets a panel glyph.
        /// </summary>
        public System.Drawing.Image Glyph
        {
            // The Image is kept by reference and never cloned or disposed here, so it stays owned
            // by whoever created it.
            get { return glyph; }
            set { glyph = value; }
        }
        #endregion
    }
}
