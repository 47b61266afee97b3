/*
 * XmlParser on small documents shaped like the project and persistence files that ReadWrite
 * writes and reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Cyrovex.Utilities;
using Xunit;

namespace Navigan.Tests
{
    public class XmlParserTests : IDisposable
    {
        /// <summary>
        /// Files that Open creates, deleted in Dispose when each test ends.
        /// </summary>
        private readonly List<string> files = new List<string>();

        /// <summary>
        /// Writes the text to a new temporary file and opens a parser on it. The path is recorded
        /// before the parser is built, so the file is deleted even if the constructor throws.
        /// </summary>
        private XmlParser Open(string xml)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            files.Add(path);
            return new XmlParser(path);
        }

        /// <summary>
        /// xUnit calls Dispose after each test, because every test gets its own instance.
        /// </summary>
        public void Dispose()
        {
            foreach (string path in files)
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Conversions_ReadWhatWriteFileWrites()
        {
            // The value has no fractional seconds, so its invariant-culture text reads back as the
            // same DateTime.
            DateTime updated = new DateTime(2024, 3, 5, 14, 7, 9);
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Invariant parsing must not depend on the user's culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // de-DE uses a comma as its decimal separator and a different date order, so "2.5"
                // and the date text read back correctly only if the conversions ignore the current
                // culture.
                using (XmlParser xml = Open(
                    "<Controller><ProductID>3D</ProductID><ID>0180ABCD</ID><Channel>0F</Channel><Index>12</Index>" +
                    "<Old>2.5</Old><UpdatedDateTime>" + updated.ToString(CultureInfo.InvariantCulture) + "</UpdatedDateTime></Controller>"))
                {
                    xml.EnterElement("Controller");
                    // AsHexUInt32 reads hex digits without a prefix, so "3D" gives 61 and "0F"
                    // gives 15, while AsUInt32 reads "12" as decimal 12.
                    Assert.Equal(0x3Du, xml.ReadElement("ProductID").AsHexUInt32);
                    Assert.Equal(0x0180ABCDu, xml.ReadElement("ID").AsHexUInt32);
                    Assert.Equal(0x0Fu, xml.ReadElement("Channel").AsHexUInt32);
                    Assert.Equal(12u, xml.ReadElement("Index").AsUInt32);
                    Assert.Equal(2.5, xml.ReadElement("Old").AsDouble);
                    Assert.Equal(updated, xml.ReadElement("UpdatedDateTime").AsDateTime);
                    xml.ExitElement("Controller");
                }
            }
            finally
            {
                // The original culture is restored in finally, so a failed assertion cannot leave
                // de-DE set for later tests on this thread.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ReadOptionalElement_ReadsPresentAndGivesNullForAbsent()
        {
            // Present elements come in the order ID, NewID, NewChannel, Certified, New. The absent
            // names asked for between them give null values without skipping past the present
            // ones.
            using (XmlParser xml = Open(
                "<Link index=\"0\"><ID>FFFFFFFF</ID><NewID>0180ABCD</NewID><NewChannel>01</NewChannel>" +
                "<Certified>true</Certified><New>30</New></Link>"))
            {
                xml.EnterElement("Link");
                xml.ReadElement("ID");
                Assert.Equal(0x0180ABCDu, xml.ReadOptionalElement("NewID").AsHexUInt32);
                // NewEEP is absent, so NewChannel stays next in line for the following read.
                Assert.Null(xml.ReadOptionalElement("NewEEP").AsHexUInt32);
                Assert.Equal(1u, xml.ReadOptionalElement("NewChannel").AsHexUInt32);
                Assert.True(xml.ReadOptionalElement("Certified").AsBoolean);
                Assert.Null(xml.ReadOptionalElement("Available").AsBoolean);
                Assert.Null(xml.ReadOptionalElement("Old").AsDouble);
                Assert.Equal(30.0, xml.ReadOptionalElement("New").AsDouble);
                // Nothing is left inside Link, so the absent Name gives a null string.
                Assert.Null(xml.ReadOptionalElement("Name").AsString);
                xml.ExitElement("Link");
            }
        }

        [Fact]
        public void ReadAttribute_ReadsTheEnteredElement()
        {
            using (XmlParser xml = Open("<Links><Link id=\"0180ABCD\" eep=\"F60202\" type=\"SingleRocker\"><Name>Door</Name></Link></Links>"))
            {
                xml.EnterElement("Links");
                xml.EnterElement("Link");
                // Attributes belong to the element last entered and can be read in any order, even
                // after a child element: type is read after Name.
                Assert.Equal(0x0180ABCDu, xml.ReadAttribute("id").AsHexUInt32);
                Assert.Equal(0xF60202u, xml.ReadAttribute("eep").AsHexUInt32);
                Assert.Equal("Door", xml.ReadOptionalElement("Name").AsString);
                Assert.Equal("SingleRocker", xml.ReadAttribute("type").AsString);
                xml.ExitElement("Link");
                xml.ExitElement("Links");
            }
        }

        [Fact]
        public void AtEnd_EndsLoopsOverElements()
        {
            // LinkInfo is self-closing, the second Parameter is self-closing with no Old element,
            // and the second controller's Parameters is empty.
            using (XmlParser xml = Open(
                "<NaviganProject><LinkInfo /><Controllers>" +
                "<Controller id=\"01000001\"><Parameters><Parameter index=\"1\"><Old>1</Old></Parameter><Parameter index=\"2\" /></Parameters></Controller>" +
                "<Controller id=\"01000002\"><Parameters /></Controller>" +
                "</Controllers></NaviganProject>"))
            {
                xml.EnterElement("NaviganProject");
                int links = 0;
                xml.EnterElement("LinkInfo");
                // Inside an empty element AtEnd is true at once, so the loop body never runs and
                // links stays 0.
                while (!xml.AtEnd)
                {
                    links++;
                    xml.SkipElement("Link");
                }
                xml.ExitElement("LinkInfo");

                var parameters = new List<string>();
                xml.EnterElement("Controllers");
                while (!xml.AtEnd)
                {
                    xml.EnterElement("Controller");
                    string id = xml.ReadAttribute("id").AsString;
                    xml.EnterElement("Parameters");
                    while (!xml.AtEnd)
                    {
                        xml.EnterElement("Parameter");
                        // The absent Old gives a null double?, which string concatenation turns
                        // into an empty string, as in "01000001:2=".
                        parameters.Add(id + ":" + xml.ReadAttribute("index").AsUInt32 + "=" + xml.ReadOptionalElement("Old").AsDouble);
                        xml.ExitElement("Parameter");
                    }
                    xml.ExitElement("Parameters");
                    xml.ExitElement("Controller");
                }
                xml.ExitElement("Controllers");
                xml.ExitElement("NaviganProject");

                Assert.Equal(0, links);
                // The second controller adds nothing because its Parameters element is empty.
                Assert.Equal(new[] { "01000001:1=1", "01000001:2=" }, parameters);
            }
        }

        [Fact]
        public void MismatchedDocument_ThrowsXmlParserException()
        {
            using (XmlParser xml = Open("<NaviganPersistenceData><DateTime>x</DateTime><Controllers><Controller id=\"01\"><Name>A</Name></Controller></Controllers></NaviganPersistenceData>"))
            {
                // Naming the wrong root throws, and the parser stays at the same position, since
                // the next line enters the real root.
                Assert.Throws<XmlParserException>(() => xml.EnterElement("NaviganProject"));
                xml.EnterElement("NaviganPersistenceData");
                // ReadElement checks the next element's name; DateTime comes first, so asking for
                // Controllers throws.
                Assert.Throws<XmlParserException>(() => xml.ReadElement("Controllers"));
                // Exiting the root while its children are still unread also throws.
                Assert.Throws<XmlParserException>(() => xml.ExitElement("NaviganPersistenceData"));
                xml.SkipElement("DateTime");
                xml.EnterElement("Controllers");
                xml.EnterElement("Controller");
                // A missing attribute throws, unlike a missing optional element, which reads as
                // null.
                Assert.Throws<XmlParserException>(() => xml.ReadAttribute("eep"));
                xml.ReadOptionalElement("Name");
                // ProductID is required after the name.
                Assert.Throws<XmlParserException>(() => xml.ReadElement("ProductID"));
            }
        }

        [Fact]
        public void BadValue_ThrowsXmlParserException()
        {
            // "01G0" contains a non-hex character, and "yes" is not a boolean.
            using (XmlParser xml = Open("<Link><ID>01G0</ID><Available>yes</Available></Link>"))
            {
                xml.EnterElement("Link");
                // Reading the element succeeds; the exception comes only when the value is
                // converted.
                XmlValue id = xml.ReadElement("ID");
                Assert.Throws<XmlParserException>(() => id.AsHexUInt32);
                XmlOptionalValue available = xml.ReadOptionalElement("Available");
                Assert.Throws<XmlParserException>(() => available.AsBoolean);
            }
        }
    }
}
