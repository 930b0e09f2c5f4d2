/*
 * Record CKlasiOpfat holding an int ID and empty-initialized string Sifra, Ime and Opis, with a
 * matching attribute class declared outside the namespace. The attribute places Sifra, Ime and
 * Opis at grid Index 10, 20 and 30 with widths 50, 200 and 200, and leaves ID without a column
 * attribute.
 */
using System;
using System.Runtime.CompilerServices;
using ZalmeDor.DataBinding;

public class KlasiOpfatColumnAttribute : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
{
    public KlasiOpfatColumnAttribute() : base() { }
    /// <summary>
    /// Positional form writes the inherited m_HeaderText field; the usages below rely on the named
    /// HeaderText argument instead.
    /// </summary>
    public KlasiOpfatColumnAttribute(string headerText)
    {
        m_HeaderText = headerText;
    }
}

namespace welvaLix.Data
{
    public class CKlasiOpfat
    {
        private int m_ID;
        private string m_Ime = "";
        private string m_Sifra = "";
        private string m_Opis = "";

        public CKlasiOpfat() { }

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// Header keys are the same STR_Zona keys that CZona and CKlasiKatastar use.
        /// </summary>
        [KlasiOpfatColumn(HeaderText = "STR_ZonaID", Width = 50, Index = 10)]
        public string Sifra
        {
            get { return m_Sifra; }
            set { m_Sifra = value; }
        }
        [KlasiOpfatColumn(HeaderText = "STR_ZonaIme", Width = 200, Index = 20)]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
        [KlasiOpfatColumn(HeaderText = "STR_ZonaOpis", Width = 200, Index = 30)]
        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }
    }
}
