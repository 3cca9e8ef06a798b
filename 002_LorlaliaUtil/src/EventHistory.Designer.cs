namespace Lorlalia.Util
{
    partial class EventHistory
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lorlalia.Util.EventHistory));
            this.formerTextBox = new Cobra.Custom.CRichTextEdit();
            this.FunctionPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            this.DataPanel.Size = new System.Drawing.Size(784, 517);
            this.FilterPanel.Location = new System.Drawing.Point(0, 517);
            this.FilterPanel.Size = new System.Drawing.Size(784, 39);
            this.FunctionPanel.Location = new System.Drawing.Point(0, 517);
            this.FunctionPanel.Size = new System.Drawing.Size(784, 39);
            this.ButtonsPanel.Location = new System.Drawing.Point(691, 1);
            this.MainPanel.Controls.Add(this.formerTextBox);
            this.MainPanel.Size = new System.Drawing.Size(784, 556);
            this.MainPanel.Controls.SetChildIndex(this.FilterPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.FunctionPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.DataPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.formerTextBox, 0);
            // 
            // formerTextBox
            // 
            this.formerTextBox.AutoScroll = true;
            this.formerTextBox.AutoWordSelection = false;
            this.formerTextBox.BackColor = System.Drawing.Color.White;
            this.formerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.formerTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.formerTextBox.Location = new System.Drawing.Point(0, 0);
            this.formerTextBox.Name = "formerTextBox";
            this.formerTextBox.ReadOnly = true;
            // 
            // richTextBox
            // 
            this.formerTextBox.RichTextBox.AcceptsTab = true;
            this.formerTextBox.RichTextBox.BackColor = System.Drawing.Color.White;
            this.formerTextBox.RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.formerTextBox.RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formerTextBox.RichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.formerTextBox.RichTextBox.Location = new System.Drawing.Point(0, 1);
            this.formerTextBox.RichTextBox.Name = "richTextBox";
            this.formerTextBox.RichTextBox.ReadOnly = true;
            this.formerTextBox.RichTextBox.Size = new System.Drawing.Size(782, 514);
            this.formerTextBox.RichTextBox.TabIndex = 2;
            this.formerTextBox.RtfText = "{\\rtf1\\ansi\\ansicpg1250\\deff0\\deflang1038{\\fonttbl{\\f0\\fnil\\fcharset238 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.formerTextBox.ShowRightClickMenu = false;
            this.formerTextBox.ShowToolbar = false;
            this.formerTextBox.Size = new System.Drawing.Size(784, 517);
            this.formerTextBox.TabIndex = 31;
            // 
            // toolBar
            // 
            this.formerTextBox.Toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.formerTextBox.Toolbar.ButtonSize = new System.Drawing.Size(16, 16);
            this.formerTextBox.Toolbar.Divider = false;
            this.formerTextBox.Toolbar.DropDownArrows = true;
            this.formerTextBox.Toolbar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.formerTextBox.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.formerTextBox.Toolbar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.formerTextBox.Toolbar.Name = "toolBar";
            this.formerTextBox.Toolbar.ShowToolTips = true;
            this.formerTextBox.Toolbar.Size = new System.Drawing.Size(477, 20);
            this.formerTextBox.Toolbar.TabIndex = 3;
            this.formerTextBox.Toolbar.Visible = false;
            this.formerTextBox.Value = resources.GetObject("formerTextBox.Value");
            // 
            // EventHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 611);
            this.MinimumSize = new System.Drawing.Size(263, 94);
            this.Name = "EventHistory";
            this.Text = "Előzmények";
            this.Load += new System.EventHandler(this.EventHistory_Load);
            this.Shown += new System.EventHandler(this.EventHistory_Shown);
            this.FunctionPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
