namespace ZalmeDor.SendMail
{
    partial class FrmSendMail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSendMail));
            this.lblOd = new System.Windows.Forms.Label();
            this.txtForm = new System.Windows.Forms.TextBox();
            this.txtReciver = new System.Windows.Forms.TextBox();
            this.lblZa = new System.Windows.Forms.Label();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblNaslov = new System.Windows.Forms.Label();
            this.lblPoraka = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBoxMail = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelOpis = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.grpBoxMail.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOd
            // 
            this.lblOd.Location = new System.Drawing.Point(35, 42);
            this.lblOd.Name = "lblOd";
            this.lblOd.Size = new System.Drawing.Size(70, 13);
            this.lblOd.TabIndex = 0;
            this.lblOd.Text = "Од:";
            this.lblOd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtForm
            // 
            this.txtForm.Location = new System.Drawing.Point(110, 39);
            this.txtForm.Name = "txtForm";
            this.txtForm.Size = new System.Drawing.Size(394, 21);
            this.txtForm.TabIndex = 0;
            // 
            // txtReciver
            // 
            this.txtReciver.BackColor = System.Drawing.Color.White;
            this.txtReciver.Location = new System.Drawing.Point(110, 16);
            this.txtReciver.Name = "txtReciver";
            this.txtReciver.ReadOnly = true;
            this.txtReciver.Size = new System.Drawing.Size(394, 21);
            this.txtReciver.TabIndex = 0;
            this.txtReciver.TabStop = false;
            this.txtReciver.Text = "ZalmeDor";
            // 
            // lblZa
            // 
            this.lblZa.Location = new System.Drawing.Point(28, 19);
            this.lblZa.Name = "lblZa";
            this.lblZa.Size = new System.Drawing.Size(77, 13);
            this.lblZa.TabIndex = 2;
            this.lblZa.Text = "За:";
            this.lblZa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBody
            // 
            this.txtBody.AcceptsReturn = true;
            this.txtBody.Location = new System.Drawing.Point(110, 87);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(394, 213);
            this.txtBody.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(354, 442);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "Испрати";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(110, 62);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(394, 21);
            this.txtSubject.TabIndex = 1;
            // 
            // lblNaslov
            // 
            this.lblNaslov.Location = new System.Drawing.Point(33, 65);
            this.lblNaslov.Name = "lblNaslov";
            this.lblNaslov.Size = new System.Drawing.Size(72, 13);
            this.lblNaslov.TabIndex = 6;
            this.lblNaslov.Text = "Наслов:";
            this.lblNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoraka
            // 
            this.lblPoraka.Location = new System.Drawing.Point(35, 90);
            this.lblPoraka.Name = "lblPoraka";
            this.lblPoraka.Size = new System.Drawing.Size(70, 13);
            this.lblPoraka.TabIndex = 9;
            this.lblPoraka.Text = "Порака:";
            this.lblPoraka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(435, 442);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Излез";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpBoxMail
            // 
            this.grpBoxMail.Controls.Add(this.lblZa);
            this.grpBoxMail.Controls.Add(this.lblOd);
            this.grpBoxMail.Controls.Add(this.txtForm);
            this.grpBoxMail.Controls.Add(this.lblPoraka);
            this.grpBoxMail.Controls.Add(this.txtReciver);
            this.grpBoxMail.Controls.Add(this.txtSubject);
            this.grpBoxMail.Controls.Add(this.txtBody);
            this.grpBoxMail.Controls.Add(this.lblNaslov);
            this.grpBoxMail.Location = new System.Drawing.Point(4, 135);
            this.grpBoxMail.Name = "grpBoxMail";
            this.grpBoxMail.Size = new System.Drawing.Size(509, 304);
            this.grpBoxMail.TabIndex = 0;
            this.grpBoxMail.TabStop = false;
            this.grpBoxMail.Text = "Забелешки / коментари";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.labelOpis);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Location = new System.Drawing.Point(6, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(110, 5, 0, 0);
            this.panel1.Size = new System.Drawing.Size(504, 132);
            this.panel1.TabIndex = 12;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(255, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(248, 81);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 27;
            this.pictureBox3.TabStop = false;
            // 
            // labelOpis
            // 
            this.labelOpis.BackColor = System.Drawing.Color.Transparent;
            this.labelOpis.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelOpis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelOpis.ForeColor = System.Drawing.Color.Blue;
            this.labelOpis.Location = new System.Drawing.Point(110, 68);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Padding = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.labelOpis.Size = new System.Drawing.Size(394, 64);
            this.labelOpis.TabIndex = 1;
            this.labelOpis.Text = "Сите ваши коментари и забелешки за продуктот слободно испратете ги. Коментарот ќе" +
    " биде испратен само ако сте поврзани на интернет.";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(5, 34);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 95);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // FrmSendMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(517, 468);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpBoxMail);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(523, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(523, 500);
            this.Name = "FrmSendMail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Забелешки / коментари";
            this.grpBoxMail.ResumeLayout(false);
            this.grpBoxMail.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblOd;
        private System.Windows.Forms.TextBox txtForm;
        private System.Windows.Forms.TextBox txtReciver;
        private System.Windows.Forms.Label lblZa;
        private System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblNaslov;
        private System.Windows.Forms.Label lblPoraka;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpBoxMail;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label labelOpis;
        private System.Windows.Forms.PictureBox pictureBox4;

    }
}
