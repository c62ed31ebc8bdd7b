using System;
using System.Text;

namespace Tab2Sql.Classes.Core
{
    /// <summary>
    /// Notes taken while a conversion runs, each with the time it was made.
    /// </summary>
    public class Diags
    {
        private readonly StringBuilder notes = new StringBuilder();

        public void AddNote(string note)
        {
            notes.AppendLine(DateTime.Now.ToString("HH:mm:ss.fff") + "\t" + note);
        }

        public override string ToString()
        {
            return notes.ToString();
        }
    }
}
