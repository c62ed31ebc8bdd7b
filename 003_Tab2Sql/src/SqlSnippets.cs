using System;
using System.Xml.Linq;

namespace Tab2Sql
{
    public class SqlSnippets
    {
        XDocument ourXmlDoc;
        public string NameList;
        public SqlSnippets(string fileName,string param1, string param2)
        {
            this.NameList = "";
           this.ourXmlDoc= getXmlDoc(fileName);
            // Descendants() visits every element at any depth, so a code element nested at several
            // levels can be added more than once.
            var theCodes = ourXmlDoc.Descendants();
            foreach (var c in theCodes)
                {
                    if(!c.IsEmpty &&  c.Element("code")!=null)
                {
                    // Code texts are joined with no separator.
                    this.NameList += c.Element("code").Value;
                }
            
                }
            // The first parameter is replaced by the second throughout the joined text, giving a
            // simple template substitution.
            this.NameList = this.NameList.Replace(param1, param2);
        }
        private XDocument getXmlDoc(string sFile)
        {
       XDocument ourXmlDoc= XDocument.Load(sFile);
            return ourXmlDoc;
        }
    }
}
