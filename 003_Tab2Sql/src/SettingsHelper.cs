/*
 * Static helpers for settings and XML. One returns the application's default config file as text.
 * The other two convert any object to and from an XML string through XmlSerializer. The private
 * constructor means the class is only used through its static members.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using DorbeRen.Reflection;

namespace Tab2Sql
{
    public class SettingsHelper
    {
        private SettingsHelper()
        {
        }
        public static string ListSettings()
        {
            string fileName = "";
            string sourceFile = "";

            fileName = DorbeRen.Reflection.SettingsHelper.GetDefaultExeConfigPath();
            if (File.Exists(fileName))
            {
                sourceFile = DorbeRen.DFile.GetXmlFileAsString(fileName);
            }
            else
            {
                // A missing config file returns this message rather than throwing.
                sourceFile = "It does NOT exist";
            }
            return sourceFile;
        }

        public static string SerializeToXMLString(object ObjectToSerialize)
        {
            MemoryStream Stream = new MemoryStream();
            var Serializer = new System.Xml.Serialization.XmlSerializer(ObjectToSerialize.GetType());
            Serializer.Serialize(Stream, ObjectToSerialize);
            UTF8Encoding encoding = new UTF8Encoding();
            // Decodes the serialized bytes as UTF-8 to return them as a string.
            return encoding.GetString(Stream.ToArray());
        }

        public static object DeSerializeFromXMLString(Type TypeToDeserialize, string xmlString)
        {
            byte[] newbyteArray = System.Text.Encoding.UTF8.GetBytes(xmlString);
            System.IO.MemoryStream newMemStream = new System.IO.MemoryStream(newbyteArray);
            var Serializer = new System.Xml.Serialization.XmlSerializer(TypeToDeserialize);
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are rejected and no resolver is set, so a document with a DOCTYPE throws and no
            // external resources are fetched.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return Serializer.Deserialize(XmlReader.Create(newMemStream, settings));
        }
    }
}
