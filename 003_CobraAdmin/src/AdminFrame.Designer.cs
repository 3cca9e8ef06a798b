using Cobra.Base;
using Cobra.Config;
using Cobra.Conto.Data;
using Cobra.Conto.Frame;
using Cobra.Util;

namespace Cobra.Admin
{
    partial class AdminFrame
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminFrame));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.FrameNavigator = new Cobra.Conto.Frame.Navigator();
			this.MainMenuPanel = new System.Windows.Forms.Panel();
			this.ProgramLogoGroupBox = new System.Windows.Forms.GroupBox();
			this.copyrightLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.titleLabel2 = new System.Windows.Forms.Label();
			this.titleLabel = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.mainMenuToolStrip = new System.Windows.Forms.ToolStrip();
			this.MaunMenu = new System.Windows.Forms.ToolStripDropDownButton();
			this.UsersBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.UserGroupBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.userMassBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.SettingMenu = new System.Windows.Forms.ToolStripDropDownButton();
			this.PasswordChangingBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.SystemDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.defaultRightBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.SystemDefaultBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.GeneralSettingsBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.FunctionFieldBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.DatabaseUpdateBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.HelpMenu = new System.Windows.Forms.ToolStripDropDownButton();
			this.AboutBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.WebMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenOuterWebBrowserBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenInnerWebBrowserBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.ErrorLogMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenErrorLogBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteErrorLogBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ExitBtn = new System.Windows.Forms.ToolStripButton();
			this.MainPanel.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.MainMenuPanel.SuspendLayout();
			this.ProgramLogoGroupBox.SuspendLayout();
			this.mainMenuToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.MainMenuPanel);
			this.MainPanel.Controls.Add(this.splitContainer);
			resources.ApplyResources(this.MainPanel, "MainPanel");
			// 
			// splitContainer
			// 
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.FrameNavigator);
			resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
			this.splitContainer.Panel2Collapsed = true;
			// 
			// FrameNavigator
			// 
			resources.ApplyResources(this.FrameNavigator, "FrameNavigator");
			this.FrameNavigator.Name = "FrameNavigator";
			this.FrameNavigator.ExecuteCommand += this.FrameNavigator_ExecuteCommand;
			this.FrameNavigator.ExitPressed += this.FrameNavigator_ExitPressed;
			// 
			// MainMenuPanel
			// 
			this.MainMenuPanel.Controls.Add(this.ProgramLogoGroupBox);
			this.MainMenuPanel.Controls.Add(this.mainMenuToolStrip);
			resources.ApplyResources(this.MainMenuPanel, "MainMenuPanel");
			this.MainMenuPanel.Name = "MainMenuPanel";
			// 
			// ProgramLogoGroupBox
			// 
			this.ProgramLogoGroupBox.Controls.Add(this.copyrightLabel);
			this.ProgramLogoGroupBox.Controls.Add(this.versionLabel);
			this.ProgramLogoGroupBox.Controls.Add(this.label2);
			this.ProgramLogoGroupBox.Controls.Add(this.titleLabel2);
			this.ProgramLogoGroupBox.Controls.Add(this.titleLabel);
			this.ProgramLogoGroupBox.Controls.Add(this.panel2);
			this.ProgramLogoGroupBox.Controls.Add(this.label1);
			resources.ApplyResources(this.ProgramLogoGroupBox, "ProgramLogoGroupBox");
			this.ProgramLogoGroupBox.Name = "ProgramLogoGroupBox";
			this.ProgramLogoGroupBox.TabStop = false;
			// 
			// copyrightLabel
			// 
			this.copyrightLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.copyrightLabel, "copyrightLabel");
			this.copyrightLabel.ForeColor = System.Drawing.Color.Gray;
			this.copyrightLabel.Name = "copyrightLabel";
			// 
			// versionLabel
			// 
			this.versionLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.versionLabel, "versionLabel");
			this.versionLabel.ForeColor = System.Drawing.Color.Gray;
			this.versionLabel.Name = "versionLabel";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.Gray;
			this.label2.Name = "label2";
			// 
			// titleLabel2
			// 
			this.titleLabel2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.titleLabel2, "titleLabel2");
			this.titleLabel2.ForeColor = System.Drawing.Color.Gray;
			this.titleLabel2.Name = "titleLabel2";
			// 
			// titleLabel
			// 
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.titleLabel, "titleLabel");
			this.titleLabel.ForeColor = System.Drawing.Color.Gray;
			this.titleLabel.Name = "titleLabel";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BackgroundImage = global::Cobra.Admin.Properties.Resources.logo;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Gray;
			this.label1.Name = "label1";
			// 
			// mainMenuToolStrip
			// 
			this.mainMenuToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.mainMenuToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.mainMenuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MaunMenu,
            this.toolStripSeparator3,
            this.SettingMenu,
            this.toolStripSeparator4,
            this.DatabaseUpdateBtn,
            this.toolStripSeparator2,
            this.HelpMenu,
            this.toolStripSeparator1,
            this.ExitBtn});
			resources.ApplyResources(this.mainMenuToolStrip, "mainMenuToolStrip");
			this.mainMenuToolStrip.Name = "mainMenuToolStrip";
			this.mainMenuToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// MaunMenu
			// 
			this.MaunMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.MaunMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UsersBtn,
            this.UserGroupBtn,
            this.userMassBtn});
			resources.ApplyResources(this.MaunMenu, "MaunMenu");
			this.MaunMenu.Name = "MaunMenu";
			// 
			// UsersBtn
			// 
			this.UsersBtn.Image = global::Cobra.Admin.Properties.Resources.user;
			this.UsersBtn.Name = "UsersBtn";
			resources.ApplyResources(this.UsersBtn, "UsersBtn");
			this.UsersBtn.Click += new System.EventHandler(this.UsersBtn_Click);
			// 
			// UserGroupBtn
			// 
			this.UserGroupBtn.Image = global::Cobra.Admin.Properties.Resources.partner;
			this.UserGroupBtn.Name = "UserGroupBtn";
			resources.ApplyResources(this.UserGroupBtn, "UserGroupBtn");
			this.UserGroupBtn.Click += new System.EventHandler(this.UserGroupBtn_Click);
			// 
			// userMassBtn
			// 
			this.userMassBtn.Image = global::Cobra.Admin.Properties.Resources.partner;
			this.userMassBtn.Name = "userMassBtn";
			resources.ApplyResources(this.userMassBtn, "userMassBtn");
			this.userMassBtn.Click += new System.EventHandler(this.userMassBtn_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// SettingMenu
			// 
			this.SettingMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.SettingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PasswordChangingBtn,
            this.SystemDefaultMenu,
            this.GeneralSettingsBtn,
            this.FunctionFieldBtn});
			resources.ApplyResources(this.SettingMenu, "SettingMenu");
			this.SettingMenu.Name = "SettingMenu";
			// 
			// PasswordChangingBtn
			// 
			this.PasswordChangingBtn.Image = global::Cobra.Admin.Properties.Resources.pwd_set;
			this.PasswordChangingBtn.Name = "PasswordChangingBtn";
			resources.ApplyResources(this.PasswordChangingBtn, "PasswordChangingBtn");
			this.PasswordChangingBtn.Click += new System.EventHandler(this.PasswordChangingBtn_Click);
			// 
			// SystemDefaultMenu
			// 
			this.SystemDefaultMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultRightBtn,
            this.SystemDefaultBtn});
			this.SystemDefaultMenu.Name = "SystemDefaultMenu";
			resources.ApplyResources(this.SystemDefaultMenu, "SystemDefaultMenu");
			this.SystemDefaultMenu.Click += new System.EventHandler(this.SystemDefaultBtn_Click);
			// 
			// defaultRightBtn
			// 
			this.defaultRightBtn.Image = global::Cobra.Admin.Properties.Resources.gear;
			this.defaultRightBtn.Name = "defaultRightBtn";
			resources.ApplyResources(this.defaultRightBtn, "defaultRightBtn");
			this.defaultRightBtn.Click += new System.EventHandler(this.defaultRightBtn_Click);
			// 
			// SystemDefaultBtn
			// 
			this.SystemDefaultBtn.Image = global::Cobra.Admin.Properties.Resources.gear;
			this.SystemDefaultBtn.Name = "SystemDefaultBtn";
			resources.ApplyResources(this.SystemDefaultBtn, "SystemDefaultBtn");
			this.SystemDefaultBtn.Click += new System.EventHandler(this.SystemDefaultBtn_Click);
			// 
			// GeneralSettingsBtn
			// 
			this.GeneralSettingsBtn.Image = global::Cobra.Admin.Properties.Resources.gear;
			this.GeneralSettingsBtn.Name = "GeneralSettingsBtn";
			resources.ApplyResources(this.GeneralSettingsBtn, "GeneralSettingsBtn");
			this.GeneralSettingsBtn.Click += new System.EventHandler(this.GeneralSettingsBtn_Click);
			// 
			// FunctionFieldBtn
			// 
			this.FunctionFieldBtn.Image = global::Cobra.Admin.Properties.Resources.function;
			this.FunctionFieldBtn.Name = "FunctionFieldBtn";
			resources.ApplyResources(this.FunctionFieldBtn, "FunctionFieldBtn");
			this.FunctionFieldBtn.Click += new System.EventHandler(this.FunctionFieldBtn_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// DatabaseUpdateBtn
			// 
			this.DatabaseUpdateBtn.Image = global::Cobra.Admin.Properties.Resources.database_modify;
			resources.ApplyResources(this.DatabaseUpdateBtn, "DatabaseUpdateBtn");
			this.DatabaseUpdateBtn.Name = "DatabaseUpdateBtn";
			this.DatabaseUpdateBtn.Click += new System.EventHandler(this.DatabaseUpdateBtn_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// HelpMenu
			// 
			this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutBtn,
            this.WebMenu,
            this.ErrorLogMenu});
			resources.ApplyResources(this.HelpMenu, "HelpMenu");
			this.HelpMenu.Name = "HelpMenu";
			// 
			// AboutBtn
			// 
			this.AboutBtn.Image = global::Cobra.Admin.Properties.Resources.info;
			this.AboutBtn.Name = "AboutBtn";
			resources.ApplyResources(this.AboutBtn, "AboutBtn");
			this.AboutBtn.Click += new System.EventHandler(this.AboutBtn_Click);
			// 
			// WebMenu
			// 
			this.WebMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenOuterWebBrowserBtn,
            this.OpenInnerWebBrowserBtn});
			this.WebMenu.Name = "WebMenu";
			resources.ApplyResources(this.WebMenu, "WebMenu");
			// 
			// OpenOuterWebBrowserBtn
			// 
			this.OpenOuterWebBrowserBtn.Image = global::Cobra.Admin.Properties.Resources.Fomenu;
			this.OpenOuterWebBrowserBtn.Name = "OpenOuterWebBrowserBtn";
			resources.ApplyResources(this.OpenOuterWebBrowserBtn, "OpenOuterWebBrowserBtn");
			this.OpenOuterWebBrowserBtn.Click += new System.EventHandler(this.OpenOuterWebBrowserBtn_Click);
			// 
			// OpenInnerWebBrowserBtn
			// 
			this.OpenInnerWebBrowserBtn.Image = global::Cobra.Admin.Properties.Resources.Fomenu;
			this.OpenInnerWebBrowserBtn.Name = "OpenInnerWebBrowserBtn";
			resources.ApplyResources(this.OpenInnerWebBrowserBtn, "OpenInnerWebBrowserBtn");
			this.OpenInnerWebBrowserBtn.Click += new System.EventHandler(this.OpenInnerWebBrowserBtn_Click);
			// 
			// ErrorLogMenu
			// 
			this.ErrorLogMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenErrorLogBtn,
            this.DeleteErrorLogBtn});
			this.ErrorLogMenu.Name = "ErrorLogMenu";
			resources.ApplyResources(this.ErrorLogMenu, "ErrorLogMenu");
			// 
			// OpenErrorLogBtn
			// 
			this.OpenErrorLogBtn.Image = global::Cobra.Admin.Properties.Resources.open;
			this.OpenErrorLogBtn.Name = "OpenErrorLogBtn";
			resources.ApplyResources(this.OpenErrorLogBtn, "OpenErrorLogBtn");
			this.OpenErrorLogBtn.Click += new System.EventHandler(this.OpenErrorLogBtn_Click);
			// 
			// DeleteErrorLogBtn
			// 
			this.DeleteErrorLogBtn.Image = global::Cobra.Admin.Properties.Resources.delete;
			this.DeleteErrorLogBtn.Name = "DeleteErrorLogBtn";
			resources.ApplyResources(this.DeleteErrorLogBtn, "DeleteErrorLogBtn");
			this.DeleteErrorLogBtn.Click += new System.EventHandler(this.DeleteErrorLogBtn_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// ExitBtn
			// 
			this.ExitBtn.Image = global::Cobra.Admin.Properties.Resources.end_of_program;
			resources.ApplyResources(this.ExitBtn, "ExitBtn");
			this.ExitBtn.Name = "ExitBtn";
			this.ExitBtn.Click += new System.EventHandler(this.Exit_Click);
			// 
			// AdminFrame
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AdminFrame";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdminFrame_FormClosed);
			this.Load += new System.EventHandler(this.AdminFrame_Load);
			this.Shown += new System.EventHandler(this.AdminFrame_Shown);
			this.MainPanel.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.MainMenuPanel.ResumeLayout(false);
			this.MainMenuPanel.PerformLayout();
			this.ProgramLogoGroupBox.ResumeLayout(false);
			this.mainMenuToolStrip.ResumeLayout(false);
			this.mainMenuToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected System.Drawing.Image UILanguageFlag = null;

		private Cobra.Conto.Frame.Navigator FrameNavigator;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.Panel MainMenuPanel;
		private System.Windows.Forms.ToolStrip mainMenuToolStrip;
		private System.Windows.Forms.ToolStripButton ExitBtn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripDropDownButton HelpMenu;
		private System.Windows.Forms.ToolStripMenuItem AboutBtn;
        private System.Windows.Forms.ToolStripMenuItem WebMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenOuterWebBrowserBtn;
        private System.Windows.Forms.ToolStripMenuItem OpenInnerWebBrowserBtn;
        private System.Windows.Forms.ToolStripMenuItem ErrorLogMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenErrorLogBtn;
        private System.Windows.Forms.ToolStripMenuItem DeleteErrorLogBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton SettingMenu;
        private System.Windows.Forms.ToolStripMenuItem PasswordChangingBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton MaunMenu;
        private System.Windows.Forms.GroupBox ProgramLogoGroupBox;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label titleLabel2;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem UsersBtn;
        private System.Windows.Forms.ToolStripMenuItem UserGroupBtn;
        private System.Windows.Forms.ToolStripMenuItem SystemDefaultMenu;
        private System.Windows.Forms.ToolStripMenuItem GeneralSettingsBtn;
        private System.Windows.Forms.ToolStripMenuItem FunctionFieldBtn;
        private System.Windows.Forms.ToolStripMenuItem SystemDefaultBtn;
        private System.Windows.Forms.ToolStripMenuItem defaultRightBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton DatabaseUpdateBtn;
        private System.Windows.Forms.ToolStripMenuItem userMassBtn;
	}
}
