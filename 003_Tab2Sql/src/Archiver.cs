/*
 * Records one run of the program and appends it as XML to History.xml. The record holds the build
 * and assembly versions, the user, the machine, the command line, memory use, and the text of the
 * input and output boxes. The two-box constructor fills every field, then WriteXML serializes the
 * object.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using DorbeRen;

namespace Tab2Sql
{
    /// <summary>
    /// XmlSerializer names the root element History, writes LogID as the attribute LogUID, and
    /// writes ProgramPath, InBox and OutBox as the elements Path, Input and Output.
    /// </summary>
    [XmlRoot("History")]
    public class Archiver
    {
        [XmlAttribute("LogUID")]
        public Guid LogID { get; set; }

        public DateTime Timestamp { get; set; }
        public string TheDate { get; set; }

        [XmlElement("Path")]
        public string ProgramPath { get; set; }

        public string ProgramVersion { get; set; }
        public string AssemblyVersion { get; set; }
        public string UserName { get; set; }
        public string ComputerName { get; set; }
        public string KeyWords { get; set; }
        public string MemoryInUse { get; set; }

        [XmlElement("Input")]
        public string InBox { get; set; }

        [XmlElement("Output")]
        public string OutBox { get; set; }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to build the type; this one leaves every
        /// property unset.
        /// </summary>
        public Archiver()
        {

        }

        public Archiver(inRtbox inputBox, System.Windows.Forms.RichTextBox outputBox)
        {
            ProgramVersion = "Build " + Properties.Settings.Default.Build_Number.ToString() + " - " + Properties.Settings.Default.Build_Date.ToShortDateString();
            Assemblage assemblage = new Assemblage();
            AssemblyVersion = assemblage.AssemblyVersion;
            assemblage = null;
            // When the table name is empty, KeyWords stays null.
            if (inputBox.TableName.Length > 0) { KeyWords = inputBox.TableName; }
            MemoryInUse = DorbeRen.DText.FormatBytes(GC.GetTotalMemory(false));

            // Each box's text goes through DorbeRen.DText.Left with a limit of 1000000 before it
            // is stored.
            InBox = DorbeRen.DText.Left(inputBox.Text, 1000000);
            OutBox = DorbeRen.DText.Left(outputBox.Text, 1000000);

            LogID = Guid.NewGuid();
            Timestamp = DateTime.Now;
            TheDate = Timestamp.ToShortDateString();
            ComputerName = Environment.MachineName;
            UserName = Environment.UserName;
            ProgramPath = Environment.CommandLine;
        }

        public void WriteXML()
        {
            try
            {
                // The true argument opens the file for appending, relative to the working
                // directory. Each call therefore adds a whole serialized document after any
                // earlier ones.
                using (TextWriter writer = new StreamWriter("History.xml", true))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Archiver));
                    serializer.Serialize(writer, this);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so the caller cannot tell that the write
                // failed.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
