/*
 * Snapshots a tree node's text so it can be put back later, together with the language item in the
 * node's Tag and the text box that edits the selected node. Restore first snapshots the current
 * text, then writes the saved text to the node, the item and, if the node is selected, the text
 * box. It returns that snapshot for the opposite undo or redo stack.
 */
namespace CoreTempTranslator.Memento
{
    #region Using Directives

    using System.Windows.Forms;

    #endregion

    internal class TreeNodeState : IMementoState
    {
        #region Instance fields

        private readonly TextBox m_TextBox;
        private readonly TreeNode m_TreeNode;
        private readonly string m_String;

        #endregion

        #region Constructor

        public TreeNodeState(TreeNode i_TreeNode, TextBox i_TextBox)
        {
            m_TextBox = i_TextBox;
            m_TreeNode = i_TreeNode;
            m_String = i_TreeNode.Text;
        }

        #endregion

        #region Methods

        public IMementoState Restore()
        {
            TreeNodeState state = new TreeNodeState(m_TreeNode, m_TextBox);
            CoreTempTranslator.LanguageDataProviders.ILanguageItem langItem = m_TreeNode.Tag as CoreTempTranslator.LanguageDataProviders.ILanguageItem;
            TreeView treeView = m_TreeNode.TreeView;

            m_TreeNode.Text = m_String;

            if (langItem != null)
            {
                langItem.Text = m_String;
            }

            // TreeView is null once the node is no longer in a tree; the text box is updated only
            // when it is showing this node.
            if (treeView != null && treeView.SelectedNode == m_TreeNode)
            {
                m_TextBox.Text = m_String;
            }

            return state;
        }

        public string Description()
        {
            CoreTempTranslator.LanguageDataProviders.ILanguageItem langItem = m_TreeNode.Tag as CoreTempTranslator.LanguageDataProviders.ILanguageItem;
            string result;

            if (langItem != null)
            {
                result = langItem.IdName + " item text changed to '" + m_String + "'.";
            }
            else
            {
                result = "Item text changed.";
            }

            return result;
        }

        #endregion
    }
}
