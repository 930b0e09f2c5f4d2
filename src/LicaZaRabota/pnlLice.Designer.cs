namespace LicaZaRabota
{
    partial class pnlLice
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
            this.dgLica = new ZalmeDor.DataBinding.oXDataGrid();
            this.oXMultilangGroupControl2 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucCmdBtnsLica = new ZalmeDor.Controls.ucCommndButtons();
            this.btxtLice = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtLiceIme = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtJazik = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtAktivno = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtPassword = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bntxtOperator = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel6 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bntxtOperatorskoMesto = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel7 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bntxtSifraFiskalen = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel8 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLica)).BeginInit();
            this.oXMultilangGroupControl2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oXMultilangGroupControl1
            // 
            this.oXMultilangGroupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl1.Controls.Add(this.dgLica);
            this.oXMultilangGroupControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl1.Location = new System.Drawing.Point(0, 156);
            this.oXMultilangGroupControl1.Name = "oXMultilangGroupControl1";
            this.oXMultilangGroupControl1.Size = new System.Drawing.Size(890, 433);
            this.oXMultilangGroupControl1.STR_ID = "STR_LicaZaRabota";
            this.oXMultilangGroupControl1.STRING_ID = "STR_LicaZaRabota";
            this.oXMultilangGroupControl1.TabIndex = 0;
            this.oXMultilangGroupControl1.TabStop = false;
            this.oXMultilangGroupControl1.Text = "STR_LicaZaRabota";
            this.oXMultilangGroupControl1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl1.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl1.TitleHeight = 25;
            // 
            // dgLica
            // 
            this.dgLica.AllowUserToAddRows = false;
            this.dgLica.AllowUserToDeleteRows = false;
            this.dgLica.AllowUserToResizeRows = false;
            this.dgLica.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgLica.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgLica.BindCollumnAttributeType = typeof(welvaLix.Data.LiceCollumnAtrribute);
            this.dgLica.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLica.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgLica.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgLica.iEditNavigate = null;
            this.dgLica.Location = new System.Drawing.Point(3, 27);
            this.dgLica.MultiSelect = false;
            this.dgLica.Name = "dgLica";
            this.dgLica.ReadOnly = true;
            this.dgLica.RowHeadersVisible = false;
            this.dgLica.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLica.ShowCellErrors = false;
            this.dgLica.ShowCellToolTips = false;
            this.dgLica.ShowEditingIcon = false;
            this.dgLica.ShowRowErrors = false;
            this.dgLica.Size = new System.Drawing.Size(884, 403);
            this.dgLica.StandardTab = true;
            this.dgLica.TabIndex = 9;
            this.dgLica.EnterKeyPressed += new System.EventHandler(this.dgLica_EnterKeyPressed);
            this.dgLica.DeleteKeyPressed += new System.EventHandler(this.dgLica_DeleteKeyPressed);
            this.dgLica.EscapeKeyPressed += new System.EventHandler(this.dgLica_EscapeKeyPressed);
            this.dgLica.InsertKeyPressed += new System.EventHandler(this.dgLica_InsertKeyPressed);
            // 
            // oXMultilangGroupControl2
            // 
            this.oXMultilangGroupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl2.Controls.Add(this.panel1);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtLice);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel1);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtLiceIme);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel2);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtJazik);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel3);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtAktivno);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel4);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtPassword);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel5);
            this.oXMultilangGroupControl2.Controls.Add(this.bntxtOperator);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel6);
            this.oXMultilangGroupControl2.Controls.Add(this.bntxtOperatorskoMesto);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel7);
            this.oXMultilangGroupControl2.Controls.Add(this.bntxtSifraFiskalen);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel8);
            this.oXMultilangGroupControl2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl2.Location = new System.Drawing.Point(0, 0);
            this.oXMultilangGroupControl2.Name = "oXMultilangGroupControl2";
            this.oXMultilangGroupControl2.Size = new System.Drawing.Size(890, 150);
            this.oXMultilangGroupControl2.STR_ID = "STR_Lice";
            this.oXMultilangGroupControl2.STRING_ID = "STR_Lice";
            this.oXMultilangGroupControl2.TabIndex = 1;
            this.oXMultilangGroupControl2.TabStop = false;
            this.oXMultilangGroupControl2.Text = "STR_Lice";
            this.oXMultilangGroupControl2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl2.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl2.TitleHeight = 25;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucCmdBtnsLica);
            this.panel1.Location = new System.Drawing.Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(578, 30);
            this.panel1.TabIndex = 30;
            // 
            // ucCmdBtnsLica
            // 
            this.ucCmdBtnsLica.AllowCancel = true;
            this.ucCmdBtnsLica.AllowDelete = true;
            this.ucCmdBtnsLica.AllowEdit = true;
            this.ucCmdBtnsLica.AllowNew = true;
            this.ucCmdBtnsLica.AllowPrint = false;
            this.ucCmdBtnsLica.AllowPrintPreview = false;
            this.ucCmdBtnsLica.AllowSave = true;
            this.ucCmdBtnsLica.AutoSize = true;
            this.ucCmdBtnsLica.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ucCmdBtnsLica.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCmdBtnsLica.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCmdBtnsLica.Location = new System.Drawing.Point(0, 0);
            this.ucCmdBtnsLica.Name = "ucCmdBtnsLica";
            this.ucCmdBtnsLica.Size = new System.Drawing.Size(578, 30);
            this.ucCmdBtnsLica.TabIndex = 29;
            // 
            // btxtLice
            // 
            this.btxtLice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtLice.Location = new System.Drawing.Point(105, 65);
            this.btxtLice.Name = "btxtLice";
            this.btxtLice.ReadOnly = true;
            this.btxtLice.Size = new System.Drawing.Size(150, 21);
            this.btxtLice.TabIndex = 0;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(2, 63);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(100, 23);
            this.oXMultilangLabel1.STR_ID = "STR_Lice";
            this.oXMultilangLabel1.TabIndex = 20;
            this.oXMultilangLabel1.Text = "STR_Lice";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtLiceIme
            // 
            this.btxtLiceIme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtLiceIme.Location = new System.Drawing.Point(105, 92);
            this.btxtLiceIme.Name = "btxtLiceIme";
            this.btxtLiceIme.ReadOnly = true;
            this.btxtLiceIme.Size = new System.Drawing.Size(150, 21);
            this.btxtLiceIme.TabIndex = 1;
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(2, 90);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(100, 23);
            this.oXMultilangLabel2.STR_ID = "STR_LiceIme";
            this.oXMultilangLabel2.TabIndex = 21;
            this.oXMultilangLabel2.Text = "STR_LiceIme";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtJazik
            // 
            this.btxtJazik.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtJazik.Location = new System.Drawing.Point(105, 119);
            this.btxtJazik.Name = "btxtJazik";
            this.btxtJazik.ReadOnly = true;
            this.btxtJazik.Size = new System.Drawing.Size(50, 21);
            this.btxtJazik.TabIndex = 2;
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(2, 117);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(100, 23);
            this.oXMultilangLabel3.STR_ID = "STR_Jazik";
            this.oXMultilangLabel3.TabIndex = 22;
            this.oXMultilangLabel3.Text = "STR_Jazik";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtAktivno
            // 
            this.btxtAktivno.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtAktivno.Location = new System.Drawing.Point(370, 65);
            this.btxtAktivno.Name = "btxtAktivno";
            this.btxtAktivno.ReadOnly = true;
            this.btxtAktivno.Size = new System.Drawing.Size(30, 21);
            this.btxtAktivno.TabIndex = 3;
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(265, 63);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(100, 23);
            this.oXMultilangLabel4.STR_ID = "STR_Aktivno";
            this.oXMultilangLabel4.TabIndex = 23;
            this.oXMultilangLabel4.Text = "STR_Aktivno";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtPassword
            // 
            this.btxtPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPassword.Location = new System.Drawing.Point(370, 92);
            this.btxtPassword.Name = "btxtPassword";
            this.btxtPassword.PasswordChar = '*';
            this.btxtPassword.ReadOnly = true;
            this.btxtPassword.Size = new System.Drawing.Size(120, 21);
            this.btxtPassword.TabIndex = 4;
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(265, 90);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(100, 23);
            this.oXMultilangLabel5.STR_ID = "STR_Password";
            this.oXMultilangLabel5.TabIndex = 24;
            this.oXMultilangLabel5.Text = "STR_Password";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bntxtOperator
            // 
            this.bntxtOperator.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bntxtOperator.Location = new System.Drawing.Point(675, 65);
            this.bntxtOperator.Name = "bntxtOperator";
            this.bntxtOperator.NumericScaleOnFocus = 0;
            this.bntxtOperator.NumericScaleOnLostFocus = 0;
            this.bntxtOperator.ReadOnly = true;
            this.bntxtOperator.Size = new System.Drawing.Size(60, 21);
            this.bntxtOperator.TabIndex = 5;
            // 
            // oXMultilangLabel6
            // 
            this.oXMultilangLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel6.Location = new System.Drawing.Point(500, 63);
            this.oXMultilangLabel6.Name = "oXMultilangLabel6";
            this.oXMultilangLabel6.Size = new System.Drawing.Size(170, 23);
            this.oXMultilangLabel6.STR_ID = "STR_Operator";
            this.oXMultilangLabel6.TabIndex = 25;
            this.oXMultilangLabel6.Text = "STR_Operator";
            this.oXMultilangLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bntxtOperatorskoMesto
            // 
            this.bntxtOperatorskoMesto.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bntxtOperatorskoMesto.Location = new System.Drawing.Point(675, 92);
            this.bntxtOperatorskoMesto.Name = "bntxtOperatorskoMesto";
            this.bntxtOperatorskoMesto.NumericScaleOnFocus = 0;
            this.bntxtOperatorskoMesto.NumericScaleOnLostFocus = 0;
            this.bntxtOperatorskoMesto.ReadOnly = true;
            this.bntxtOperatorskoMesto.Size = new System.Drawing.Size(60, 21);
            this.bntxtOperatorskoMesto.TabIndex = 6;
            // 
            // oXMultilangLabel7
            // 
            this.oXMultilangLabel7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel7.Location = new System.Drawing.Point(500, 90);
            this.oXMultilangLabel7.Name = "oXMultilangLabel7";
            this.oXMultilangLabel7.Size = new System.Drawing.Size(170, 23);
            this.oXMultilangLabel7.STR_ID = "STR_OperatorskoMesto";
            this.oXMultilangLabel7.TabIndex = 26;
            this.oXMultilangLabel7.Text = "STR_OperatorskoMesto";
            this.oXMultilangLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bntxtSifraFiskalen
            // 
            this.bntxtSifraFiskalen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bntxtSifraFiskalen.Location = new System.Drawing.Point(675, 119);
            this.bntxtSifraFiskalen.Name = "bntxtSifraFiskalen";
            this.bntxtSifraFiskalen.NumericScaleOnFocus = 0;
            this.bntxtSifraFiskalen.NumericScaleOnLostFocus = 0;
            this.bntxtSifraFiskalen.ReadOnly = true;
            this.bntxtSifraFiskalen.Size = new System.Drawing.Size(60, 21);
            this.bntxtSifraFiskalen.TabIndex = 7;
            // 
            // oXMultilangLabel8
            // 
            this.oXMultilangLabel8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel8.Location = new System.Drawing.Point(500, 117);
            this.oXMultilangLabel8.Name = "oXMultilangLabel8";
            this.oXMultilangLabel8.Size = new System.Drawing.Size(170, 23);
            this.oXMultilangLabel8.STR_ID = "STR_SifraFiskalen";
            this.oXMultilangLabel8.TabIndex = 27;
            this.oXMultilangLabel8.Text = "STR_SifraFiskalen";
            this.oXMultilangLabel8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlLice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oXMultilangGroupControl2);
            this.Controls.Add(this.oXMultilangGroupControl1);
            this.Name = "pnlLice";
            this.Size = new System.Drawing.Size(890, 589);
            this.oXMultilangGroupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgLica)).EndInit();
            this.oXMultilangGroupControl2.ResumeLayout(false);
            this.oXMultilangGroupControl2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl1;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl2;
        private ZalmeDor.DataBinding.oXDataGrid dgLica;
        private ZalmeDor.Controls.ucCommndButtons ucCmdBtnsLica;
        private System.Windows.Forms.Panel panel1;
        private ZalmeDor.Controls.BindTextBox btxtLice;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.BindTextBox btxtLiceIme;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.BindTextBox btxtJazik;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel3;
        private ZalmeDor.Controls.BindTextBox btxtAktivno;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel4;
        private ZalmeDor.Controls.BindTextBox btxtPassword;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel5;
        private ZalmeDor.Controls.BindNumericTextBox bntxtOperator;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel6;
        private ZalmeDor.Controls.BindNumericTextBox bntxtOperatorskoMesto;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel7;
        private ZalmeDor.Controls.BindNumericTextBox bntxtSifraFiskalen;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel8;
    }
}
