/*
 * Reads an XML file while dropping elements written for unwanted languages. Read checks each
 * element's in-scope xml:lang and skips the whole subtree when that language is not in the wanted
 * list. Instances come only from the static Create methods and are returned as plain XmlReader.
 */
using System;
using System.Xml;
using System.Collections;

namespace Butler.Channels.LinqToXSD
{
    public class XmlLangFilterTextReader : XmlTextReader
    {
        /// <summary>
        /// ArrayList.Contains compares the strings exactly, so "en" matches neither "en-US" nor
        /// "EN".
        /// </summary>
        readonly ArrayList xmlLangs;

        private XmlLangFilterTextReader(string url, string[] xmLangsOfInterest): base( url )
        {
            xmlLangs = new ArrayList(xmLangsOfInterest);
        }

        public override bool Read()
        {
            bool result = base.Read();
            // Elements with no xml:lang in scope are always kept.
            // Skip already moves to the node after the subtree, which may itself be unwanted.
            while (result && this.NodeType == XmlNodeType.Element
                && !String.IsNullOrEmpty(this.XmlLang) && !xmlLangs.Contains(this.XmlLang))
            {
                this.Skip();
                result = !this.EOF;
            }
            return result;
        }

        public static XmlReader Create(string filename, string[] xmLangsOfInterest)
        {
            if (xmLangsOfInterest == null || xmLangsOfInterest.Length == 0)
                throw new ArgumentNullException("xmLangsOfInterest Argument must be set and not empty");
            return new XmlLangFilterTextReader(filename, xmLangsOfInterest);
        }

        public static XmlReader Create(string filename, string xmlLang)
        {
            if (String.IsNullOrEmpty(xmlLang))
                throw new ArgumentNullException("xmlLang Argument must be set and not empty");
            return XmlLangFilterTextReader.Create(filename, new string[] { xmlLang });
        }
    }
} // end namespace LinqToXSD
