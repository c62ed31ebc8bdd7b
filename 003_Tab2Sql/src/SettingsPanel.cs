using System.Configuration;
using System.Windows.Forms;

namespace Tab2Sql
{
    /// <summary>
    /// "View Settings": the program's settings in a property grid; closing the window saves them,
    /// and the next start (or "Reset") reads them.
    /// </summary>
    public class SettingsPanel : Form
    {
        private PropertyGrid settingsGrid;

        public SettingsPanel()
        {
            InitializeComponent();
            settingsGrid.SelectedObject = Properties.Settings.Default;
        }

        void SettingsPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Under Mono, Save() writes each setting not assigned in this run as empty, so every
            // setting is assigned its own value first.
            foreach (SettingsProperty p in Properties.Settings.Default.Properties)
            {
                Properties.Settings.Default[p.Name] = Properties.Settings.Default[p.Name];
            }
            Properties.Settings.Default.Save();
        }

        private void InitializeComponent()
        {
            this.settingsGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            //
            // settingsGrid
            //
            this.settingsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsGrid.Name = "settingsGrid";
            this.settingsGrid.TabIndex = 0;
            //
            // SettingsPanel
            //
            this.ClientSize = new System.Drawing.Size(480, 520);
            this.Controls.Add(this.settingsGrid);
            this.Name = "SettingsPanel";
            this.Text = "Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingsPanel_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
