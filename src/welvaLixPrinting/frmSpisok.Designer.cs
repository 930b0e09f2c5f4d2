namespace welvaLix.Printing
{
    partial class frmSpisok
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
            // Managed components are released only on explicit disposal, not from a finalizer.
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
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dsPrinting1 = new welvaLix.Printing.DataSets.DSPrinting();
            this.RaportParceli = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPrinting1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "dtParcela";
            this.bindingSource1.DataSource = this.dsPrinting1;
            // 
            // dsPrinting1
            // 
            this.dsPrinting1.DataSetName = "DSPrinting";
            this.dsPrinting1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // RaportParceli
            // 
            this.RaportParceli.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DSPrinting_dtParcela";
            reportDataSource1.Value = this.bindingSource1;
            this.RaportParceli.LocalReport.DataSources.Add(reportDataSource1);
            this.RaportParceli.LocalReport.ReportEmbeddedResource = "welvaLix.Printing.Izvestai.Spisok.rdlc";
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
            this.RaportParceli.ShowStopButton = false;
            this.RaportParceli.Size = new System.Drawing.Size(804, 469);
            this.RaportParceli.TabIndex = 0;
            this.RaportParceli.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // frmSpisok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 469);
            this.Controls.Add(this.RaportParceli);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpisok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Список на парцели";
            this.Load += new System.EventHandler(this.frmSpisok_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPrinting1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Microsoft.Reporting.WinForms.ReportViewer RaportParceli;
        private welvaLix.Printing.DataSets.DSPrinting dsPrinting1;
        /// <summary>
        /// SetDataSource swaps only DataSource, so any dataset passed in needs a dtParcela table;
        /// the viewer exposes it as "DSPrinting_dtParcela", the name Spisok.rdlc uses.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
