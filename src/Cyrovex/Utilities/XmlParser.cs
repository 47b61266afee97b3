/*
 * Reads an XML file forward only, in document order: the caller enters, reads, skips and exits
 * elements by name, and anything in the file that does not match what is asked throws
 * XmlParserException. The attributes of each entered element stay readable until it is exited.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Cyrovex.Utilities
{
    public class XmlParser : IDisposable
    {
        private readonly XmlReader reader;
        private readonly Stack<string> enteredNames = new Stack<string>();
        private readonly Stack<Dictionary<string, string>> enteredAttributes = new Stack<Dictionary<string, string>>();

        // An entered empty element (<Links />) has no end tag of its own: the reader stays on it
        // and this flag stands for its end until ExitElement steps past it.
        private bool atEmptyEnd;

        /// <summary>
        /// Opens the file and stands on its root element.
        /// </summary>
        public XmlParser(string path)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            settings.IgnoreProcessingInstructions = true;
            settings.CloseInput = true;
            reader = XmlReader.Create(File.OpenRead(path), settings);
            reader.MoveToContent();
        }

        public bool IsElementNamed(string name)
        {
            return !atEmptyEnd && reader.NodeType == XmlNodeType.Element && reader.Name == name;
        }

        /// <summary>
        /// True when the entered element has no further children.
        /// </summary>
        public bool AtEnd
        {
            get { return atEmptyEnd || reader.NodeType == XmlNodeType.EndElement || reader.EOF; }
        }

        public void EnterElement(string name)
        {
            Expect(name);
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            while (reader.MoveToNextAttribute())
            {
                attributes[reader.Name] = reader.Value;
            }
            reader.MoveToElement();
            enteredNames.Push(name);
            enteredAttributes.Push(attributes);
            if (reader.IsEmptyElement)
            {
                atEmptyEnd = true;
            }
            else
            {
                Advance();
            }
        }

        public void ExitElement(string name)
        {
            if (enteredNames.Count == 0 || enteredNames.Peek() != name || !(atEmptyEnd || reader.NodeType == XmlNodeType.EndElement))
            {
                throw XmlParserException.Create("Expected the end of <{0}>, found {1}", name, Position);
            }
            enteredNames.Pop();
            enteredAttributes.Pop();
            atEmptyEnd = false;
            Advance();
        }

        public void SkipElement(string name)
        {
            Expect(name);
            reader.Skip();
            reader.MoveToContent();
        }

        public XmlValue ReadElement(string name)
        {
            Expect(name);
            string text = reader.ReadElementContentAsString();
            reader.MoveToContent();
            return new XmlValue(name, text);
        }

        /// <summary>
        /// Reads the next child if it is named so; otherwise returns an absent value and stays put.
        /// </summary>
        public XmlOptionalValue ReadOptionalElement(string name)
        {
            if (!IsElementNamed(name))
            {
                return new XmlOptionalValue(name, null);
            }
            return new XmlOptionalValue(name, ReadElement(name).AsString);
        }

        public XmlValue ReadAttribute(string name)
        {
            string text;
            if (enteredAttributes.Count == 0 || !enteredAttributes.Peek().TryGetValue(name, out text))
            {
                throw XmlParserException.Create("Expected attribute {0} on the entered element", name);
            }
            return new XmlValue(name, text);
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        private void Expect(string name)
        {
            if (!IsElementNamed(name))
            {
                throw XmlParserException.Create("Expected element <{0}>, found {1}", name, Position);
            }
        }

        private void Advance()
        {
            reader.Read();
            reader.MoveToContent();
        }

        private string Position
        {
            get
            {
                if (reader.EOF)
                {
                    return "the end of the file";
                }
                if (atEmptyEnd || reader.NodeType == XmlNodeType.EndElement)
                {
                    return "the end of <" + enteredNames.Peek() + ">";
                }
                if (reader.NodeType == XmlNodeType.Element)
                {
                    return "<" + reader.Name + ">";
                }
                return reader.NodeType.ToString();
            }
        }
    }
}
