using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio.SettingsForm
{
    /// <summary>
    /// The settings centre (Commands.ShowSettings): lists the ISettingsControlPanel panels, the
    /// program's own and those registered in SettingsPanelItemsContainer, shows one at a time,
    /// reads a panel's settings when it is first shown and on OK saves the panels that were shown.
    /// </summary>
    public class frmSettings : XtraForm
    {
        private readonly Workspace workspace;
        /// <summary>
        /// panels and lstPanels.Items are kept in the same order by AddPanel, so a list index picks
        /// its panel.
        /// </summary>
        private readonly List<ISettingsControlPanel> panels = new List<ISettingsControlPanel>();
        /// <summary>
        /// Holds the panels whose settings have been read; only these are saved on OK.
        /// </summary>
        private readonly List<ISettingsControlPanel> shown = new List<ISettingsControlPanel>();
        private ListBox lstPanels;
        private Panel pnlHost;
        private Button btnOK, btnCancel, btnDefaults;

        public frmSettings(Workspace ws)
        {
            workspace = ws;
            InitializeComponent();
            AddPanel(new ucAppSettings(), xlate.TR("Application"));
            AddPanel(new ucUserSettings(), xlate.TR("User"));
            AddPanel(new ucDrawingsSettings(), xlate.TR("Drawings"));
            AddPanel(new ucSupportPaths(), xlate.TR("Support Paths"));
            AddPanel(new ucSecurity(), xlate.TR("Security"));
            AddPanel(new ucAdvSettings(), xlate.TR("Advanced"));
            // Each registered PanelType needs a parameterless constructor and must be a
            // UserControl implementing ISettingsControlPanel, or the casts here and in AddPanel
            // throw.
            foreach (SettingsPanelItem item in SettingsPanelItemsContainer.SettingsPanelItems)
                AddPanel((UserControl)Activator.CreateInstance(item.PanelType), item.Caption);
        }

        private void AddPanel(UserControl panel, string caption)
        {
            panel.Dock = DockStyle.Fill;
            panel.Visible = false;
            pnlHost.Controls.Add(panel);
            panels.Add((ISettingsControlPanel)panel);
            lstPanels.Items.Add(caption);
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            this.Icon = workspace.ProgramIcon;
            // Selecting the first entry raises SelectedIndexChanged, which reads and shows that
            // panel.
            if (lstPanels.Items.Count > 0)
                lstPanels.SelectedIndex = 0;
        }

        private void lstPanels_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lstPanels.SelectedIndex;
            // Settings are read once per panel, so switching away and back keeps the user's edits.
            if (index >= 0 && !shown.Contains(panels[index]))
            {
                panels[index].GetSettings(workspace);
                shown.Add(panels[index]);
            }
            for (int i = 0; i < panels.Count; i++)
                ((Control)panels[i]).Visible = i == index;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Panels never opened are not saved, so their stored settings stay unchanged.
            foreach (ISettingsControlPanel panel in shown)
                panel.SaveSettings(workspace);
            this.DialogResult = DialogResult.OK;
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            if (lstPanels.SelectedIndex >= 0)
                panels[lstPanels.SelectedIndex].RestoreDefaults(workspace);
        }

        private void InitializeComponent()
        {
            this.lstPanels = new ListBox();
            this.pnlHost = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnDefaults = new Button();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.lstPanels.Dock = DockStyle.Left;
            this.lstPanels.Width = 160;
            this.lstPanels.SelectedIndexChanged += new EventHandler(this.lstPanels_SelectedIndexChanged);
            this.pnlHost.Dock = DockStyle.Fill;
            this.btnOK.Text = xlate.TR("OK");
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = xlate.TR("Cancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnDefaults.Text = xlate.TR("Defaults");
            this.btnDefaults.Click += new EventHandler(this.btnDefaults_Click);
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            buttons.Controls.AddRange(new Control[] { this.btnCancel, this.btnOK, this.btnDefaults });
            this.Controls.Add(this.pnlHost);
            this.Controls.Add(this.lstPanels);
            this.Controls.Add(buttons);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = xlate.TR("Settings");
            this.Load += new EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
        }
    }
}
