using System;
using System.Windows.Forms;
using DorbeRen;

namespace Tab2Sql
{
    /// <summary>
    /// The About box: what DorbeRen.Assemblage reads from the assembly.
    /// </summary>
    public class AboutBox1 : Form
    {
        private TextBox details;
        private Button okButton;

        public AboutBox1()
        {
            // The controls must exist before the constructor writes to details, so this call comes
            // first.
            InitializeComponent();
            Assemblage a = new Assemblage();
            Text = "About " + a.AssemblyTitle;
            details.Text = string.Join(Environment.NewLine, new string[] {
                a.AssemblyProduct,
                "Version " + a.AssemblyVersion,
                a.AssemblyCopyright,
                a.AssemblyCompany,
                a.AssemblyDescription });
        }

        private void InitializeComponent()
        {
            this.details = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // details
            //
            this.details.Location = new System.Drawing.Point(12, 12);
            this.details.Multiline = true;
            this.details.Name = "details";
            this.details.ReadOnly = true;
            this.details.Size = new System.Drawing.Size(360, 120);
            this.details.TabIndex = 0;
            //
            // okButton
            //
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(297, 142);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            //
            // AboutBox1
            //
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(384, 177);
            this.Controls.Add(this.details);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
