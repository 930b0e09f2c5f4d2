namespace welvaLix.Prasalnici
{
    partial class frmInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.tabKontrola = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tblOpsti = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tblPristap = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tblMislewa = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgSopstvenici = new ZalmeDor.DataBinding.oXDataGrid();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pnlSlika = new System.Windows.Forms.Panel();
            this.parcelaBox1 = new welvaLix.KatastarskiParceli.ParcelaBox();
            this.pnlKomandi = new System.Windows.Forms.Panel();
            this.btnZatvori = new ZalmeDor.Controls.oXMultilangButton();
            this.tabKontrola.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSopstvenici)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.pnlSlika.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parcelaBox1)).BeginInit();
            this.pnlKomandi.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabKontrola
            // 
            this.tabKontrola.Controls.Add(this.tabPage1);
            this.tabKontrola.Controls.Add(this.tabPage2);
            this.tabKontrola.Controls.Add(this.tabPage3);
            this.tabKontrola.Controls.Add(this.tabPage4);
            this.tabKontrola.Controls.Add(this.tabPage5);
            this.tabKontrola.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabKontrola.Location = new System.Drawing.Point(0, 0);
            this.tabKontrola.Name = "tabKontrola";
            this.tabKontrola.SelectedIndex = 0;
            this.tabKontrola.Size = new System.Drawing.Size(584, 426);
            this.tabKontrola.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.tblOpsti);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "STR_OpstiPodatoci";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tblOpsti
            // 
            this.tblOpsti.AutoSize = true;
            this.tblOpsti.ColumnCount = 2;
            this.tblOpsti.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tblOpsti.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblOpsti.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblOpsti.Name = "tblOpsti";
            this.tblOpsti.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.tblPristap);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "STR_Pristap";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tblPristap
            // 
            this.tblPristap.AutoSize = true;
            this.tblPristap.ColumnCount = 2;
            this.tblPristap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tblPristap.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPristap.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPristap.Name = "tblPristap";
            this.tblPristap.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.tblMislewa);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "STR_ObezbedeniMislewa";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tblMislewa
            // 
            this.tblMislewa.AutoSize = true;
            this.tblMislewa.ColumnCount = 2;
            this.tblMislewa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tblMislewa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMislewa.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblMislewa.Name = "tblMislewa";
            this.tblMislewa.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgSopstvenici);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "STR_Sopstvenici";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgSopstvenici
            // 
            this.dgSopstvenici.AllowUserToAddRows = false;
            this.dgSopstvenici.AllowUserToDeleteRows = false;
            this.dgSopstvenici.AllowUserToResizeRows = false;
            this.dgSopstvenici.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSopstvenici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSopstvenici.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgSopstvenici.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgSopstvenici.iEditNavigate = null;
            this.dgSopstvenici.MultiSelect = false;
            this.dgSopstvenici.Name = "dgSopstvenici";
            this.dgSopstvenici.ReadOnly = true;
            this.dgSopstvenici.RowHeadersVisible = false;
            this.dgSopstvenici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSopstvenici.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.pnlSlika);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "STR_Slika";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // pnlSlika
            // 
            this.pnlSlika.AutoScroll = true;
            this.pnlSlika.Controls.Add(this.parcelaBox1);
            this.pnlSlika.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSlika.Name = "pnlSlika";
            this.pnlSlika.TabIndex = 0;
            // 
            // parcelaBox1
            // 
            this.parcelaBox1.Location = new System.Drawing.Point(0, 0);
            this.parcelaBox1.Name = "parcelaBox1";
            this.parcelaBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.parcelaBox1.TabIndex = 0;
            this.parcelaBox1.TabStop = false;
            // 
            // pnlKomandi
            // 
            this.pnlKomandi.Controls.Add(this.btnZatvori);
            this.pnlKomandi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKomandi.Location = new System.Drawing.Point(0, 426);
            this.pnlKomandi.Name = "pnlKomandi";
            this.pnlKomandi.Size = new System.Drawing.Size(584, 35);
            this.pnlKomandi.TabIndex = 1;
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZatvori.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZatvori.Location = new System.Drawing.Point(456, 6);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(120, 23);
            this.btnZatvori.STR_ID = "STR_Zatvori";
            this.btnZatvori.TabIndex = 0;
            this.btnZatvori.Text = "STR_Zatvori";
            this.btnZatvori.UseVisualStyleBackColor = true;
            // 
            // frmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZatvori;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.tabKontrola);
            this.Controls.Add(this.pnlKomandi);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Податоци за парцелата";
            this.tabKontrola.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSopstvenici)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.pnlSlika.ResumeLayout(false);
            this.pnlSlika.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parcelaBox1)).EndInit();
            this.pnlKomandi.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabKontrola;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tblOpsti;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tblPristap;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tblMislewa;
        private System.Windows.Forms.TabPage tabPage4;
        private ZalmeDor.DataBinding.oXDataGrid dgSopstvenici;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel pnlSlika;
        private welvaLix.KatastarskiParceli.ParcelaBox parcelaBox1;
        private System.Windows.Forms.Panel pnlKomandi;
        private ZalmeDor.Controls.oXMultilangButton btnZatvori;
    }
}
