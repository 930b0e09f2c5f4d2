/*
 * Models a land plot and its owners. CSopstvenikParcela holds one owner's personal details and
 * sale data (Prodazba, Cena) and points to a plot through ParcelaID. CParcela inherits those owner
 * fields and adds plot data: lookup objects for zone and classes, area, yes/no utility flags with
 * distances, other remarks, an image, coordinates, a single Sopstvenik and a list Sopstvenici.
 * Reference-typed fields start as new empty objects, an empty list or an empty array, so getters
 * return non-null values until a caller assigns null. SopstveniciColumn and ParceliColumn
 * attributes give each grid its headers and column order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZalmeDor.DataBinding;

/// <summary>
/// Declared outside the namespace; the positional constructor writes the inherited m_HeaderText
/// field.
/// </summary>
public class ParceliColumnAttribute:oXDataGridCollumnAttribute
{
    public ParceliColumnAttribute() : base() { }
    public ParceliColumnAttribute(string headerText)
    {
        m_HeaderText = headerText;
    }
}

namespace welvaLix.Data
{
    /// <summary>
    /// Owner record; the same class is the base of CParcela and also the element type of its
    /// Sopstvenik and Sopstvenici members.
    /// </summary>
    public class CSopstvenikParcela
    {
        private int m_ID = 0;
        private bool m_Prodazba = false;
        private float m_Cena = 0;
        /// <summary>
        /// Nothing in these classes fills ParcelaID when an owner is assigned to a CParcela or
        /// added to its list; the caller has to set it.
        /// </summary>
        private int m_ParcelaID = 0;
        private string m_Ime = "";
        private string m_Prezime = "";
        private string m_Firma = "";
        private string m_Adresa = "";
        private string m_Telefon = "";
        private string m_Kontakt = "";
        private string m_EMBG = "";

        public CSopstvenikParcela()
        { }

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [SopstveniciColumn(HeaderText = "STR_Prezime", Width = 250, Index = 10)]
        public string Prezime
        {
            get { return m_Prezime; }
            set { m_Prezime = value; }
        }
        [SopstveniciColumn(HeaderText = "STR_Ime", Width = 200, Index = 20)]
        public string Ime
        {
            get { return m_Ime; }
            set {m_Ime = value;}
        }
        [SopstveniciColumn(HeaderText = "STR_Firma", Width = 200, Index = 30)]
        public string Firma
        {
            get { return m_Firma; }
            set { m_Firma = value; }
        }
        [SopstveniciColumn(HeaderText = "STR_Adresa", Width = 50, Index = 40)]
        public string Adresa
        {
            get { return m_Adresa; }
            set { m_Adresa = value;}
        }
        [SopstveniciColumn(HeaderText = "STR_Telefon", Width = 50, Index = 50)]
        public string Telefon
        {
            get { return m_Telefon; }
            set { m_Telefon = value; }
        }

        /// <summary>
        /// Prodazba and Cena are kept as separate fields with no link between them, so a price can
        /// be stored when Prodazba is false.
        /// </summary>
        [SopstveniciColumn(HeaderText = "STR_Prodazba", Width = 100, Index = 60)]
        public bool Prodazba
        {
            get { return m_Prodazba; }
            set { m_Prodazba = value; }
        }
        [SopstveniciColumn(HeaderText = "STR_Cena", Width = 50, Index = 70)]
        public float Cena
        {
            get { return m_Cena; }
            set { m_Cena = value; }
        }
        public int ParcelaID
        {
            get { return m_ParcelaID; }
            set { m_ParcelaID = value; }
        }
        [SopstveniciColumn(HeaderText = "STR_EMBG", Width = 200, Index = 80)]
        public string EMBG
        {
            get { return m_EMBG; }
            set { m_EMBG = value; }
        }
        /// <summary>
        /// Index 25 puts Kontakt between Ime (20) and Firma (30) in the grid, even though it is
        /// declared last.
        /// </summary>
        [SopstveniciColumn(HeaderText = "STR_Kontakt", Width = 200, Index = 25)]
        public string Kontakt
        {
            get { return m_Kontakt; }
            set { m_Kontakt = value; }
        }
    }


    /// <summary>
    /// Because CParcela derives from CSopstvenikParcela, every plot also carries its own inherited
    /// owner fields, and these are separate from the Sopstvenik object and the Sopstvenici list.
    /// </summary>
    public class CParcela:CSopstvenikParcela
    {
        /// <summary>
        /// This m_ID and the ID property below hide the base ID. Code that holds a CParcela through
        /// a CSopstvenikParcela reference reads and writes the base ID, not this one.
        /// </summary>
        private int m_ID = 0;
        private string m_BrojNaKP = "";
        /// <summary>
        /// The default CZona has ZonaID -1, so a plot with no assigned zone reports zone -1.
        /// </summary>
        private CZona m_Zona = new CZona();
        private float m_Povrsina;
        private int m_TipSopstvenost = 0;
        /// <summary>
        /// Every DaNeEnum flag (SeKoristi, Pat, Vodovod, Kanalizacija, Struja, Telefon) starts as
        /// DaNeEnum.Да, so a new plot shows each service as present until changed.
        /// </summary>
        private DaNeEnum m_SeKoristi = DaNeEnum.Да;
        private string m_Opis = "";
        private CKlasiOpfat m_Opfat = new CKlasiOpfat();
        private CKlasiKatastar m_KatKlasa = new CKlasiKatastar();
        private DaNeEnum m_Pat = DaNeEnum.Да;
        private CKlasiPatista m_PatKategorijaID = new CKlasiPatista();
        private float m_PatOddalecenost = 0;
        private float m_PatGlavenOddalecenost = 0;
        private float m_PatGradOddalecenost = 0;
        private DaNeEnum m_Vodovod = DaNeEnum.Да;
        private float m_VodovodOddalecenost = 0;
        private DaNeEnum m_Kanalizacija = DaNeEnum.Да;
        private float m_KanalizacijaOddalecenost = 0;
        private DaNeEnum m_Struja = DaNeEnum.Да;
        private float m_StrujaOddalecenost = 0;
        private DaNeEnum m_Telefon = DaNeEnum.Да;
        private float m_TelefonOddalecenost = 0;
        /// <summary>
        /// Both DaNeNepotrebnoEnum fields start at Непотребно, the third value that the two-valued
        /// DaNeEnum flags do not have.
        /// </summary>
        private DaNeNepotrebnoEnum m_MisleweSpomenici = DaNeNepotrebnoEnum.Непотребно;
        private DaNeNepotrebnoEnum m_MisleweHidrosistem = DaNeNepotrebnoEnum.Непотребно;
        private string m_MisleweDrugo = "";
        private string m_MisleweZabeleska = "";
        private string m_Ponuduvac = "";
        /// <summary>
        /// A separate owner object, distinct from both the inherited owner fields and the entries
        /// in Sopstvenici.
        /// </summary>
        private CSopstvenikParcela m_Sopstvenik = new CSopstvenikParcela();
        /// <summary>
        /// The setter replaces the list reference, so code still holding the old list no longer
        /// sees the plot's current owners.
        /// </summary>
        private List<CSopstvenikParcela> m_Sopstvenici = new List<CSopstvenikParcela>();        
        /// <summary>
        /// Starts as an empty array rather than null, so Length is 0 until an image is assigned.
        /// </summary>
        private byte[] m_Slika = new byte[0]; 
        private String m_Koordinati = "";
        private CKatastarskaOpstina m_KatastarskaOpstina = new CKatastarskaOpstina();
        private String m_ImotenList = "";

        private CNivoUrbPlanirawe m_NivoPlanirawe = new CNivoUrbPlanirawe();

        public CParcela(){}

        public CNivoUrbPlanirawe NivoPlanirawe
        {
            get { return m_NivoPlanirawe; }
            set { m_NivoPlanirawe = value; }
        }

        public CKatastarskaOpstina KatastarskaOpstina
        {
            get { return m_KatastarskaOpstina; }
            set { m_KatastarskaOpstina = value; }
        }

        /// <summary>
        /// Index 41 puts ImotenList right after BrojNaKP (40) in the grid, though it is declared
        /// before it.
        /// </summary>
        [ParceliColumn(HeaderText = "STR_ImotenList", Width = 100, Index = 41)]
        public String ImotenList
        {
            get { return m_ImotenList; }
            set { m_ImotenList = value; }
        }

        public String Koordinati
        {
            get { return m_Koordinati; }
            set { m_Koordinati = value; }
        }

        public byte[] Slika
        {
		    get { return m_Slika;}
		    set { m_Slika = value;}
	    }

        /// <summary>
        /// Hides CSopstvenikParcela.ID; which ID is used depends on the static type of the
        /// reference.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }


	    /// <summary>
	    /// Index 40 is the lowest ParceliColumn index, so the plot number is the first grid column,
	    /// followed by 41, 50, 55 and then steps of 10 up to 130.
	    /// </summary>
	    [ParceliColumn(HeaderText = "STR_ParcelaBroj", Width = 100, Index = 40)]
        public string BrojNaKP
        {
            get { return m_BrojNaKP; }
            set { m_BrojNaKP = value; }
        }
        public CZona Zona
        {
            get { return m_Zona; }
            set { m_Zona = value; }
        }        

        [ParceliColumn(HeaderText = "STR_Povrsina", Width = 100, Index = 50)]
        public float Povrsina
        {
            get { return m_Povrsina; }
            set { m_Povrsina = value; }
        }
        public int TipSopstvenost
        {
            get { return m_TipSopstvenost; }
            set { m_TipSopstvenost = value; }
        }


        [ParceliColumn(HeaderText = "STR_SeKoristi", Width = 100, Index = 55)]
        public DaNeEnum SeKoristi
        {
            get { return m_SeKoristi; }
            set { m_SeKoristi = value; }
        }
        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }

        public CKlasiOpfat Opfat
        {
            get { return m_Opfat; }
            set { m_Opfat = value; }
        }

        public CKlasiKatastar KatKlasa
        {
            get { return m_KatKlasa; }
            set { m_KatKlasa = value; }
        }

        [ParceliColumn(HeaderText = "STR_ImaPat", Width = 100, Index = 60)]
        public DaNeEnum Pat
        {
            get { return m_Pat; }
            set { m_Pat = value; }
        }
        /// <summary>
        /// Despite the ID suffix, this holds a whole CKlasiPatista object and starts as an empty
        /// one with ID 0.
        /// </summary>
        public CKlasiPatista PatKategorijaID
        {
            get { return m_PatKategorijaID; }
            set { m_PatKategorijaID = value; }
        }

        [ParceliColumn(HeaderText = "STR_PatOddalecenost", Width = 100, Index = 70)]
        public float PatOddalecenost
        {
            get { return m_PatOddalecenost; }
            set { m_PatOddalecenost = value; }
        }

        public float PatGlavenOddalecenost
        {
            get { return m_PatGlavenOddalecenost; }
            set { m_PatGlavenOddalecenost = value; }
        }

        public float PatGradOddalecenost
        {
            get { return m_PatGradOddalecenost; }
            set { m_PatGradOddalecenost = value; }
        }

        [ParceliColumn(HeaderText = "STR_Vodovod", Width = 100, Index = 80)]
        public DaNeEnum Vodovod
        {
            get { return m_Vodovod; }
            set { m_Vodovod = value; }
        }
        public float VodovodOddalecenost
        {
            get { return m_VodovodOddalecenost; }
            set { m_VodovodOddalecenost = value; }
        }

        [ParceliColumn(HeaderText = "STR_Kanalizacija", Width = 100, Index = 90)]
        public DaNeEnum Kanalizacija
        {
            get { return m_Kanalizacija; }
            set { m_Kanalizacija = value; }
        }
        public float KanalizacijaOddalecenost
        {
            get { return m_KanalizacijaOddalecenost; }
            set { m_KanalizacijaOddalecenost = value; }
        }

        [ParceliColumn(HeaderText = "STR_ElEnergija", Width = 100, Index = 100)]
        public DaNeEnum Struja
        {
            get { return m_Struja; }
            set { m_Struja = value; }
        }
        public float StrujaOddalecenost
        {
            get { return m_StrujaOddalecenost; }
            set { m_StrujaOddalecenost = value; }
        }

        /// <summary>
        /// Hides the inherited string Telefon with a DaNeEnum of the same name. Through a
        /// CSopstvenikParcela reference the owner's phone string is read, while through CParcela
        /// the flag is read.
        /// </summary>
        [ParceliColumn(HeaderText = "STR_Telefon", Width = 100, Index = 110)]
        public DaNeEnum Telefon
        {
            get { return m_Telefon; }
            set { m_Telefon = value; }
        }
        /// <summary>
        /// Each flag has a matching float distance that starts at 0. Setting a flag does not change
        /// its distance, and setting a distance does not change its flag.
        /// </summary>
        public float TelefonOddalecenost
        {
            get { return m_TelefonOddalecenost; }
            set { m_TelefonOddalecenost = value; }
        }

        [ParceliColumn(HeaderText = "STR_MisleweSpomenici", Width = 100, Index = 120)]
        public DaNeNepotrebnoEnum MisleweSpomenici
        {
            get { return m_MisleweSpomenici; }
            set { m_MisleweSpomenici = value; }
        }
        [ParceliColumn(HeaderText = "STR_MisleweHidrosistem", Width = 100, Index = 130)]
        public DaNeNepotrebnoEnum MisleweHidrosistem
        {
            get { return m_MisleweHidrosistem; }
            set { m_MisleweHidrosistem = value; }
        }
        public string MisleweDrugo
        {
            get { return m_MisleweDrugo; }
            set { m_MisleweDrugo = value; }
        }

        public string MisleweZabeleska
        {
            get { return m_MisleweZabeleska; }
            set { m_MisleweZabeleska = value; }
        }


        public string Ponuduvac
        {
            get { return m_Ponuduvac; }
            set { m_Ponuduvac = value; }
        }

        public CSopstvenikParcela Sopstvenik
        {
            get { return m_Sopstvenik; }
            set { m_Sopstvenik = value;}
        }

        public List<CSopstvenikParcela> Sopstvenici
        {
            get { return m_Sopstvenici; }
            set { m_Sopstvenici = value; }
        }
    }
}
