using System;
using System.Windows.Forms;

namespace Tab2Sql.Forms
{
    public partial class CustomReplace : Form
    {
        private string searchTerm;

        /// <summary>
        /// The token argument is not used.
        /// </summary>
        public CustomReplace(ref string token)
        {
            searchTerm = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// The getter reads the text box directly, so the value set here is never read back.
        /// </summary>
        public string SearchTerm
        {
            get
            {
                return Search.Text;
            }
            set
            {
                searchTerm = value;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            searchTerm = Search.Text;
            // Ends ShowDialog through the dialog's result; the form stays undisposed, so the caller
            // can still read SearchTerm. Closing is done with RemoteClose.
            this.DialogResult = DialogResult.OK;
        }

        public void RemoteClose()
        {
            Close();
        }

        private void CustomReplace_Load(object sender, EventArgs e)
        {
        }
    }
}
