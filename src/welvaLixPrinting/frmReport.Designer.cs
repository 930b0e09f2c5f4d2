namespace welvaLix.Printing
{
    partial class frmReport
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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.dtParcelaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSPrinting = new welvaLix.Printing.DataSets.DSPrinting();
            this.dtSopstveniciBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.RaportParceli = new Microsoft.Reporting.WinForms.ReportViewer();
            this.dSPrintingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dtParcelaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSPrinting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSopstveniciBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSPrintingBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dtParcelaBindingSource
            // 
            this.dtParcelaBindingSource.DataMember = "dtParcela";
            this.dtParcelaBindingSource.DataSource = this.dSPrinting;
            // 
            // dSPrinting
            // 
            this.dSPrinting.DataSetName = "DSPrinting";
            this.dSPrinting.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dtSopstveniciBindingSource
            // 
            this.dtSopstveniciBindingSource.DataMember = "dtSopstvenici";
            this.dtSopstveniciBindingSource.DataSource = this.dSPrinting;
            // 
            // RaportParceli
            // 
            this.RaportParceli.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DSPrinting_dtParcela";
            reportDataSource1.Value = this.dtParcelaBindingSource;
            reportDataSource2.Name = "DSPrinting_dtSopstvenici";
            reportDataSource2.Value = this.dtSopstveniciBindingSource;
            this.RaportParceli.LocalReport.DataSources.Add(reportDataSource1);
            this.RaportParceli.LocalReport.DataSources.Add(reportDataSource2);
            this.RaportParceli.LocalReport.ReportEmbeddedResource = "welvaLix.Printing.Izvestai.ParcelaNov.rdlc";
            this.RaportParceli.Location = new System.Drawing.Point(0, 0);
            this.RaportParceli.Name = "RaportParceli";
            this.RaportParceli.ShowBackButton = false;
            this.RaportParceli.ShowContextMenu = false;
            this.RaportParceli.ShowCredentialPrompts = false;
            this.RaportParceli.ShowDocumentMapButton = false;
            this.RaportParceli.ShowExportButton = false;
            this.RaportParceli.ShowFindControls = false;
            this.RaportParceli.ShowParameterPrompts = false;
            this.RaportParceli.ShowProgress = false;
            this.RaportParceli.ShowPromptAreaButton = false;
            this.RaportParceli.ShowRefreshButton = false;
            this.RaportParceli.ShowStopButton = false;
            this.RaportParceli.Size = new System.Drawing.Size(836, 535);
            this.RaportParceli.TabIndex = 0;
            this.RaportParceli.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // dSPrintingBindingSource
            // 
            this.dSPrintingBindingSource.DataSource = this.dSPrinting;
            this.dSPrintingBindingSource.Position = 0;
            // 
            // frmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 535);
            this.Controls.Add(this.RaportParceli);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Извештај за парцелата";
            this.Load += new System.EventHandler(this.frmReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtParcelaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSPrinting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSopstveniciBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSPrintingBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Microsoft.Reporting.WinForms.ReportViewer RaportParceli;
        private System.Windows.Forms.BindingSource dtParcelaBindingSource;
        private DataSets.DSPrinting dSPrinting;
        private System.Windows.Forms.BindingSource dtSopstveniciBindingSource;
        private System.Windows.Forms.BindingSource dSPrintingBindingSource;
    }
}
