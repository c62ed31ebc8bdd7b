/*
 * Shows HTML in a window split horizontally. ShowHtml loads the markup into a WebBrowser, docks it
 * to fill the top panel and adds it there. The Copy button in the bottom panel puts the browser's
 * current DocumentText on the clipboard. The browser is created in the constructor but enters the
 * layout only when ShowHtml runs.
 */
using Tab2Sql;
using System.Windows.Forms;

using System.Xml.Serialization;


namespace Tab2Sql
{
    public class HTMLForm : System.Windows.Forms.Form
    {
        System.Windows.Forms.WebBrowser browser;
        public HTMLForm()
        {
            InitializeComponent();
            browser = new System.Windows.Forms.WebBrowser();
        }
        public void ShowHtml(string html)
        {
            browser.DocumentText = html;
            browser.PerformLayout();
            browser.Dock = DockStyle.Fill;

            theSplitter.Panel1.Controls.Add(browser);
            this.Refresh();
        }
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
        private void copyHTML_Click(object sender, System.EventArgs e)
        {
            // Clipboard.SetText throws for a null or empty string.
            Clipboard.SetText(browser.DocumentText);
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer theSplitter;
        private System.Windows.Forms.Button copyHTML;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.theSplitter = new System.Windows.Forms.SplitContainer();
            this.copyHTML = new System.Windows.Forms.Button();
            this.theSplitter.Panel2.SuspendLayout();
            this.theSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // theSplitter
            // 
            this.theSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theSplitter.Location = new System.Drawing.Point(0, 0);
            this.theSplitter.Name = "theSplitter";
            this.theSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.theSplitter.Panel2.Controls.Add(this.copyHTML);
            this.theSplitter.Size = new System.Drawing.Size(555, 458);
            this.theSplitter.SplitterDistance = 350;
            this.theSplitter.TabIndex = 0;
            // 
            // copyHTML
            // 
            this.copyHTML.Location = new System.Drawing.Point(234, 23);
            this.copyHTML.Name = "copyHTML";
            this.copyHTML.Size = new System.Drawing.Size(75, 23);
            this.copyHTML.TabIndex = 0;
            this.copyHTML.Text = "Copy";
            this.copyHTML.UseVisualStyleBackColor = true;
            this.copyHTML.Click += new System.EventHandler(this.copyHTML_Click);
            // 
            // HTMLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(555, 458);
            this.Controls.Add(this.theSplitter);
            this.Name = "HTMLForm";
            Text = "pretty";
            this.theSplitter.Panel2.ResumeLayout(false);
            this.theSplitter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
