namespace welvaLix.Dialogs.ChangeLicePassword
{
    partial class ucChangeLicePassword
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
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtNovaLozinka = new System.Windows.Forms.TextBox();
            this.txtPotvrdaLozinka = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(10, 12);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(160, 23);
            this.oXMultilangLabel1.STR_ID = "STR_NovaLozinka";
            this.oXMultilangLabel1.TabIndex = 2;
            this.oXMultilangLabel1.Text = "STR_NovaLozinka";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(10, 42);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(160, 23);
            this.oXMultilangLabel2.STR_ID = "STR_PotvrdaLozinka";
            this.oXMultilangLabel2.TabIndex = 3;
            this.oXMultilangLabel2.Text = "STR_PotvrdaLozinka";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNovaLozinka
            // 
            this.txtNovaLozinka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtNovaLozinka.Location = new System.Drawing.Point(175, 13);
            this.txtNovaLozinka.Name = "txtNovaLozinka";
            this.txtNovaLozinka.PasswordChar = '*';
            this.txtNovaLozinka.Size = new System.Drawing.Size(150, 21);
            this.txtNovaLozinka.TabIndex = 0;
            // 
            // txtPotvrdaLozinka
            // 
            this.txtPotvrdaLozinka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPotvrdaLozinka.Location = new System.Drawing.Point(175, 43);
            this.txtPotvrdaLozinka.Name = "txtPotvrdaLozinka";
            this.txtPotvrdaLozinka.PasswordChar = '*';
            this.txtPotvrdaLozinka.Size = new System.Drawing.Size(150, 21);
            this.txtPotvrdaLozinka.TabIndex = 1;
            // 
            // ucChangeLicePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPotvrdaLozinka);
            this.Controls.Add(this.txtNovaLozinka);
            this.Controls.Add(this.oXMultilangLabel2);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Name = "ucChangeLicePassword";
            this.Size = new System.Drawing.Size(340, 78);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private System.Windows.Forms.TextBox txtNovaLozinka;
        private System.Windows.Forms.TextBox txtPotvrdaLozinka;
    }
}
