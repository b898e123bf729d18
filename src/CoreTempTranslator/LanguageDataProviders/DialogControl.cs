/*
 * Adapts a dialog control from the object model to ILanguageItem, reading and writing the model
 * directly so edits land in the loaded data. Controls with empty text are shown by their IdName
 * but are read-only: their text cannot be changed, though the right-to-left and right-align flags
 * still can.
 */
namespace CoreTempTranslator.LanguageDataProviders
{
    internal class DialogControl : ILanguageItem
    {
        #region Instance fields

        private CoreTempTranslator.ObjectModel.CoreTempDialogControl m_Control;

        #endregion

        #region Constructor

        public DialogControl(CoreTempTranslator.ObjectModel.CoreTempDialogControl i_Control)
        {
            m_Control = i_Control;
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
                return m_Control.Id;
            }
        }

        public string IdName
        {
            get
            {
                return m_Control.IdName;
            }
        }

        public bool RightToLeftAvailable
        {
            get
            {
                return true;
            }
        }

        public bool RightToLeft
        {
            get
            {
                return m_Control.RightToLeft;
            }

            set
            {
                m_Control.RightToLeft = value;
            }
        }

        public bool RightTextAlignAvailable
        {
            get
            {
                return true;
            }
        }

        public bool RightTextAlign
        {
            get
            {
                return m_Control.RightAlignText;
            }

            set
            {
                m_Control.RightAlignText = value;
            }
        }

        /// <summary>
        /// True unless the text is exactly empty; a null text counts as editable here, because only
        /// string.Empty is tested.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return m_Control.Text != string.Empty;
            }
        }

        public string Text
        {
            get
            {
                if (m_Control.Text != string.Empty)
                {
                    return m_Control.Text;
                }

                // Empty text falls back to IdName so the item still has a visible label.
                return m_Control.IdName;
            }

            set
            {
                // Writes are dropped for empty-text controls, so the IdName label shown by the
                // getter is never saved as the control's text.
                if (m_Control.Text != string.Empty)
                {
                    m_Control.Text = value;
                }
            }
        }

        #endregion
    }
}
