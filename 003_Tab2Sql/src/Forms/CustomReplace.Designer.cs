namespace Tab2Sql.Forms
{
    partial class CustomReplace
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Search = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Replace = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Search
            //
            this.Search.Location = new System.Drawing.Point(3, 12);
            this.Search.Multiline = true;
            this.Search.Name = "Search";
            this.Search.Size = new System.Drawing.Size(238, 23);
            this.Search.TabIndex = 0;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1;
            //
            // Replace
            //
            this.Replace.Location = new System.Drawing.Point(247, 12);
            this.Replace.Multiline = true;
            this.Replace.Name = "Replace";
            this.Replace.Size = new System.Drawing.Size(238, 23);
            this.Replace.TabIndex = 2;
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(498, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Go";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // CustomReplace
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 68);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Replace);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Search);
            this.Name = "CustomReplace";
            this.Text = "CustomReplace";
            this.Load += new System.EventHandler(this.CustomReplace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox Search;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Replace;
        private System.Windows.Forms.Button button1;
    }
}
