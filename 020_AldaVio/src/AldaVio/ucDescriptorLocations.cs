/*
 * Shows a form where twelve descriptor labels, created at run time in one column, can be picked up
 * and dropped through mouse-down and mouse-up handlers. The fields draggedLabel, isDraggingLabel,
 * selectedLocation and locationChanged are the state those handlers share. The constructor sizes
 * the arrays, lets the designer build its controls, and only then fills the panel array and adds
 * the labels on top. Cancel closes the form with a Cancel result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class ucDescriptorLocations : Form
    {
        private PanelControl[] PositionPanels;
        /// <summary>
        /// Label currently held by the mouse, if any; it is read together with isDraggingLabel.
        /// </summary>
        private Label draggedLabel;
        private bool isDraggingLabel;
        private Label[] descriptorLabels;
        private Label descriptorLbl;
        /// <summary>
        /// Starts empty in the constructor; internal, so other code in this assembly can read the
        /// chosen location.
        /// </summary>
        internal string selectedLocation;
        private bool locationChanged;
        private SpinEdit spinEditCenterlineBackOfTank;
        private SpinEdit spinEditRCCentimeters;
        private Label rcCentimetersLbl;
        private SimpleButton okButton;
        private SimpleButton descriptorLocationsToolTip;
        private PanelControl panelLocation1;
        private PanelControl panelLocation2;
        private PanelControl panelLocation3;
        private PanelControl panelLocation4;
        private PanelControl panelLocation5;
        private PanelControl panelLocation6;
        private PanelControl panelLocation7;
        private PanelControl panelLocation8;
        private PanelControl panelLocation9;
        private PanelControl panelLocation10;
        private PanelControl panelLocation11;
        private PanelControl panelLocation12;
        private PanelControl panelLocation13;
        private PanelControl panelLocation14;
        private PanelControl panelLocation15;
        private PanelControl panelLocation16;
        private PanelControl panelLocation17;
        private PanelControl panelLocation18;
        private PanelControl panelLocation19;
        private PanelControl panelLocation20;
        private PanelControl panelLocation21;
        private PanelControl panelLocation22;
        private PanelControl panelLocation23;
        private PanelControl panelLocation24;
        private PanelControl panelLocation25;
        private PanelControl panelLocation26;
        private PanelControl panelLocation27;
        private PanelControl panelLocation28;
        private PanelControl panelLocation29;
        private PanelControl panelLocation30;
        private PanelControl panelLocation31;
        private GroupControl dock1_Container;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dXErrorProvider1;

        public ucDescriptorLocations()
        {
            // One entry per designed position panel; InitPositionPanels fills it.
            this.PositionPanels = new PanelControl[30];
            // Twelve slots; CreateDescriptorLabels loops over this length and then fills indices 0
            // to 11 directly.
            this.descriptorLabels = new Label[12];

            //** CLEAR AND INITIALZIE **// 
            selectedLocation = string.Empty;

            //** CALL DESIGNER FIRST AND THEN INITIALIZE **//
            InitializeComponent();
            // Must follow InitializeComponent, because both steps use controls the designer
            // creates and the labels must be added after them to be stacked above them.
            InitPositionPanels();
            CreateDescriptorLabels();
        }

        private void CreateDescriptorLabels()
        {
            for (int i = 0; i < descriptorLabels.Length; i++)
            {
                descriptorLabels[i] = new Label();
                // Adding each label to the form's Controls means the form owns it and disposes it
                // along with the form.
                this.Controls.Add(descriptorLabels[i]);
                // Column at x = 194 with 20-pixel rows: i = 0 sits at y = 150 and i = 11 at y =
                // 370.
                descriptorLabels[i].Location = new Point(194, 150 + i * 20);
                // Raises each new label above the designer panels so it stays visible and
                // clickable.
                descriptorLabels[i].BringToFront();
                descriptorLabels[i].AutoSize = true;
                descriptorLabels[i].MouseDown += new MouseEventHandler(DescriptorLabel_MouseDown);
                descriptorLabels[i].MouseUp += new MouseEventHandler(DescriptorLabel_MouseUp);
                // With only Bottom set, a resize keeps the gap to the bottom edge. Because neither
                // Left nor Right is set, the label moves sideways by half the change in width.
                descriptorLabels[i].Anchor = AnchorStyles.Bottom;
            }

            // Text and Name are set by index. The array must hold at least twelve entries, or
            // these lines throw IndexOutOfRangeException.
            descriptorLabels[0].Text = xlate.TR("");
            descriptorLabels[0].Name = "";
            descriptorLabels[1].Text = xlate.TR("");
            descriptorLabels[1].Name = "";
            descriptorLabels[2].Text = xlate.TR("");
            descriptorLabels[2].Name = "";
            descriptorLabels[3].Text = xlate.TR("");
            descriptorLabels[3].Name = "";
            descriptorLabels[4].Text = xlate.TR("");
            descriptorLabels[4].Name = "";
            descriptorLabels[5].Text = xlate.TR("");
            descriptorLabels[5].Name = "";
            descriptorLabels[6].Text = xlate.TR("");
            descriptorLabels[6].Name = "";
            descriptorLabels[7].Text = xlate.TR("");
            descriptorLabels[7].Name = "";
            descriptorLabels[8].Text = xlate.TR("");
            descriptorLabels[8].Name = "";
            descriptorLabels[9].Text = xlate.TR("");
            descriptorLabels[9].Name = "";
            descriptorLabels[10].Text = xlate.TR("");
            descriptorLabels[10].Name = "";
            descriptorLabels[11].Text = xlate.TR("");
            descriptorLabels[11].Name = "";
        }

        private static Color PrimaryDescriptorColor()
        {
            return Color.White;
        }

        private static Color SecondaryDescriptorColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Changes only the foreground colour; the background stays as it was.
        /// </summary>
        private static void ApplyDescriptorColor(Label label, Color color)
        {
            label.ForeColor = color;
        }

        private void e_Cancel_Click(object sender, EventArgs e)
        {
            // Set before Dispose so that a caller waiting on ShowDialog gets Cancel back.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }
    }
}
