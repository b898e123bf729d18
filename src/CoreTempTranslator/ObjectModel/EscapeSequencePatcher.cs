/*
 * Converts text between the forms used when editing and when saving translations. Patch turns
 * typed backslash sequences into real control characters. The XML methods move carriage return,
 * line feed and tab between raw characters, placeholder tokens and numeric character references.
 * For saving, XmlEncodeEntities runs before XmlEncode, so text a, CR, LF, b becomes
 * a$$$#13;$$$#10;b and then a&#13;&#10;b.
 */
namespace CoreTempTranslator.ObjectModel
{
    #region Using Directives

    using System.Collections.Generic;

    #endregion

    internal class EscapeSequencePatcher
    {
        #region Instance fields

        /// <summary>
        /// Maps two-character sequences, such as a backslash followed by n, to the control
        /// character they name.
        /// </summary>
        private Dictionary<string, string> m_EscapeSequences = new Dictionary<string, string>();
        /// <summary>
        /// Maps numeric character references to placeholder tokens; XmlEncode reads it
        /// value-to-key, XmlDecode key-to-value.
        /// </summary>
        private Dictionary<string, string> m_XmlEntities = new Dictionary<string, string>();
        /// <summary>
        /// Maps placeholder tokens to raw control characters; only XmlEncodeEntities uses it, in
        /// reverse.
        /// </summary>
        private Dictionary<string, string> m_XmlEntitiesEncoded = new Dictionary<string, string>();

        #endregion

        #region Constructor

        public EscapeSequencePatcher()
        {
            m_XmlEntitiesEncoded.Add("$$$#13;", "\r");
            m_XmlEntitiesEncoded.Add("$$$#10;", "\n");
            m_XmlEntitiesEncoded.Add("$$$#9;", "\t");

            m_XmlEntities.Add("&#13;", @"$$$#13;");
            m_XmlEntities.Add("&#10;", @"$$$#10;");
            m_XmlEntities.Add("&#9;", @"$$$#9;");

            m_EscapeSequences.Add(@"\a", "\a");
            m_EscapeSequences.Add(@"\b", "\b");
            m_EscapeSequences.Add(@"\f", "\f");
            m_EscapeSequences.Add(@"\n", "\n");
            m_EscapeSequences.Add(@"\r", "\r");
            m_EscapeSequences.Add(@"\t", "\t");
            m_EscapeSequences.Add(@"\v", "\v");
            m_EscapeSequences.Add(@"\'", "\'");
            m_EscapeSequences.Add(@"\""", @""""); // \"
        }

        #endregion

        #region Methods

        public string Patch(string i_String)
        {
            string result = i_String;

            foreach (string tag in m_EscapeSequences.Keys)
            {
                // Each pair is replaced everywhere in turn; for example the four typed characters
                // a, backslash, t, b become a, tab, b.
                result = result.Replace(tag, m_EscapeSequences[tag]);
            }

            return result;
        }

        public string XmlEncodeEntities(string i_String)
        {
            string result = i_String;

            foreach (string encoded in m_XmlEntitiesEncoded.Keys)
            {
                result = result.Replace(m_XmlEntitiesEncoded[encoded], encoded);
            }

            return result;
        }

        public string XmlEncode(string i_String)
        {
            string result = i_String;

            foreach (string tag in m_XmlEntities.Keys)
            {
                result = result.Replace(m_XmlEntities[tag], tag);
            }

            return result;
        }

        public string XmlDecode(string i_String)
        {
            string result = i_String;

            foreach (string tag in m_XmlEntities.Keys)
            {
                result = result.Replace(tag, m_XmlEntities[tag]);
            }

            return result;
        }

        #endregion
    }
}
