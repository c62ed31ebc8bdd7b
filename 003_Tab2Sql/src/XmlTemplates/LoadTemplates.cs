/*
 * Reads a template definition, as described by the xsd-generated template class, from an XML file.
 * The constructor deserializes the file into loadedTemplate.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Tab2Sql.XmlTemplates
{
    public class LoadTemplates
    {
        template loadedTemplate;

        public static template DeserializeFromXML(string filename)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(template));
            TextReader tr = new StreamReader(filename);
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are rejected and external references are not resolved while the file is read.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            template loadedTemplate = (template)deserializer.Deserialize(XmlReader.Create(tr, settings));
            tr.Close();
            return loadedTemplate;
        }

        public LoadTemplates(string fileName)
        {
            loadedTemplate = LoadTemplates.DeserializeFromXML(fileName);

            foreach (column dCol in loadedTemplate.columns)
            {
            }
        }

        public string[] SplitByFixed()
        {
            string[] Results = { "foo" };

            return Results;
        }
    }


}
