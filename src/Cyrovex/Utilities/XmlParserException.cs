/*
 * Signals XML reading failures; each constructor passes its message and cause to Exception, and
 * Create builds the message from a pattern.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Cyrovex.Utilities
{
    [Serializable]
    public class XmlParserException : Exception
    {
        public XmlParserException()
        {
        }

        public XmlParserException(string message) : base(message)
        {
        }

        public XmlParserException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Serialization calls this to rebuild the exception, restoring its message and cause.
        /// </summary>
        protected XmlParserException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static XmlParserException Create(string format, params object[] args)
        {
            // Values are formatted for the current culture, so Create("Bad node {0}", "item")
            // gives "Bad node item".
            return new XmlParserException(String.Format(CultureInfo.CurrentCulture, format, args));
        }
    }
}
