/*
 * Bill line item built on DokumentStavka, holding year, month, bill number, amounts, old, new and
 * difference readings, and an agreement flag. Setting BrojNaSmetka also writes the base StavkaID,
 * so the item's string ID follows the bill number. SmetkaDatum builds a month/year label from
 * Mesec and Godina.
 */
using System;
using ZalmeDor.Data;
using ZalmeDor.DataBinding;

namespace welvaLix.Data
{    
    public class CSmetka:ZalmeDor.Data.DokumentStavka
    {
        protected int m_Godina = 0;
        protected int m_Mesec = 0;
        protected int m_BrojNaSmetka = 0;
        protected string m_VidNaSmetka = "";        
        /// <summary>
        /// Set to DateTime.Now when the object is constructed, so each instance starts with its own
        /// creation time, not DefaultDate.
        /// </summary>
        protected DateTime m_DatumDOO = DateTime.Now;
        protected float m_Iznos = 0f;
        private string m_TipNaSmetka = String.Empty;
        protected float m_Naplateno = 0f;
        protected int m_Stara = 0;
        protected int m_Nova = 0;
        /// <summary>
        /// Razlika is stored independently, so nothing here recalculates it from Stara and Nova.
        /// </summary>
        protected int m_Razlika = 0;
        private bool m_Spogodba= false;
        /// <summary>
        /// A public static field, so any assignment to it changes the value seen by all code that
        /// reads CSmetka.DefaultDate.
        /// </summary>
        public static DateTime DefaultDate = new DateTime(2008, 1, 1);

        public CSmetka()
        {
        }

        /// <summary>
        /// The override body is empty and base.Dispose is not called, so disposing a CSmetka runs
        /// no base cleanup.
        /// </summary>
        public override void Dispose()
        {
        	
	    }

        public int Godina
        {
            get { return m_Godina; }
            set { m_Godina = value; }
        }

        public int Mesec
        {
            get { return m_Mesec; }
            set { m_Mesec = value; }
        }

        public int BrojNaSmetka
        {
            get { return m_BrojNaSmetka; }
            set 
            { 
                // Assigns the number first, then mirrors it into StavkaID as text, for example
                // 1234 becomes "1234". Writing StavkaID directly does not update BrojNaSmetka.
                m_BrojNaSmetka = value;
                StavkaID = value.ToString();
            }
        }

        public float Iznos
        {
            get { return m_Iznos; }
            set { m_Iznos = value; }
        }

        public string VidNaSmetka
        {
            get { return m_VidNaSmetka; }
            set { m_VidNaSmetka = value; }
        }

        public DateTime DatumDOO
        {
            get { return m_DatumDOO; }
            set { m_DatumDOO = value; }
        }

        public string TipNaSmetka
        {
            get { return m_TipNaSmetka; }
            set { m_TipNaSmetka = value; }
        }

        public float Naplateno
        {
            get { return m_Naplateno; }
            set { m_Naplateno = value; }
        }

        public int Stara
        {
            get { return m_Stara; }
            set { m_Stara = value; }
        }

        public int Nova
        {
            get { return m_Nova; }
            set { m_Nova = value; }
        }
        public int Razlika
        {
            get { return m_Razlika; }
            set { m_Razlika = value; }
        }
        public bool Spogodba
        {
            get { return m_Spogodba; }
            set { m_Spogodba = value; }
        }

        public string SmetkaDatum
        {
            get
            {
                // D2 pads the month to two digits and the year is printed as is: Mesec 3, Godina
                // 2024 gives "03/2024", and the defaults give "00/0".
                return String.Format("{0:D2}/{1}",m_Mesec,m_Godina);
            }
        }

    }
}
