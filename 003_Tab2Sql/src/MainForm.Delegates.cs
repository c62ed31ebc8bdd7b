/*
 * Declares a delegate type on MainForm that takes one string and returns nothing.
 */
using System.Windows.Forms;
using DorbeRen;
namespace Tab2Sql
{
    using Tab2Sql.Classes.Core;
    using Tab2Sql.Classes.db;
    public partial class MainForm : Form
    {
        #region delegate stuff
        private delegate void SetTextCallback(string text); 
        #endregion
    }
}
