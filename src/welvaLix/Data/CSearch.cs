/*
 * Holds search criteria that mirror CParcela, with lookup objects replaced by int IDs and yes/no
 * flags widened to DaNeNepotrebnoEnum. Every flag starts at Непотребно, every ID and area bound at
 * 0, and the strings empty. The class only stores values; how 0, empty or Непотребно restrict a
 * search is decided by whatever code reads it.
 */
using System;
using System.Runtime.CompilerServices;

namespace welvaLix.Data
{
    public class CSearch
    {
        /// <summary>
        /// OdPovrsina and DoPovrsina form an area range, and nothing here checks that OdPovrsina is
        /// not greater than DoPovrsina.
        /// </summary>
        private float m_OdPovrsina = 0;
        private float m_DoPovrsina = 0;
        private int m_ZonaID = 0;
        private int m_PatID = 0;
        private int m_OpfatID = 0;
        /// <summary>
        /// The only field without an initializer, but as an int it still starts at 0 like the other
        /// IDs.
        /// </summary>
        private int m_KatastarID;
        private float m_OddalecenostPat = 0;
        /// <summary>
        /// BrojNaKP and ImotenList are text, while every other criterion is a number or an enum.
        /// </summary>
        private String m_BrojNaKP = "";
        /// <summary>
        /// The tri-state type gives every flag a third value, Непотребно, beyond the yes and no
        /// that CParcela's DaNeEnum flags hold.
        /// </summary>
        private DaNeNepotrebnoEnum m_ImaPat = DaNeNepotrebnoEnum.Непотребно;
        private DaNeNepotrebnoEnum m_Telefon = DaNeNepotrebnoEnum.Непотребно;
        private DaNeNepotrebnoEnum m_Vodovod = DaNeNepotrebnoEnum.Непотребно;
        private DaNeNepotrebnoEnum m_Kanalizacija = DaNeNepotrebnoEnum.Непотребно;
        private DaNeNepotrebnoEnum m_Struja = DaNeNepotrebnoEnum.Непотребно;
        private DaNeNepotrebnoEnum m_SeKoristi = DaNeNepotrebnoEnum.Непотребно;
        /// <summary>
        /// An int ID here, whereas CParcela stores a CKatastarskaOpstina object under the same
        /// name.
        /// </summary>
        private int m_KatastarskaOpstina = 0;
        private string m_ImotenList = "";

        /// <summary>
        /// Matches CParcela.NivoPlanirawe by ID rather than by object.
        /// </summary>
        private int m_NivoUrbPlaniraweID = 0;

        public CSearch() { }

        public int NivoUrbPlaniraweID
        {
            get { return m_NivoUrbPlaniraweID; }
            set { m_NivoUrbPlaniraweID = value; }
        }

        public int KatastarskaOpstina
        {
            get { return m_KatastarskaOpstina; }
            set { m_KatastarskaOpstina = value; }
        }

        public string ImotenList
        {
            get { return m_ImotenList; }
            set { m_ImotenList = value; }
        }

        
        public string BrojNaKP
        {
            get { return m_BrojNaKP; }
            set { m_BrojNaKP = value; }
        }

        public DaNeNepotrebnoEnum SeKoristi
        {
            get { return m_SeKoristi; }
            set { m_SeKoristi = value; }
        }

        public DaNeNepotrebnoEnum Struja
        {
            get { return m_Struja; }
            set { m_Struja = value; }
        }

        public DaNeNepotrebnoEnum Kanalizacija
        {
            get { return m_Kanalizacija; }
            set { m_Kanalizacija = value; }
        }

        public DaNeNepotrebnoEnum Vodovod
        {
            get { return m_Vodovod; }
            set { m_Vodovod = value; }
        }

        public DaNeNepotrebnoEnum Telefon
        {
            get { return m_Telefon; }
            set { m_Telefon = value; }
        }

        public DaNeNepotrebnoEnum ImaPat
        {
            get { return m_ImaPat; }
            set { m_ImaPat = value; }
        }

        public int KatastarID
        {
            get { return m_KatastarID; }
            set { m_KatastarID = value; }
        }

        public int OpfatID
        {
            get { return m_OpfatID; }
            set { m_OpfatID = value; }
        }
        public int PatID
        {
            get { return m_PatID; }
            set { m_PatID = value; }
        }
        public int ZonaID
        {
            get { return m_ZonaID; }
            set { m_ZonaID = value; }
        }
        public float OdPovrsina
        {
            get { return m_OdPovrsina; }
            set { m_OdPovrsina = value; }
        }
        public float DoPovrsina
        {
            get { return m_DoPovrsina; }
            set { m_DoPovrsina = value; }
        }
        public float OddalecenostPat
        {
            get { return m_OddalecenostPat; }
            set { m_OddalecenostPat = value; }
        }        
    }
}
