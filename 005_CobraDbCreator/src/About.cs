/*
 * A Windows Forms about box that takes its behavior from AboutBase and sets only its own client
 * size, font-based scaling, name and caption.
 */
using Cobra.Base;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using LorlaLiaLicence;

namespace Cobra.Db.Creator
{
    public class About : AboutBase
    {
        private System.ComponentModel.IContainer components = null;
        public About()
            : base()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent adds nothing to components, so it stays null and only
            // base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "About";
            this.Text = "Névjegy";
            this.ResumeLayout(false);
        }
    }
}
