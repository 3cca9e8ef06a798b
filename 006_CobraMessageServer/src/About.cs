using System.Windows.Forms;
using Cobra.Base;

namespace CobraMessageServer
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class About : AboutBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only the panels inherited from AboutBase are resized; this form adds no controls of its
		/// own.
		/// </summary>
		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on the Dispose() path, not from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
            this.VersionPanel.Size = new System.Drawing.Size(395, 196);
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(0, 196);
            this.ButtonPanel.Size = new System.Drawing.Size(395, 35);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(395, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(395, 231);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 266);
            this.MinimumSize = new System.Drawing.Size(163, 67);
            this.Name = "About";
            this.ButtonPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
