using System;
using System.Windows.Forms;
using ZalmeDor;
using welvaLix;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using ZalmeDor.Controls.Popup;
using ZalmeDor.GUI;
using ZalmeDor.RuleEngine;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace welvaLix.KatastarskiParceli
{
    public partial class ucKatastarskiParceli : BaseWindowContent
    {
        /// <summary>
        /// Builds the five-tab layout with every input read-only. Layout stays suspended and grids,
        /// picture and track bar stay in init until the end, so everything is placed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.btxtTelDalecina = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel17 = new ZalmeDor.Controls.oXMultilangLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.oXMultilangLabel14 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbElEnergija = new ZalmeDor.Controls.BindEnumComboBox();
            this.btxtKanDalecina = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel13 = new ZalmeDor.Controls.oXMultilangLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.oXMultilangLabel11 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbVodovod = new ZalmeDor.Controls.BindEnumComboBox();
            this.btxtOpis = new ZalmeDor.Controls.BindTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.oXMultilangGroupControl1 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.cmdParceli = new ZalmeDor.Controls.ucCommndButtons();
            this.tabKontrola = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.oXMultilangGroupControl8 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.dgParceli = new ZalmeDor.DataBinding.oXDataGrid();
            this.pfcNivoPlanirawe = new ZalmeDor.Controls.PopupFormControler();
            this.btxtNivoPlanirawe = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel23 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangGroupControl7 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.btxtOpisParcela = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangGroupControl5 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.pfcImotenList = new ZalmeDor.Controls.PopupFormControler();
            this.btxtParcelaBroj = new ZalmeDor.Controls.BindTextBox();
            this.pfcKatastarskaOPSTINA = new ZalmeDor.Controls.PopupFormControler();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtImotenList = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel28 = new ZalmeDor.Controls.oXMultilangLabel();
            this.pfcParcelaBroj = new ZalmeDor.Controls.PopupFormControler();
            this.btxtKatastarskaOpstina = new ZalmeDor.Controls.BindTextBox();
            this.btxtZona = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel26 = new ZalmeDor.Controls.oXMultilangLabel();
            this.pfcZona = new ZalmeDor.Controls.PopupFormControler();
            this.pfcKlasaKatastarska = new ZalmeDor.Controls.PopupFormControler();
            this.pfcOpfatUrbanizam = new ZalmeDor.Controls.PopupFormControler();
            this.btxtKlasaOpfat = new ZalmeDor.Controls.BindTextBox();
            this.btxtKatKlasa = new ZalmeDor.Controls.BindTextBox();
            this.btxtPovrsina = new ZalmeDor.Controls.BindNumericTextBox();
            this.cmbKatKlasa = new ZalmeDor.Controls.oXComboBox();
            this.bcmbKoristewe = new ZalmeDor.Controls.BindEnumComboBox();
            this.oXMultilangLabel6 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.cmbOpfat = new ZalmeDor.Controls.oXComboBox();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.oXMultilangGroupControl2 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.oXMultilangLabel24 = new ZalmeDor.Controls.oXMultilangLabel();
            this.uccmdSopstvenik = new ZalmeDor.Controls.ucCommndButtons();
            this.oXMultilangGroupControl3 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.dgSopstvenici = new ZalmeDor.DataBinding.oXDataGrid();
            this.oXMultilangLabel36 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtCena = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel35 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcbProdazba = new ZalmeDor.Controls.BindCheckBox();
            this.btxtTelefon = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel34 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtAdresa = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel33 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtKontakt = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel32 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtEMBG = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel16 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtIme = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel15 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtPrezime = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel12 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtFirma = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel10 = new ZalmeDor.Controls.oXMultilangLabel();
            this.radPrivatna = new ZalmeDor.Controls.oXradioButton();
            this.radDrzavna = new ZalmeDor.Controls.oXradioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.oXMultilangGroupControl4 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.pfcPatista = new ZalmeDor.Controls.PopupFormControler();
            this.label8 = new System.Windows.Forms.Label();
            this.btxtTelefonDalecina = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel25 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbTelefon = new ZalmeDor.Controls.BindEnumComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btxtStrujaDalecina = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel27 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbStruja = new ZalmeDor.Controls.BindEnumComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btxtKanalizacijaDalecina = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel29 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbKanalizacija = new ZalmeDor.Controls.BindEnumComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btxtDalVodovod = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel30 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel31 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmcVodovod = new ZalmeDor.Controls.BindEnumComboBox();
            this.btxtKatPat = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel18 = new ZalmeDor.Controls.oXMultilangLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btxtDalecinaGrad = new ZalmeDor.Controls.BindNumericTextBox();
            this.btxtGradDalecina = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel7 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbPristapenPat = new ZalmeDor.Controls.BindEnumComboBox();
            this.oXMultilangLabel9 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtPristapenPatDalecina = new ZalmeDor.Controls.BindNumericTextBox();
            this.btxtMagistralenPatDalecina = new ZalmeDor.Controls.BindNumericTextBox();
            this.oXMultilangLabel8 = new ZalmeDor.Controls.oXMultilangLabel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.oXMultilangGroupControl6 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.oXMultilangLabel22 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtZabeleska = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel21 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtDrugoMislewe = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel20 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbHidrosistem = new ZalmeDor.Controls.BindEnumComboBox();
            this.oXMultilangLabel19 = new ZalmeDor.Controls.oXMultilangLabel();
            this.bcmbMuzej = new ZalmeDor.Controls.BindEnumComboBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.parcelaBox1 = new ParcelaBox();
            this.tBar = new System.Windows.Forms.TrackBar();
            this.btnStopIscrtuvawe = new ZalmeDor.Controls.oXMultilangButton();
            this.btnStartSlikawe = new ZalmeDor.Controls.oXMultilangButton();
            this.btnVnesiSlikaOdNadvor = new ZalmeDor.Controls.oXMultilangButton();
            this.oXMultilangGroupControl1.SuspendLayout();
            this.tabKontrola.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.oXMultilangGroupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgParceli)).BeginInit();
            this.oXMultilangGroupControl7.SuspendLayout();
            this.oXMultilangGroupControl5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.oXMultilangGroupControl2.SuspendLayout();
            this.oXMultilangGroupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSopstvenici)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.oXMultilangGroupControl4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.oXMultilangGroupControl6.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parcelaBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBar)).BeginInit();
            this.SuspendLayout();
            // 
            // btxtTelDalecina
            // 
            this.btxtTelDalecina.AllowNegative = true;
            this.btxtTelDalecina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btxtTelDalecina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtTelDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtTelDalecina.Location = new System.Drawing.Point(481, 188);
            this.btxtTelDalecina.Name = "btxtTelDalecina";
            this.btxtTelDalecina.NumericPrecision = 12;
            this.btxtTelDalecina.NumericScaleOnFocus = 0;
            this.btxtTelDalecina.NumericScaleOnLostFocus = 0;
            this.btxtTelDalecina.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtTelDalecina.ReadOnly = true;
            this.btxtTelDalecina.RuleManager = null;
            this.btxtTelDalecina.Size = new System.Drawing.Size(72, 21);
            this.btxtTelDalecina.TabIndex = 45;
            this.btxtTelDalecina.Text = "0";
            this.btxtTelDalecina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtTelDalecina.ValidteRule = "";
            this.btxtTelDalecina.ZeroIsValid = true;
            // 
            // oXMultilangLabel17
            // 
            this.oXMultilangLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangLabel17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel17.Location = new System.Drawing.Point(174, 182);
            this.oXMultilangLabel17.Name = "oXMultilangLabel17";
            this.oXMultilangLabel17.Size = new System.Drawing.Size(130, 23);
            this.oXMultilangLabel17.STR_ID = "STR_Telefon";
            this.oXMultilangLabel17.TabIndex = 43;
            this.oXMultilangLabel17.Text = "STR_Telefon";
            this.oXMultilangLabel17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(553, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 13);
            this.label6.TabIndex = 42;
            this.label6.Text = "m";
            // 
            // oXMultilangLabel14
            // 
            this.oXMultilangLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangLabel14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel14.Location = new System.Drawing.Point(372, 158);
            this.oXMultilangLabel14.Name = "oXMultilangLabel14";
            this.oXMultilangLabel14.Size = new System.Drawing.Size(103, 19);
            this.oXMultilangLabel14.STR_ID = "STR_Oddal";
            this.oXMultilangLabel14.TabIndex = 41;
            this.oXMultilangLabel14.Text = "STR_Oddal";
            this.oXMultilangLabel14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbElEnergija
            // 
            this.bcmbElEnergija.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bcmbElEnergija.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbElEnergija.EnummerationType = null;
            this.bcmbElEnergija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbElEnergija.FormattingEnabled = true;
            this.bcmbElEnergija.Location = new System.Drawing.Point(310, 161);
            this.bcmbElEnergija.Name = "bcmbElEnergija";
            this.bcmbElEnergija.SelectedEnumValue = null;
            this.bcmbElEnergija.Size = new System.Drawing.Size(56, 21);
            this.bcmbElEnergija.TabIndex = 39;
            // 
            // btxtKanDalecina
            // 
            this.btxtKanDalecina.AllowNegative = true;
            this.btxtKanDalecina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btxtKanDalecina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKanDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKanDalecina.Location = new System.Drawing.Point(481, 132);
            this.btxtKanDalecina.Name = "btxtKanDalecina";
            this.btxtKanDalecina.NumericPrecision = 12;
            this.btxtKanDalecina.NumericScaleOnFocus = 0;
            this.btxtKanDalecina.NumericScaleOnLostFocus = 0;
            this.btxtKanDalecina.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtKanDalecina.ReadOnly = true;
            this.btxtKanDalecina.RuleManager = null;
            this.btxtKanDalecina.Size = new System.Drawing.Size(72, 21);
            this.btxtKanDalecina.TabIndex = 35;
            this.btxtKanDalecina.Text = "0";
            this.btxtKanDalecina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtKanDalecina.ValidteRule = "";
            this.btxtKanDalecina.ZeroIsValid = true;
            // 
            // oXMultilangLabel13
            // 
            this.oXMultilangLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangLabel13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel13.Location = new System.Drawing.Point(174, 128);
            this.oXMultilangLabel13.Name = "oXMultilangLabel13";
            this.oXMultilangLabel13.Size = new System.Drawing.Size(130, 23);
            this.oXMultilangLabel13.STR_ID = "STR_Kanalizacija";
            this.oXMultilangLabel13.TabIndex = 33;
            this.oXMultilangLabel13.Text = "STR_Kanalizacija";
            this.oXMultilangLabel13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(553, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "m";
            // 
            // oXMultilangLabel11
            // 
            this.oXMultilangLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangLabel11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel11.Location = new System.Drawing.Point(369, 105);
            this.oXMultilangLabel11.Name = "oXMultilangLabel11";
            this.oXMultilangLabel11.Size = new System.Drawing.Size(106, 19);
            this.oXMultilangLabel11.STR_ID = "STR_Oddal";
            this.oXMultilangLabel11.TabIndex = 31;
            this.oXMultilangLabel11.Text = "STR_Oddal";
            this.oXMultilangLabel11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbVodovod
            // 
            this.bcmbVodovod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bcmbVodovod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbVodovod.EnummerationType = null;
            this.bcmbVodovod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbVodovod.FormattingEnabled = true;
            this.bcmbVodovod.Location = new System.Drawing.Point(310, 107);
            this.bcmbVodovod.Name = "bcmbVodovod";
            this.bcmbVodovod.SelectedEnumValue = null;
            this.bcmbVodovod.Size = new System.Drawing.Size(56, 21);
            this.bcmbVodovod.TabIndex = 24;
            // 
            // btxtOpis
            // 
            this.btxtOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btxtOpis.BackColor = System.Drawing.SystemColors.Window;
            this.btxtOpis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtOpis.Location = new System.Drawing.Point(3, 26);
            this.btxtOpis.Multiline = true;
            this.btxtOpis.Name = "btxtOpis";
            this.btxtOpis.ReadOnly = true;
            this.btxtOpis.RuleManager = null;
            this.btxtOpis.Size = new System.Drawing.Size(844, 546);
            this.btxtOpis.TabIndex = 0;
            this.btxtOpis.Text = "oXTextBox";
            this.btxtOpis.ValidteRule = "";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // oXMultilangGroupControl1
            // 
            this.oXMultilangGroupControl1.Controls.Add(this.cmdParceli);
            this.oXMultilangGroupControl1.Controls.Add(this.tabKontrola);
            this.oXMultilangGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oXMultilangGroupControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl1.Location = new System.Drawing.Point(5, 5);
            this.oXMultilangGroupControl1.Name = "oXMultilangGroupControl1";
            this.oXMultilangGroupControl1.Size = new System.Drawing.Size(788, 665);
            this.oXMultilangGroupControl1.STR_ID = "STR_KatastarskaParcela";
            this.oXMultilangGroupControl1.STRING_ID = "STR_KatastarskaParcela";
            this.oXMultilangGroupControl1.TabIndex = 0;
            this.oXMultilangGroupControl1.TabStop = false;
            this.oXMultilangGroupControl1.Text = "STR_KatastarskaParcela";
            this.oXMultilangGroupControl1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl1.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.BarBorder;
            this.oXMultilangGroupControl1.TitleHeight = 25;
            // 
            // cmdParceli
            // 
            this.cmdParceli.AllowCancel = true;
            this.cmdParceli.AllowDelete = true;
            this.cmdParceli.AllowEdit = true;
            this.cmdParceli.AllowNew = true;
            this.cmdParceli.AllowPrint = false;
            this.cmdParceli.AllowPrintPreview = false;
            this.cmdParceli.AllowSave = true;
            this.cmdParceli.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdParceli.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.cmdParceli.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmdParceli.Location = new System.Drawing.Point(3, 28);
            this.cmdParceli.Name = "cmdParceli";
            this.cmdParceli.Size = new System.Drawing.Size(782, 30);
            this.cmdParceli.TabIndex = 2;
            // 
            // tabKontrola
            // 
            this.tabKontrola.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabKontrola.Controls.Add(this.tabPage1);
            this.tabKontrola.Controls.Add(this.tabPage2);
            this.tabKontrola.Controls.Add(this.tabPage3);
            this.tabKontrola.Controls.Add(this.tabPage5);
            this.tabKontrola.Controls.Add(this.tabPage4);
            this.tabKontrola.Location = new System.Drawing.Point(3, 61);
            this.tabKontrola.Margin = new System.Windows.Forms.Padding(0);
            this.tabKontrola.Name = "tabKontrola";
            this.tabKontrola.SelectedIndex = 0;
            this.tabKontrola.Size = new System.Drawing.Size(781, 601);
            this.tabKontrola.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.tabPage1.Controls.Add(this.oXMultilangGroupControl8);
            this.tabPage1.Controls.Add(this.pfcNivoPlanirawe);
            this.tabPage1.Controls.Add(this.btxtNivoPlanirawe);
            this.tabPage1.Controls.Add(this.oXMultilangLabel23);
            this.tabPage1.Controls.Add(this.oXMultilangGroupControl7);
            this.tabPage1.Controls.Add(this.oXMultilangGroupControl5);
            this.tabPage1.Controls.Add(this.pfcKlasaKatastarska);
            this.tabPage1.Controls.Add(this.pfcOpfatUrbanizam);
            this.tabPage1.Controls.Add(this.btxtKlasaOpfat);
            this.tabPage1.Controls.Add(this.btxtKatKlasa);
            this.tabPage1.Controls.Add(this.btxtPovrsina);
            this.tabPage1.Controls.Add(this.cmbKatKlasa);
            this.tabPage1.Controls.Add(this.bcmbKoristewe);
            this.tabPage1.Controls.Add(this.oXMultilangLabel6);
            this.tabPage1.Controls.Add(this.oXMultilangLabel4);
            this.tabPage1.Controls.Add(this.oXMultilangLabel5);
            this.tabPage1.Controls.Add(this.cmbOpfat);
            this.tabPage1.Controls.Add(this.oXMultilangLabel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(773, 575);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "STR_OpstiPodatoci";
            // 
            // oXMultilangGroupControl8
            // 
            this.oXMultilangGroupControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl8.Controls.Add(this.dgParceli);
            this.oXMultilangGroupControl8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl8.Location = new System.Drawing.Point(3, 302);
            this.oXMultilangGroupControl8.Name = "oXMultilangGroupControl8";
            this.oXMultilangGroupControl8.Size = new System.Drawing.Size(767, 270);
            this.oXMultilangGroupControl8.STR_ID = "STR_Stavki";
            this.oXMultilangGroupControl8.STRING_ID = "STR_Stavki";
            this.oXMultilangGroupControl8.TabIndex = 30;
            this.oXMultilangGroupControl8.TabStop = false;
            this.oXMultilangGroupControl8.Text = "STR_Stavki";
            this.oXMultilangGroupControl8.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl8.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl8.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.BarBorder;
            this.oXMultilangGroupControl8.TitleHeight = 25;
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
            this.dgParceli.Size = new System.Drawing.Size(760, 239);
            this.dgParceli.StandardTab = true;
            this.dgParceli.TabIndex = 0;
            // 
            // pfcNivoPlanirawe
            // 
            this.pfcNivoPlanirawe.ImageIndex = 0;
            this.pfcNivoPlanirawe.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcNivoPlanirawe.Location = new System.Drawing.Point(729, 107);
            this.pfcNivoPlanirawe.Name = "pfcNivoPlanirawe";
            this.pfcNivoPlanirawe.PopupForm = null;
            this.pfcNivoPlanirawe.ShowDefaultMenuItems = true;
            this.pfcNivoPlanirawe.Size = new System.Drawing.Size(31, 21);
            this.pfcNivoPlanirawe.STR_Search_ALL = "STR_Search_all";
            this.pfcNivoPlanirawe.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcNivoPlanirawe.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcNivoPlanirawe.SuspendShortCuts = false;
            this.pfcNivoPlanirawe.TabIndex = 29;
            this.pfcNivoPlanirawe.TabStop = false;
            // 
            // btxtNivoPlanirawe
            // 
            this.btxtNivoPlanirawe.BackColor = System.Drawing.SystemColors.Window;
            this.btxtNivoPlanirawe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtNivoPlanirawe.Location = new System.Drawing.Point(564, 107);
            this.btxtNivoPlanirawe.Name = "btxtNivoPlanirawe";
            this.btxtNivoPlanirawe.ReadOnly = true;
            this.btxtNivoPlanirawe.RuleManager = null;
            this.btxtNivoPlanirawe.Size = new System.Drawing.Size(159, 21);
            this.btxtNivoPlanirawe.TabIndex = 3;
            this.btxtNivoPlanirawe.Text = "oXTextBox";
            this.btxtNivoPlanirawe.ValidteRule = "";
            // 
            // oXMultilangLabel23
            // 
            this.oXMultilangLabel23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel23.Location = new System.Drawing.Point(388, 101);
            this.oXMultilangLabel23.Name = "oXMultilangLabel23";
            this.oXMultilangLabel23.Size = new System.Drawing.Size(170, 23);
            this.oXMultilangLabel23.STR_ID = "STR_NivoUrbIme";
            this.oXMultilangLabel23.TabIndex = 28;
            this.oXMultilangLabel23.Text = "STR_NivoUrbIme";
            this.oXMultilangLabel23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangGroupControl7
            // 
            this.oXMultilangGroupControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl7.Controls.Add(this.btxtOpisParcela);
            this.oXMultilangGroupControl7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl7.Location = new System.Drawing.Point(4, 189);
            this.oXMultilangGroupControl7.Name = "oXMultilangGroupControl7";
            this.oXMultilangGroupControl7.Size = new System.Drawing.Size(766, 110);
            this.oXMultilangGroupControl7.STR_ID = "STR_OpisParcela";
            this.oXMultilangGroupControl7.STRING_ID = "STR_OpisParcela";
            this.oXMultilangGroupControl7.TabIndex = 6;
            this.oXMultilangGroupControl7.TabStop = false;
            this.oXMultilangGroupControl7.Text = "STR_OpisParcela";
            this.oXMultilangGroupControl7.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl7.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl7.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.BarBorder;
            this.oXMultilangGroupControl7.TitleHeight = 25;
            // 
            // btxtOpisParcela
            // 
            this.btxtOpisParcela.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btxtOpisParcela.BackColor = System.Drawing.SystemColors.Window;
            this.btxtOpisParcela.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtOpisParcela.Location = new System.Drawing.Point(3, 27);
            this.btxtOpisParcela.Multiline = true;
            this.btxtOpisParcela.Name = "btxtOpisParcela";
            this.btxtOpisParcela.ReadOnly = true;
            this.btxtOpisParcela.RuleManager = null;
            this.btxtOpisParcela.Size = new System.Drawing.Size(760, 80);
            this.btxtOpisParcela.TabIndex = 0;
            this.btxtOpisParcela.Text = "oXTextBox";
            this.btxtOpisParcela.ValidteRule = "";
            // 
            // oXMultilangGroupControl5
            // 
            this.oXMultilangGroupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl5.Controls.Add(this.pfcImotenList);
            this.oXMultilangGroupControl5.Controls.Add(this.btxtParcelaBroj);
            this.oXMultilangGroupControl5.Controls.Add(this.pfcKatastarskaOPSTINA);
            this.oXMultilangGroupControl5.Controls.Add(this.oXMultilangLabel2);
            this.oXMultilangGroupControl5.Controls.Add(this.btxtImotenList);
            this.oXMultilangGroupControl5.Controls.Add(this.oXMultilangLabel1);
            this.oXMultilangGroupControl5.Controls.Add(this.oXMultilangLabel28);
            this.oXMultilangGroupControl5.Controls.Add(this.pfcParcelaBroj);
            this.oXMultilangGroupControl5.Controls.Add(this.btxtKatastarskaOpstina);
            this.oXMultilangGroupControl5.Controls.Add(this.btxtZona);
            this.oXMultilangGroupControl5.Controls.Add(this.oXMultilangLabel26);
            this.oXMultilangGroupControl5.Controls.Add(this.pfcZona);
            this.oXMultilangGroupControl5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl5.Location = new System.Drawing.Point(4, 4);
            this.oXMultilangGroupControl5.Name = "oXMultilangGroupControl5";
            this.oXMultilangGroupControl5.Size = new System.Drawing.Size(766, 93);
            this.oXMultilangGroupControl5.STR_ID = "STR_Search";
            this.oXMultilangGroupControl5.STRING_ID = "STR_Search";
            this.oXMultilangGroupControl5.TabIndex = 0;
            this.oXMultilangGroupControl5.TabStop = false;
            this.oXMultilangGroupControl5.Text = "STR_Search";
            this.oXMultilangGroupControl5.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl5.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl5.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.BarBorder;
            this.oXMultilangGroupControl5.TitleHeight = 25;
            // 
            // pfcImotenList
            // 
            this.pfcImotenList.ImageIndex = 0;
            this.pfcImotenList.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcImotenList.Location = new System.Drawing.Point(725, 29);
            this.pfcImotenList.Name = "pfcImotenList";
            this.pfcImotenList.PopupForm = null;
            this.pfcImotenList.ShowDefaultMenuItems = false;
            this.pfcImotenList.Size = new System.Drawing.Size(31, 21);
            this.pfcImotenList.STR_Search_ALL = "STR_Search_all";
            this.pfcImotenList.STR_Search_ByIme = "STR_BarajPoKP";
            this.pfcImotenList.STR_Search_BySifra = "";
            this.pfcImotenList.SuspendShortCuts = false;
            this.pfcImotenList.TabIndex = 32;
            this.pfcImotenList.TabStop = false;
            this.pfcImotenList.Visible = false;
            // 
            // btxtParcelaBroj
            // 
            this.btxtParcelaBroj.BackColor = System.Drawing.SystemColors.Window;
            this.btxtParcelaBroj.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtParcelaBroj.Location = new System.Drawing.Point(560, 56);
            this.btxtParcelaBroj.Name = "btxtParcelaBroj";
            this.btxtParcelaBroj.ReadOnly = true;
            this.btxtParcelaBroj.RuleManager = null;
            this.btxtParcelaBroj.Size = new System.Drawing.Size(159, 21);
            this.btxtParcelaBroj.TabIndex = 4;
            this.btxtParcelaBroj.Text = "oXTextBox";
            this.btxtParcelaBroj.ValidteRule = "";
            this.btxtParcelaBroj.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btxtParcelaBroj_KeyDown);
            // 
            // pfcKatastarskaOPSTINA
            // 
            this.pfcKatastarskaOPSTINA.ImageIndex = 0;
            this.pfcKatastarskaOPSTINA.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcKatastarskaOPSTINA.Location = new System.Drawing.Point(343, 30);
            this.pfcKatastarskaOPSTINA.Name = "pfcKatastarskaOPSTINA";
            this.pfcKatastarskaOPSTINA.PopupForm = null;
            this.pfcKatastarskaOPSTINA.ShowDefaultMenuItems = true;
            this.pfcKatastarskaOPSTINA.Size = new System.Drawing.Size(31, 21);
            this.pfcKatastarskaOPSTINA.STR_Search_ALL = "STR_Search_all";
            this.pfcKatastarskaOPSTINA.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcKatastarskaOPSTINA.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcKatastarskaOPSTINA.SuspendShortCuts = false;
            this.pfcKatastarskaOPSTINA.TabIndex = 31;
            this.pfcKatastarskaOPSTINA.TabStop = false;
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(12, 54);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(170, 23);
            this.oXMultilangLabel2.STR_ID = "STR_Zona";
            this.oXMultilangLabel2.TabIndex = 4;
            this.oXMultilangLabel2.Text = "STR_Zona";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtImotenList
            // 
            this.btxtImotenList.BackColor = System.Drawing.SystemColors.Window;
            this.btxtImotenList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtImotenList.Location = new System.Drawing.Point(560, 30);
            this.btxtImotenList.Name = "btxtImotenList";
            this.btxtImotenList.ReadOnly = true;
            this.btxtImotenList.RuleManager = null;
            this.btxtImotenList.Size = new System.Drawing.Size(159, 21);
            this.btxtImotenList.TabIndex = 3;
            this.btxtImotenList.Text = "oXTextBox";
            this.btxtImotenList.ValidteRule = "";
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(391, 56);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(163, 23);
            this.oXMultilangLabel1.STR_ID = "STR_ParcelaBroj";
            this.oXMultilangLabel1.TabIndex = 0;
            this.oXMultilangLabel1.Text = "STR_ParcelaBroj";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel28
            // 
            this.oXMultilangLabel28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel28.Location = new System.Drawing.Point(391, 28);
            this.oXMultilangLabel28.Name = "oXMultilangLabel28";
            this.oXMultilangLabel28.Size = new System.Drawing.Size(163, 23);
            this.oXMultilangLabel28.STR_ID = "STR_ImotenList";
            this.oXMultilangLabel28.TabIndex = 29;
            this.oXMultilangLabel28.Text = "STR_ImotenList";
            this.oXMultilangLabel28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pfcParcelaBroj
            // 
            this.pfcParcelaBroj.ImageIndex = 0;
            this.pfcParcelaBroj.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcParcelaBroj.Location = new System.Drawing.Point(725, 56);
            this.pfcParcelaBroj.Name = "pfcParcelaBroj";
            this.pfcParcelaBroj.PopupForm = null;
            this.pfcParcelaBroj.ShowDefaultMenuItems = false;
            this.pfcParcelaBroj.Size = new System.Drawing.Size(31, 21);
            this.pfcParcelaBroj.STR_Search_ALL = "STR_Search_all";
            this.pfcParcelaBroj.STR_Search_ByIme = "STR_BarajPoKP";
            this.pfcParcelaBroj.STR_Search_BySifra = "";
            this.pfcParcelaBroj.SuspendShortCuts = false;
            this.pfcParcelaBroj.TabIndex = 21;
            this.pfcParcelaBroj.TabStop = false;
            this.pfcParcelaBroj.Visible = false;
            // 
            // btxtKatastarskaOpstina
            // 
            this.btxtKatastarskaOpstina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKatastarskaOpstina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKatastarskaOpstina.Location = new System.Drawing.Point(188, 30);
            this.btxtKatastarskaOpstina.Name = "btxtKatastarskaOpstina";
            this.btxtKatastarskaOpstina.ReadOnly = true;
            this.btxtKatastarskaOpstina.RuleManager = null;
            this.btxtKatastarskaOpstina.Size = new System.Drawing.Size(149, 21);
            this.btxtKatastarskaOpstina.TabIndex = 1;
            this.btxtKatastarskaOpstina.Text = "oXTextBox";
            this.btxtKatastarskaOpstina.ValidteRule = "";
            this.btxtKatastarskaOpstina.TextChanged += new System.EventHandler(this.btxtKatastarskaOpstina_TextChanged);
            // 
            // btxtZona
            // 
            this.btxtZona.BackColor = System.Drawing.SystemColors.Window;
            this.btxtZona.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtZona.Location = new System.Drawing.Point(188, 58);
            this.btxtZona.Name = "btxtZona";
            this.btxtZona.ReadOnly = true;
            this.btxtZona.RuleManager = null;
            this.btxtZona.Size = new System.Drawing.Size(149, 21);
            this.btxtZona.TabIndex = 2;
            this.btxtZona.Text = "oXTextBox";
            this.btxtZona.ValidteRule = "";
            this.btxtZona.TextChanged += new System.EventHandler(this.btxtZona_TextChanged);
            // 
            // oXMultilangLabel26
            // 
            this.oXMultilangLabel26.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel26.Location = new System.Drawing.Point(12, 28);
            this.oXMultilangLabel26.Name = "oXMultilangLabel26";
            this.oXMultilangLabel26.Size = new System.Drawing.Size(170, 23);
            this.oXMultilangLabel26.STR_ID = "STR_KatastarskaOpstina";
            this.oXMultilangLabel26.TabIndex = 27;
            this.oXMultilangLabel26.Text = "STR_KatastarskaOpstina";
            this.oXMultilangLabel26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pfcZona
            // 
            this.pfcZona.ImageIndex = 0;
            this.pfcZona.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcZona.Location = new System.Drawing.Point(343, 56);
            this.pfcZona.Name = "pfcZona";
            this.pfcZona.PopupForm = null;
            this.pfcZona.ShowDefaultMenuItems = true;
            this.pfcZona.Size = new System.Drawing.Size(31, 21);
            this.pfcZona.STR_Search_ALL = "STR_Search_all";
            this.pfcZona.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcZona.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcZona.SuspendShortCuts = false;
            this.pfcZona.TabIndex = 24;
            this.pfcZona.TabStop = false;
            // 
            // pfcKlasaKatastarska
            // 
            this.pfcKlasaKatastarska.ImageIndex = 0;
            this.pfcKlasaKatastarska.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcKlasaKatastarska.Location = new System.Drawing.Point(729, 161);
            this.pfcKlasaKatastarska.Name = "pfcKlasaKatastarska";
            this.pfcKlasaKatastarska.PopupForm = null;
            this.pfcKlasaKatastarska.ShowDefaultMenuItems = true;
            this.pfcKlasaKatastarska.Size = new System.Drawing.Size(31, 21);
            this.pfcKlasaKatastarska.STR_Search_ALL = "STR_Search_all";
            this.pfcKlasaKatastarska.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcKlasaKatastarska.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcKlasaKatastarska.SuspendShortCuts = false;
            this.pfcKlasaKatastarska.TabIndex = 26;
            this.pfcKlasaKatastarska.TabStop = false;
            // 
            // pfcOpfatUrbanizam
            // 
            this.pfcOpfatUrbanizam.ImageIndex = 0;
            this.pfcOpfatUrbanizam.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcOpfatUrbanizam.Location = new System.Drawing.Point(729, 134);
            this.pfcOpfatUrbanizam.Name = "pfcOpfatUrbanizam";
            this.pfcOpfatUrbanizam.PopupForm = null;
            this.pfcOpfatUrbanizam.ShowDefaultMenuItems = true;
            this.pfcOpfatUrbanizam.Size = new System.Drawing.Size(31, 21);
            this.pfcOpfatUrbanizam.STR_Search_ALL = "STR_Search_all";
            this.pfcOpfatUrbanizam.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcOpfatUrbanizam.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcOpfatUrbanizam.SuspendShortCuts = false;
            this.pfcOpfatUrbanizam.TabIndex = 25;
            this.pfcOpfatUrbanizam.TabStop = false;
            // 
            // btxtKlasaOpfat
            // 
            this.btxtKlasaOpfat.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKlasaOpfat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKlasaOpfat.Location = new System.Drawing.Point(564, 134);
            this.btxtKlasaOpfat.Name = "btxtKlasaOpfat";
            this.btxtKlasaOpfat.ReadOnly = true;
            this.btxtKlasaOpfat.RuleManager = null;
            this.btxtKlasaOpfat.Size = new System.Drawing.Size(159, 21);
            this.btxtKlasaOpfat.TabIndex = 4;
            this.btxtKlasaOpfat.Text = "oXTextBox";
            this.btxtKlasaOpfat.ValidteRule = "";
            // 
            // btxtKatKlasa
            // 
            this.btxtKatKlasa.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKatKlasa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKatKlasa.Location = new System.Drawing.Point(564, 162);
            this.btxtKatKlasa.Name = "btxtKatKlasa";
            this.btxtKatKlasa.ReadOnly = true;
            this.btxtKatKlasa.RuleManager = null;
            this.btxtKatKlasa.Size = new System.Drawing.Size(159, 21);
            this.btxtKatKlasa.TabIndex = 5;
            this.btxtKatKlasa.Text = "oXTextBox";
            this.btxtKatKlasa.ValidteRule = "";
            // 
            // btxtPovrsina
            // 
            this.btxtPovrsina.AllowNegative = true;
            this.btxtPovrsina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPovrsina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPovrsina.Location = new System.Drawing.Point(192, 122);
            this.btxtPovrsina.Name = "btxtPovrsina";
            this.btxtPovrsina.NumericPrecision = 12;
            this.btxtPovrsina.NumericScaleOnFocus = 2;
            this.btxtPovrsina.NumericScaleOnLostFocus = 2;
            this.btxtPovrsina.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtPovrsina.ReadOnly = true;
            this.btxtPovrsina.RuleManager = null;
            this.btxtPovrsina.Size = new System.Drawing.Size(149, 21);
            this.btxtPovrsina.TabIndex = 1;
            this.btxtPovrsina.Text = "0.00";
            this.btxtPovrsina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtPovrsina.ValidteRule = "";
            this.btxtPovrsina.ZeroIsValid = true;
            // 
            // cmbKatKlasa
            // 
            this.cmbKatKlasa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKatKlasa.FormattingEnabled = true;
            this.cmbKatKlasa.Location = new System.Drawing.Point(921, 61);
            this.cmbKatKlasa.Name = "cmbKatKlasa";
            this.cmbKatKlasa.RuleManager = null;
            this.cmbKatKlasa.Size = new System.Drawing.Size(103, 21);
            this.cmbKatKlasa.TabIndex = 20;
            this.cmbKatKlasa.ValidteRule = "";
            // 
            // bcmbKoristewe
            // 
            this.bcmbKoristewe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbKoristewe.EnummerationType = null;
            this.bcmbKoristewe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbKoristewe.FormattingEnabled = true;
            this.bcmbKoristewe.Location = new System.Drawing.Point(192, 146);
            this.bcmbKoristewe.Name = "bcmbKoristewe";
            this.bcmbKoristewe.SelectedEnumValue = null;
            this.bcmbKoristewe.Size = new System.Drawing.Size(149, 21);
            this.bcmbKoristewe.TabIndex = 2;
            // 
            // oXMultilangLabel6
            // 
            this.oXMultilangLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel6.Location = new System.Drawing.Point(388, 156);
            this.oXMultilangLabel6.Name = "oXMultilangLabel6";
            this.oXMultilangLabel6.Size = new System.Drawing.Size(170, 23);
            this.oXMultilangLabel6.STR_ID = "STR_KatastarKlasa";
            this.oXMultilangLabel6.TabIndex = 18;
            this.oXMultilangLabel6.Text = "STR_KatastarKlasa";
            this.oXMultilangLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(13, 144);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(173, 23);
            this.oXMultilangLabel4.STR_ID = "STR_SeKoristiParcelata";
            this.oXMultilangLabel4.TabIndex = 12;
            this.oXMultilangLabel4.Text = "STR_SeKoristiParcelata";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(388, 128);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(170, 23);
            this.oXMultilangLabel5.STR_ID = "STR_KlasaOpfatIme";
            this.oXMultilangLabel5.TabIndex = 15;
            this.oXMultilangLabel5.Text = "STR_KlasaOpfatIme";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbOpfat
            // 
            this.cmbOpfat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOpfat.FormattingEnabled = true;
            this.cmbOpfat.Location = new System.Drawing.Point(921, 40);
            this.cmbOpfat.Name = "cmbOpfat";
            this.cmbOpfat.RuleManager = null;
            this.cmbOpfat.Size = new System.Drawing.Size(103, 21);
            this.cmbOpfat.TabIndex = 17;
            this.cmbOpfat.ValidteRule = "";
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(13, 116);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(173, 23);
            this.oXMultilangLabel3.STR_ID = "STR_Povrsina";
            this.oXMultilangLabel3.TabIndex = 8;
            this.oXMultilangLabel3.Text = "STR_Povrsina";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.oXMultilangGroupControl2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(773, 575);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "STR_Sopstvenost";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // oXMultilangGroupControl2
            // 
            this.oXMultilangGroupControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.oXMultilangGroupControl2.Controls.Add(this.uccmdSopstvenik);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel24);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangGroupControl3);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel36);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtCena);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel35);
            this.oXMultilangGroupControl2.Controls.Add(this.bcbProdazba);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtTelefon);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel34);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtAdresa);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel33);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtKontakt);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel32);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtEMBG);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel16);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtIme);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel15);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtPrezime);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel12);
            this.oXMultilangGroupControl2.Controls.Add(this.btxtFirma);
            this.oXMultilangGroupControl2.Controls.Add(this.oXMultilangLabel10);
            this.oXMultilangGroupControl2.Controls.Add(this.radPrivatna);
            this.oXMultilangGroupControl2.Controls.Add(this.radDrzavna);
            this.oXMultilangGroupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oXMultilangGroupControl2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl2.Location = new System.Drawing.Point(3, 3);
            this.oXMultilangGroupControl2.Name = "oXMultilangGroupControl2";
            this.oXMultilangGroupControl2.Size = new System.Drawing.Size(767, 569);
            this.oXMultilangGroupControl2.STR_ID = "STR_Sopstvenost";
            this.oXMultilangGroupControl2.STRING_ID = "STR_Sopstvenost";
            this.oXMultilangGroupControl2.TabIndex = 11;
            this.oXMultilangGroupControl2.TabStop = false;
            this.oXMultilangGroupControl2.Text = "STR_Sopstvenost";
            this.oXMultilangGroupControl2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl2.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.BarBorder;
            this.oXMultilangGroupControl2.TitleHeight = 25;
            // 
            // oXMultilangLabel24
            // 
            this.oXMultilangLabel24.AutoSize = true;
            this.oXMultilangLabel24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel24.Location = new System.Drawing.Point(34, 146);
            this.oXMultilangLabel24.Name = "oXMultilangLabel24";
            this.oXMultilangLabel24.Size = new System.Drawing.Size(117, 13);
            this.oXMultilangLabel24.STR_ID = "STR_NaProdazba";
            this.oXMultilangLabel24.TabIndex = 37;
            this.oXMultilangLabel24.Text = "STR_NaProdazba";
            this.oXMultilangLabel24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // uccmdSopstvenik
            // 
            this.uccmdSopstvenik.AllowCancel = false;
            this.uccmdSopstvenik.AllowDelete = false;
            this.uccmdSopstvenik.AllowEdit = false;
            this.uccmdSopstvenik.AllowNew = false;
            this.uccmdSopstvenik.AllowPrint = false;
            this.uccmdSopstvenik.AllowPrintPreview = false;
            this.uccmdSopstvenik.AllowSave = false;
            this.uccmdSopstvenik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uccmdSopstvenik.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.uccmdSopstvenik.Enabled = false;
            this.uccmdSopstvenik.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uccmdSopstvenik.Location = new System.Drawing.Point(3, 261);
            this.uccmdSopstvenik.Name = "uccmdSopstvenik";
            this.uccmdSopstvenik.Size = new System.Drawing.Size(753, 30);
            this.uccmdSopstvenik.TabIndex = 35;
            // 
            // oXMultilangGroupControl3
            // 
            this.oXMultilangGroupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oXMultilangGroupControl3.Controls.Add(this.dgSopstvenici);
            this.oXMultilangGroupControl3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl3.Location = new System.Drawing.Point(0, 297);
            this.oXMultilangGroupControl3.Name = "oXMultilangGroupControl3";
            this.oXMultilangGroupControl3.Size = new System.Drawing.Size(764, 272);
            this.oXMultilangGroupControl3.STR_ID = "STR_Sopstvenici";
            this.oXMultilangGroupControl3.STRING_ID = "STR_Sopstvenici";
            this.oXMultilangGroupControl3.TabIndex = 34;
            this.oXMultilangGroupControl3.TabStop = false;
            this.oXMultilangGroupControl3.Text = "STR_Sopstvenici";
            this.oXMultilangGroupControl3.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl3.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl3.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.BarBorder;
            this.oXMultilangGroupControl3.TitleHeight = 25;
            // 
            // dgSopstvenici
            // 
            this.dgSopstvenici.AllowUserToAddRows = false;
            this.dgSopstvenici.AllowUserToDeleteRows = false;
            this.dgSopstvenici.AllowUserToResizeRows = false;
            this.dgSopstvenici.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSopstvenici.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgSopstvenici.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.dgSopstvenici.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSopstvenici.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgSopstvenici.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dgSopstvenici.iEditNavigate = null;
            this.dgSopstvenici.Location = new System.Drawing.Point(0, 27);
            this.dgSopstvenici.MultiSelect = false;
            this.dgSopstvenici.Name = "dgSopstvenici";
            this.dgSopstvenici.ReadOnly = true;
            this.dgSopstvenici.RowHeadersVisible = false;
            this.dgSopstvenici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSopstvenici.ShowCellErrors = false;
            this.dgSopstvenici.ShowCellToolTips = false;
            this.dgSopstvenici.ShowEditingIcon = false;
            this.dgSopstvenici.ShowRowErrors = false;
            this.dgSopstvenici.Size = new System.Drawing.Size(761, 248);
            this.dgSopstvenici.StandardTab = true;
            this.dgSopstvenici.TabIndex = 0;
            // 
            // oXMultilangLabel36
            // 
            this.oXMultilangLabel36.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel36.Location = new System.Drawing.Point(666, 222);
            this.oXMultilangLabel36.Name = "oXMultilangLabel36";
            this.oXMultilangLabel36.Size = new System.Drawing.Size(58, 13);
            this.oXMultilangLabel36.STR_ID = "STR_Den_M2";
            this.oXMultilangLabel36.TabIndex = 33;
            this.oXMultilangLabel36.Text = "STR_Den_M2";
            this.oXMultilangLabel36.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtCena
            // 
            this.btxtCena.AllowNegative = true;
            this.btxtCena.BackColor = System.Drawing.SystemColors.Window;
            this.btxtCena.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtCena.Location = new System.Drawing.Point(557, 219);
            this.btxtCena.Name = "btxtCena";
            this.btxtCena.NumericPrecision = 12;
            this.btxtCena.NumericScaleOnFocus = 2;
            this.btxtCena.NumericScaleOnLostFocus = 2;
            this.btxtCena.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtCena.ReadOnly = true;
            this.btxtCena.RuleManager = null;
            this.btxtCena.Size = new System.Drawing.Size(103, 21);
            this.btxtCena.TabIndex = 8;
            this.btxtCena.Text = "0.00";
            this.btxtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtCena.ValidteRule = "";
            this.btxtCena.ZeroIsValid = true;
            // 
            // oXMultilangLabel35
            // 
            this.oXMultilangLabel35.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel35.Location = new System.Drawing.Point(375, 217);
            this.oXMultilangLabel35.Name = "oXMultilangLabel35";
            this.oXMultilangLabel35.Size = new System.Drawing.Size(176, 23);
            this.oXMultilangLabel35.STR_ID = "STR_Cena";
            this.oXMultilangLabel35.TabIndex = 32;
            this.oXMultilangLabel35.Text = "STR_Cena";
            this.oXMultilangLabel35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcbProdazba
            // 
            this.bcbProdazba.AutoSize = true;
            this.bcbProdazba.Location = new System.Drawing.Point(13, 146);
            this.bcbProdazba.Name = "bcbProdazba";
            this.bcbProdazba.Size = new System.Drawing.Size(15, 14);
            this.bcbProdazba.STR_ID = "";
            this.bcbProdazba.TabIndex = 30;
            this.bcbProdazba.UseVisualStyleBackColor = true;
            // 
            // btxtTelefon
            // 
            this.btxtTelefon.BackColor = System.Drawing.SystemColors.Window;
            this.btxtTelefon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtTelefon.Location = new System.Drawing.Point(557, 165);
            this.btxtTelefon.Name = "btxtTelefon";
            this.btxtTelefon.ReadOnly = true;
            this.btxtTelefon.RuleManager = null;
            this.btxtTelefon.Size = new System.Drawing.Size(199, 21);
            this.btxtTelefon.TabIndex = 6;
            this.btxtTelefon.Text = "oXTextBox";
            this.btxtTelefon.ValidteRule = "";
            // 
            // oXMultilangLabel34
            // 
            this.oXMultilangLabel34.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel34.Location = new System.Drawing.Point(372, 163);
            this.oXMultilangLabel34.Name = "oXMultilangLabel34";
            this.oXMultilangLabel34.Size = new System.Drawing.Size(179, 23);
            this.oXMultilangLabel34.STR_ID = "STR_Telefon";
            this.oXMultilangLabel34.TabIndex = 29;
            this.oXMultilangLabel34.Text = "STR_Telefon";
            this.oXMultilangLabel34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtAdresa
            // 
            this.btxtAdresa.BackColor = System.Drawing.SystemColors.Window;
            this.btxtAdresa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtAdresa.Location = new System.Drawing.Point(557, 138);
            this.btxtAdresa.Name = "btxtAdresa";
            this.btxtAdresa.ReadOnly = true;
            this.btxtAdresa.RuleManager = null;
            this.btxtAdresa.Size = new System.Drawing.Size(199, 21);
            this.btxtAdresa.TabIndex = 5;
            this.btxtAdresa.Text = "oXTextBox";
            this.btxtAdresa.ValidteRule = "";
            // 
            // oXMultilangLabel33
            // 
            this.oXMultilangLabel33.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel33.Location = new System.Drawing.Point(372, 136);
            this.oXMultilangLabel33.Name = "oXMultilangLabel33";
            this.oXMultilangLabel33.Size = new System.Drawing.Size(179, 23);
            this.oXMultilangLabel33.STR_ID = "STR_Adresa";
            this.oXMultilangLabel33.TabIndex = 27;
            this.oXMultilangLabel33.Text = "STR_Adresa";
            this.oXMultilangLabel33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtKontakt
            // 
            this.btxtKontakt.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKontakt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKontakt.Location = new System.Drawing.Point(557, 192);
            this.btxtKontakt.Name = "btxtKontakt";
            this.btxtKontakt.ReadOnly = true;
            this.btxtKontakt.RuleManager = null;
            this.btxtKontakt.Size = new System.Drawing.Size(199, 21);
            this.btxtKontakt.TabIndex = 7;
            this.btxtKontakt.Text = "oXTextBox";
            this.btxtKontakt.ValidteRule = "";
            // 
            // oXMultilangLabel32
            // 
            this.oXMultilangLabel32.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel32.Location = new System.Drawing.Point(372, 190);
            this.oXMultilangLabel32.Name = "oXMultilangLabel32";
            this.oXMultilangLabel32.Size = new System.Drawing.Size(179, 23);
            this.oXMultilangLabel32.STR_ID = "STR_Kontakt";
            this.oXMultilangLabel32.TabIndex = 25;
            this.oXMultilangLabel32.Text = "STR_Kontakt";
            this.oXMultilangLabel32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtEMBG
            // 
            this.btxtEMBG.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEMBG.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEMBG.Location = new System.Drawing.Point(557, 111);
            this.btxtEMBG.MaxLength = 13;
            this.btxtEMBG.Name = "btxtEMBG";
            this.btxtEMBG.ReadOnly = true;
            this.btxtEMBG.RuleManager = null;
            this.btxtEMBG.Size = new System.Drawing.Size(199, 21);
            this.btxtEMBG.TabIndex = 4;
            this.btxtEMBG.Text = "oXTextBox";
            this.btxtEMBG.ValidteRule = "";
            // 
            // oXMultilangLabel16
            // 
            this.oXMultilangLabel16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel16.Location = new System.Drawing.Point(372, 109);
            this.oXMultilangLabel16.Name = "oXMultilangLabel16";
            this.oXMultilangLabel16.Size = new System.Drawing.Size(179, 23);
            this.oXMultilangLabel16.STR_ID = "STR_EMBG";
            this.oXMultilangLabel16.TabIndex = 23;
            this.oXMultilangLabel16.Text = "STR_EMBG";
            this.oXMultilangLabel16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtIme
            // 
            this.btxtIme.BackColor = System.Drawing.SystemColors.Window;
            this.btxtIme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtIme.Location = new System.Drawing.Point(557, 84);
            this.btxtIme.Name = "btxtIme";
            this.btxtIme.ReadOnly = true;
            this.btxtIme.RuleManager = null;
            this.btxtIme.Size = new System.Drawing.Size(199, 21);
            this.btxtIme.TabIndex = 3;
            this.btxtIme.Text = "oXTextBox";
            this.btxtIme.ValidteRule = "";
            // 
            // oXMultilangLabel15
            // 
            this.oXMultilangLabel15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel15.Location = new System.Drawing.Point(372, 82);
            this.oXMultilangLabel15.Name = "oXMultilangLabel15";
            this.oXMultilangLabel15.Size = new System.Drawing.Size(179, 23);
            this.oXMultilangLabel15.STR_ID = "STR_Ime";
            this.oXMultilangLabel15.TabIndex = 21;
            this.oXMultilangLabel15.Text = "STR_Ime";
            this.oXMultilangLabel15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtPrezime
            // 
            this.btxtPrezime.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPrezime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPrezime.Location = new System.Drawing.Point(557, 57);
            this.btxtPrezime.Name = "btxtPrezime";
            this.btxtPrezime.ReadOnly = true;
            this.btxtPrezime.RuleManager = null;
            this.btxtPrezime.Size = new System.Drawing.Size(199, 21);
            this.btxtPrezime.TabIndex = 2;
            this.btxtPrezime.Text = "oXTextBox";
            this.btxtPrezime.ValidteRule = "";
            // 
            // oXMultilangLabel12
            // 
            this.oXMultilangLabel12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel12.Location = new System.Drawing.Point(372, 55);
            this.oXMultilangLabel12.Name = "oXMultilangLabel12";
            this.oXMultilangLabel12.Size = new System.Drawing.Size(179, 23);
            this.oXMultilangLabel12.STR_ID = "STR_Prezime";
            this.oXMultilangLabel12.TabIndex = 19;
            this.oXMultilangLabel12.Text = "STR_Prezime";
            this.oXMultilangLabel12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtFirma
            // 
            this.btxtFirma.BackColor = System.Drawing.SystemColors.Window;
            this.btxtFirma.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtFirma.Location = new System.Drawing.Point(557, 30);
            this.btxtFirma.Name = "btxtFirma";
            this.btxtFirma.ReadOnly = true;
            this.btxtFirma.RuleManager = null;
            this.btxtFirma.Size = new System.Drawing.Size(199, 21);
            this.btxtFirma.TabIndex = 1;
            this.btxtFirma.Text = "oXTextBox";
            this.btxtFirma.ValidteRule = "";
            // 
            // oXMultilangLabel10
            // 
            this.oXMultilangLabel10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel10.Location = new System.Drawing.Point(372, 28);
            this.oXMultilangLabel10.Name = "oXMultilangLabel10";
            this.oXMultilangLabel10.Size = new System.Drawing.Size(179, 23);
            this.oXMultilangLabel10.STR_ID = "STR_Firma";
            this.oXMultilangLabel10.TabIndex = 17;
            this.oXMultilangLabel10.Text = "STR_Firma";
            this.oXMultilangLabel10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // radPrivatna
            // 
            this.radPrivatna.AutoSize = true;
            this.radPrivatna.Location = new System.Drawing.Point(13, 123);
            this.radPrivatna.Name = "radPrivatna";
            this.radPrivatna.Size = new System.Drawing.Size(112, 17);
            this.radPrivatna.STR_ID = "STR_Privatna";
            this.radPrivatna.TabIndex = 1;
            this.radPrivatna.Text = "STR_Privatna";
            this.radPrivatna.UseVisualStyleBackColor = true;
            // 
            // radDrzavna
            // 
            this.radDrzavna.AutoSize = true;
            this.radDrzavna.Checked = true;
            this.radDrzavna.Location = new System.Drawing.Point(13, 100);
            this.radDrzavna.Name = "radDrzavna";
            this.radDrzavna.Size = new System.Drawing.Size(111, 17);
            this.radDrzavna.STR_ID = "STR_Drzavna";
            this.radDrzavna.TabIndex = 0;
            this.radDrzavna.TabStop = true;
            this.radDrzavna.Text = "STR_Drzavna";
            this.radDrzavna.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.tabPage3.Controls.Add(this.oXMultilangGroupControl4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(773, 575);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "STR_Pristap";
            // 
            // oXMultilangGroupControl4
            // 
            this.oXMultilangGroupControl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.oXMultilangGroupControl4.Controls.Add(this.pfcPatista);
            this.oXMultilangGroupControl4.Controls.Add(this.label8);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtTelefonDalecina);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel25);
            this.oXMultilangGroupControl4.Controls.Add(this.bcmbTelefon);
            this.oXMultilangGroupControl4.Controls.Add(this.label9);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtStrujaDalecina);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel27);
            this.oXMultilangGroupControl4.Controls.Add(this.bcmbStruja);
            this.oXMultilangGroupControl4.Controls.Add(this.label10);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtKanalizacijaDalecina);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel29);
            this.oXMultilangGroupControl4.Controls.Add(this.bcmbKanalizacija);
            this.oXMultilangGroupControl4.Controls.Add(this.label11);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtDalVodovod);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel30);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel31);
            this.oXMultilangGroupControl4.Controls.Add(this.bcmcVodovod);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtKatPat);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel18);
            this.oXMultilangGroupControl4.Controls.Add(this.label3);
            this.oXMultilangGroupControl4.Controls.Add(this.label2);
            this.oXMultilangGroupControl4.Controls.Add(this.label1);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtDalecinaGrad);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtGradDalecina);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel7);
            this.oXMultilangGroupControl4.Controls.Add(this.bcmbPristapenPat);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel9);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtPristapenPatDalecina);
            this.oXMultilangGroupControl4.Controls.Add(this.btxtMagistralenPatDalecina);
            this.oXMultilangGroupControl4.Controls.Add(this.oXMultilangLabel8);
            this.oXMultilangGroupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oXMultilangGroupControl4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl4.Location = new System.Drawing.Point(0, 0);
            this.oXMultilangGroupControl4.Name = "oXMultilangGroupControl4";
            this.oXMultilangGroupControl4.Size = new System.Drawing.Size(773, 575);
            this.oXMultilangGroupControl4.STR_ID = "STR_Pristap";
            this.oXMultilangGroupControl4.STRING_ID = "STR_Pristap";
            this.oXMultilangGroupControl4.TabIndex = 29;
            this.oXMultilangGroupControl4.TabStop = false;
            this.oXMultilangGroupControl4.Text = "STR_Pristap";
            this.oXMultilangGroupControl4.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl4.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl4.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.BarBorder;
            this.oXMultilangGroupControl4.TitleHeight = 25;
            // 
            // pfcPatista
            // 
            this.pfcPatista.ImageIndex = 0;
            this.pfcPatista.ImageSize = new System.Drawing.Size(16, 16);
            this.pfcPatista.Location = new System.Drawing.Point(515, 61);
            this.pfcPatista.Name = "pfcPatista";
            this.pfcPatista.PopupForm = null;
            this.pfcPatista.ShowDefaultMenuItems = true;
            this.pfcPatista.Size = new System.Drawing.Size(31, 21);
            this.pfcPatista.STR_Search_ALL = "STR_Search_all";
            this.pfcPatista.STR_Search_ByIme = "STR_Search_ByIme";
            this.pfcPatista.STR_Search_BySifra = "STR_Search_BySifra";
            this.pfcPatista.SuspendShortCuts = false;
            this.pfcPatista.TabIndex = 68;
            this.pfcPatista.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(509, 360);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 13);
            this.label8.TabIndex = 67;
            this.label8.Text = "m";
            // 
            // btxtTelefonDalecina
            // 
            this.btxtTelefonDalecina.AllowNegative = true;
            this.btxtTelefonDalecina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtTelefonDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtTelefonDalecina.Location = new System.Drawing.Point(437, 357);
            this.btxtTelefonDalecina.Name = "btxtTelefonDalecina";
            this.btxtTelefonDalecina.NumericPrecision = 12;
            this.btxtTelefonDalecina.NumericScaleOnFocus = 2;
            this.btxtTelefonDalecina.NumericScaleOnLostFocus = 2;
            this.btxtTelefonDalecina.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtTelefonDalecina.ReadOnly = true;
            this.btxtTelefonDalecina.RuleManager = null;
            this.btxtTelefonDalecina.Size = new System.Drawing.Size(72, 21);
            this.btxtTelefonDalecina.TabIndex = 12;
            this.btxtTelefonDalecina.Text = "0.00";
            this.btxtTelefonDalecina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtTelefonDalecina.ValidteRule = "";
            this.btxtTelefonDalecina.ZeroIsValid = true;
            // 
            // oXMultilangLabel25
            // 
            this.oXMultilangLabel25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel25.Location = new System.Drawing.Point(112, 349);
            this.oXMultilangLabel25.Name = "oXMultilangLabel25";
            this.oXMultilangLabel25.Size = new System.Drawing.Size(199, 23);
            this.oXMultilangLabel25.STR_ID = "STR_Telefon";
            this.oXMultilangLabel25.TabIndex = 63;
            this.oXMultilangLabel25.Text = "STR_Telefon";
            this.oXMultilangLabel25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbTelefon
            // 
            this.bcmbTelefon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbTelefon.EnummerationType = null;
            this.bcmbTelefon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbTelefon.FormattingEnabled = true;
            this.bcmbTelefon.Location = new System.Drawing.Point(317, 355);
            this.bcmbTelefon.Name = "bcmbTelefon";
            this.bcmbTelefon.SelectedEnumValue = null;
            this.bcmbTelefon.Size = new System.Drawing.Size(78, 21);
            this.bcmbTelefon.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(509, 326);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(19, 13);
            this.label9.TabIndex = 62;
            this.label9.Text = "m";
            // 
            // btxtStrujaDalecina
            // 
            this.btxtStrujaDalecina.AllowNegative = true;
            this.btxtStrujaDalecina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtStrujaDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtStrujaDalecina.Location = new System.Drawing.Point(437, 325);
            this.btxtStrujaDalecina.Name = "btxtStrujaDalecina";
            this.btxtStrujaDalecina.NumericPrecision = 12;
            this.btxtStrujaDalecina.NumericScaleOnFocus = 2;
            this.btxtStrujaDalecina.NumericScaleOnLostFocus = 2;
            this.btxtStrujaDalecina.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtStrujaDalecina.ReadOnly = true;
            this.btxtStrujaDalecina.RuleManager = null;
            this.btxtStrujaDalecina.Size = new System.Drawing.Size(72, 21);
            this.btxtStrujaDalecina.TabIndex = 11;
            this.btxtStrujaDalecina.Text = "0.00";
            this.btxtStrujaDalecina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtStrujaDalecina.ValidteRule = "";
            this.btxtStrujaDalecina.ZeroIsValid = true;
            // 
            // oXMultilangLabel27
            // 
            this.oXMultilangLabel27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel27.Location = new System.Drawing.Point(112, 317);
            this.oXMultilangLabel27.Name = "oXMultilangLabel27";
            this.oXMultilangLabel27.Size = new System.Drawing.Size(199, 23);
            this.oXMultilangLabel27.STR_ID = "STR_ElEnergija";
            this.oXMultilangLabel27.TabIndex = 58;
            this.oXMultilangLabel27.Text = "STR_ElEnergija";
            this.oXMultilangLabel27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbStruja
            // 
            this.bcmbStruja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbStruja.EnummerationType = null;
            this.bcmbStruja.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbStruja.FormattingEnabled = true;
            this.bcmbStruja.Location = new System.Drawing.Point(317, 323);
            this.bcmbStruja.Name = "bcmbStruja";
            this.bcmbStruja.SelectedEnumValue = null;
            this.bcmbStruja.Size = new System.Drawing.Size(78, 21);
            this.bcmbStruja.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(509, 296);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 13);
            this.label10.TabIndex = 57;
            this.label10.Text = "m";
            // 
            // btxtKanalizacijaDalecina
            // 
            this.btxtKanalizacijaDalecina.AllowNegative = true;
            this.btxtKanalizacijaDalecina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKanalizacijaDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKanalizacijaDalecina.Location = new System.Drawing.Point(437, 292);
            this.btxtKanalizacijaDalecina.Name = "btxtKanalizacijaDalecina";
            this.btxtKanalizacijaDalecina.NumericPrecision = 12;
            this.btxtKanalizacijaDalecina.NumericScaleOnFocus = 2;
            this.btxtKanalizacijaDalecina.NumericScaleOnLostFocus = 2;
            this.btxtKanalizacijaDalecina.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtKanalizacijaDalecina.ReadOnly = true;
            this.btxtKanalizacijaDalecina.RuleManager = null;
            this.btxtKanalizacijaDalecina.Size = new System.Drawing.Size(72, 21);
            this.btxtKanalizacijaDalecina.TabIndex = 10;
            this.btxtKanalizacijaDalecina.Text = "0.00";
            this.btxtKanalizacijaDalecina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtKanalizacijaDalecina.ValidteRule = "";
            this.btxtKanalizacijaDalecina.ZeroIsValid = true;
            // 
            // oXMultilangLabel29
            // 
            this.oXMultilangLabel29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel29.Location = new System.Drawing.Point(112, 286);
            this.oXMultilangLabel29.Name = "oXMultilangLabel29";
            this.oXMultilangLabel29.Size = new System.Drawing.Size(199, 23);
            this.oXMultilangLabel29.STR_ID = "STR_Kanalizacija";
            this.oXMultilangLabel29.TabIndex = 53;
            this.oXMultilangLabel29.Text = "STR_Kanalizacija";
            this.oXMultilangLabel29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbKanalizacija
            // 
            this.bcmbKanalizacija.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbKanalizacija.EnummerationType = null;
            this.bcmbKanalizacija.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbKanalizacija.FormattingEnabled = true;
            this.bcmbKanalizacija.Location = new System.Drawing.Point(317, 291);
            this.bcmbKanalizacija.Name = "bcmbKanalizacija";
            this.bcmbKanalizacija.SelectedEnumValue = null;
            this.bcmbKanalizacija.Size = new System.Drawing.Size(78, 21);
            this.bcmbKanalizacija.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(509, 262);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 13);
            this.label11.TabIndex = 52;
            this.label11.Text = "m";
            // 
            // btxtDalVodovod
            // 
            this.btxtDalVodovod.AllowNegative = true;
            this.btxtDalVodovod.BackColor = System.Drawing.SystemColors.Window;
            this.btxtDalVodovod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtDalVodovod.Location = new System.Drawing.Point(437, 259);
            this.btxtDalVodovod.Name = "btxtDalVodovod";
            this.btxtDalVodovod.NumericPrecision = 12;
            this.btxtDalVodovod.NumericScaleOnFocus = 2;
            this.btxtDalVodovod.NumericScaleOnLostFocus = 2;
            this.btxtDalVodovod.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtDalVodovod.ReadOnly = true;
            this.btxtDalVodovod.RuleManager = null;
            this.btxtDalVodovod.Size = new System.Drawing.Size(72, 21);
            this.btxtDalVodovod.TabIndex = 9;
            this.btxtDalVodovod.Text = "0.00";
            this.btxtDalVodovod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtDalVodovod.ValidteRule = "";
            this.btxtDalVodovod.ZeroIsValid = true;
            // 
            // oXMultilangLabel30
            // 
            this.oXMultilangLabel30.AutoSize = true;
            this.oXMultilangLabel30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel30.Location = new System.Drawing.Point(421, 229);
            this.oXMultilangLabel30.Name = "oXMultilangLabel30";
            this.oXMultilangLabel30.Size = new System.Drawing.Size(76, 13);
            this.oXMultilangLabel30.STR_ID = "STR_Oddal";
            this.oXMultilangLabel30.TabIndex = 51;
            this.oXMultilangLabel30.Text = "STR_Oddal";
            this.oXMultilangLabel30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel31
            // 
            this.oXMultilangLabel31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel31.Location = new System.Drawing.Point(112, 253);
            this.oXMultilangLabel31.Name = "oXMultilangLabel31";
            this.oXMultilangLabel31.Size = new System.Drawing.Size(199, 23);
            this.oXMultilangLabel31.STR_ID = "STR_Vodovod";
            this.oXMultilangLabel31.TabIndex = 48;
            this.oXMultilangLabel31.Text = "STR_Vodovod";
            this.oXMultilangLabel31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmcVodovod
            // 
            this.bcmcVodovod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmcVodovod.EnummerationType = null;
            this.bcmcVodovod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmcVodovod.FormattingEnabled = true;
            this.bcmcVodovod.Location = new System.Drawing.Point(317, 259);
            this.bcmcVodovod.Name = "bcmcVodovod";
            this.bcmcVodovod.SelectedEnumValue = null;
            this.bcmcVodovod.Size = new System.Drawing.Size(78, 21);
            this.bcmcVodovod.TabIndex = 5;
            // 
            // btxtKatPat
            // 
            this.btxtKatPat.BackColor = System.Drawing.SystemColors.Window;
            this.btxtKatPat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtKatPat.Location = new System.Drawing.Point(398, 61);
            this.btxtKatPat.Name = "btxtKatPat";
            this.btxtKatPat.ReadOnly = true;
            this.btxtKatPat.RuleManager = null;
            this.btxtKatPat.Size = new System.Drawing.Size(111, 21);
            this.btxtKatPat.TabIndex = 1;
            this.btxtKatPat.Text = "oXTextBox";
            this.btxtKatPat.ValidteRule = "";
            // 
            // oXMultilangLabel18
            // 
            this.oXMultilangLabel18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel18.Location = new System.Drawing.Point(112, 57);
            this.oXMultilangLabel18.Name = "oXMultilangLabel18";
            this.oXMultilangLabel18.Size = new System.Drawing.Size(283, 21);
            this.oXMultilangLabel18.STR_ID = "STR_KatPat";
            this.oXMultilangLabel18.TabIndex = 32;
            this.oXMultilangLabel18.Text = "STR_KatPat";
            this.oXMultilangLabel18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(515, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "m";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(515, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "m";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(515, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "m";
            // 
            // btxtDalecinaGrad
            // 
            this.btxtDalecinaGrad.AllowNegative = true;
            this.btxtDalecinaGrad.BackColor = System.Drawing.SystemColors.Window;
            this.btxtDalecinaGrad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtDalecinaGrad.Location = new System.Drawing.Point(398, 145);
            this.btxtDalecinaGrad.Name = "btxtDalecinaGrad";
            this.btxtDalecinaGrad.NumericPrecision = 12;
            this.btxtDalecinaGrad.NumericScaleOnFocus = 2;
            this.btxtDalecinaGrad.NumericScaleOnLostFocus = 2;
            this.btxtDalecinaGrad.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtDalecinaGrad.ReadOnly = true;
            this.btxtDalecinaGrad.RuleManager = null;
            this.btxtDalecinaGrad.Size = new System.Drawing.Size(111, 21);
            this.btxtDalecinaGrad.TabIndex = 4;
            this.btxtDalecinaGrad.Text = "0.00";
            this.btxtDalecinaGrad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtDalecinaGrad.ValidteRule = "";
            this.btxtDalecinaGrad.ZeroIsValid = true;
            // 
            // btxtGradDalecina
            // 
            this.btxtGradDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtGradDalecina.Location = new System.Drawing.Point(112, 141);
            this.btxtGradDalecina.Name = "btxtGradDalecina";
            this.btxtGradDalecina.Size = new System.Drawing.Size(283, 21);
            this.btxtGradDalecina.STR_ID = "STR_GradDalecina";
            this.btxtGradDalecina.TabIndex = 28;
            this.btxtGradDalecina.Text = "STR_GradDalecina";
            this.btxtGradDalecina.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel7
            // 
            this.oXMultilangLabel7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel7.Location = new System.Drawing.Point(112, 30);
            this.oXMultilangLabel7.Name = "oXMultilangLabel7";
            this.oXMultilangLabel7.Size = new System.Drawing.Size(283, 21);
            this.oXMultilangLabel7.STR_ID = "STR_PristapenPat";
            this.oXMultilangLabel7.TabIndex = 21;
            this.oXMultilangLabel7.Text = "STR_PristapenPat";
            this.oXMultilangLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbPristapenPat
            // 
            this.bcmbPristapenPat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbPristapenPat.EnummerationType = null;
            this.bcmbPristapenPat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbPristapenPat.FormattingEnabled = true;
            this.bcmbPristapenPat.Location = new System.Drawing.Point(398, 34);
            this.bcmbPristapenPat.Name = "bcmbPristapenPat";
            this.bcmbPristapenPat.SelectedEnumValue = null;
            this.bcmbPristapenPat.Size = new System.Drawing.Size(111, 21);
            this.bcmbPristapenPat.TabIndex = 0;
            // 
            // oXMultilangLabel9
            // 
            this.oXMultilangLabel9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel9.Location = new System.Drawing.Point(112, 114);
            this.oXMultilangLabel9.Name = "oXMultilangLabel9";
            this.oXMultilangLabel9.Size = new System.Drawing.Size(283, 21);
            this.oXMultilangLabel9.STR_ID = "STR_MagPatDalecina";
            this.oXMultilangLabel9.TabIndex = 26;
            this.oXMultilangLabel9.Text = "STR_MagPatDalecina";
            this.oXMultilangLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtPristapenPatDalecina
            // 
            this.btxtPristapenPatDalecina.AllowNegative = true;
            this.btxtPristapenPatDalecina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPristapenPatDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPristapenPatDalecina.Location = new System.Drawing.Point(398, 91);
            this.btxtPristapenPatDalecina.Name = "btxtPristapenPatDalecina";
            this.btxtPristapenPatDalecina.NumericPrecision = 12;
            this.btxtPristapenPatDalecina.NumericScaleOnFocus = 2;
            this.btxtPristapenPatDalecina.NumericScaleOnLostFocus = 2;
            this.btxtPristapenPatDalecina.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtPristapenPatDalecina.ReadOnly = true;
            this.btxtPristapenPatDalecina.RuleManager = null;
            this.btxtPristapenPatDalecina.Size = new System.Drawing.Size(111, 21);
            this.btxtPristapenPatDalecina.TabIndex = 2;
            this.btxtPristapenPatDalecina.Text = "0.00";
            this.btxtPristapenPatDalecina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtPristapenPatDalecina.ValidteRule = "";
            this.btxtPristapenPatDalecina.ZeroIsValid = true;
            // 
            // btxtMagistralenPatDalecina
            // 
            this.btxtMagistralenPatDalecina.AllowNegative = true;
            this.btxtMagistralenPatDalecina.BackColor = System.Drawing.SystemColors.Window;
            this.btxtMagistralenPatDalecina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtMagistralenPatDalecina.Location = new System.Drawing.Point(398, 118);
            this.btxtMagistralenPatDalecina.Name = "btxtMagistralenPatDalecina";
            this.btxtMagistralenPatDalecina.NumericPrecision = 12;
            this.btxtMagistralenPatDalecina.NumericScaleOnFocus = 2;
            this.btxtMagistralenPatDalecina.NumericScaleOnLostFocus = 2;
            this.btxtMagistralenPatDalecina.NumericValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.btxtMagistralenPatDalecina.ReadOnly = true;
            this.btxtMagistralenPatDalecina.RuleManager = null;
            this.btxtMagistralenPatDalecina.Size = new System.Drawing.Size(111, 21);
            this.btxtMagistralenPatDalecina.TabIndex = 3;
            this.btxtMagistralenPatDalecina.Text = "0.00";
            this.btxtMagistralenPatDalecina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.btxtMagistralenPatDalecina.ValidteRule = "";
            this.btxtMagistralenPatDalecina.ZeroIsValid = true;
            // 
            // oXMultilangLabel8
            // 
            this.oXMultilangLabel8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel8.Location = new System.Drawing.Point(112, 87);
            this.oXMultilangLabel8.Name = "oXMultilangLabel8";
            this.oXMultilangLabel8.Size = new System.Drawing.Size(283, 21);
            this.oXMultilangLabel8.STR_ID = "STR_PrisPatDalecina";
            this.oXMultilangLabel8.TabIndex = 24;
            this.oXMultilangLabel8.Text = "STR_PrisPatDalecina";
            this.oXMultilangLabel8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.tabPage5.Controls.Add(this.oXMultilangGroupControl6);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(773, 575);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "STR_ObezbedeniMislewa";
            // 
            // oXMultilangGroupControl6
            // 
            this.oXMultilangGroupControl6.Controls.Add(this.oXMultilangLabel22);
            this.oXMultilangGroupControl6.Controls.Add(this.btxtZabeleska);
            this.oXMultilangGroupControl6.Controls.Add(this.oXMultilangLabel21);
            this.oXMultilangGroupControl6.Controls.Add(this.btxtDrugoMislewe);
            this.oXMultilangGroupControl6.Controls.Add(this.oXMultilangLabel20);
            this.oXMultilangGroupControl6.Controls.Add(this.bcmbHidrosistem);
            this.oXMultilangGroupControl6.Controls.Add(this.oXMultilangLabel19);
            this.oXMultilangGroupControl6.Controls.Add(this.bcmbMuzej);
            this.oXMultilangGroupControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oXMultilangGroupControl6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl6.Location = new System.Drawing.Point(0, 0);
            this.oXMultilangGroupControl6.Name = "oXMultilangGroupControl6";
            this.oXMultilangGroupControl6.Size = new System.Drawing.Size(773, 575);
            this.oXMultilangGroupControl6.STR_ID = "STR_ObezbedeniMislewa";
            this.oXMultilangGroupControl6.STRING_ID = "STR_ObezbedeniMislewa";
            this.oXMultilangGroupControl6.TabIndex = 31;
            this.oXMultilangGroupControl6.TabStop = false;
            this.oXMultilangGroupControl6.Text = "STR_ObezbedeniMislewa";
            this.oXMultilangGroupControl6.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl6.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl6.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.BarBorder;
            this.oXMultilangGroupControl6.TitleHeight = 25;
            // 
            // oXMultilangLabel22
            // 
            this.oXMultilangLabel22.AutoSize = true;
            this.oXMultilangLabel22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel22.Location = new System.Drawing.Point(521, 45);
            this.oXMultilangLabel22.Name = "oXMultilangLabel22";
            this.oXMultilangLabel22.Size = new System.Drawing.Size(106, 13);
            this.oXMultilangLabel22.STR_ID = "STR_Zabeleska";
            this.oXMultilangLabel22.TabIndex = 32;
            this.oXMultilangLabel22.Text = "STR_Zabeleska";
            this.oXMultilangLabel22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtZabeleska
            // 
            this.btxtZabeleska.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btxtZabeleska.BackColor = System.Drawing.SystemColors.Window;
            this.btxtZabeleska.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtZabeleska.Location = new System.Drawing.Point(524, 61);
            this.btxtZabeleska.Multiline = true;
            this.btxtZabeleska.Name = "btxtZabeleska";
            this.btxtZabeleska.ReadOnly = true;
            this.btxtZabeleska.RuleManager = null;
            this.btxtZabeleska.Size = new System.Drawing.Size(246, 511);
            this.btxtZabeleska.TabIndex = 4;
            this.btxtZabeleska.Text = "oXTextBox";
            this.btxtZabeleska.ValidteRule = "";
            // 
            // oXMultilangLabel21
            // 
            this.oXMultilangLabel21.AutoSize = true;
            this.oXMultilangLabel21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel21.Location = new System.Drawing.Point(10, 85);
            this.oXMultilangLabel21.Name = "oXMultilangLabel21";
            this.oXMultilangLabel21.Size = new System.Drawing.Size(129, 13);
            this.oXMultilangLabel21.STR_ID = "STR_MisleweDrugo";
            this.oXMultilangLabel21.TabIndex = 30;
            this.oXMultilangLabel21.Text = "STR_MisleweDrugo";
            this.oXMultilangLabel21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btxtDrugoMislewe
            // 
            this.btxtDrugoMislewe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btxtDrugoMislewe.BackColor = System.Drawing.SystemColors.Window;
            this.btxtDrugoMislewe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtDrugoMislewe.Location = new System.Drawing.Point(12, 101);
            this.btxtDrugoMislewe.Multiline = true;
            this.btxtDrugoMislewe.Name = "btxtDrugoMislewe";
            this.btxtDrugoMislewe.ReadOnly = true;
            this.btxtDrugoMislewe.RuleManager = null;
            this.btxtDrugoMislewe.Size = new System.Drawing.Size(504, 471);
            this.btxtDrugoMislewe.TabIndex = 2;
            this.btxtDrugoMislewe.Text = "oXTextBox";
            this.btxtDrugoMislewe.ValidteRule = "";
            // 
            // oXMultilangLabel20
            // 
            this.oXMultilangLabel20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel20.Location = new System.Drawing.Point(9, 55);
            this.oXMultilangLabel20.Name = "oXMultilangLabel20";
            this.oXMultilangLabel20.Size = new System.Drawing.Size(356, 23);
            this.oXMultilangLabel20.STR_ID = "STR_MisleweHidrosistem";
            this.oXMultilangLabel20.TabIndex = 27;
            this.oXMultilangLabel20.Text = "STR_MisleweHidrosistem";
            this.oXMultilangLabel20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbHidrosistem
            // 
            this.bcmbHidrosistem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbHidrosistem.EnummerationType = null;
            this.bcmbHidrosistem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbHidrosistem.FormattingEnabled = true;
            this.bcmbHidrosistem.Location = new System.Drawing.Point(370, 61);
            this.bcmbHidrosistem.Name = "bcmbHidrosistem";
            this.bcmbHidrosistem.SelectedEnumValue = null;
            this.bcmbHidrosistem.Size = new System.Drawing.Size(145, 21);
            this.bcmbHidrosistem.TabIndex = 1;
            // 
            // oXMultilangLabel19
            // 
            this.oXMultilangLabel19.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel19.Location = new System.Drawing.Point(10, 26);
            this.oXMultilangLabel19.Name = "oXMultilangLabel19";
            this.oXMultilangLabel19.Size = new System.Drawing.Size(356, 29);
            this.oXMultilangLabel19.STR_ID = "STR_MisleweMuzejIZastita";
            this.oXMultilangLabel19.TabIndex = 25;
            this.oXMultilangLabel19.Text = "STR_MisleweMuzejIZastita";
            this.oXMultilangLabel19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bcmbMuzej
            // 
            this.bcmbMuzej.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bcmbMuzej.EnummerationType = null;
            this.bcmbMuzej.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bcmbMuzej.FormattingEnabled = true;
            this.bcmbMuzej.Location = new System.Drawing.Point(370, 37);
            this.bcmbMuzej.Name = "bcmbMuzej";
            this.bcmbMuzej.SelectedEnumValue = null;
            this.bcmbMuzej.Size = new System.Drawing.Size(145, 21);
            this.bcmbMuzej.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.tabPage4.Controls.Add(this.panel3);
            this.tabPage4.Controls.Add(this.tBar);
            this.tabPage4.Controls.Add(this.btnStopIscrtuvawe);
            this.tabPage4.Controls.Add(this.btnStartSlikawe);
            this.tabPage4.Controls.Add(this.btnVnesiSlikaOdNadvor);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(773, 575);
            this.tabPage4.TabIndex = 5;
            this.tabPage4.Text = "STR_Slika";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.parcelaBox1);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(659, 501);
            this.panel3.TabIndex = 6;
            // 
            // parcelaBox1
            // 
            this.parcelaBox1.BackColor = System.Drawing.SystemColors.ControlText;
            this.parcelaBox1.KoeficientZoom = 0F;
            this.parcelaBox1.Location = new System.Drawing.Point(0, 4);
            this.parcelaBox1.Name = "parcelaBox1";
            this.parcelaBox1.ParcelaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.parcelaBox1.ParcelaOutlineColor = System.Drawing.Color.Red;
            this.parcelaBox1.ParcelaOutlineWidth = 2F;
            this.parcelaBox1.Size = new System.Drawing.Size(656, 497);
            this.parcelaBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.parcelaBox1.TabIndex = 1;
            this.parcelaBox1.TabStop = false;
            // 
            // tBar
            // 
            this.tBar.Location = new System.Drawing.Point(3, 527);
            this.tBar.Maximum = 500;
            this.tBar.Name = "tBar";
            this.tBar.Size = new System.Drawing.Size(620, 45);
            this.tBar.SmallChange = 10;
            this.tBar.TabIndex = 5;
            this.tBar.Scroll += new System.EventHandler(this.tBar_Scroll);
            // 
            // btnStopIscrtuvawe
            // 
            this.btnStopIscrtuvawe.Location = new System.Drawing.Point(662, 130);
            this.btnStopIscrtuvawe.Name = "btnStopIscrtuvawe";
            this.btnStopIscrtuvawe.Size = new System.Drawing.Size(122, 30);
            this.btnStopIscrtuvawe.STR_ID = "STR_KrajNaCrtawe";
            this.btnStopIscrtuvawe.TabIndex = 4;
            this.btnStopIscrtuvawe.Text = "STR_KrajNaCrtawe";
            this.btnStopIscrtuvawe.UseVisualStyleBackColor = true;
            this.btnStopIscrtuvawe.Click += new System.EventHandler(this.btnStopIscrtuvawe_Click);
            // 
            // btnStartSlikawe
            // 
            this.btnStartSlikawe.Location = new System.Drawing.Point(662, 95);
            this.btnStartSlikawe.Name = "btnStartSlikawe";
            this.btnStartSlikawe.Size = new System.Drawing.Size(122, 30);
            this.btnStartSlikawe.STR_ID = "STR_NovoCrtawe";
            this.btnStartSlikawe.TabIndex = 3;
            this.btnStartSlikawe.Text = "STR_NovoCrtawe";
            this.btnStartSlikawe.UseVisualStyleBackColor = true;
            this.btnStartSlikawe.Click += new System.EventHandler(this.btnStartSlikawe_Click);
            // 
            // btnVnesiSlikaOdNadvor
            // 
            this.btnVnesiSlikaOdNadvor.Location = new System.Drawing.Point(662, 13);
            this.btnVnesiSlikaOdNadvor.Name = "btnVnesiSlikaOdNadvor";
            this.btnVnesiSlikaOdNadvor.Size = new System.Drawing.Size(122, 30);
            this.btnVnesiSlikaOdNadvor.STR_ID = "STR_VnesiSlikaPozadina";
            this.btnVnesiSlikaOdNadvor.TabIndex = 2;
            this.btnVnesiSlikaOdNadvor.Text = "STR_VnesiSlikaPozadina";
            this.btnVnesiSlikaOdNadvor.UseVisualStyleBackColor = true;
            this.btnVnesiSlikaOdNadvor.Visible = false;
            this.btnVnesiSlikaOdNadvor.Click += new System.EventHandler(this.btnVnesiSlikaOdNadvor_Click);
            // 
            // ucKatastarskiParceli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.oXMultilangGroupControl1);
            this.Name = "ucKatastarskiParceli";
            this.Size = new System.Drawing.Size(798, 675);
            this.oXMultilangGroupControl1.ResumeLayout(false);
            this.tabKontrola.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.oXMultilangGroupControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgParceli)).EndInit();
            this.oXMultilangGroupControl7.ResumeLayout(false);
            this.oXMultilangGroupControl7.PerformLayout();
            this.oXMultilangGroupControl5.ResumeLayout(false);
            this.oXMultilangGroupControl5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.oXMultilangGroupControl2.ResumeLayout(false);
            this.oXMultilangGroupControl2.PerformLayout();
            this.oXMultilangGroupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSopstvenici)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.oXMultilangGroupControl4.ResumeLayout(false);
            this.oXMultilangGroupControl4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.oXMultilangGroupControl6.ResumeLayout(false);
            this.oXMultilangGroupControl6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parcelaBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
