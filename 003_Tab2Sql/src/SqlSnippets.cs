/*
 * Loads an XML file and, in document order, appends the text of the first "code" child of each
 * element that has one to NameList. It then replaces every occurrence of oldText with newText.
 */
using System;
using System.Xml.Linq;

namespace Tab2Sql
{
    public class SqlSnippets
    {
        XDocument ourXmlDoc;
        public string NameList;
        public SqlSnippets(string fileName,string oldText, string newText)
        {
            this.NameList = "";
           this.ourXmlDoc= getXmlDoc(fileName);
            var allElements = ourXmlDoc.Descendants();
            foreach (var c in allElements)
                {
                    if(!c.IsEmpty &&  c.Element("code")!=null)
                {
                    this.NameList += c.Element("code").Value;
                }
            
                }
            this.NameList = this.NameList.Replace(oldText, newText);
        }
        private XDocument getXmlDoc(string sFile)
        {
            return XDocument.Load(sFile);
        }
    }
}
