/*
 * Plain record CKlasiKatastar with an int ID and string Sifra, Ime and Opis, all strings starting
 * empty, plus its own grid-column attribute. The attribute class is declared outside any
 * namespace. Its Index values place Sifra, Ime and Opis at 10, 20 and 30, and ID carries no column
 * attribute.
 */
using System;
using System.Runtime.CompilerServices;
using ZalmeDor.DataBinding;

public class KlasiKatastarColumnAttribute : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
{
    public KlasiKatastarColumnAttribute() : base() { }
    /// <summary>
    /// Sets the inherited m_HeaderText field directly for the positional form; every usage in this
    /// file passes HeaderText as a named argument instead.
    /// </summary>
    public KlasiKatastarColumnAttribute(string headerText)
    {
        m_HeaderText = headerText;
    }
}

namespace welvaLix.Data
{
    public class CKlasiKatastar
    {
        private int m_ID;
        private string m_Ime = "";
        private string m_Sifra = "";
        private string m_Opis = "";
        
        public CKlasiKatastar(){}

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// The STR_Zona header keys are reused here, so these columns share their header text with
        /// CZona's grid.
        /// </summary>
        [KlasiKatastarColumn(HeaderText = "STR_ZonaID", Width = 50, Index = 10)]
        public string Sifra
        {
            get { return m_Sifra; }
            set { m_Sifra = value; }
        }
        [KlasiKatastarColumn(HeaderText = "STR_ZonaIme", Width = 200, Index = 20)]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }
        [KlasiKatastarColumn(HeaderText = "STR_ZonaOpis", Width = 200, Index = 30)]
        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }
    }
}
