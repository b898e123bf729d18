namespace CoreTempTranslator.LanguageDataProviders
{
    using System.Windows.Forms;

    /// <summary>
    /// This interface enables a unified way to access all kind of controls that may be displayed or changed by the application.
    /// </summary>
    internal interface ILanguageItem
    {
        #region Identification Properties

        /// <summary>
        /// Element identification - uid
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Element identification name
        /// </summary>
        string IdName { get; }

        #endregion Identification Properties

        #region Control Properties - Support Query

        /// <summary>
        /// Each Available flag tells whether the matching setter has any effect; an implementation
        /// reporting false may discard assignments, as String does.
        /// </summary>
        bool RightToLeftAvailable { get; }
        bool RightToLeft { get; set; }

        bool RightTextAlignAvailable { get; }
        bool RightTextAlign { get; set; }

        bool IsEditable { get; }

        #endregion Control Properties

        /// <summary>
        /// Control text value shown on the UI
        /// </summary>
        string Text { get; set; }
    }
}
