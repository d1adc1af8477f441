using System;
using System.Windows.Forms;

namespace AldaVio.SettingsForm
{
    /// <summary>
    /// A structure that represents panel information that will be queried by a Settings and Options No-Modal Form.
    /// </summary>
    public class QueryPanelsEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// Holds a ready-made control instance, unlike SettingsPanelItem which stores only a type,
        /// so a handler can offer a panel it has already built.
        /// </summary>
        UserControl panel;
        string caption;
        string categoriName;
        System.Drawing.Image glyph;

        #endregion

        #region Constructor

        /// <summary>
        /// Ctor
        /// </summary>
        public QueryPanelsEventArgs()
            : base()
        {
        }
        /// <summary>
        /// Ctor
        /// </summary>
        public QueryPanelsEventArgs(UserControl panel, string caption, string categoryName, System.Drawing.Image glyph)
        {
            // The parameters are stored as given; none is checked, so any of them may be null and
            // readers of these properties must allow for that.
            Panel = panel;
            CategoryName = categoryName;
            Glyph = glyph;
            Caption = caption;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or Sets a panel
        /// </summary>
        public UserControl Panel
        {
            // A plain field accessor that does no copying, so the dialog and the handler that
            // raised the event share the same UserControl instance.
            get { return panel; }
            set { panel = value; }
        }
        /// <summary>
        /// Gets or Sets a panel caption
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
        /// <summary>
        /// Gets or Sets a panel category name
        /// </summary>
        public string CategoryName
        {
            get { return categoriName; }
            set { categoriName = value; }
        }
        /// <summary>
        /// Gets or Sets a panel glyph
        /// </summary>
        public System.Drawing.Image Glyph
        {
            get { return glyph; }
            set { glyph = value; }
        }

        #endregion
    }
}
