namespace CoreTempTranslator.Memento
{
    #region Using Directives

    using System.Windows.Forms;

    using CoreTempTranslator.LanguageDataProviders;
    using CoreTempTranslator.ObjectModel;
    using CoreTempTranslator.Properties;

    #endregion

    internal partial class RightToLeftMemento
    {
        #region Instance fields

        private readonly TreeNode m_TreeNode;
        private readonly bool m_RightToLeft;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the state that sets the right-to-left value of the node's item,
        /// or of the language when the node's tag is the language.
        /// </summary>
        /// <param name="i_TreeNode">The node whose item is switched.</param>
        /// <param name="i_RightToLeft">The value that Restore sets.</param>
        public RightToLeftMemento(TreeNode i_TreeNode, bool i_RightToLeft)
        {
            m_TreeNode = i_TreeNode;
            m_RightToLeft = i_RightToLeft;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the saved right-to-left value and returns the state that sets the replaced one.
        /// </summary>
        public IMementoState Restore()
        {
            // The current value is read before it is overwritten, so the returned state puts it
            // back.
            RightToLeftMemento state = new RightToLeftMemento(m_TreeNode, GetRightToLeft(m_TreeNode));
            // The language tag is checked first. Any other tag is cast to ILanguageItem, which
            // throws InvalidCastException when the tag is neither, or NullReferenceException when
            // there is no tag.
            CoreTempLanguage language = m_TreeNode.Tag as CoreTempLanguage;

            if (language != null)
            {
                language.RightToLeft = m_RightToLeft;
                // The language node's text shows the setting, so it changes along with it.
                m_TreeNode.Text = m_RightToLeft ? Resources.TreeViewTextRtlOn : Resources.TreeViewTextRtlOff;
            }
            else
            {
                ((ILanguageItem)m_TreeNode.Tag).RightToLeft = m_RightToLeft;
            }

            return state;
        }

        /// <summary>
        /// Says what Restore sets.
        /// </summary>
        public string Description()
        {
            ILanguageItem langItem = m_TreeNode.Tag as ILanguageItem;
            // A tag that isn't an ILanguageItem is named as the language.
            string name = (langItem != null) ? langItem.IdName : Resources.TreeViewTextLanguage;

            return name + " right to left changed to '" + m_RightToLeft + "'.";
        }

        /// <summary>
        /// Gets the right-to-left value of the node's item, or of the language when the node's tag is the language.
        /// </summary>
        /// <param name="i_TreeNode">The node.</param>
        public static bool GetRightToLeft(TreeNode i_TreeNode)
        {
            CoreTempLanguage language = i_TreeNode.Tag as CoreTempLanguage;
            ILanguageItem langItem = i_TreeNode.Tag as ILanguageItem;

            // A tag that is neither a language nor an item gives false.
            return (language != null) ? language.RightToLeft : (langItem != null && langItem.RightToLeft);
        }

        #endregion
    }
}
