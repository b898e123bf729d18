namespace CoreTempTranslator
{
    /// <summary>
    /// Defines the different program modes.
    /// </summary>
    internal enum eProgramMode
    {
        /// <summary> The Translator mode </summary>
        Translator,
        /// <summary> The ResourceParser mode </summary>
        ResourceParser,
        /// <summary> The HelpDialog mode </summary>
        HelpDialog,
        /// <summary> The program is in error condition </summary>
        Error
    }
}
