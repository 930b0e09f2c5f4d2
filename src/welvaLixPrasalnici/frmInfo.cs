/*
 * Fills a read-only dialog for one parcel. The constructor adds a caption and text box pair for
 * each property to three tab tables, binds the owners to the grid, and draws the stored outline on
 * the picture. Red adds the label first and then the box, so in the two-column tables each call
 * fills one row. Slika and Tocki turn the stored bytes and the "x,y;x,y" text into the picture and
 * points that parcelaBox1.SetParcela takes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ZalmeDor.Controls;
using ZalmeDor.oXMultiLang;
using welvaLix.Data;
using welvaLix.KatastarskiParceli;

namespace welvaLix.Prasalnici
{
    /// <summary>
    /// The details of one parcel, read-only: its data by tab, its owners and its outline on the
    /// zone's picture.
    /// </summary>
    public partial class frmInfo : Form
    {
        /// <summary>
        /// Holds the owners shown in dgSopstvenici for as long as the form exists.
        /// </summary>
        private SopstveniciBindingSource m_SopstveniciBindingSource;

        /// <summary>
        /// The parcel's municipality, zone, Opfat, KatKlasa, NivoPlanirawe and PatKategorijaID are
        /// read without null checks, so each must be set.
        /// </summary>
        public frmInfo(CParcela parcela)
        {
            InitializeComponent();

            // Rows appear in call order, top to bottom, because each pair fills the two columns
            // from left to right.
            Red(tblOpsti, "STR_ParcelaBroj", "BrojNaKP", parcela.BrojNaKP);
            Red(tblOpsti, "STR_ImotenList", "ImotenList", parcela.ImotenList);
            Red(tblOpsti, "STR_KatastarskaOpstina", "KatastarskaOpstina", parcela.KatastarskaOpstina.Ime);
            Red(tblOpsti, "STR_Zona", "Zona", parcela.Zona.ZonaIme);
            // "N2" uses the current culture with two decimals, so 1234.5 shows as "1,234.50" under
            // en-US.
            Red(tblOpsti, "STR_Povrsina", "Povrsina", parcela.Povrsina.ToString("N2"));
            Red(tblOpsti, "STR_SeKoristiParcelata", "SeKoristi", parcela.SeKoristi.ToString());
            // A TipSopstvenost of 1 shows the private caption; any other value shows the state
            // caption.
            Red(tblOpsti, "STR_Sopstvenost", "TipSopstvenost", Language.GetString(parcela.TipSopstvenost == 1 ? "STR_Privatna" : "STR_Drzavna"));
            Red(tblOpsti, "STR_KlasaOpfatIme", "Opfat", parcela.Opfat.Ime);
            Red(tblOpsti, "STR_KatastarKlasa", "KatKlasa", parcela.KatKlasa.Ime);
            Red(tblOpsti, "STR_NivoUrbIme", "NivoPlanirawe", parcela.NivoPlanirawe.Ime);
            Red(tblOpsti, "STR_OpisParcela", "Opis", parcela.Opis);

            Red(tblPristap, "STR_PristapenPat", "Pat", parcela.Pat.ToString());
            Red(tblPristap, "STR_KatPat", "PatKategorijaID", parcela.PatKategorijaID.Ime);
            Red(tblPristap, "STR_PrisPatDalecina", "PatOddalecenost", parcela.PatOddalecenost.ToString("N2"));
            Red(tblPristap, "STR_MagPatDalecina", "PatGlavenOddalecenost", parcela.PatGlavenOddalecenost.ToString("N2"));
            Red(tblPristap, "STR_GradDalecina", "PatGradOddalecenost", parcela.PatGradOddalecenost.ToString("N2"));
            Red(tblPristap, "STR_Vodovod", "Vodovod", parcela.Vodovod.ToString());
            // One caption serves every distance row, but each box keeps its own property name.
            Red(tblPristap, "STR_Oddal", "VodovodOddalecenost", parcela.VodovodOddalecenost.ToString("N2"));
            Red(tblPristap, "STR_Kanalizacija", "Kanalizacija", parcela.Kanalizacija.ToString());
            Red(tblPristap, "STR_Oddal", "KanalizacijaOddalecenost", parcela.KanalizacijaOddalecenost.ToString("N2"));
            Red(tblPristap, "STR_ElEnergija", "Struja", parcela.Struja.ToString());
            Red(tblPristap, "STR_Oddal", "StrujaOddalecenost", parcela.StrujaOddalecenost.ToString("N2"));
            Red(tblPristap, "STR_Telefon", "Telefon", parcela.Telefon.ToString());
            Red(tblPristap, "STR_Oddal", "TelefonOddalecenost", parcela.TelefonOddalecenost.ToString("N2"));

            Red(tblMislewa, "STR_MisleweMuzejIZastita", "MisleweSpomenici", parcela.MisleweSpomenici.ToString());
            Red(tblMislewa, "STR_MisleweHidrosistem", "MisleweHidrosistem", parcela.MisleweHidrosistem.ToString());
            Red(tblMislewa, "STR_MisleweDrugo", "MisleweDrugo", parcela.MisleweDrugo);
            Red(tblMislewa, "STR_Zabeleska", "MisleweZabeleska", parcela.MisleweZabeleska);

            m_SopstveniciBindingSource = new SopstveniciBindingSource();
            m_SopstveniciBindingSource.Bind(parcela.Sopstvenici, false);
            dgSopstvenici.BindCollumnAttributeType = typeof(SopstveniciColumnAttribute);
            dgSopstvenici.DataSource = m_SopstveniciBindingSource;

            // The stored outline is in image coordinates, so it is drawn at 100 %.
            parcelaBox1.KoeficientZoom = 1;
            // With no stored outline Tocki gives null, and with no stored picture Slika gives
            // null.
            parcelaBox1.SetParcela(Slika(parcela.Slika), Tocki(parcela.Koordinati));
        }

        /// <summary>
        /// Adds a caption and a read-only box, named after the parcel's property, to a tab's table.
        /// </summary>
        private static void Red(TableLayoutPanel tabela, string str_id, string name, string value)
        {
            oXMultilangLabel label = new oXMultilangLabel();
            label.STR_ID = str_id;
            label.AutoSize = true;
            // In a table cell, anchoring only to the left keeps the label on the left and centres
            // it vertically.
            label.Anchor = AnchorStyles.Left;
            TextBox box = new TextBox();
            box.Name = name;
            box.ReadOnly = true;
            box.Text = value;
            // The box fills the percent-sized second column.
            box.Dock = DockStyle.Fill;
            tabela.Controls.Add(label);
            tabela.Controls.Add(box);
        }

        /// <summary>
        /// The stored picture bytes as an image; none for an empty picture.
        /// </summary>
        private static Image Slika(byte[] slika)
        {
            if (slika == null || slika.Length == 0)
                return null;
            // The stream stays open because an image made with Image.FromStream needs its stream
            // for as long as it lives.
            return Image.FromStream(new MemoryStream(slika));
        }

        /// <summary>
        /// Koordinati are stored as "x,y;x,y".
        /// </summary>
        private static Point[] Tocki(string koordinati)
        {
            if (String.IsNullOrEmpty(koordinati))
                return null;
            // "10,20;30,40" gives (10,20) and (30,40). Invariant culture keeps the parse the same
            // in every locale. Each piece needs at least two comma-separated parts, or the parse
            // throws.
            return Array.ConvertAll(koordinati.Split(';'), t => new Point(
                int.Parse(t.Split(',')[0], CultureInfo.InvariantCulture), int.Parse(t.Split(',')[1], CultureInfo.InvariantCulture)));
        }
    }
}
