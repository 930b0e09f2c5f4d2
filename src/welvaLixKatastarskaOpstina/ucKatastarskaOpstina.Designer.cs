namespace welvaLix.KatastarskaOpstina
{
    partial class ucKatastarskaOpstina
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

        private void InitializeComponent()
        {
            this.oXMultilangGroupControl1 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.dgKatastarskiOpstini = new ZalmeDor.DataBinding.oXDataGrid();
            this.oXMultilangGroupControl2 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucCmdBtnsKatastarskiOpstini = new ZalmeDor.Controls.ucCommndButtons();
            this.oXMultilangLabel9 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtOpis = new ZalmeDor.Controls.BindTextBox();
            this.btxtIme = new ZalmeDor.Controls.BindTextBox();
            this.btxtSifra = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKatastarskiOpstini)).BeginInit();
            this.oXMultilangGroupControl2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oXMultilangGroupControl1
            // 
            this.oXMultilangGroupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl1.Controls.Add(this.dgKatastarskiOpstini);
            this.oXMultilangGroupControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl1.Location = new System.Drawing.Point(0, 133);
            this.oXMultilangGroupControl1.Name = "oXMultilangGroupControl1";
            this.oXMultilangGroupControl1.Size = new System.Drawing.Size(890, 456);
            this.oXMultilangGroupControl1.STR_ID = "STR_KatastarskiOpstini";
            this.oXMultilangGroupControl1.STRING_ID = "STR_KatastarskiOpstini";
            this.oXMultilangGroupControl1.TabIndex = 0;
            this.oXMultilangGroupControl1.TabStop = false;
            this.oXMultilangGroupControl1.Text = "STR_KatastarskiOpstini";
            this.oXMultilangGroupControl1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl1.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl1.TitleHeight = 25;
            // 
            // dgKatastarskiOpstini
            // 
            this.dgKatastarskiOpstini.AllowUserToAddRows = false;
            this.dgKatastarskiOpstini.AllowUserToDeleteRows = false;
            this.dgKatastarskiOpstini.AllowUserToResizeRows = false;
            this.dgKatastarskiOpstini.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgKatastarskiOpstini.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgKatastarskiOpstini.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.dgKatastarskiOpstini.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKatastarskiOpstini.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgKatastarskiOpstini.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgKatastarskiOpstini.iEditNavigate = null;
            this.dgKatastarskiOpstini.Location = new System.Drawing.Point(3, 27);
            this.dgKatastarskiOpstini.MultiSelect = false;
            this.dgKatastarskiOpstini.Name = "dgKatastarskiOpstini";
            this.dgKatastarskiOpstini.ReadOnly = true;
            this.dgKatastarskiOpstini.RowHeadersVisible = false;
            this.dgKatastarskiOpstini.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgKatastarskiOpstini.ShowCellErrors = false;
            this.dgKatastarskiOpstini.ShowCellToolTips = false;
            this.dgKatastarskiOpstini.ShowEditingIcon = false;
            this.dgKatastarskiOpstini.ShowRowErrors = false;
            this.dgKatastarskiOpstini.Size = new System.Drawing.Size(884, 426);
            this.dgKatastarskiOpstini.StandardTab = true;
            this.dgKatastarskiOpstini.TabIndex = 7;
            this.dgKatastarskiOpstini.EnterKeyPressed += new System.EventHandler(this.dgKatastarskiOpstini_EnterKeyPressed);
            this.dgKatastarskiOpstini.DeleteKeyPressed += new System.EventHandler(this.dgKatastarskiOpstini_DeleteKeyPressed);
            this.dgKatastarskiOpstini.EscapeKeyPressed += new System.EventHandler(this.dgKatastarskiOpstini_EscapeKeyPressed);
            this.dgKatastarskiOpstini.InsertKeyPressed += new System.EventHandler(this.dgKatastarskiOpstini_InsertKeyPressed);
            // 
            // oXMultilangGroupControl2
            // 
            this.oXMultilangGroupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl2.Controls.Add(this.panel1);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel9);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtOpis);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtIme);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtSifra);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel2);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel1);
            this.oXMultilangGroupControl2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl2.Location = new System.Drawing.Point(0, 0);
            this.oXMultilangGroupControl2.Name = "oXMultilangGroupControl2";
            this.oXMultilangGroupControl2.Size = new System.Drawing.Size(890, 127);
            this.oXMultilangGroupControl2.STR_ID = "STR_KatastarskaOpstina";
            this.oXMultilangGroupControl2.STRING_ID = "STR_KatastarskaOpstina";
            this.oXMultilangGroupControl2.TabIndex = 1;
            this.oXMultilangGroupControl2.TabStop = false;
            this.oXMultilangGroupControl2.Text = "STR_KatastarskaOpstina";
            this.oXMultilangGroupControl2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl2.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl2.TitleHeight = 25;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucCmdBtnsKatastarskiOpstini);
            this.panel1.Location = new System.Drawing.Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(578, 30);
            this.panel1.TabIndex = 30;
            // 
            // ucCmdBtnsKatastarskiOpstini
            // 
            this.ucCmdBtnsKatastarskiOpstini.AllowCancel = true;
            this.ucCmdBtnsKatastarskiOpstini.AllowDelete = true;
            this.ucCmdBtnsKatastarskiOpstini.AllowEdit = true;
            this.ucCmdBtnsKatastarskiOpstini.AllowNew = true;
            this.ucCmdBtnsKatastarskiOpstini.AllowPrint = false;
            this.ucCmdBtnsKatastarskiOpstini.AllowPrintPreview = false;
            this.ucCmdBtnsKatastarskiOpstini.AllowSave = true;
            this.ucCmdBtnsKatastarskiOpstini.AutoSize = true;
            this.ucCmdBtnsKatastarskiOpstini.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ucCmdBtnsKatastarskiOpstini.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCmdBtnsKatastarskiOpstini.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCmdBtnsKatastarskiOpstini.Location = new System.Drawing.Point(0, 0);
            this.ucCmdBtnsKatastarskiOpstini.Name = "ucCmdBtnsKatastarskiOpstini";
            this.ucCmdBtnsKatastarskiOpstini.Size = new System.Drawing.Size(578, 30);
            this.ucCmdBtnsKatastarskiOpstini.TabIndex = 29;
            // 
            // oXMultilangLabel9
            // 
            this.oXMultilangLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.oXMultilangLabel9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel9.Location = new System.Drawing.Point(457, 63);
            this.oXMultilangLabel9.Name = "oXMultilangLabel9";
            this.oXMultilangLabel9.Size = new System.Drawing.Size(188, 23);
            this.oXMultilangLabel9.STR_ID = "STR_OpstinaOpis";
            this.oXMultilangLabel9.TabIndex = 28;
            this.oXMultilangLabel9.Text = "STR_OpstinaOpis";
            this.oXMultilangLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtOpis
            // 
            this.btxtOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btxtOpis.BackColor = System.Drawing.SystemColors.Window;
            this.btxtOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtOpis.Location = new System.Drawing.Point(651, 65);
            this.btxtOpis.Multiline = true;
            this.btxtOpis.Name = "btxtOpis";
            this.btxtOpis.ReadOnly = true;
            this.btxtOpis.RuleManager = null;
            this.btxtOpis.Size = new System.Drawing.Size(235, 55);
            this.btxtOpis.TabIndex = 2;
            this.btxtOpis.Text = "oXTextBox";
            this.btxtOpis.ValidteRule = "";
            // 
            // btxtIme
            // 
            this.btxtIme.AcceptsReturn = true;
            this.btxtIme.BackColor = System.Drawing.SystemColors.Window;
            this.btxtIme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtIme.Location = new System.Drawing.Point(197, 92);
            this.btxtIme.Name = "btxtIme";
            this.btxtIme.ReadOnly = true;
            this.btxtIme.RuleManager = null;
            this.btxtIme.Size = new System.Drawing.Size(230, 21);
            this.btxtIme.TabIndex = 1;
            this.btxtIme.Text = "oXTextBox";
            this.btxtIme.ValidteRule = "";
            // 
            // btxtSifra
            // 
            this.btxtSifra.BackColor = System.Drawing.SystemColors.Window;
            this.btxtSifra.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtSifra.Location = new System.Drawing.Point(197, 65);
            this.btxtSifra.Name = "btxtSifra";
            this.btxtSifra.ReadOnly = true;
            this.btxtSifra.RuleManager = null;
            this.btxtSifra.Size = new System.Drawing.Size(83, 21);
            this.btxtSifra.TabIndex = 0;
            this.btxtSifra.Text = "oXTextBox";
            this.btxtSifra.ValidteRule = "";
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(2, 86);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(183, 23);
            this.oXMultilangLabel2.STR_ID = "STR_OpstinaIme";
            this.oXMultilangLabel2.TabIndex = 23;
            this.oXMultilangLabel2.Text = "STR_OpstinaIme";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(2, 63);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(183, 23);
            this.oXMultilangLabel1.STR_ID = "STR_OpstinaID";
            this.oXMultilangLabel1.TabIndex = 22;
            this.oXMultilangLabel1.Text = "STR_OpstinaID";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ucKatastarskaOpstina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oXMultilangGroupControl2);
            this.Controls.Add(this.oXMultilangGroupControl1);
            this.Name = "ucKatastarskaOpstina";
            this.Size = new System.Drawing.Size(890, 589);
            this.oXMultilangGroupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgKatastarskiOpstini)).EndInit();
            this.oXMultilangGroupControl2.ResumeLayout(false);
            this.oXMultilangGroupControl2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl1;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl2;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel9;
        private ZalmeDor.Controls.BindTextBox btxtOpis;
        private ZalmeDor.Controls.BindTextBox btxtIme;
        private ZalmeDor.Controls.BindTextBox btxtSifra;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.DataBinding.oXDataGrid dgKatastarskiOpstini;
        private ZalmeDor.Controls.ucCommndButtons ucCmdBtnsKatastarskiOpstini;
        private System.Windows.Forms.Panel panel1;
    }
}
