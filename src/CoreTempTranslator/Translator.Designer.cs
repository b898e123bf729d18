namespace CoreTempTranslator
{
  partial class Translator
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.m_ToolStrip = new System.Windows.Forms.ToolStrip();
      this.m_OpenButton = new System.Windows.Forms.ToolStripButton();
      this.m_SaveButton = new System.Windows.Forms.ToolStripButton();
      this.m_SaveAsButton = new System.Windows.Forms.ToolStripButton();
      this.m_MergeButton = new System.Windows.Forms.ToolStripButton();
      this.m_FileSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.m_CutButton = new System.Windows.Forms.ToolStripButton();
      this.m_CopyButton = new System.Windows.Forms.ToolStripButton();
      this.m_PasteButton = new System.Windows.Forms.ToolStripButton();
      this.m_ClipboardSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.m_UndoButton = new CoreTempTranslator.ObjectModel.ToolStripSplitButtonEx("Undo", "Undo", global::CoreTempTranslator.Properties.Resources.Edit_UndoHS, null, "m_UndoButton");
      this.m_RedoButton = new CoreTempTranslator.ObjectModel.ToolStripSplitButtonEx("Redo", "Redo", global::CoreTempTranslator.Properties.Resources.Edit_RedoHS, null, "m_RedoButton");
      this.m_HistorySeparator = new System.Windows.Forms.ToolStripSeparator();
      this.m_RightToLeftButton = new System.Windows.Forms.ToolStripButton();
      this.m_RightAlignButton = new System.Windows.Forms.ToolStripButton();
      this.m_SplitContainer = new System.Windows.Forms.SplitContainer();
      this.m_TreeView = new System.Windows.Forms.TreeView();
      this.m_TextBox = new System.Windows.Forms.TextBox();
      this.m_OriginalText = new System.Windows.Forms.Label();
      this.m_OriginalTextCaption = new System.Windows.Forms.Label();
      this.m_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.m_SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.m_ToolStrip.SuspendLayout();
      this.m_SplitContainer.Panel1.SuspendLayout();
      this.m_SplitContainer.Panel2.SuspendLayout();
      this.m_SplitContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ToolStrip
      // 
      this.m_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_OpenButton,
            this.m_SaveButton,
            this.m_SaveAsButton,
            this.m_MergeButton,
            this.m_FileSeparator,
            this.m_CutButton,
            this.m_CopyButton,
            this.m_PasteButton,
            this.m_ClipboardSeparator,
            this.m_UndoButton,
            this.m_RedoButton,
            this.m_HistorySeparator,
            this.m_RightToLeftButton,
            this.m_RightAlignButton});
      this.m_ToolStrip.Name = "m_ToolStrip";
      // 
      // m_OpenButton
      // 
      this.m_OpenButton.Image = global::CoreTempTranslator.Properties.Resources.openHS;
      this.m_OpenButton.Name = "m_OpenButton";
      this.m_OpenButton.Text = "Open";
      this.m_OpenButton.Click += new System.EventHandler(this.m_OpenButton_Click);
      // 
      // m_SaveButton
      // 
      this.m_SaveButton.Enabled = false;
      this.m_SaveButton.Image = global::CoreTempTranslator.Properties.Resources.saveHS;
      this.m_SaveButton.Name = "m_SaveButton";
      this.m_SaveButton.Text = "Save";
      this.m_SaveButton.Click += new System.EventHandler(this.m_SaveButton_Click);
      // 
      // m_SaveAsButton
      // 
      this.m_SaveAsButton.Enabled = false;
      this.m_SaveAsButton.Image = global::CoreTempTranslator.Properties.Resources.SaveAllHS;
      this.m_SaveAsButton.Name = "m_SaveAsButton";
      this.m_SaveAsButton.Text = "Save As";
      this.m_SaveAsButton.Click += new System.EventHandler(this.m_SaveAsButton_Click);
      // 
      // m_MergeButton
      // 
      this.m_MergeButton.Enabled = false;
      this.m_MergeButton.Image = global::CoreTempTranslator.Properties.Resources.IndentHS;
      this.m_MergeButton.Name = "m_MergeButton";
      this.m_MergeButton.Text = "Merge";
      this.m_MergeButton.Click += new System.EventHandler(this.m_MergeButton_Click);
      // 
      // m_CutButton
      // 
      this.m_CutButton.Image = global::CoreTempTranslator.Properties.Resources.CutHS;
      this.m_CutButton.Name = "m_CutButton";
      this.m_CutButton.Text = "Cut";
      this.m_CutButton.Click += new System.EventHandler(this.clipboardButton_Click);
      // 
      // m_CopyButton
      // 
      this.m_CopyButton.Image = global::CoreTempTranslator.Properties.Resources.CopyHS;
      this.m_CopyButton.Name = "m_CopyButton";
      this.m_CopyButton.Text = "Copy";
      this.m_CopyButton.Click += new System.EventHandler(this.clipboardButton_Click);
      // 
      // m_PasteButton
      // 
      this.m_PasteButton.Image = global::CoreTempTranslator.Properties.Resources.PasteHS;
      this.m_PasteButton.Name = "m_PasteButton";
      this.m_PasteButton.Text = "Paste";
      this.m_PasteButton.Click += new System.EventHandler(this.clipboardButton_Click);
      // 
      // m_UndoButton
      // 
      this.m_UndoButton.Enabled = false;
      this.m_UndoButton.ButtonClick += new System.EventHandler(this.m_UndoButton_ButtonClick);
      // 
      // m_RedoButton
      // 
      this.m_RedoButton.Enabled = false;
      this.m_RedoButton.ButtonClick += new System.EventHandler(this.m_RedoButton_ButtonClick);
      // 
      // m_RightToLeftButton
      // 
      this.m_RightToLeftButton.Enabled = false;
      this.m_RightToLeftButton.Image = global::CoreTempTranslator.Properties.Resources.LeftToRightDoucmentHS;
      this.m_RightToLeftButton.Name = "m_RightToLeftButton";
      this.m_RightToLeftButton.Text = "Right to left";
      this.m_RightToLeftButton.Click += new System.EventHandler(this.m_RightToLeftButton_Click);
      // 
      // m_RightAlignButton
      // 
      this.m_RightAlignButton.Enabled = false;
      this.m_RightAlignButton.Image = global::CoreTempTranslator.Properties.Resources.format_justify_left;
      this.m_RightAlignButton.Name = "m_RightAlignButton";
      this.m_RightAlignButton.Text = "Right align";
      this.m_RightAlignButton.Click += new System.EventHandler(this.m_RightAlignButton_Click);
      // 
      // m_SplitContainer
      // 
      this.m_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_SplitContainer.Name = "m_SplitContainer";
      this.m_SplitContainer.Panel1.Controls.Add(this.m_TreeView);
      this.m_SplitContainer.Panel2.Controls.Add(this.m_TextBox);
      this.m_SplitContainer.Panel2.Controls.Add(this.m_OriginalText);
      this.m_SplitContainer.Panel2.Controls.Add(this.m_OriginalTextCaption);
      this.m_SplitContainer.Size = new System.Drawing.Size(1000, 575);
      this.m_SplitContainer.SplitterDistance = 350;
      // 
      // m_TreeView
      // 
      this.m_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TreeView.HideSelection = false;
      this.m_TreeView.Name = "m_TreeView";
      this.m_TreeView.ShowNodeToolTips = true;
      this.m_TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_TreeView_AfterSelect);
      // 
      // m_TextBox
      // 
      this.m_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TextBox.Multiline = true;
      this.m_TextBox.Name = "m_TextBox";
      this.m_TextBox.ReadOnly = true;
      this.m_TextBox.TextChanged += new System.EventHandler(this.m_TextBox_TextChanged);
      // 
      // m_OriginalText
      // 
      this.m_OriginalText.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_OriginalText.Name = "m_OriginalText";
      this.m_OriginalText.Size = new System.Drawing.Size(480, 60);
      // 
      // m_OriginalTextCaption
      // 
      this.m_OriginalTextCaption.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_OriginalTextCaption.Name = "m_OriginalTextCaption";
      this.m_OriginalTextCaption.Size = new System.Drawing.Size(480, 20);
      // 
      // m_OpenFileDialog
      // 
      this.m_OpenFileDialog.Filter = "Core Temp language files (*.lng)|*.lng";
      // 
      // m_SaveFileDialog
      // 
      this.m_SaveFileDialog.Filter = "Core Temp language files (*.lng)|*.lng";
      // 
      // Translator
      // 
      this.ClientSize = new System.Drawing.Size(1000, 600);
      this.Controls.Add(this.m_SplitContainer);
      this.Controls.Add(this.m_ToolStrip);
      this.Name = "Translator";
      this.Text = "Core Temp Translator";
      this.m_ToolStrip.ResumeLayout(false);
      this.m_ToolStrip.PerformLayout();
      this.m_SplitContainer.Panel1.ResumeLayout(false);
      this.m_SplitContainer.Panel2.ResumeLayout(false);
      this.m_SplitContainer.Panel2.PerformLayout();
      this.m_SplitContainer.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip m_ToolStrip;
    private System.Windows.Forms.ToolStripButton m_OpenButton;
    private System.Windows.Forms.ToolStripButton m_SaveButton;
    private System.Windows.Forms.ToolStripButton m_SaveAsButton;
    private System.Windows.Forms.ToolStripButton m_MergeButton;
    private System.Windows.Forms.ToolStripSeparator m_FileSeparator;
    private System.Windows.Forms.ToolStripButton m_CutButton;
    private System.Windows.Forms.ToolStripButton m_CopyButton;
    private System.Windows.Forms.ToolStripButton m_PasteButton;
    private System.Windows.Forms.ToolStripSeparator m_ClipboardSeparator;
    private CoreTempTranslator.ObjectModel.ToolStripSplitButtonEx m_UndoButton;
    private CoreTempTranslator.ObjectModel.ToolStripSplitButtonEx m_RedoButton;
    private System.Windows.Forms.ToolStripSeparator m_HistorySeparator;
    private System.Windows.Forms.ToolStripButton m_RightToLeftButton;
    private System.Windows.Forms.ToolStripButton m_RightAlignButton;
    private System.Windows.Forms.SplitContainer m_SplitContainer;
    private System.Windows.Forms.TreeView m_TreeView;
    private System.Windows.Forms.TextBox m_TextBox;
    private System.Windows.Forms.Label m_OriginalText;
    private System.Windows.Forms.Label m_OriginalTextCaption;
    private System.Windows.Forms.OpenFileDialog m_OpenFileDialog;
    private System.Windows.Forms.SaveFileDialog m_SaveFileDialog;
  }
}
