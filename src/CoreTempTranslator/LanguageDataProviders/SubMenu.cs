/*
 * Adapts a submenu entry to ILanguageItem, exposing its Id and IdName and mapping Text onto the
 * model's Caption, so a translated caption is written straight into the loaded data. OriginalText
 * is not reached through this adapter.
 */
namespace CoreTempTranslator.LanguageDataProviders
{
    internal class SubMenu : ILanguageItem
    {
        #region Instance fields

        private CoreTempTranslator.ObjectModel.CoreTempMenuSubMenu m_SubMenu;

        #endregion

        #region Constructor

        public SubMenu(CoreTempTranslator.ObjectModel.CoreTempMenuSubMenu i_SubMenu)
        {
            m_SubMenu = i_SubMenu;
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
                return m_SubMenu.Id;
            }
        }

        public string IdName
        {
            get
            {
                return m_SubMenu.IdName;
            }
        }

        /// <summary>
        /// Submenus support neither right-to-left nor right alignment; the matching setters below
        /// ignore the value and the getters stay false.
        /// </summary>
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

            set
            {
            }
        }

        public bool IsEditable
        {
            get
            {
                // Every submenu is editable, unlike dialog controls with empty text.
                return true;
            }
        }

        public string Text
        {
            get
            {
                // Text and ToString both come from Caption, so a null caption yields null.
                return m_SubMenu.Caption;
            }

            set
            {
                m_SubMenu.Caption = value;
            }
        }

        #endregion
    }
}
