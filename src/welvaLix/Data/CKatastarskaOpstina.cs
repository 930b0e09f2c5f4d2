/*
 * Holds one record as a numeric ID and three text fields, Sifra, Ime and Opis, which start as
 * empty strings rather than null. The text properties carry KatastarskaOpstinaColumn attributes
 * giving a header key, a width and Index 10, 20 and 30, while ID has none. The constructor sets
 * nothing.
 */
using System;

namespace welvaLix.Data
{
    public class CKatastarskaOpstina
    {
        #region Members
        /// <summary>
        /// Stays 0 until ID is assigned.
        /// </summary>
        private int m_ID;
        private string m_Ime= "";
        private string m_Sifra="";
        private string m_Opis="";
        #endregion

        #region Constructors
        public CKatastarskaOpstina()
        {
        }
        #endregion

        #region Properties

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [KatastarskaOpstinaColumn(HeaderText = "STR_OpstinaID", Width = 50, Index = 10)]
        public string Sifra
        {
            get { return m_Sifra; }
            set { m_Sifra = value; }
        }

        [KatastarskaOpstinaColumn(HeaderText = "STR_OpstinaIme", Width = 200, Index = 20)]
        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }

        [KatastarskaOpstinaColumn(HeaderText = "STR_OpstinaOpis", Width = 200, Index = 30)]
        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }
        #endregion
    }
}
