using System.Diagnostics;
using System.Threading.Tasks;
using Props = Tab2Sql.Properties;

namespace Tab2Sql
{
    /// <summary>
    /// Runs sqlcmd on a script file against the server and database in the application settings,
    /// with their SQL login, and keeps what it wrote to standard output and standard error.
    /// </summary>
    public class SqlCmd
    {
        public string Stdout;
        public string Stderror;

        public SqlCmd(string scriptFile)
        {
            Props.Settings s = Props.Settings.Default;
            ProcessStartInfo psi = new ProcessStartInfo("sqlcmd");
            psi.Arguments = string.Format("-S \"{0}\" -d \"{1}\" -U \"{2}\" -P \"{3}\" -i \"{4}\"", s.DBServer, s.DBName, s.DBUserID, s.DBPassword, scriptFile);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                // Both streams are read at once, so a full error pipe cannot stall the output.
                Task<string> errors = p.StandardError.ReadToEndAsync();
                Stdout = p.StandardOutput.ReadToEnd();
                Stderror = errors.Result;
                p.WaitForExit();
            }
        }
    }
}
