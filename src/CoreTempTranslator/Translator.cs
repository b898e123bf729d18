/*
 * Shows a Core Temp language as a tree of four groups, and edits the selected item's text in a
 * text box, with undo and redo of text edits and right-to-left changes. Loading goes through show,
 * which keeps a first tree of the texts as loaded and then builds the visible tree with buildTree;
 * a merge rebuilds only the visible tree. Selecting a node calls showNode to fill the editor, and
 * TextChanged writes edits back into the item and its node. Each rebuild of the tree drops the
 * undo history and empties both drop-down lists, whose saved states refer to nodes of the replaced
 * tree.
 */
namespace CoreTempTranslator
{
  using System;
  using System.Windows.Forms;

  using CoreTempTranslator.LanguageDataProviders;
  using CoreTempTranslator.Memento;
  using CoreTempTranslator.ObjectModel;
  using CoreTempTranslator.Properties;
  using Logging;

  /// <summary>
  /// The Translator window: shows a Core Temp language file as a tree and lets a translator edit, merge and save its texts.
  /// </summary>
  public partial class Translator : Form
  {
    #region Construction & Destruction
    /// <summary>
    /// Creates the window.
    /// </summary>
    /// <param name="i_CoreTemp">The language data to show, or null.</param>
    /// <param name="i_XmlPath">The language file to open when no data is given, or an empty string.</param>
    /// <param name="i_Logger">The logger to write to.</param>
    public Translator(CoreTemp i_CoreTemp, string i_XmlPath, Logger i_Logger)
    {
      InitializeComponent();
      m_Logger = i_Logger;
      m_OriginalTextCaption.Text = Resources.OriginalTextLabel;
      // The tags let clipboardButton_Click tell the three buttons apart in one shared handler.
      m_CutButton.Tag = eClipboardOperation.Cut;
      m_CopyButton.Tag = eClipboardOperation.Copy;
      m_PasteButton.Tag = eClipboardOperation.Paste;

      // Given data is shown with the given path, which may be empty, and Save then falls back to
      // Save As; with neither data nor path the window opens empty, and the file buttons stay
      // disabled as the designer set them.
      if (i_CoreTemp != null)
      {
        m_XmlPath = i_XmlPath;
        show(i_CoreTemp);
      }
      else if (!string.IsNullOrEmpty(i_XmlPath))
      {
        OpenFile(i_XmlPath);
      }
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// Opens a language file and shows it; a file that can't be read is reported in a message box.
    /// </summary>
    /// <param name="i_Path">The path of the language file.</param>
    internal void OpenFile(string i_Path)
    {
      CoreTemp l_CoreTemp;

      // The path is kept only after a successful read, so a failed open leaves the shown language
      // and its save path unchanged.
      if (Serializer.DeserializeXml(i_Path, out l_CoreTemp, m_Logger))
      {
        m_XmlPath = i_Path;
        show(l_CoreTemp);
      }
      else
      {
        showError(k_ErrorOpen, i_Path);
      }
    }

    /// <summary>
    /// Merges a language file into the shown one and shows the result.
    /// </summary>
    /// <param name="i_Path">The path of the language file to merge.</param>
    internal void MergeFile(string i_Path)
    {
      CoreTemp l_Source;

      // The merge runs only when the file was read; if either step returns false, the same
      // can't-be-read message is shown and the tree is not rebuilt.
      if (Serializer.DeserializeXml(i_Path, out l_Source, m_Logger) && new Merger().Merge(m_CoreTemp, l_Source))
      {
        buildTree();
      }
      else
      {
        showError(k_ErrorOpen, i_Path);
      }
    }
    #endregion

    #region Private Methods
    private void show(CoreTemp i_CoreTemp)
    {
      ILanguageItem l_Culture;

      m_CoreTemp = i_CoreTemp;
      // This first tree is never shown: it keeps the texts as loaded, for findOriginal to show
      // beside the edited text. Its culture item is discarded, since the editable one comes from
      // buildTree.
      m_OriginalNodes = createNodes(i_CoreTemp, out l_Culture);
      m_SaveButton.Enabled = m_SaveAsButton.Enabled = m_MergeButton.Enabled = true;
      buildTree();
    }

    private void buildTree()
    {
      // Clearing the selection first makes showNode below show an empty, read-only editor instead
      // of a node of the removed tree.
      m_TreeView.SelectedNode = null;
      m_TreeView.Nodes.Clear();
      m_TreeView.Nodes.AddRange(createNodes(m_CoreTemp, out m_Culture));
      showNode();

      // A new manager drops the undo history, whose states hold nodes of the replaced tree; the
      // buttons are then disabled here, and the lists are emptied by the counts they were filled
      // with.
      m_MementoManager = new MementoManager();
      m_MementoManager.UndoStackEmpty += delegate { m_UndoButton.Enabled = false; };
      m_MementoManager.UndoStackNotEmpty += delegate { m_UndoButton.Enabled = true; };
      m_MementoManager.RedoStackEmpty += delegate { m_RedoButton.Enabled = false; };
      m_MementoManager.RedoStackNotEmpty += delegate { m_RedoButton.Enabled = true; };
      m_UndoButton.Enabled = m_RedoButton.Enabled = false;
      clearActions(m_UndoButton, ref m_UndoCount);
      clearActions(m_RedoButton, ref m_RedoCount);
    }

    /// <summary>
    /// Builds four top nodes: Language (name, culture, right-to-left), Menus, Dialogs and Strings,
    /// with menus and dialogs one level deeper for their sub-menus and controls. Item nodes carry
    /// their item as tag; group nodes carry none, so showNode leaves them read-only.
    /// </summary>
    private static TreeNode[] createNodes(CoreTemp i_CoreTemp, out ILanguageItem o_Culture)
    {
      CoreTempLanguage l_Language = i_CoreTemp.Language;
      TreeNode l_Name = createNode(DataProvider.GetItem(l_Language));
      // The culture is wrapped in a new SystemString that is not linked to the language, so its
      // edits reach the data only when saveFile copies m_Culture back.
      TreeNode l_Culture = createNode(o_Culture = new SystemString(l_Language.Culture));
      TreeNode l_RightToLeft = new TreeNode(l_Language.RightToLeft ? Resources.TreeViewTextRtlOn : Resources.TreeViewTextRtlOff);
      TreeNode l_Menus = new TreeNode(Resources.TreeViewTextMenus);
      TreeNode l_Dialogs = new TreeNode(Resources.TreeViewTextDialogs);
      TreeNode l_Strings = new TreeNode(Resources.TreeViewTextStrings);

      l_Name.ToolTipText = Resources.TreeViewTooltipLanguageName;
      l_Culture.ToolTipText = Resources.TreeViewTooltipCulture;
      l_RightToLeft.ToolTipText = Resources.TreeViewTooltipRtl;
      // This node's tag is the language itself, not an ILanguageItem, which is how showNode and
      // RightToLeftMemento recognise it.
      l_RightToLeft.Tag = l_Language;

      foreach (CoreTempMenu l_Menu in i_CoreTemp.Menus)
      {
        TreeNode l_Node = createNode(DataProvider.GetItem(l_Menu));
        foreach (CoreTempMenuSubMenu l_SubMenu in l_Menu.SubMenus)
        {
          l_Node.Nodes.Add(createNode(DataProvider.GetItem(l_SubMenu)));
        }
        l_Menus.Nodes.Add(l_Node);
      }

      foreach (CoreTempDialog l_Dialog in i_CoreTemp.Dialogs)
      {
        TreeNode l_Node = createNode(DataProvider.GetItem(l_Dialog));
        foreach (CoreTempDialogControl l_Control in l_Dialog.Controls)
        {
          l_Node.Nodes.Add(createNode(DataProvider.GetItem(l_Control)));
        }
        l_Dialogs.Nodes.Add(l_Node);
      }

      foreach (CoreTempString l_String in i_CoreTemp.Strings)
      {
        l_Strings.Nodes.Add(createNode(DataProvider.GetItem(l_String)));
      }

      return new TreeNode[] { new TreeNode(Resources.TreeViewTextLanguage, new TreeNode[] { l_Name, l_Culture, l_RightToLeft }), l_Menus, l_Dialogs, l_Strings };
    }

    private static TreeNode createNode(ILanguageItem i_Item)
    {
      TreeNode l_Node = new TreeNode(i_Item.Text);
      l_Node.Tag = i_Item;
      return l_Node;
    }

    private TreeNode findOriginal(TreeNode i_Node)
    {
      // Follows the same index path in the first tree, which works because both trees come from
      // createNodes with the same shape. For example, a sub-menu at index 1 of the first menu
      // under Menus resolves to m_OriginalNodes[1].Nodes[0].Nodes[1].
      return (i_Node.Parent == null) ? m_OriginalNodes[i_Node.Index] : findOriginal(i_Node.Parent).Nodes[i_Node.Index];
    }

    private void showNode()
    {
      TreeNode l_Node = m_TreeView.SelectedNode;
      ILanguageItem l_Item = (l_Node != null) ? l_Node.Tag as ILanguageItem : null;
      bool l_RightToLeft = l_Node != null && RightToLeftMemento.GetRightToLeft(l_Node);
      bool l_RightAlign = l_Item != null && l_Item.RightTextAlign;

      // Setting the text raises TextChanged, but the text then equals the node's, so no edit is
      // recorded; m_Editing is reset afterwards so the next keystroke starts a new undo step.
      m_TextBox.Text = (l_Node != null) ? l_Node.Text : string.Empty;
      m_TextBox.ReadOnly = l_Item == null || !l_Item.IsEditable;
      m_TextBox.RightToLeft = l_RightToLeft ? RightToLeft.Yes : RightToLeft.No;
      m_TextBox.TextAlign = l_RightAlign ? HorizontalAlignment.Right : HorizontalAlignment.Left;
      m_OriginalText.Text = (l_Node != null) ? findOriginal(l_Node).Text : string.Empty;
      m_Editing = false;

      // Items decide for themselves; among nodes without an item, only the language's
      // right-to-left node can be switched.
      m_RightToLeftButton.Enabled = (l_Item != null) ? l_Item.RightToLeftAvailable : l_Node != null && l_Node.Tag is CoreTempLanguage;
      m_RightToLeftButton.Checked = l_RightToLeft;
      m_RightToLeftButton.Image = l_RightToLeft ? Resources.RightToLeftDoucmentHS : Resources.LeftToRightDoucmentHS;
      m_RightAlignButton.Enabled = l_Item != null && l_Item.RightTextAlignAvailable;
      m_RightAlignButton.Checked = l_RightAlign;
      m_RightAlignButton.Image = l_RightAlign ? Resources.format_justify_right : Resources.format_justify_left;
    }

    private void saveState(IMementoState i_State)
    {
      m_MementoManager.SaveState(i_State);
      // The description goes on top of the undo list, and a new action empties the redo list and
      // its count.
      m_UndoButton.Push(i_State.Description());
      m_UndoCount++;
      clearActions(m_RedoButton, ref m_RedoCount);
    }

    private static void clearActions(ToolStripSplitButtonEx i_Button, ref int io_Count)
    {
      // Pops as many lines as were pushed and leaves the count at zero through the ref.
      for (; io_Count > 0; io_Count--)
      {
        i_Button.Pop();
      }
    }

    private void showError(string i_Format, string i_Path)
    {
      MessageBox.Show(this, string.Format(i_Format, i_Path), k_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void saveFile(string i_Path)
    {
      // Copies the edited culture back before writing; the path is kept only after a successful
      // write.
      m_CoreTemp.Language.Culture = m_Culture.Text;

      if (Serializer.SerializeXml(i_Path, m_CoreTemp, m_Logger))
      {
        m_XmlPath = i_Path;
      }
      else
      {
        showError(k_ErrorSave, i_Path);
      }
    }
    #endregion

    #region Event Handlers
    private void m_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
      showNode();
    }

    private void m_TextBox_TextChanged(object sender, EventArgs e)
    {
      TreeNode l_Node = m_TreeView.SelectedNode;
      ILanguageItem l_Item = (l_Node != null) ? l_Node.Tag as ILanguageItem : null;

      // The node follows the edit box, so a text that differs from the node's is the translator's edit.
      if (l_Item != null && l_Item.IsEditable && m_TextBox.Text != l_Node.Text)
      {
        // Only the first change of an edit run saves a state, and it is created before the item
        // and node take the new text; later keystrokes join that step until showNode resets
        // m_Editing.
        if (!m_Editing)
        {
          saveState(new TreeNodeState(l_Node, m_TextBox));
          m_Editing = true;
        }
        l_Item.Text = m_TextBox.Text;
        // The node takes the item's text so node and edit box stay equal, and the test above stays
        // false until the next keystroke.
        l_Node.Text = l_Item.Text;
      }
    }

    private void m_UndoButton_ButtonClick(object sender, EventArgs e)
    {
      // Undo returns null when there is nothing to undo; otherwise the description moves from the
      // undo list to the redo list. showNode then refreshes the editor, as the undone state may
      // have changed the shown text.
      IMementoState l_State = m_MementoManager.Undo();

      if (l_State != null)
      {
        m_UndoButton.Pop();
        m_UndoCount--;
        m_RedoButton.Push(l_State.Description());
        m_RedoCount++;
      }
      showNode();
    }

    private void m_RedoButton_ButtonClick(object sender, EventArgs e)
    {
      IMementoState l_State = m_MementoManager.Redo();

      if (l_State != null)
      {
        m_RedoButton.Pop();
        m_RedoCount--;
        m_UndoButton.Push(l_State.Description());
        m_UndoCount++;
      }
      showNode();
    }

    private void m_RightToLeftButton_Click(object sender, EventArgs e)
    {
      TreeNode l_Node = m_TreeView.SelectedNode;

      // Restore applies the switched value at once and returns a state holding the old one, which
      // becomes the undo step. For example, when the value is off, the memento for true sets it on
      // and returns one for false.
      saveState(new RightToLeftMemento(l_Node, !RightToLeftMemento.GetRightToLeft(l_Node)).Restore());
      showNode();
    }

    private void m_RightAlignButton_Click(object sender, EventArgs e)
    {
      // The cast holds because showNode enables this button only for nodes with an item; this
      // toggle is not added to the undo history.
      ILanguageItem l_Item = (ILanguageItem)m_TreeView.SelectedNode.Tag;

      l_Item.RightTextAlign = !l_Item.RightTextAlign;
      showNode();
    }

    private void clipboardButton_Click(object sender, EventArgs e)
    {
      switch ((eClipboardOperation)((ToolStripItem)sender).Tag)
      {
        case eClipboardOperation.Cut:
          m_TextBox.Cut();
          break;
        case eClipboardOperation.Copy:
          m_TextBox.Copy();
          break;
        case eClipboardOperation.Paste:
          m_TextBox.Paste();
          break;
      }
    }

    private void m_OpenButton_Click(object sender, EventArgs e)
    {
      if (m_OpenFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        OpenFile(m_OpenFileDialog.FileName);
      }
    }

    private void m_MergeButton_Click(object sender, EventArgs e)
    {
      if (m_OpenFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        MergeFile(m_OpenFileDialog.FileName);
      }
    }

    private void m_SaveButton_Click(object sender, EventArgs e)
    {
      // Data given with an empty path has nowhere to be saved yet, so the click goes to Save As.
      if (string.IsNullOrEmpty(m_XmlPath))
      {
        m_SaveAsButton.PerformClick();
      }
      else
      {
        saveFile(m_XmlPath);
      }
    }

    private void m_SaveAsButton_Click(object sender, EventArgs e)
    {
      if (m_SaveFileDialog.ShowDialog(this) == DialogResult.OK)
      {
        saveFile(m_SaveFileDialog.FileName);
      }
    }
    #endregion

    #region Variables
    private Logger m_Logger;
    private CoreTemp m_CoreTemp;
    private string m_XmlPath;
    /// <summary>
    /// The tree built at load from unedited texts, read only by findOriginal.
    /// </summary>
    private TreeNode[] m_OriginalNodes;
    private ILanguageItem m_Culture;
    private MementoManager m_MementoManager;
    /// <summary>
    /// Numbers of lines in the undo and redo drop-down lists, so clearActions knows how many to
    /// pop.
    /// </summary>
    private int m_UndoCount;
    private int m_RedoCount;
    /// <summary>
    /// True while consecutive text changes belong to one undo step.
    /// </summary>
    private bool m_Editing;
    #endregion

    #region Constants
    private const string k_Error = @"Error";
    /// <summary>
    /// showError fills {0} with the file path.
    /// </summary>
    private const string k_ErrorOpen = @"The file ""{0}"" can't be read as a Core Temp language file, please see the log file for more information.";
    private const string k_ErrorSave = @"The file ""{0}"" can't be written, please see the log file for more information.";
    #endregion
  }
}
