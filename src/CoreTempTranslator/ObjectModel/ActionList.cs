using System;
using System.Windows.Forms;

namespace CoreTempTranslator.ObjectModel
{
    /// <summary>
    /// Modeless drop-down list of a <see cref="ToolStripSplitButtonEx"/>: shows the lines pushed to it under the name of its action.
    /// </summary>
    internal partial class ActionList : Form
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="i_Action">The name of the action whose lines are listed.</param>
        public ActionList(String i_Action)
        {
            InitializeComponent();

            // The label names the action above its lines.
            m_ActionLabel.Text = i_Action;
        }

        /// <summary>
        /// Puts a line on top of the list.
        /// </summary>
        /// <param name="i_Text">The line.</param>
        public void Push(String i_Text)
        {
            // The newest line goes to index 0, so the list reads newest first.
            m_ActionListBox.Items.Insert(0, i_Text);
        }

        /// <summary>
        /// Takes the top line off the list.
        /// </summary>
        public void Pop()
        {
            // Must match an earlier Push, because on an empty list RemoveAt(0) throws
            // ArgumentOutOfRangeException.
            m_ActionListBox.Items.RemoveAt(0);
        }

        // Like a drop-down, the list closes when it is clicked or loses the focus.
        private void hideActionList(Object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
