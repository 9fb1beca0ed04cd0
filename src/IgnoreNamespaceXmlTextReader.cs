/*
 * An XmlTextReader reporting every namespace as empty, so XmlSerializer matches elements
 * regardless of declared namespaces.
 */
using System.IO;
using System.Xml;

namespace ValdeLio
{
    public class IgnoreNamespaceXmlTextReader : XmlTextReader
    {
        public IgnoreNamespaceXmlTextReader(TextReader reader) : base(reader)
        {
        }

        public override string NamespaceURI
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
