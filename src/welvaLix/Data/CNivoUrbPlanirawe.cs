/*
 * Holds one record as a numeric ID and three strings initialized to empty, in the same shape as
 * CKatastarskaOpstina. Sifra, Ime and Opis carry NivoUrbPlaniraweColumn attributes with header
 * keys, widths 50, 200 and 200, and Index 10, 20 and 30; ID has no attribute.
 */
using System;

namespace welvaLix.Data
{
    public class CNivoUrbPlanirawe
    {
        #region Members
        /// <summary>
        /// Defaults to 0 and is not set by the constructor.
        /// </summary>
        private int m_ID;
        private string m_Ime = "";
        private string m_Sifra = "";
        private string m_Opis = "";
        #endregion

        #region Constructors
        public CNivoUrbPlanirawe()
        {
        }
        #endregion

        #region Properties

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [NivoUrbPlaniraweColumn(HeaderText="STR_Sifra", Width=50, Index=10)]
        public string Sifra
        {
            get { return m_Sifra; }
            set { m_Sifra = value; }
        }

        [NivoUrbPlaniraweColumn(HeaderText = "STR_Ime", Width = 200, Index = 20)]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }

        [NivoUrbPlaniraweColumn(HeaderText = "STR_Opis", Width = 200, Index = 30)]
        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }
        #endregion
    }
}
