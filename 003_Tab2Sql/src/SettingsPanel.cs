using System.Windows.Forms;

namespace Tab2Sql
{
    /// <summary>
    /// "View Settings": the program's settings in a property grid; a change takes effect at once
    /// and lasts until the program ends.
    /// </summary>
    public class SettingsPanel : Form
    {
        private PropertyGrid settingsGrid;

        public SettingsPanel()
        {
            InitializeComponent();
            settingsGrid.SelectedObject = Properties.Settings.Default;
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
            this.ResumeLayout(false);
        }
    }
}
