using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AldaVio
{
    /// <summary>
    /// Base class for toolbars.
    /// </summary>
    public class BaseToolBar : UserControl
    {
        /// <summary>
        /// Holds the components that belong to the control.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseToolBar"/> class.
        /// </summary>
        public BaseToolBar()
        {
            // Derived toolbars get font-based autoscaling from this call.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
