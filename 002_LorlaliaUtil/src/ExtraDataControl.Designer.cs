namespace Lorlalia.Util
{
    partial class ExtraDataControl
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
            this.extraDataControlDataSet = new Lorlalia.Util.ExtraDataControlDataSet();
            this.extraDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.extraDataTableAdapter = new Lorlalia.Util.ExtraDataControlDataSetTableAdapters.ExtraDataTableAdapter();
            this.extraDataComboValueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.extraDataComboValueTableAdapter = new Lorlalia.Util.ExtraDataControlDataSetTableAdapters.ExtraDataComboValueTableAdapter();
            this.DataPanel = new System.Windows.Forms.Panel();
            this.extraDataSourceDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.extraDataSourceDataTableAdapter = new Lorlalia.Util.ExtraDataControlDataSetTableAdapters.ExtraDataSourceDataTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataControlDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataComboValueBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataSourceDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // extraDataControlDataSet
            // 
            this.extraDataControlDataSet.DataSetName = "ExtraDataControlDataSet";
            this.extraDataControlDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // extraDataBindingSource
            // 
            this.extraDataBindingSource.DataMember = "ExtraData";
            this.extraDataBindingSource.DataSource = this.extraDataControlDataSet;
            // 
            // extraDataTableAdapter
            // 
            this.extraDataTableAdapter.ClearBeforeFill = true;
            // 
            // extraDataComboValueBindingSource
            // 
            this.extraDataComboValueBindingSource.DataMember = "ExtraDataComboValue";
            this.extraDataComboValueBindingSource.DataSource = this.extraDataControlDataSet;
            // 
            // extraDataComboValueTableAdapter
            // 
            this.extraDataComboValueTableAdapter.ClearBeforeFill = true;
            // 
            // DataPanel
            // 
            this.DataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataPanel.Location = new System.Drawing.Point(0, 0);
            this.DataPanel.Name = "DataPanel";
            this.DataPanel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.DataPanel.Size = new System.Drawing.Size(397, 74);
            this.DataPanel.TabIndex = 0;
            // 
            // extraDataSourceDataBindingSource
            // 
            this.extraDataSourceDataBindingSource.DataMember = "ExtraDataSourceData";
            this.extraDataSourceDataBindingSource.DataSource = this.extraDataControlDataSet;
            // 
            // extraDataSourceDataTableAdapter
            // 
            this.extraDataSourceDataTableAdapter.ClearBeforeFill = true;
            // 
            // ExtraDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DataPanel);
            this.Name = "ExtraDataControl";
            this.Size = new System.Drawing.Size(397, 74);
            ((System.ComponentModel.ISupportInitialize)(this.extraDataControlDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataComboValueBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataSourceDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource extraDataBindingSource;
        private ExtraDataControlDataSet extraDataControlDataSet;
        private ExtraDataControlDataSetTableAdapters.ExtraDataTableAdapter extraDataTableAdapter;
        private System.Windows.Forms.BindingSource extraDataComboValueBindingSource;
        private ExtraDataControlDataSetTableAdapters.ExtraDataComboValueTableAdapter extraDataComboValueTableAdapter;
        private System.Windows.Forms.Panel DataPanel;
        private System.Windows.Forms.BindingSource extraDataSourceDataBindingSource;
        private ExtraDataControlDataSetTableAdapters.ExtraDataSourceDataTableAdapter extraDataSourceDataTableAdapter;
    }
}
