/*
 * Checks that LetterEntity.XMLData writes the letter's fields as child elements of an xmlFileSend
 * root and embeds the file named by pathToPDFFile as Base64.
 */
using System;
using System.IO;
using System.Xml;
using PririVex.Rest;
using Xunit;

namespace Tests
{
    public class LetterEntityTests
    {
        [Fact]
        public void XMLDataHoldsTheFieldsAndTheBase64Pdf()
        {
            var pdf = Path.GetTempFileName();
            // Includes a zero and a 0xFF byte, so a text read of the file or a lossy encoding
            // would fail the round trip checked below.
            var bytes = new byte[] { 0x25, 0x50, 0x44, 0x46, 0x2D, 0x00, 0xFF };
            File.WriteAllBytes(pdf, bytes);

            var letter = new LetterEntity
            {
                LOGINID = "alice",
                ReceiverName = "Bob Smith",
                ReceiverAddressLine1 = "1 High Street",
                ReceiverCountryCode = 1,
                Postage = 2,
                Paper = 3,
                Extras = 4,
                Envelope = 5,
                Pages = 1,
                pathToPDFFile = pdf
            };

            var doc = new XmlDocument();
            doc.LoadXml(letter.XMLData);
            var root = doc["xmlFileSend"];
            Assert.Equal("alice", root["LOGINID"].InnerText);
            Assert.Equal("Bob Smith", root["ReceiverName"].InnerText);
            Assert.Equal("1 High Street", root["ReceiverAddressLine1"].InnerText);
            // Numeric fields appear as plain integers such as 1 and 2, with no formatting.
            Assert.Equal("1", root["ReceiverCountryCode"].InnerText);
            Assert.Equal("2", root["Postage"].InnerText);
            Assert.Equal("3", root["Paper"].InnerText);
            Assert.Equal("4", root["Extras"].InnerText);
            Assert.Equal("5", root["Envelope"].InnerText);
            Assert.Equal(bytes, Convert.FromBase64String(root["Base64Data"].InnerText));
            // The dt attribute is matched by namespace URI, not by prefix, so any prefix bound to
            // that URI passes.
            Assert.Equal("bin.base64", root["Base64Data"].GetAttribute("dt", "urn:schemas-microsoft-com:datatypes"));
        }
    }
}
