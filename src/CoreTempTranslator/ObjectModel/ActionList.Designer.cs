namespace CoreTempTranslator.ObjectModel
{
    internal partial class ActionList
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
            this.m_ActionLabel = new System.Windows.Forms.Label();
            this.m_ActionListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // m_ActionLabel
            // 
            this.m_ActionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_ActionLabel.Name = "m_ActionLabel";
            this.m_ActionLabel.Size = new System.Drawing.Size(350, 20);
            this.m_ActionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ActionListBox
            // 
            this.m_ActionListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ActionListBox.IntegralHeight = false;
            this.m_ActionListBox.Name = "m_ActionListBox";
            this.m_ActionListBox.Click += new System.EventHandler(this.hideActionList);
            // 
            // ActionList
            // 
            this.ClientSize = new System.Drawing.Size(350, 150);
            this.Controls.Add(this.m_ActionListBox);
            this.Controls.Add(this.m_ActionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ActionList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.hideActionList);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_ActionLabel;
        private System.Windows.Forms.ListBox m_ActionListBox;
    }
}
