using Cobra.Base;

namespace Sales
{
	public partial class About : AboutBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public About()
		{
			InitializeComponent();
  		}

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
			this.ButtonPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// VersionPanel
			// 
			this.VersionPanel.Size = new System.Drawing.Size(392, 132);
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Location = new System.Drawing.Point(0, 132);
			this.ButtonPanel.Size = new System.Drawing.Size(392, 35);
			// 
			// FunctionSeparatorPanel
			// 
			this.FunctionSeparatorPanel.Size = new System.Drawing.Size(392, 1);
			// 
			// MainPanel
			// 
			this.MainPanel.Size = new System.Drawing.Size(392, 167);
			// 
			// About
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 202);
			this.Name = "About";
			this.ButtonPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
