namespace welvaLix.Prasalnici
{
    partial class ucPrasalnici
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.oXMultilangGroupControl2 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.dgParceli = new ZalmeDor.DataBinding.oXDataGrid();
            this.oXMultilangGroupControl1 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.pfcNivoPlanirawe = new ZalmeDor.Controls.PopupFormControler();
            this.btxtNivoPlanirawe = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel12 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtImotenList = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel11 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtKatastarskaOpstina = new ZalmeDor.Controls.BindTextBox();
            this.pfcKatastarskaOpstina = new ZalmeDor.Controls.PopupFormControler();
            this.oXMultilangLabel10 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel9 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbSeKoristi = new ZalmeDor.Controls.BindEnumComboBox();
            this.btxtDoPovrsina = new ZalmeDor.Controls.BindNumericTextBox();
            this.btxtOdPovrsina = new ZalmeDor.Controls.BindNumericTextBox();
            this.btxtParcelaBroj = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel25 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbTelefon = new ZalmeDor.Controls.BindEnumComboBox();
            this.oXMultilangLabel27 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbStruja = new ZalmeDor.Controls.BindEnumComboBox();
            this.oXMultilangLabel29 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbKanalizacija = new ZalmeDor.Controls.BindEnumComboBox();
            this.oXMultilangLabel31 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmcVodovod = new ZalmeDor.Controls.BindEnumComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btxtPristapenPatDalecina = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel8 = new ZalmeDor.Controls.oXMultilangLabel();
            this.pfcPatista = new ZalmeDor.Controls.PopupFormControler();
            this.btxtKatPat = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel18 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel7 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbPristapenPat = new ZalmeDor.Controls.BindEnumComboBox();
            this.btxtZona = new ZalmeDor.Controls.BindTextBox();
            this.pfcKlasaKatastarska = new ZalmeDor.Controls.PopupFormControler();
            this.pfcOpfatUrbanizam = new ZalmeDor.Controls.PopupFormControler();
            this.btxtKlasaOpfat = new ZalmeDor.Controls.BindTextBox();
            this.btxtKatKlasa = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel6 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.pfcZona = new ZalmeDor.Controls.PopupFormControler();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btnPregledParcela = new ZalmeDor.Controls.oXMultilangButton();
            this.btnPecatiSpisok = new ZalmeDor.Controls.oXMultilangButton();
            this.btnPecatiSelektirano = new ZalmeDor.Controls.oXMultilangButton();
            this.btnBaraj = new ZalmeDor.Controls.oXMultilangButton();
            this.oXMultilangGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgParceli)).BeginInit();
            this.oXMultilangGroupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oXMultilangGroupControl2
            // 
            this.oXMultilangGroupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl2.Controls.Add(this.dgParceli);
            this.oXMultilangGroupControl2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl2.Location = new System.Drawing.Point(0, 293);
            this.oXMultilangGroupControl2.Name = "oXMultilangGroupControl2";
            this.oXMultilangGroupControl2.Size = new System.Drawing.Size(864, 246);
            this.oXMultilangGroupControl2.STR_ID = "STR_Stavki";
            this.oXMultilangGroupControl2.STRING_ID = "STR_Stavki";
            this.oXMultilangGroupControl2.TabIndex = 5;
            this.oXMultilangGroupControl2.TabStop = false;
            this.oXMultilangGroupControl2.Text = "STR_Stavki";
            this.oXMultilangGroupControl2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl2.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl2.TitleHeight = 25;
            // 
            // dgParceli
            // 
            this.dgParceli.AllowUserToAddRows = false;
            this.dgParceli.AllowUserToDeleteRows = false;
            this.dgParceli.AllowUserToResizeRows = false;
            this.dgParceli.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgParceli.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgParceli.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.dgParceli.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgParceli.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgParceli.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgParceli.iEditNavigate = null;
            this.dgParceli.Location = new System.Drawing.Point(4, 28);
            this.dgParceli.MultiSelect = false;
            this.dgParceli.Name = "dgParceli";
            this.dgParceli.ReadOnly = true;
            this.dgParceli.RowHeadersVisible = false;
            this.dgParceli.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgParceli.ShowCellErrors = false;
            this.dgParceli.ShowCellToolTips = false;
            this.dgParceli.ShowEditingIcon = false;
            this.dgParceli.ShowRowErrors = false;
            this.dgParceli.Size = new System.Drawing.Size(857, 215);
            this.dgParceli.StandardTab = true;
            this.dgParceli.TabIndex = 0;
            this.dgParceli.DoubleClick += new System.EventHandler(this.dgParceli_DoubleClick);
            // 
            // oXMultilangGroupControl1
            // 
            this.oXMultilangGroupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl1.Controls.Add(this.pfcNivoPlanirawe);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtNivoPlanirawe);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel12);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtImotenList);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel11);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtKatastarskaOpstina);
            this.oXMultilangGroupControl1.Controls.Add(this.pfcKatastarskaOpstina);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel10);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel9);
            this.oXMultilangGroupControl1.Controls.Add(this.bcmbSeKoristi);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtDoPovrsina);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtOdPovrsina);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtParcelaBroj);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel25);
            this.oXMultilangGroupControl1.Controls.Add(this.bcmbTelefon);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel27);
            this.oXMultilangGroupControl1.Controls.Add(this.bcmbStruja);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel29);
            this.oXMultilangGroupControl1.Controls.Add(this.bcmbKanalizacija);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel31);
            this.oXMultilangGroupControl1.Controls.Add(this.bcmcVodovod);
            this.oXMultilangGroupControl1.Controls.Add(this.label1);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtPristapenPatDalecina);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel8);
            this.oXMultilangGroupControl1.Controls.Add(this.pfcPatista);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtKatPat);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel18);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel7);
            this.oXMultilangGroupControl1.Controls.Add(this.bcmbPristapenPat);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtZona);
            this.oXMultilangGroupControl1.Controls.Add(this.pfcKlasaKatastarska);
            this.oXMultilangGroupControl1.Controls.Add(this.pfcOpfatUrbanizam);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtKlasaOpfat);
            this.oXMultilangGroupControl1.Controls.Add(this.btxtKatKlasa);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel6);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel5);
            this.oXMultilangGroupControl1.Controls.Add(this.pfcZona);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel4);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel3);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel2);
            this.oXMultilangGroupControl1.Controls.Add(this.oXMultilangLabel1);
            this.oXMultilangGroupControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl1.Location = new System.Drawing.Point(0, 0);
            this.oXMultilangGroupControl1.Name = "oXMultilangGroupControl1";
            this.oXMultilangGroupControl1.Size = new System.Drawing.Size(864, 258);
            this.oXMultilangGroupControl1.STR_ID = "STR_Prasalnik";
            this.oXMultilangGroupControl1.STRING_ID = "STR_Prasalnik";
            this.oXMultilangGroupControl1.TabIndex = 0;
            this.oXMultilangGroupControl1.TabStop = false;
            this.oXMultilangGroupControl1.Text = "STR_Prasalnik";
            this.oXMultilangGroupControl1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl1.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl1.TitleHeight = 25;
            // 
            // pfcNivoPlanirawe
            // 
            this.pfcNivoPlanirawe.ImageIndex = 0;
            this.pfcNivoPlanirawe.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcNivoPlanirawe.Location = new System.Drawing.Point(382, 235);
            this.pfcNivoPlanirawe.Name = "pfcNivoPlanirawe";
            this.pfcNivoPlanirawe.PopupForm = null;
            this.pfcNivoPlanirawe.ShowDefaultMenuItems = true;
            this.pfcNivoPlanirawe.Size = new System.Drawing.Size(31, 21);
            this.pfcNivoPlanirawe.STR_Search_ALL = "STR_Search_all";
            this.pfcNivoPlanirawe.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcNivoPlanirawe.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcNivoPlanirawe.SuspendShortCuts = false;
            this.pfcNivoPlanirawe.TabIndex = 96;
            this.pfcNivoPlanirawe.TabStop = false;
            // 
            // btxtNivoPlanirawe
            // 
            this.btxtNivoPlanirawe.AcceptsReturn = true;
            this.btxtNivoPlanirawe.BackColor = System.Drawing.SystemColors.Window;
            this.btxtNivoPlanirawe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtNivoPlanirawe.Location = new System.Drawing.Point(256, 235);
            this.btxtNivoPlanirawe.Name = "btxtNivoPlanirawe";
            this.btxtNivoPlanirawe.ReadOnly = true;
            this.btxtNivoPlanirawe.RuleManager = null;
            this.btxtNivoPlanirawe.Size = new System.Drawing.Size(120, 21);
            this.btxtNivoPlanirawe.TabIndex = 10;
            this.btxtNivoPlanirawe.Text = "oXTextBox";
            this.btxtNivoPlanirawe.ValidteRule = "";
            this.btxtNivoPlanirawe.TextChanged += new System.EventHandler(this.btxtNivoPlanirawe_TextChanged);
            // 
            // oXMultilangLabel12
            // 
            this.oXMultilangLabel12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel12.Location = new System.Drawing.Point(14, 228);
            this.oXMultilangLabel12.Name = "oXMultilangLabel12";
            this.oXMultilangLabel12.Size = new System.Drawing.Size(241, 23);
            this.oXMultilangLabel12.STR_ID = "STR_NivoUrbIme";
            this.oXMultilangLabel12.TabIndex = 94;
            this.oXMultilangLabel12.Text = "STR_NivoUrbIme";
            this.oXMultilangLabel12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtImotenList
            // 
            this.btxtImotenList.BackColor = System.Drawing.SystemColors.Window;
            this.btxtImotenList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtImotenList.Location = new System.Drawing.Point(256, 58);
            this.btxtImotenList.Name = "btxtImotenList";
            this.btxtImotenList.ReadOnly = true;
            this.btxtImotenList.RuleManager = null;
            this.btxtImotenList.Size = new System.Drawing.Size(120, 21);
            this.btxtImotenList.TabIndex = 3;
            this.btxtImotenList.Text = "oXTextBox";
            this.btxtImotenList.ValidteRule = "";
            this.btxtImotenList.TextChanged += new System.EventHandler(this.btxtImotenList_TextChanged);
            // 
            // oXMultilangLabel11
            // 
            this.oXMultilangLabel11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel11.Location = new System.Drawing.Point(11, 54);
            this.oXMultilangLabel11.Name = "oXMultilangLabel11";
            this.oXMultilangLabel11.Size = new System.Drawing.Size(244, 21);
            this.oXMultilangLabel11.STR_ID = "STR_ImotenList";
            this.oXMultilangLabel11.TabIndex = 93;
            this.oXMultilangLabel11.Text = "STR_ImotenList";
            this.oXMultilangLabel11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtKatastarskaOpstina
            // 
            this.btxtKatastarskaOpstina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKatastarskaOpstina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKatastarskaOpstina.Location = new System.Drawing.Point(256, 33);
            this.btxtKatastarskaOpstina.Name = "btxtKatastarskaOpstina";
            this.btxtKatastarskaOpstina.ReadOnly = true;
            this.btxtKatastarskaOpstina.RuleManager = null;
            this.btxtKatastarskaOpstina.Size = new System.Drawing.Size(120, 21);
            this.btxtKatastarskaOpstina.TabIndex = 2;
            this.btxtKatastarskaOpstina.Text = "oXTextBox";
            this.btxtKatastarskaOpstina.ValidteRule = "";
            this.btxtKatastarskaOpstina.TextChanged += new System.EventHandler(this.btxtKatastarskaOpstina_TextChanged);
            // 
            // pfcKatastarskaOpstina
            // 
            this.pfcKatastarskaOpstina.ImageIndex = 0;
            this.pfcKatastarskaOpstina.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcKatastarskaOpstina.Location = new System.Drawing.Point(382, 33);
            this.pfcKatastarskaOpstina.Name = "pfcKatastarskaOpstina";
            this.pfcKatastarskaOpstina.PopupForm = null;
            this.pfcKatastarskaOpstina.ShowDefaultMenuItems = true;
            this.pfcKatastarskaOpstina.Size = new System.Drawing.Size(31, 21);
            this.pfcKatastarskaOpstina.STR_Search_ALL = "STR_Search_all";
            this.pfcKatastarskaOpstina.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcKatastarskaOpstina.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcKatastarskaOpstina.SuspendShortCuts = false;
            this.pfcKatastarskaOpstina.TabIndex = 91;
            this.pfcKatastarskaOpstina.TabStop = false;
            // 
            // oXMultilangLabel10
            // 
            this.oXMultilangLabel10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel10.Location = new System.Drawing.Point(11, 29);
            this.oXMultilangLabel10.Name = "oXMultilangLabel10";
            this.oXMultilangLabel10.Size = new System.Drawing.Size(244, 21);
            this.oXMultilangLabel10.STR_ID = "STR_KatastarskaOpstina";
            this.oXMultilangLabel10.TabIndex = 90;
            this.oXMultilangLabel10.Text = "STR_KatastarskaOpstina";
            this.oXMultilangLabel10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel9
            // 
            this.oXMultilangLabel9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel9.Location = new System.Drawing.Point(416, 104);
            this.oXMultilangLabel9.Name = "oXMultilangLabel9";
            this.oXMultilangLabel9.Size = new System.Drawing.Size(230, 21);
            this.oXMultilangLabel9.STR_ID = "STR_SeKoristi";
            this.oXMultilangLabel9.TabIndex = 88;
            this.oXMultilangLabel9.Text = "STR_SeKoristi";
            this.oXMultilangLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbSeKoristi
            // 
            this.bcmbSeKoristi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbSeKoristi.EnummerationType = null;
            this.bcmbSeKoristi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbSeKoristi.FormattingEnabled = true;
            this.bcmbSeKoristi.Location = new System.Drawing.Point(652, 108);
            this.bcmbSeKoristi.Name = "bcmbSeKoristi";
            this.bcmbSeKoristi.SelectedEnumValue = null;
            this.bcmbSeKoristi.Size = new System.Drawing.Size(103, 21);
            this.bcmbSeKoristi.TabIndex = 14;
            // 
            // btxtDoPovrsina
            // 
            this.btxtDoPovrsina.AllowNegative = true;
            this.btxtDoPovrsina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtDoPovrsina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtDoPovrsina.Location = new System.Drawing.Point(256, 133);
            this.btxtDoPovrsina.Name = "btxtDoPovrsina";
            this.btxtDoPovrsina.NumericPrecision = 12;
            this.btxtDoPovrsina.NumericScaleOnFocus = 2;
            this.btxtDoPovrsina.NumericScaleOnLostFocus = 2;
            this.btxtDoPovrsina.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.btxtDoPovrsina.ReadOnly = true;
            this.btxtDoPovrsina.RuleManager = null;
            this.btxtDoPovrsina.Size = new System.Drawing.Size(120, 21);
            this.btxtDoPovrsina.TabIndex = 6;
            this.btxtDoPovrsina.Text = "0.00";
            this.btxtDoPovrsina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtDoPovrsina.ValidteRule = "";
            this.btxtDoPovrsina.ZeroIsValid = true;
            // 
            // btxtOdPovrsina
            // 
            this.btxtOdPovrsina.AllowNegative = true;
            this.btxtOdPovrsina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtOdPovrsina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtOdPovrsina.Location = new System.Drawing.Point(256, 108);
            this.btxtOdPovrsina.Name = "btxtOdPovrsina";
            this.btxtOdPovrsina.NumericPrecision = 12;
            this.btxtOdPovrsina.NumericScaleOnFocus = 2;
            this.btxtOdPovrsina.NumericScaleOnLostFocus = 2;
            this.btxtOdPovrsina.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.btxtOdPovrsina.ReadOnly = true;
            this.btxtOdPovrsina.RuleManager = null;
            this.btxtOdPovrsina.Size = new System.Drawing.Size(120, 21);
            this.btxtOdPovrsina.TabIndex = 5;
            this.btxtOdPovrsina.Text = "0.00";
            this.btxtOdPovrsina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtOdPovrsina.ValidteRule = "";
            this.btxtOdPovrsina.ZeroIsValid = true;
            // 
            // btxtParcelaBroj
            // 
            this.btxtParcelaBroj.BackColor = System.Drawing.SystemColors.Window;
            this.btxtParcelaBroj.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtParcelaBroj.Location = new System.Drawing.Point(256, 83);
            this.btxtParcelaBroj.Name = "btxtParcelaBroj";
            this.btxtParcelaBroj.ReadOnly = true;
            this.btxtParcelaBroj.RuleManager = null;
            this.btxtParcelaBroj.Size = new System.Drawing.Size(120, 21);
            this.btxtParcelaBroj.TabIndex = 4;
            this.btxtParcelaBroj.Text = "oXTextBox";
            this.btxtParcelaBroj.ValidteRule = "";
            // 
            // oXMultilangLabel25
            // 
            this.oXMultilangLabel25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel25.Location = new System.Drawing.Point(416, 206);
            this.oXMultilangLabel25.Name = "oXMultilangLabel25";
            this.oXMultilangLabel25.Size = new System.Drawing.Size(230, 21);
            this.oXMultilangLabel25.STR_ID = "STR_Telefon";
            this.oXMultilangLabel25.TabIndex = 84;
            this.oXMultilangLabel25.Text = "STR_Telefon";
            this.oXMultilangLabel25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbTelefon
            // 
            this.bcmbTelefon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbTelefon.EnummerationType = null;
            this.bcmbTelefon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbTelefon.FormattingEnabled = true;
            this.bcmbTelefon.Location = new System.Drawing.Point(652, 208);
            this.bcmbTelefon.Name = "bcmbTelefon";
            this.bcmbTelefon.SelectedEnumValue = null;
            this.bcmbTelefon.Size = new System.Drawing.Size(103, 21);
            this.bcmbTelefon.TabIndex = 18;
            // 
            // oXMultilangLabel27
            // 
            this.oXMultilangLabel27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel27.Location = new System.Drawing.Point(416, 181);
            this.oXMultilangLabel27.Name = "oXMultilangLabel27";
            this.oXMultilangLabel27.Size = new System.Drawing.Size(230, 21);
            this.oXMultilangLabel27.STR_ID = "STR_ElEnergija";
            this.oXMultilangLabel27.TabIndex = 83;
            this.oXMultilangLabel27.Text = "STR_ElEnergija";
            this.oXMultilangLabel27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbStruja
            // 
            this.bcmbStruja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbStruja.EnummerationType = null;
            this.bcmbStruja.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbStruja.FormattingEnabled = true;
            this.bcmbStruja.Location = new System.Drawing.Point(652, 183);
            this.bcmbStruja.Name = "bcmbStruja";
            this.bcmbStruja.SelectedEnumValue = null;
            this.bcmbStruja.Size = new System.Drawing.Size(103, 21);
            this.bcmbStruja.TabIndex = 17;
            // 
            // oXMultilangLabel29
            // 
            this.oXMultilangLabel29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel29.Location = new System.Drawing.Point(416, 155);
            this.oXMultilangLabel29.Name = "oXMultilangLabel29";
            this.oXMultilangLabel29.Size = new System.Drawing.Size(230, 21);
            this.oXMultilangLabel29.STR_ID = "STR_Kanalizacija";
            this.oXMultilangLabel29.TabIndex = 82;
            this.oXMultilangLabel29.Text = "STR_Kanalizacija";
            this.oXMultilangLabel29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbKanalizacija
            // 
            this.bcmbKanalizacija.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbKanalizacija.EnummerationType = null;
            this.bcmbKanalizacija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbKanalizacija.FormattingEnabled = true;
            this.bcmbKanalizacija.Location = new System.Drawing.Point(652, 158);
            this.bcmbKanalizacija.Name = "bcmbKanalizacija";
            this.bcmbKanalizacija.SelectedEnumValue = null;
            this.bcmbKanalizacija.Size = new System.Drawing.Size(103, 21);
            this.bcmbKanalizacija.TabIndex = 16;
            // 
            // oXMultilangLabel31
            // 
            this.oXMultilangLabel31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel31.Location = new System.Drawing.Point(416, 128);
            this.oXMultilangLabel31.Name = "oXMultilangLabel31";
            this.oXMultilangLabel31.Size = new System.Drawing.Size(230, 21);
            this.oXMultilangLabel31.STR_ID = "STR_Vodovod";
            this.oXMultilangLabel31.TabIndex = 81;
            this.oXMultilangLabel31.Text = "STR_Vodovod";
            this.oXMultilangLabel31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmcVodovod
            // 
            this.bcmcVodovod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmcVodovod.EnummerationType = null;
            this.bcmcVodovod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmcVodovod.FormattingEnabled = true;
            this.bcmcVodovod.Location = new System.Drawing.Point(652, 133);
            this.bcmcVodovod.Name = "bcmcVodovod";
            this.bcmcVodovod.SelectedEnumValue = null;
            this.bcmcVodovod.Size = new System.Drawing.Size(103, 21);
            this.bcmcVodovod.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(736, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "m";
            // 
            // btxtPristapenPatDalecina
            // 
            this.btxtPristapenPatDalecina.AllowNegative = true;
            this.btxtPristapenPatDalecina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPristapenPatDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPristapenPatDalecina.Location = new System.Drawing.Point(652, 83);
            this.btxtPristapenPatDalecina.Name = "btxtPristapenPatDalecina";
            this.btxtPristapenPatDalecina.NumericPrecision = 12;
            this.btxtPristapenPatDalecina.NumericScaleOnFocus = 2;
            this.btxtPristapenPatDalecina.NumericScaleOnLostFocus = 2;
            this.btxtPristapenPatDalecina.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.btxtPristapenPatDalecina.ReadOnly = true;
            this.btxtPristapenPatDalecina.RuleManager = null;
            this.btxtPristapenPatDalecina.Size = new System.Drawing.Size(78, 21);
            this.btxtPristapenPatDalecina.TabIndex = 13;
            this.btxtPristapenPatDalecina.Text = "0.00";
            this.btxtPristapenPatDalecina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtPristapenPatDalecina.ValidteRule = "";
            this.btxtPristapenPatDalecina.ZeroIsValid = true;
            // 
            // oXMultilangLabel8
            // 
            this.oXMultilangLabel8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel8.Location = new System.Drawing.Point(416, 79);
            this.oXMultilangLabel8.Name = "oXMultilangLabel8";
            this.oXMultilangLabel8.Size = new System.Drawing.Size(230, 21);
            this.oXMultilangLabel8.STR_ID = "STR_PrisPatDalecina";
            this.oXMultilangLabel8.TabIndex = 75;
            this.oXMultilangLabel8.Text = "STR_PrisPatDalecina";
            this.oXMultilangLabel8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pfcPatista
            // 
            this.pfcPatista.ImageIndex = 0;
            this.pfcPatista.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcPatista.Location = new System.Drawing.Point(761, 33);
            this.pfcPatista.Name = "pfcPatista";
            this.pfcPatista.PopupForm = null;
            this.pfcPatista.ShowDefaultMenuItems = true;
            this.pfcPatista.Size = new System.Drawing.Size(31, 21);
            this.pfcPatista.STR_Search_ALL = "STR_Search_all";
            this.pfcPatista.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcPatista.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcPatista.SuspendShortCuts = false;
            this.pfcPatista.TabIndex = 73;
            this.pfcPatista.TabStop = false;
            // 
            // btxtKatPat
            // 
            this.btxtKatPat.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKatPat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKatPat.Location = new System.Drawing.Point(652, 33);
            this.btxtKatPat.Name = "btxtKatPat";
            this.btxtKatPat.ReadOnly = true;
            this.btxtKatPat.RuleManager = null;
            this.btxtKatPat.Size = new System.Drawing.Size(103, 21);
            this.btxtKatPat.TabIndex = 11;
            this.btxtKatPat.Text = "oXTextBox";
            this.btxtKatPat.ValidteRule = "";
            this.btxtKatPat.TextChanged += new System.EventHandler(this.btxtKatPat_TextChanged);
            // 
            // oXMultilangLabel18
            // 
            this.oXMultilangLabel18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel18.Location = new System.Drawing.Point(419, 29);
            this.oXMultilangLabel18.Name = "oXMultilangLabel18";
            this.oXMultilangLabel18.Size = new System.Drawing.Size(227, 21);
            this.oXMultilangLabel18.STR_ID = "STR_KatPat";
            this.oXMultilangLabel18.TabIndex = 72;
            this.oXMultilangLabel18.Text = "STR_KatPat";
            this.oXMultilangLabel18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel7
            // 
            this.oXMultilangLabel7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel7.Location = new System.Drawing.Point(416, 54);
            this.oXMultilangLabel7.Name = "oXMultilangLabel7";
            this.oXMultilangLabel7.Size = new System.Drawing.Size(230, 21);
            this.oXMultilangLabel7.STR_ID = "STR_PristapenPat";
            this.oXMultilangLabel7.TabIndex = 71;
            this.oXMultilangLabel7.Text = "STR_PristapenPat";
            this.oXMultilangLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbPristapenPat
            // 
            this.bcmbPristapenPat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbPristapenPat.EnummerationType = null;
            this.bcmbPristapenPat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbPristapenPat.FormattingEnabled = true;
            this.bcmbPristapenPat.Location = new System.Drawing.Point(652, 58);
            this.bcmbPristapenPat.Name = "bcmbPristapenPat";
            this.bcmbPristapenPat.SelectedEnumValue = null;
            this.bcmbPristapenPat.Size = new System.Drawing.Size(103, 21);
            this.bcmbPristapenPat.TabIndex = 12;
            // 
            // btxtZona
            // 
            this.btxtZona.BackColor = System.Drawing.SystemColors.Window;
            this.btxtZona.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtZona.Location = new System.Drawing.Point(256, 158);
            this.btxtZona.Name = "btxtZona";
            this.btxtZona.ReadOnly = true;
            this.btxtZona.RuleManager = null;
            this.btxtZona.Size = new System.Drawing.Size(120, 21);
            this.btxtZona.TabIndex = 7;
            this.btxtZona.Text = "oXTextBox";
            this.btxtZona.ValidteRule = "";
            this.btxtZona.TextChanged += new System.EventHandler(this.btxtZona_TextChanged);
            // 
            // pfcKlasaKatastarska
            // 
            this.pfcKlasaKatastarska.ImageIndex = 0;
            this.pfcKlasaKatastarska.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcKlasaKatastarska.Location = new System.Drawing.Point(382, 208);
            this.pfcKlasaKatastarska.Name = "pfcKlasaKatastarska";
            this.pfcKlasaKatastarska.PopupForm = null;
            this.pfcKlasaKatastarska.ShowDefaultMenuItems = true;
            this.pfcKlasaKatastarska.Size = new System.Drawing.Size(31, 21);
            this.pfcKlasaKatastarska.STR_Search_ALL = "STR_Search_all";
            this.pfcKlasaKatastarska.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcKlasaKatastarska.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcKlasaKatastarska.SuspendShortCuts = false;
            this.pfcKlasaKatastarska.TabIndex = 34;
            this.pfcKlasaKatastarska.TabStop = false;
            // 
            // pfcOpfatUrbanizam
            // 
            this.pfcOpfatUrbanizam.ImageIndex = 0;
            this.pfcOpfatUrbanizam.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcOpfatUrbanizam.Location = new System.Drawing.Point(382, 183);
            this.pfcOpfatUrbanizam.Name = "pfcOpfatUrbanizam";
            this.pfcOpfatUrbanizam.PopupForm = null;
            this.pfcOpfatUrbanizam.ShowDefaultMenuItems = true;
            this.pfcOpfatUrbanizam.Size = new System.Drawing.Size(31, 21);
            this.pfcOpfatUrbanizam.STR_Search_ALL = "STR_Search_all";
            this.pfcOpfatUrbanizam.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcOpfatUrbanizam.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcOpfatUrbanizam.SuspendShortCuts = false;
            this.pfcOpfatUrbanizam.TabIndex = 33;
            this.pfcOpfatUrbanizam.TabStop = false;
            // 
            // btxtKlasaOpfat
            // 
            this.btxtKlasaOpfat.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKlasaOpfat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKlasaOpfat.Location = new System.Drawing.Point(256, 183);
            this.btxtKlasaOpfat.Name = "btxtKlasaOpfat";
            this.btxtKlasaOpfat.ReadOnly = true;
            this.btxtKlasaOpfat.RuleManager = null;
            this.btxtKlasaOpfat.Size = new System.Drawing.Size(120, 21);
            this.btxtKlasaOpfat.TabIndex = 8;
            this.btxtKlasaOpfat.Text = "oXTextBox";
            this.btxtKlasaOpfat.ValidteRule = "";
            this.btxtKlasaOpfat.TextChanged += new System.EventHandler(this.btxtKlasaOpfat_TextChanged);
            // 
            // btxtKatKlasa
            // 
            this.btxtKatKlasa.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKatKlasa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKatKlasa.Location = new System.Drawing.Point(256, 208);
            this.btxtKatKlasa.Name = "btxtKatKlasa";
            this.btxtKatKlasa.ReadOnly = true;
            this.btxtKatKlasa.RuleManager = null;
            this.btxtKatKlasa.Size = new System.Drawing.Size(120, 21);
            this.btxtKatKlasa.TabIndex = 9;
            this.btxtKatKlasa.Text = "oXTextBox";
            this.btxtKatKlasa.ValidteRule = "";
            this.btxtKatKlasa.TextChanged += new System.EventHandler(this.btxtKatKlasa_TextChanged);
            // 
            // oXMultilangLabel6
            // 
            this.oXMultilangLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel6.Location = new System.Drawing.Point(11, 204);
            this.oXMultilangLabel6.Name = "oXMultilangLabel6";
            this.oXMultilangLabel6.Size = new System.Drawing.Size(244, 21);
            this.oXMultilangLabel6.STR_ID = "STR_KatastarKlasa";
            this.oXMultilangLabel6.TabIndex = 32;
            this.oXMultilangLabel6.Text = "STR_KatastarKlasa";
            this.oXMultilangLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(11, 179);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(244, 21);
            this.oXMultilangLabel5.STR_ID = "STR_KlasaOpfatIme";
            this.oXMultilangLabel5.TabIndex = 31;
            this.oXMultilangLabel5.Text = "STR_KlasaOpfatIme";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pfcZona
            // 
            this.pfcZona.ImageIndex = 0;
            this.pfcZona.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcZona.Location = new System.Drawing.Point(382, 158);
            this.pfcZona.Name = "pfcZona";
            this.pfcZona.PopupForm = null;
            this.pfcZona.ShowDefaultMenuItems = true;
            this.pfcZona.Size = new System.Drawing.Size(31, 21);
            this.pfcZona.STR_Search_ALL = "STR_Search_all";
            this.pfcZona.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcZona.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcZona.SuspendShortCuts = false;
            this.pfcZona.TabIndex = 27;
            this.pfcZona.TabStop = false;
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(11, 154);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(244, 21);
            this.oXMultilangLabel4.STR_ID = "STR_Zona";
            this.oXMultilangLabel4.TabIndex = 26;
            this.oXMultilangLabel4.Text = "STR_Zona";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(11, 129);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oXMultilangLabel3.Size = new System.Drawing.Size(244, 21);
            this.oXMultilangLabel3.STR_ID = "STR_PovrsinaDo";
            this.oXMultilangLabel3.TabIndex = 5;
            this.oXMultilangLabel3.Text = "STR_PovrsinaDo";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(11, 104);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oXMultilangLabel2.Size = new System.Drawing.Size(244, 21);
            this.oXMultilangLabel2.STR_ID = "STR_PovrsinaOd";
            this.oXMultilangLabel2.TabIndex = 4;
            this.oXMultilangLabel2.Text = "STR_PovrsinaOd";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(11, 79);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(244, 21);
            this.oXMultilangLabel1.STR_ID = "STR_ParcelaBroj";
            this.oXMultilangLabel1.TabIndex = 3;
            this.oXMultilangLabel1.Text = "STR_ParcelaBroj";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnPregledParcela
            // 
            this.btnPregledParcela.Location = new System.Drawing.Point(198, 264);
            this.btnPregledParcela.Name = "btnPregledParcela";
            this.btnPregledParcela.Size = new System.Drawing.Size(178, 23);
            this.btnPregledParcela.STR_ID = "STR_frmInfoParcela";
            this.btnPregledParcela.TabIndex = 2;
            this.btnPregledParcela.Text = "STR_frmInfoParcela";
            this.btnPregledParcela.UseVisualStyleBackColor = true;
            this.btnPregledParcela.Click += new System.EventHandler(this.btnPregledParcela_Click);
            // 
            // btnPecatiSpisok
            // 
            this.btnPecatiSpisok.Location = new System.Drawing.Point(566, 264);
            this.btnPecatiSpisok.Name = "btnPecatiSpisok";
            this.btnPecatiSpisok.Size = new System.Drawing.Size(178, 23);
            this.btnPecatiSpisok.STR_ID = "STR_PecatiSpisok";
            this.btnPecatiSpisok.TabIndex = 4;
            this.btnPecatiSpisok.Text = "STR_PecatiSpisok";
            this.btnPecatiSpisok.UseVisualStyleBackColor = true;
            this.btnPecatiSpisok.Click += new System.EventHandler(this.btnPecatiSpisok_Click);
            // 
            // btnPecatiSelektirano
            // 
            this.btnPecatiSelektirano.Location = new System.Drawing.Point(382, 264);
            this.btnPecatiSelektirano.Name = "btnPecatiSelektirano";
            this.btnPecatiSelektirano.Size = new System.Drawing.Size(178, 23);
            this.btnPecatiSelektirano.STR_ID = "STR_PecatiSelektirano";
            this.btnPecatiSelektirano.TabIndex = 3;
            this.btnPecatiSelektirano.Text = "STR_PecatiSelektirano";
            this.btnPecatiSelektirano.UseVisualStyleBackColor = true;
            this.btnPecatiSelektirano.Click += new System.EventHandler(this.btnPecatiSelektirano_Click);
            // 
            // btnBaraj
            // 
            this.btnBaraj.Location = new System.Drawing.Point(14, 264);
            this.btnBaraj.Name = "btnBaraj";
            this.btnBaraj.Size = new System.Drawing.Size(178, 23);
            this.btnBaraj.STR_ID = "STR_Baraj";
            this.btnBaraj.TabIndex = 1;
            this.btnBaraj.Text = "STR_Baraj";
            this.btnBaraj.UseVisualStyleBackColor = true;
            this.btnBaraj.Click += new System.EventHandler(this.btnBaraj_Click);
            // 
            // ucPrasalnici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPregledParcela);
            this.Controls.Add(this.btnPecatiSpisok);
            this.Controls.Add(this.btnPecatiSelektirano);
            this.Controls.Add(this.btnBaraj);
            this.Controls.Add(this.oXMultilangGroupControl2);
            this.Controls.Add(this.oXMultilangGroupControl1);
            this.Name = "ucPrasalnici";
            this.Size = new System.Drawing.Size(864, 539);
            this.oXMultilangGroupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgParceli)).EndInit();
            this.oXMultilangGroupControl1.ResumeLayout(false);
            this.oXMultilangGroupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl2;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel3;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.PopupFormControler pfcZona;
        private ZalmeDor.Controls.PopupFormControler pfcKlasaKatastarska;
        private ZalmeDor.Controls.BindTextBox btxtKlasaOpfat;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel6;
        private ZalmeDor.Controls.PopupFormControler pfcPatista;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel18;
        private ZalmeDor.Controls.BindEnumComboBox bcmbPristapenPat;
        private ZalmeDor.Controls.BindNumericTextBox btxtPristapenPatDalecina;
        private ZalmeDor.Controls.BindEnumComboBox bcmbTelefon;
        private ZalmeDor.Controls.BindEnumComboBox bcmbStruja;
        private ZalmeDor.Controls.BindEnumComboBox bcmbKanalizacija;
        private ZalmeDor.Controls.BindEnumComboBox bcmcVodovod;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel4;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel5;
        private ZalmeDor.Controls.BindTextBox btxtKatKlasa;
        private ZalmeDor.Controls.PopupFormControler pfcOpfatUrbanizam;
        private ZalmeDor.Controls.BindTextBox btxtZona;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel7;
        private ZalmeDor.Controls.BindTextBox btxtKatPat;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel8;
        private System.Windows.Forms.Label label1;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel31;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel29;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel27;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel25;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl1;
        private ZalmeDor.Controls.BindTextBox btxtParcelaBroj;
        private ZalmeDor.Controls.oXMultilangButton btnBaraj;
        private ZalmeDor.DataBinding.oXDataGrid dgParceli;
        private ZalmeDor.Controls.oXMultilangButton btnPecatiSelektirano;
        private ZalmeDor.Controls.oXMultilangButton btnPecatiSpisok;
        private ZalmeDor.Controls.BindNumericTextBox btxtDoPovrsina;
        private ZalmeDor.Controls.BindNumericTextBox btxtOdPovrsina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel9;
        private ZalmeDor.Controls.BindEnumComboBox bcmbSeKoristi;
        private ZalmeDor.Controls.oXMultilangButton btnPregledParcela;
        private ZalmeDor.Controls.BindTextBox btxtImotenList;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel11;
        private ZalmeDor.Controls.BindTextBox btxtKatastarskaOpstina;
        private ZalmeDor.Controls.PopupFormControler pfcKatastarskaOpstina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel10;
        private ZalmeDor.Controls.PopupFormControler pfcNivoPlanirawe;
        private ZalmeDor.Controls.BindTextBox btxtNivoPlanirawe;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel12;
    }
}
