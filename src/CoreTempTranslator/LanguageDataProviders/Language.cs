/*
 * Adapts the language header to ILanguageItem so its display name can be edited like any other
 * item. Text reads and writes the model's Name. The item has no id, giving 0 and an empty IdName,
 * and it reports both layout flags as unavailable.
 */
namespace CoreTempTranslator.LanguageDataProviders
{
    internal class Language : ILanguageItem
    {
        #region Instance fields

        private CoreTempTranslator.ObjectModel.CoreTempLanguage m_Language;

        #endregion

        #region Constructor

        public Language(CoreTempTranslator.ObjectModel.CoreTempLanguage i_Language)
        {
            m_Language = i_Language;
        }

        #endregion

        public override string ToString()
        {
            return Text;
        }

        #region Properties

        public int Id
        {
            get
            {
                return 0;
            }
        }

        public string IdName
        {
            get
            {
                return string.Empty;
            }
        }

        public bool RightToLeftAvailable
        {
            get
            {
                return false;
            }
        }

        public bool RightToLeft
        {
            get
            {
                return false;
            }

            // Setting the flag is accepted but discarded; the getter keeps returning false,
            // matching RightToLeftAvailable.
            set
            {
            }
        }

        public bool RightTextAlignAvailable
        {
            get
            {
                return false;
            }
        }

        public bool RightTextAlign
        {
            get
            {
                return false;
            }

            // Discarded like RightToLeft, since RightTextAlignAvailable is false.
            set
            {
            }
        }

        public bool IsEditable
        {
            get
            {
                // Always editable, even when Name is empty or null.
                return true;
            }
        }

        public string Text
        {
            get
            {
                return m_Language.Name;
            }

            set
            {
                m_Language.Name = value;
            }
        }

        #endregion
    }
}
