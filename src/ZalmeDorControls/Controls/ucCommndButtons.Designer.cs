namespace ZalmeDor.Controls
{
    partial class ucCommndButtons
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCommndButtons));
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblPrint = new cmdButton();
            this.lblPrintPreview = new cmdButton();
            this.lblCancel = new cmdButton();
            this.lblSave = new cmdButton();
            this.lblEdit = new cmdButton();
            this.lblDelete = new cmdButton();
            this.lblNew = new cmdButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPrint);
            this.panel1.Controls.Add(this.lblPrintPreview);
            this.panel1.Controls.Add(this.lblCancel);
            this.panel1.Controls.Add(this.lblSave);
            this.panel1.Controls.Add(this.lblEdit);
            this.panel1.Controls.Add(this.lblDelete);
            this.panel1.Controls.Add(this.lblNew);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(495, 30);
            this.panel1.TabIndex = 5;
            // 
            // lblPrint
            // 
            this.lblPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrint.ForeColor = System.Drawing.Color.Blue;
            this.lblPrint.Location = new System.Drawing.Point(425, 0);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(70, 30);
            this.lblPrint.TabIndex = 6;
            // 
            // lblPrintPreview
            // 
            this.lblPrintPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblPrintPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrintPreview.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPrintPreview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrintPreview.ForeColor = System.Drawing.Color.Blue;
            this.lblPrintPreview.Location = new System.Drawing.Point(350, 0);
            this.lblPrintPreview.Name = "lblPrintPreview";
            this.lblPrintPreview.Size = new System.Drawing.Size(75, 30);
            this.lblPrintPreview.TabIndex = 5;
            // 
            // lblCancel
            // 
            this.lblCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblCancel.BackgroundImage")));
            this.lblCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCancel.Image = ((System.Drawing.Image)(resources.GetObject("lblCancel.Image")));
            this.lblCancel.Location = new System.Drawing.Point(280, 0);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(70, 30);
            this.lblCancel.TabIndex = 4;
            this.lblCancel.MouseLeave += new System.EventHandler(this.lblNew_MouseLeave);
            this.lblCancel.MouseEnter += new System.EventHandler(this.lblNew_MouseEnter);
            // 
            // lblSave
            // 
            this.lblSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblSave.BackgroundImage")));
            this.lblSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSave.ForeColor = System.Drawing.Color.Red;
            this.lblSave.Image = ((System.Drawing.Image)(resources.GetObject("lblSave.Image")));
            this.lblSave.Location = new System.Drawing.Point(210, 0);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(70, 30);
            this.lblSave.TabIndex = 3;
            this.lblSave.MouseLeave += new System.EventHandler(this.lblNew_MouseLeave);
            this.lblSave.MouseEnter += new System.EventHandler(this.lblNew_MouseEnter);
            // 
            // lblEdit
            // 
            this.lblEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblEdit.BackgroundImage")));
            this.lblEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEdit.Image = ((System.Drawing.Image)(resources.GetObject("lblEdit.Image")));
            this.lblEdit.Location = new System.Drawing.Point(140, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(70, 30);
            this.lblEdit.TabIndex = 2;
            this.lblEdit.MouseLeave += new System.EventHandler(this.lblNew_MouseLeave);
            this.lblEdit.MouseEnter += new System.EventHandler(this.lblNew_MouseEnter);
            // 
            // lblDelete
            // 
            this.lblDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblDelete.BackgroundImage")));
            this.lblDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDelete.ForeColor = System.Drawing.Color.Red;
            this.lblDelete.Image = ((System.Drawing.Image)(resources.GetObject("lblDelete.Image")));
            this.lblDelete.Location = new System.Drawing.Point(70, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(70, 30);
            this.lblDelete.TabIndex = 1;
            this.lblDelete.MouseLeave += new System.EventHandler(this.lblNew_MouseLeave);
            this.lblDelete.MouseEnter += new System.EventHandler(this.lblNew_MouseEnter);
            // 
            // lblNew
            // 
            this.lblNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblNew.BackgroundImage")));
            this.lblNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNew.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNew.ForeColor = System.Drawing.Color.Green;
            this.lblNew.Image = ((System.Drawing.Image)(resources.GetObject("lblNew.Image")));
            this.lblNew.Location = new System.Drawing.Point(0, 0);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(70, 30);
            this.lblNew.TabIndex = 0;
            this.lblNew.MouseLeave += new System.EventHandler(this.lblNew_MouseLeave);
            this.lblNew.MouseEnter += new System.EventHandler(this.lblNew_MouseEnter);
            // 
            // ucCommndButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucCommndButtons";
            this.Size = new System.Drawing.Size(495, 30);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private cmdButton lblNew;
        private cmdButton lblEdit;
        private cmdButton lblCancel;
        private System.Windows.Forms.Panel panel1;
        private cmdButton lblSave;
        private cmdButton lblDelete;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private cmdButton lblPrintPreview;
        private cmdButton lblPrint;
    }
}
