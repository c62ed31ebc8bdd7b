/*
 * Shows a DataTable read-only in a grid that fills the window, with its row count in the title; a
 * null table shows as zero rows.
 */
using System.Data;
using System.Windows.Forms;

namespace Tab2Sql
{
    /// <summary>
    /// The "Get Preview" window: a table in a grid.
    /// </summary>
    public class ShowGrid : Form
    {
        private DataGridView grid;

        public ShowGrid(DataTable table)
        {
            InitializeComponent();
            grid.DataSource = table;
            Text = "Preview - " + (table == null ? 0 : table.Rows.Count) + " rows";
        }

        private void InitializeComponent()
        {
            this.grid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            //
            // grid
            //
            this.grid.AllowUserToAddRows = false;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.TabIndex = 0;
            //
            // ShowGrid
            //
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.grid);
            this.Name = "ShowGrid";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
