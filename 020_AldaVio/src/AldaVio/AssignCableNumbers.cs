using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;

using VectorDraw.Professional.Constants;
using VectorDraw.Render;
using VectorDraw.Professional.ActionUtilities;

namespace AldaVio
{
    /// <summary>
    /// Form for assigning cable numbers.
    /// </summary>
    public class AssignCableNumbers : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null until InitializeComponent runs, hence the null check on disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AssignCableNumbers()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose frees managed components; a finalizer call skips straight
            // to the base.
            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Always called so the base form frees its window handle even when disposing is false.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Assign Cable numbers";
        }
        #endregion

    }
}
