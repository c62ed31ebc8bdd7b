/*
 * Shared static strings; DataConfig loads generatedSQL into its editor.
 */
using System.Windows.Forms;

namespace Tab2Sql
{
    public static class Global
    {
        public static string generatedSQL = "";
        public static string inputBunk = "";
    }
}
