/*
 * The text of an element or attribute that XmlParser was asked for; each conversion reads it the
 * way the project files write it and throws XmlParserException when the text does not fit.
 */
using System;
using System.Globalization;

namespace Cyrovex.Utilities
{
    public struct XmlValue
    {
        private readonly string name;
        private readonly string text;

        public XmlValue(string name, string text)
        {
            this.name = name;
            this.text = text;
        }

        public string AsString
        {
            get { return text; }
        }

        /// <summary>
        /// Hexadecimal without prefix, as IDs ("X8"), EEPs ("X6") and channels ("X2") are written.
        /// </summary>
        public uint AsHexUInt32
        {
            get
            {
                uint value;
                if (!UInt32.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    throw XmlParserException.Create("{0} holds \"{1}\", not a hexadecimal number", name, text);
                }
                return value;
            }
        }

        public uint AsUInt32
        {
            get
            {
                uint value;
                if (!UInt32.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    throw XmlParserException.Create("{0} holds \"{1}\", not a number", name, text);
                }
                return value;
            }
        }

        public double AsDouble
        {
            get
            {
                double value;
                if (!Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    throw XmlParserException.Create("{0} holds \"{1}\", not a number", name, text);
                }
                return value;
            }
        }

        /// <summary>
        /// Invariant culture, as DateTime.ToString(CultureInfo.InvariantCulture) writes it.
        /// </summary>
        public DateTime AsDateTime
        {
            get
            {
                DateTime value;
                if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                {
                    throw XmlParserException.Create("{0} holds \"{1}\", not a date and time", name, text);
                }
                return value;
            }
        }
    }
}
