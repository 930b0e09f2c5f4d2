/*
 * Record CKlasiPatista holding an int ID and string Sifra, Ime and Opis that start empty, plus an
 * attribute class declared outside the namespace. Sifra, Ime and Opis are placed at grid Index 10,
 * 20 and 30. Ime uses its own header key, STR_KlasaNaPat, while Sifra and Opis reuse the STR_Zona
 * keys.
 */
using System;
using System.Runtime.CompilerServices;
using ZalmeDor.DataBinding;

public class KlasiPatistaColumnAttribute : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
{
    public KlasiPatistaColumnAttribute() : base() { }
    /// <summary>
    /// Positional constructor assigns the inherited m_HeaderText field; the usages here pass
    /// HeaderText by name instead.
    /// </summary>
    public KlasiPatistaColumnAttribute(string headerText)
    {
        m_HeaderText = headerText;
    }
}

namespace welvaLix.Data
{
    public class CKlasiPatista
    {
        private int m_ID;
        private string m_Ime = "";
        private string m_Sifra = "";
        private string m_Opis = "";

        public CKlasiPatista() { }

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        [KlasiPatistaColumn(HeaderText = "STR_ZonaID", Width = 50, Index = 10)]
        public string Sifra
        {
            get { return m_Sifra; }
            set { m_Sifra = value; }
        }
        [KlasiPatistaColumn(HeaderText = "STR_KlasaNaPat", Width = 200, Index = 20)]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
        [KlasiPatistaColumn(HeaderText = "STR_ZonaOpis", Width = 200, Index = 30)]
        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }
    }
}
