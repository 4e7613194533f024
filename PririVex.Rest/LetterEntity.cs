/*
 * Builds the XML document for one letter. The constructor creates an xmlFileSend root with a fixed
 * set of empty child elements. The write-only properties replace the text of one of those
 * children, and pathToPDFFile appends the file's contents as a Base64Data element. XMLData
 * serializes the result for Connect's senders. Because every setter finds its element by name,
 * only elements created in the constructor can be set, and setting one twice keeps the last value.
 */
using System.Xml;

namespace PririVex.Rest
{
    public class LetterEntity
    {
        /// <summary>
        /// The only store of the letter's data; XMLToSend exposes this same instance, so edits made
        /// through it also appear in XMLData.
        /// </summary>
        private readonly XmlDocument _xmldoc;

        public XmlDocument XMLToSend
        {
            get { return _xmldoc; }
        }

        public LetterEntity()
        {
            _xmldoc = new XmlDocument();

            // An XmlDeclaration created with empty arguments serializes as version 1.0 with no
            // encoding. It must stay the first child, because AppendNode finds the root as
            // ChildNodes.Item(1).
            XmlNode xmlInitial = _xmldoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");

            _xmldoc.AppendChild(xmlInitial);

            XmlElement parentNode = _xmldoc.CreateElement("","xmlFileSend","");


            XmlText data = _xmldoc.CreateTextNode("");

            parentNode.AppendChild(data);
            _xmldoc.AppendChild(parentNode);

            // Client starts as a single space and the rest start empty. An element that is never
            // set is still sent, e.g. as <Postage></Postage>.
            AppendNode("Client", " ");
            AppendNode("LOGINID", string.Empty);
            AppendNode("Password", string.Empty);
            AppendNode("ReceiverName", string.Empty);
            AppendNode("ReceiverAddressLine1", string.Empty);
            AppendNode("ReceiverAddressLine2", string.Empty);
            AppendNode("ReceiverAddressTownCityOrLine3", string.Empty);
            AppendNode("ReceiverAddressCountyStateOrLine4", string.Empty);
            AppendNode("ReceiverCountryCode", string.Empty);
            AppendNode("ReceiverAddressPostCode", string.Empty);
            AppendNode("YourRef", string.Empty);
            AppendNode("Postage", string.Empty);
            AppendNode("Paper", string.Empty);
            AppendNode("Extras", string.Empty);
            AppendNode("Envelope", string.Empty);
            AppendNode("Pages", string.Empty);
            AppendNode("SenderAddress", string.Empty);
        }

        /// <summary>
        /// Each setter below replaces the text of the element of the same name that the constructor
        /// created; none of them can be read back.
        /// </summary>
        public string Client
        {
            set
            {
                alterNode("Client", value);
            }
        }

        public string LOGINID
        {
            set
            {

                alterNode("LOGINID", value);
            }
        }
        public string Password
        {
            set
            {
                alterNode("Password", value);
            }
        }
        public string ReceiverName
        {
            set
            {
                alterNode("ReceiverName", value);
            }
        }
        public string ReceiverAddressLine1
        {
            set
            {
                alterNode("ReceiverAddressLine1", value);
            }
        }
        public string ReceiverAddressLine2
        {
            set
            {
                alterNode("ReceiverAddressLine2", value);
            }
        }
        public string ReceiverAddressTownCityOrLine3
        {
            set
            {
                alterNode("ReceiverAddressTownCityOrLine3", value);
            }
        }
        public string ReceiverAddressCountyStateOrLine4
        {
            set
            {
                alterNode("ReceiverAddressCountyStateOrLine4", value);
            }
        }
        /// <summary>
        /// Numeric properties are stored as their decimal text, so 44 becomes "44".
        /// </summary>
        public int ReceiverCountryCode
        {
            set
            {
                alterNode("ReceiverCountryCode", value.ToString());}
        }
        public string ReceiverAddressPostCode
        {
            set
            {
                alterNode("ReceiverAddressPostCode", value);
            }
        }
        public string YourRef
        {
            set
            {
                alterNode("YourRef", value);
            }
        }
        public int Postage
        {
            set
            {
                alterNode("Postage", value.ToString());
            }
        }
        public int Paper
        {
            set
            {
                alterNode("Paper", value.ToString());
            }
        }
        public int Extras
        {
            set
            {
                alterNode("Extras", value.ToString());
            }
        }
        public int Envelope
        {
            set
            {
                alterNode("Envelope", value.ToString());
            }
        }
        public int Pages
        {
            set
            {
                alterNode("Pages", value.ToString());
            }
        }
        public string SenderAddress
        {
            set
            {
                alterNode("SenderAddress", value);
            }
        }
        /// <summary>
        /// Each assignment reads the file named by value and appends another Base64Data element, so
        /// setting this twice attaches two files. The element gets FileName, dt:dt and xmlns:dt
        /// attributes.
        /// </summary>
        public string pathToPDFFile
        {
            set
            {
                var encoded = new FileEncodeHelper();
                XmlElement node = AppendNode("Base64Data", encoded.EncodeWithString(@value));
            
                XmlAttribute filename = _xmldoc.CreateAttribute("FileName");
                XmlAttribute dt = _xmldoc.CreateAttribute("dt:dt");

                XmlAttribute nsdt = _xmldoc.CreateAttribute("xmlns:dt");

                string[] temp = value.Split('\\');
                // Only the text after the last backslash is kept, so "C:\docs\letter.pdf" gives
                // "letter.pdf"; a path written with '/' is kept whole.
                filename.Value = temp[temp.Length - 1];
                dt.Value = "bin.base64";
                nsdt.Value = "urn:schemas-microsoft-com:datatypes";


                node.Attributes.Append(filename);
                node.Attributes.Append(dt);
                node.Attributes.Append(nsdt);
            }
        }
        public string XMLData
        {
            get
            {
                // Rewrites every dt="bin.base64" in the serialized text as dt:dt="bin.base64", the
                // attribute that pathToPDFFile sets on each Base64Data element.
                return _xmldoc.OuterXml.Replace("dt=\"bin.base64\"", "dt:dt=\"bin.base64\"");
            }
        }
        /// <summary>
        /// Adds a child element holding the given text under the root, which is the document's
        /// second child. The new element is returned so the caller can attach attributes to it.
        /// </summary>
        private XmlElement AppendNode(string nodeName, string nodeValue)
        {
            XmlElement node = _xmldoc.CreateElement("", nodeName, "");
            XmlText text = _xmldoc.CreateTextNode(nodeValue);

            node.AppendChild(text);
            _xmldoc.ChildNodes.Item(1).AppendChild(node);

            return node;
        }
        private void alterNode(string nodeName , string nodeValue)
        {
            // The first indexer gets the root and the second gets its first child with that name.
            // An unknown name yields null and a NullReferenceException, so only names added in the
            // constructor work.
            _xmldoc["xmlFileSend"][nodeName].InnerText = nodeValue;
        }
    }
}
