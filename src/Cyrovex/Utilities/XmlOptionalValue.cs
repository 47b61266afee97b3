/*
 * The text of an element that XmlParser read only if present; every conversion gives null when
 * the element was absent and otherwise reads the text as XmlValue does.
 */
using System;

namespace Cyrovex.Utilities
{
    public struct XmlOptionalValue
    {
        private readonly string name;
        private readonly string text;

        /// <summary>
        /// A null text means the element was absent.
        /// </summary>
        public XmlOptionalValue(string name, string text)
        {
            this.name = name;
            this.text = text;
        }

        public string AsString
        {
            get { return text; }
        }

        public uint? AsHexUInt32
        {
            get { return text == null ? (uint?)null : new XmlValue(name, text).AsHexUInt32; }
        }

        public double? AsDouble
        {
            get { return text == null ? (double?)null : new XmlValue(name, text).AsDouble; }
        }

        public bool? AsBoolean
        {
            get
            {
                if (text == null)
                {
                    return null;
                }
                bool value;
                if (!Boolean.TryParse(text, out value))
                {
                    throw XmlParserException.Create("{0} holds \"{1}\", not true or false", name, text);
                }
                return value;
            }
        }
    }
}
