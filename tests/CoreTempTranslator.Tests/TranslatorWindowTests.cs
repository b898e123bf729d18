/*
 * Drives the Translator window in process, finding its controls by name and acting on them as a
 * user would. Each check opens a .lng file written into a temporary folder, then selects tree
 * nodes by index path, types into the edit box and clicks toolstrip buttons. The saved file is
 * read back through Serializer to see what the window wrote. The checks cover how the tree shows a
 * file, editing and saving, undo and redo with their drop-down lists, right-to-left and right
 * alignment, clipboard buttons, merging, and recovery from a file that cannot be read. Dispose
 * closes and disposes the window before deleting the folder, so it relies on open having been
 * called.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CoreTempTranslator.ObjectModel;
using Logging;
using Xunit;

namespace CoreTempTranslator.Tests
{
    /// <summary>The Translator window, driven in process by the names of its controls.</summary>
    public class TranslatorWindowTests : IDisposable
    {
        private readonly TempFolder m_Folder = new TempFolder();
        private readonly Logger m_Logger = new Logger("test", LoggingTargets.None);
        /// <summary>
        /// Set by open; every check calls it before using the window.
        /// </summary>
        private Translator m_Window;

        public void Dispose()
        {
            m_Window.Close();
            m_Window.Dispose();
            m_Folder.Dispose();
        }

        private void open(string i_Path)
        {
            m_Window = new Translator(null, i_Path, m_Logger);
            m_Window.Show();
            // Processes pending window messages so the work triggered by Show is done before
            // anything is asserted.
            Application.DoEvents();
        }

        private string openTemplate()
        {
            // The template's tree is Language, Menus, Dialogs, Strings, which the index paths
            // passed to select rely on.
            string l_Path = m_Folder.WriteLng("template.lng", "English", "&amp;File", "E&amp;xit", "About", "Name:", "Hello");
            open(l_Path);
            return l_Path;
        }

        private T control<T>(string i_Name) where T : Control
        {
            // Searches all nested controls; Single requires the name to occur exactly once in the
            // window.
            return (T)m_Window.Controls.Find(i_Name, true).Single();
        }

        private TreeView tree { get { return control<TreeView>("m_TreeView"); } }
        private TextBox edit { get { return control<TextBox>("m_TextBox"); } }
        private ToolStripItem button(string i_Name) { return control<ToolStrip>("m_ToolStrip").Items[i_Name]; }

        /// <summary>
        /// Walks the index path from the root nodes, e.g. (2, 0, 1) is the second control of the
        /// first dialog; setting SelectedNode lets the window load that item into the edit box.
        /// </summary>
        private TreeNode select(params int[] i_Path)
        {
            TreeNode l_Node = tree.Nodes[i_Path[0]];
            foreach (int l_Index in i_Path.Skip(1))
            {
                l_Node = l_Node.Nodes[l_Index];
            }
            tree.SelectedNode = l_Node;
            return l_Node;
        }

        private void click(string i_Name)
        {
            ToolStripItem l_Button = button(i_Name);
            // A disabled item ignores PerformClick, so the check would pass silently without this
            // assertion.
            Assert.True(l_Button.Enabled, i_Name + " is disabled");
            // A split button's PerformButtonClick runs its main action, not its drop-down.
            if (l_Button is ToolStripSplitButton)
            {
                ((ToolStripSplitButton)l_Button).PerformButtonClick();
            }
            else
            {
                l_Button.PerformClick();
            }
        }

        /// <summary>
        /// Opens the button's drop-down, which shows a visible ActionList form, reads the entries
        /// of its list box, then hides it again.
        /// </summary>
        private string[] actions(string i_Button)
        {
            ((ToolStripSplitButtonEx)button(i_Button)).ShowDropDown();
            Form l_List = Application.OpenForms.OfType<ActionList>().Single(f => f.Visible);
            string[] l_Actions = ((ListBox)l_List.Controls.Find("m_ActionListBox", false).Single()).Items.Cast<string>().ToArray();
            l_List.Hide();
            return l_Actions;
        }

        /// <summary>
        /// Reads the saved file back through Serializer, so checks see what was written to disk
        /// rather than what the window shows.
        /// </summary>
        private CoreTemp saved(string i_Path)
        {
            CoreTemp l_CoreTemp;
            Assert.True(Serializer.DeserializeXml(i_Path, out l_CoreTemp, m_Logger));
            return l_CoreTemp;
        }

        [Fact]
        public void Open_ShowsTheFileAsATree_AndTheSelectedItemWithItsOriginalText()
        {
            openTemplate();

            // The language root's text includes the culture in parentheses.
            Assert.Equal(new[] { "Lang (en-US)", "Menus", "Dialogs", "Strings" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "English", "en-US", "LTR" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Language name", "Variation", "Right to left RTL / Left to right LTR" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.ToolTipText));
            Assert.Equal("IDR_MAINMENU", tree.Nodes[1].Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal(new[] { "&File", "E&xit" }, tree.Nodes[1].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("About", tree.Nodes[2].Nodes.Cast<TreeNode>().Single().Text);
            // A control with empty text is shown by its id name instead.
            Assert.Equal(new[] { "Name:", "IDC_STATIC" }, tree.Nodes[2].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Hello", "Line one\nLine two" }, tree.Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text));

            // The typed text is kept on the item when the selection moves away and is shown again
            // on return.
            select(3, 0);
            edit.Text = "Hallo";
            select(1, 0);
            // Menu and empty-text static control nodes are read-only.
            Assert.True(edit.ReadOnly);
            select(2, 0, 1);
            Assert.True(edit.ReadOnly);
            select(3, 0);
            Assert.False(edit.ReadOnly);
            Assert.Equal("Hallo", edit.Text);
            // The original-text label keeps the template's text, not the edited one.
            Assert.Equal("Hello", control<Label>("m_OriginalText").Text);
            Assert.Equal("Original text:", control<Label>("m_OriginalTextCaption").Text);
        }

        [Fact]
        public void Open_OfAFileThatCannotBeRead_ShowsAMessageBox_AndTheWindowStaysUsable()
        {
            string l_Path = openTemplate();
            string l_Message = null;
            // A Windows Forms timer ticks on the UI thread, so it runs while OpenFile is blocked
            // in its message box and can close it.
            Timer l_Timer = new Timer { Interval = 200 };
            l_Timer.Tick += delegate
            {
                // Any open form other than the main window and the action list is taken to be the
                // message box.
                Form l_Box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != m_Window && !(f is ActionList));
                if (l_Box != null)
                {
                    l_Message = string.Join(" ", l_Box.Controls.Cast<Control>().Select(c => c.Text)) + l_Box.Text;
                    l_Box.Close();
                }
            };
            l_Timer.Start();

            // Returns only after the box is closed by the timer.
            m_Window.OpenFile(m_Folder.Write("broken.lng", "<CoreTemp><Strings>"));
            l_Timer.Stop();

            Assert.Contains("Error", l_Message);
            // After the failed load the tree still holds the four roots of the earlier file.
            Assert.Equal(4, tree.Nodes.Count);
            select(3, 0);
            edit.Text = "Hallo";
            click("m_SaveButton");
            // Saving still writes to the file opened first, so the failed open did not replace the
            // current path.
            Assert.Equal("Hallo", saved(l_Path).Strings[0].Value);
        }

        [Fact]
        public void Edits_AreSavedToTheOpenedFile()
        {
            string l_Path = openTemplate();

            select(0, 0);
            edit.Text = "Deutsch";
            select(0, 1);
            edit.Text = "de-DE";
            select(1, 0, 1);
            edit.Text = "&Beenden";
            select(2, 0);
            edit.Text = "Info";
            select(2, 0, 0);
            edit.Text = "Name";
            // A node's text follows the edit box as you type.
            Assert.Equal("Name", tree.Nodes[2].Nodes[0].Nodes[0].Text);
            select(3, 1);
            edit.Text = "Zeile eins\nZeile zwei";
            click("m_SaveButton");

            CoreTemp l_Saved = saved(l_Path);
            Assert.Equal("Deutsch de-DE", l_Saved.Language.Name + " " + l_Saved.Language.Culture);
            Assert.Equal(new[] { "&File", "&Beenden" }, l_Saved.Menus[0].SubMenus.Select(s => s.Caption));
            Assert.Equal("Info", l_Saved.Dialogs[0].Caption);
            // IDC_STATIC was never edited and is saved with empty text.
            Assert.Equal(new[] { "Name", string.Empty }, l_Saved.Dialogs[0].Controls.Select(c => c.Text));
            Assert.Equal(new[] { "Hello", "Zeile eins\nZeile zwei" }, l_Saved.Strings.Select(s => s.Value));
        }

        [Fact]
        public void Edits_AreUndoneAndRedone_AndListedInTheDropDowns()
        {
            string l_Path = openTemplate();
            Assert.False(button("m_UndoButton").Enabled);

            select(3, 0);
            // Two edits in a row on the same item make only one undo entry, which records the text
            // before the first of them.
            edit.Text = "H";
            edit.Text = "Ha";
            select(2, 0, 0);
            edit.Text = "Name";
            // Undo entries are listed newest first, each quoting the text it restores.
            Assert.Equal(new[] { "IDC_NAME item text changed to 'Name:'.", "IDS_HELLO item text changed to 'Hello'." }, actions("m_UndoButton"));

            click("m_UndoButton");
            Assert.Equal("Name:", edit.Text);
            click("m_UndoButton");
            Assert.Equal("Hello", tree.Nodes[3].Nodes[0].Text);
            Assert.False(button("m_UndoButton").Enabled);
            // The redo list quotes the text each entry will put back, in the order the entries
            // will be redone.
            Assert.Equal(new[] { "IDS_HELLO item text changed to 'Ha'.", "IDC_NAME item text changed to 'Name'." }, actions("m_RedoButton"));

            click("m_RedoButton");
            Assert.Equal("Ha", tree.Nodes[3].Nodes[0].Text);
            // Redoing moves the entry back to the undo list.
            Assert.Equal(new[] { "IDS_HELLO item text changed to 'Hello'." }, actions("m_UndoButton"));
            edit.Text = "Name!";
            Assert.False(button("m_RedoButton").Enabled);
            Assert.Empty(actions("m_RedoButton"));
            click("m_SaveButton");

            CoreTemp l_Saved = saved(l_Path);
            Assert.Equal("Ha", l_Saved.Strings[0].Value);
            Assert.Equal("Name!", l_Saved.Dialogs[0].Controls[0].Text);
        }

        [Fact]
        public void RightToLeft_IsSwitchedAndUndone_AndRightAlignmentIsSwitched()
        {
            string l_Path = openTemplate();

            select(3, 0);
            // Both direction buttons are disabled for string items and enabled for dialog
            // controls.
            Assert.False(button("m_RightToLeftButton").Enabled);
            Assert.False(button("m_RightAlignButton").Enabled);

            select(2, 0, 0);
            click("m_RightToLeftButton");
            // The edit box takes on the control's direction and alignment at once.
            Assert.Equal(RightToLeft.Yes, edit.RightToLeft);
            click("m_RightAlignButton");
            Assert.Equal(HorizontalAlignment.Right, edit.TextAlign);

            TreeNode l_Language = select(0, 2);
            click("m_RightToLeftButton");
            Assert.Equal("RTL", l_Language.Text);
            // The undo entry quotes the value being replaced, False.
            Assert.Equal("Lang (en-US) right to left changed to 'False'.", actions("m_UndoButton")[0]);
            click("m_SaveButton");
            Assert.True(saved(l_Path).Language.RightToLeft);

            click("m_UndoButton");
            Assert.Equal("LTR", l_Language.Text);
            // The second undo reverts the control's right-to-left; right alignment stays on
            // afterwards, so that switch is not recorded in the undo list.
            click("m_UndoButton");
            click("m_SaveButton");

            CoreTemp l_Saved = saved(l_Path);
            Assert.False(l_Saved.Language.RightToLeft);
            Assert.False(l_Saved.Dialogs[0].Controls[0].RightToLeft);
            Assert.True(l_Saved.Dialogs[0].Controls[0].RightAlignText);
            select(2, 0, 0);
            Assert.Equal(RightToLeft.No, edit.RightToLeft);
            // Redo restores the control's right-to-left and the edit box shows it again.
            click("m_RedoButton");
            Assert.Equal(RightToLeft.Yes, edit.RightToLeft);
        }

        [Fact]
        public void CutCopyAndPaste_ActOnTheEditBox()
        {
            openTemplate();

            select(3, 0);
            edit.SelectAll();
            // The buttons act through the system clipboard on the edit box's selected text.
            click("m_CopyButton");
            select(3, 1);
            edit.SelectAll();
            // Pasting over a selection of the whole text replaces it, and the node's text follows.
            click("m_PasteButton");
            Assert.Equal("Hello", edit.Text);
            edit.SelectAll();
            click("m_CutButton");
            Assert.Equal(string.Empty, edit.Text);
            click("m_PasteButton");
            Assert.Equal("Hello", tree.Nodes[3].Nodes[1].Text);
        }

        [Fact]
        public void Merge_OfAnotherTranslation_ShowsItsTextsInTheTree()
        {
            string l_Path = openTemplate();
            select(3, 0);
            edit.Text = "Edited";

            // Merging overwrites the unsaved "Edited" text with the German "Hallo".
            m_Window.MergeFile(m_Folder.WriteLng("german.lng", "Deutsch", "&amp;Datei", "&amp;Beenden", "Info", "Name", "Hallo"));

            // The merge clears the selection and the edit box.
            Assert.Null(tree.SelectedNode);
            Assert.Equal(string.Empty, edit.Text);
            Assert.Equal("Deutsch", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal(new[] { "&Datei", "&Beenden" }, tree.Nodes[1].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("Info", tree.Nodes[2].Nodes[0].Text);
            Assert.Equal("Hallo", tree.Nodes[3].Nodes[0].Text);
            // Undo history is cleared, so the merge itself cannot be undone.
            Assert.False(button("m_UndoButton").Enabled);
            select(3, 0);
            // Original text still comes from the opened template, not from the merged file.
            Assert.Equal("Hello", control<Label>("m_OriginalText").Text);
            click("m_SaveButton");
            // Save writes the merged texts to the file opened first.
            Assert.Equal("Deutsch", saved(l_Path).Language.Name);
        }
    }
}
