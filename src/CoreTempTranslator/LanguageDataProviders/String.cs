namespace CoreTempTranslator.LanguageDataProviders
{
    using ObjectModel;

    /// <summary>
    /// Language item that wraps a Core Temp string.
    /// </summary>
    internal class String : ILanguageItem
    {
        private CoreTempString m_String;

        /// <summary>
        /// The wrapped string is not null-checked here, so a null argument fails only when Id,
        /// IdName or Text is first read.
        /// </summary>
        public String( CoreTempString i_String) { m_String = i_String; }

        /// <summary>
        /// Returns the text of the string.
        /// </summary>
        /// <returns> text description of the element</returns>
        public override string ToString() { return this.Text; }

        #region Language Items Implementation

        public int Id { get { return this.m_String.Id; } }
        public string IdName { get { return this.m_String.IdName; } }

        public bool RightToLeftAvailable { get { return false; } }
        /// <summary>
        /// Strings carry no layout, so RightToLeft always reads false and assignments are ignored.
        /// </summary>
        public bool RightToLeft { get { return false; } set { } }

        public bool RightTextAlignAvailable { get { return false; } }
        public bool RightTextAlign { get { return false; } set { } }

        public bool IsEditable { get { return true; } }
        /// <summary>
        /// Edits write into the wrapped CoreTempString's Value.
        /// </summary>
        public string Text { get { return this.m_String.Value; } set { this.m_String.Value = value; } }

        #endregion Language Items Implementation

    }
}
