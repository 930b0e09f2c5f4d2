/*
 * Zone record with a name, code, description, image and summary totals of area and plot counts,
 * plus a grid-column attribute declared outside the namespace. Grid columns run from ZonaSifra at
 * Index 10 to ZonaParceliRegistrirani at 100 in steps of 10; ZonaID, ZonaOpis and Slika carry no
 * attribute. CParcela creates a default CZona for each plot, so these defaults are also what an
 * unassigned plot zone reports.
 */
using System;
using System.Runtime.CompilerServices;
using ZalmeDor.DataBinding;

public class ZoniColumnAttribute : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
{
    public ZoniColumnAttribute() : base() { }
    /// <summary>
    /// Positional form sets the inherited m_HeaderText field; the usages in this file pass
    /// HeaderText by name instead.
    /// </summary>
    public ZoniColumnAttribute(string headerText)
    {
        m_HeaderText = headerText;
    }
}

namespace welvaLix.Data
{
    public class CZona
    {
        /// <summary>
        /// Starts at -1, unlike the 0 default used for IDs in the Klasi records.
        /// </summary>
        private int m_ZonaID = -1;
        private string m_ZonaIme = "";
        private string m_ZonaSifra = "";
        private string m_ZonaOpis = "";
        private float m_ZonaPovrsina = 0;
        private int m_ZonaVkupnoParceli = 0;
        /// <summary>
        /// The four category areas are stored independently, and nothing here checks that they add
        /// up to ZonaPovrsina.
        /// </summary>
        private float m_ZonaPovrsinaIndustrija = 0;
        private float m_ZonaPovrsinaServisi = 0;
        private float m_ZonaPovrsinaMaliPretprijatija = 0;
        private float m_ZonaPovrsinaOstanato = 0;
        /// <summary>
        /// The registered area and registered plot count are also plain stored values, so they are
        /// not derived from the totals.
        /// </summary>
        private float m_ZonaPovrsinaRegistrirana = 0;
        private int m_ZonaParceliRegistrirani = 0;
        /// <summary>
        /// Empty array rather than null, so a zone without an image reports Length 0.
        /// </summary>
        private byte[] m_Slika = new byte[0];       
        

        public CZona()
        {
        }

        public byte[] Slika
        {
            get { return m_Slika; }
            set { m_Slika = value; }
        }


	    public int ZonaID
	    {
		    get { return m_ZonaID;}
		    set { m_ZonaID = value;}
	    }

        /// <summary>
        /// The STR_ZonaID header labels the text code ZonaSifra, not the int ZonaID.
        /// </summary>
        [ZoniColumn(HeaderText = "STR_ZonaID", Width = 50, Index = 10)]
        public string ZonaSifra
        {
            get { return m_ZonaSifra; }
            set { m_ZonaSifra = value; }
        }
        [ZoniColumn(HeaderText = "STR_ZonaIme", Width = 200, Index = 20)]
        public string ZonaIme
        {
            get { return m_ZonaIme; }
            set { m_ZonaIme = value; }
        }
        public string ZonaOpis
        {
            get { return m_ZonaOpis; }
            set { m_ZonaOpis = value; }
        }

        /// <summary>
        /// Each total and count column uses width 90, narrower than the 200 given to ZonaIme.
        /// </summary>
        [ZoniColumn(HeaderText = "STR_VkupnoPovrsina", Width = 90, Index = 30)]
        public float ZonaPovrsina
        {
            get { return m_ZonaPovrsina; }
            set { m_ZonaPovrsina = value; }
        }

        [ZoniColumn(HeaderText = "STR_VkupnoParceli", Width = 90, Index = 40)]
        public int ZonaVkupnoParceli
        {
            get { return m_ZonaVkupnoParceli; }
            set { m_ZonaVkupnoParceli = value; }
        }

        [ZoniColumn(HeaderText = "STR_PovrsinaIndustrija", Width = 90, Index = 50)]
        public float ZonaPovrsinaIndustrija
        {
            get { return m_ZonaPovrsinaIndustrija; }
            set { m_ZonaPovrsinaIndustrija = value; }
        }
        [ZoniColumn(HeaderText = "STR_PovrsinaServisi", Width = 90, Index = 60)]
        public float ZonaPovrsinaServisi
        {
            get { return m_ZonaPovrsinaServisi; }
            set { m_ZonaPovrsinaServisi = value; }
        }
        [ZoniColumn(HeaderText = "STR_PovrsinaMaliSredni", Width = 90, Index = 70)]
        public float ZonaPovrsinaMaliPretprijatija
        {
            get { return m_ZonaPovrsinaMaliPretprijatija; }
            set { m_ZonaPovrsinaMaliPretprijatija = value; }
        }
        [ZoniColumn(HeaderText = "STR_PovrsinaOstanato", Width = 90, Index = 80)]
        public float ZonaPovrsinaOstanato
        {
            get { return m_ZonaPovrsinaOstanato; }
            set { m_ZonaPovrsinaOstanato = value; }
        }

        [ZoniColumn(HeaderText = "STR_VkupnaPovrsinaRegistrirano", Width = 90, Index = 90)]
        public float ZonaPovrsinaRegistrirana
        {
            get { return m_ZonaPovrsinaRegistrirana; }
            set { m_ZonaPovrsinaRegistrirana = value; }
        }
        [ZoniColumn(HeaderText = "STR_VkupnoParceliRegistrirani", Width = 90, Index = 100)]
        public int ZonaParceliRegistrirani
        {
            get { return m_ZonaParceliRegistrirani; }
            set { m_ZonaParceliRegistrirani = value; }
        }
    }
}
