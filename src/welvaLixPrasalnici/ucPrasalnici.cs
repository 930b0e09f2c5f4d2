/*
 * Builds a search screen over CParcela records. Text boxes, numeric boxes and enum combo boxes are
 * bound to one criteria object held in m_SearchBindingSource. Six lookup popups each write the ID
 * of the chosen row into that object and show the row's name in a read-only text box.
 * btnBaraj_Click passes the current criteria to the IDBParceli provider and rebinds the grid's
 * source with the result. The print buttons, the detail button and the grid double-click then read
 * that source's current item or its whole list. InitializeDataBind must run after
 * InitializeComponent, and it sets vlez only at its end, which arms the TextChanged handlers that
 * reset IDs.
 */
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.Controls.Popup;
using ZalmeDor.DataBinding;
using ZalmeDor.GUI;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using welvaLix.KatastarskiParceli;
using welvaLix.Printing;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace welvaLix.Prasalnici
{
    public partial class ucPrasalnici : BaseWindowContent
    {
        #region dataBind


        /// <summary>
        /// Result source shown in dgParceli. btnBaraj_Click clears and refills it, and the print,
        /// detail and double-click handlers read its Current or List.
        /// </summary>
        private ParceliBindingSource m_ParceliBindingSource;
        /// <summary>
        /// Each lookup source is both the display source of one read-only text box and the
        /// BindingSource of the matching popup, so the box text comes from the popup's rows rather
        /// than from the criteria object.
        /// </summary>
        private ZoniBindingSource m_ZoniBindingSource;
        private OpfatBindingSource m_OpfatBindingSource;
        private KatastarBindingSource m_KatastarBindingSource;
        private SopstveniciBindingSource m_SopstveniciBindingSource;
        private PatistaBindingSource m_PatistaBindingSource;
        private NivoUrbPlaniraweBindingSource m_NivoPlaniraweBinding;
        private KatastarskaOpstinaBindingSource m_KatastarskaOpstinaBinding;

        /// <summary>
        /// Holds the criteria object. Non-lookup controls bind to its fields, the Accept and
        /// TextChanged handlers write into its Current, and btnBaraj_Click sends that Current to
        /// the provider.
        /// </summary>
        private SearchBindingSource m_SearchBindingSource;
        /// <summary>
        /// One navigator is shared by every bound control on the screen; its BindingSource is set
        /// to the criteria source in InitializeDataBind.
        /// </summary>
        private oXEditNavigateEx m_EditNavigate;

        /// <summary>
        /// Stays 0 until the last step of InitializeDataBind sets it to 1. The TextChanged handlers
        /// act only when it is non-zero, so text changes raised while controls are still being
        /// wired, before New has run, leave the criteria alone.
        /// </summary>
        private int vlez;

        /// <summary>
        /// Each popup is tied to one text box through ParentControl, one PopupFormControler through
        /// PopupForm, and one lookup source.
        /// </summary>
        private ZoniPopup m_ZoniPopup;
        private OpfatPopup m_PopupOpfat;
        private KatastarPopup m_KatastarPopup;
        private PatistaPopup m_PatistaPopup;
        private NivoPlanirawePopup m_NivoPlanirawePopup;
        private KatastarOpstinaPopup m_KatastarskaOpstinaPopup;


        #endregion
        #region init
        public ucPrasalnici()
        {

            // The designer must create the controls first, because InitializeDataBind sets binding
            // properties on them and hooks their popups.
            InitializeComponent();
            InitializeDataBind();

        }
        /// <summary>
        /// Wiring happens in three steps: binding sources and the navigator are created, then
        /// controls and popups are bound, and finally New is called on the navigator and vlez is
        /// armed; this order keeps the handlers inert until the criteria source is ready.
        /// </summary>
        private void InitializeDataBind()
        {

            m_ParceliBindingSource = new ParceliBindingSource();
            m_ZoniBindingSource = new ZoniBindingSource();
            m_OpfatBindingSource = new OpfatBindingSource();
            m_KatastarBindingSource = new KatastarBindingSource();
            m_SopstveniciBindingSource = new SopstveniciBindingSource();

            m_PatistaBindingSource = new PatistaBindingSource();
            m_NivoPlaniraweBinding = new NivoUrbPlaniraweBindingSource();
            m_KatastarskaOpstinaBinding = new KatastarskaOpstinaBindingSource();

            m_SearchBindingSource = new SearchBindingSource();
            m_EditNavigate = new oXEditNavigateEx();
            // Binding the navigator to the criteria source is what lets the New call at the end
            // act on the search object.
            m_EditNavigate.BindingSource = m_SearchBindingSource;

            //search controls

            btxtParcelaBroj.iBindingControl.BindingSource = m_SearchBindingSource;
            btxtParcelaBroj.iBindingControl.ValueMember = "BrojNaKP";
            btxtParcelaBroj.iBindingControl.EditNavigate = m_EditNavigate;

            btxtOdPovrsina.iBindingControl.BindingSource = m_SearchBindingSource;
            btxtOdPovrsina.iBindingControl.ValueMember = "OdPovrsina";
            btxtOdPovrsina.iBindingControl.EditNavigate = m_EditNavigate;

            btxtDoPovrsina.iBindingControl.BindingSource = m_SearchBindingSource;
            btxtDoPovrsina.iBindingControl.ValueMember = "DoPovrsina";
            btxtDoPovrsina.iBindingControl.EditNavigate = m_EditNavigate;

            // Lookup boxes bind to their own lookup source and show a name column. A chosen ID
            // reaches the criteria object only through the popup Accept handlers.
            btxtZona.iBindingControl.BindingSource = m_ZoniBindingSource;
            btxtZona.iBindingControl.ValueMember = "ZonaIme";
            btxtZona.iBindingControl.EditNavigate = m_EditNavigate;

            btxtKlasaOpfat.iBindingControl.BindingSource = m_OpfatBindingSource;
            btxtKlasaOpfat.iBindingControl.ValueMember = "Ime";
            btxtKlasaOpfat.iBindingControl.EditNavigate = m_EditNavigate;

            btxtKatKlasa.iBindingControl.BindingSource = m_KatastarBindingSource;
            btxtKatKlasa.iBindingControl.ValueMember = "Ime";
            btxtKatKlasa.iBindingControl.EditNavigate = m_EditNavigate;

            btxtNivoPlanirawe.iBindingControl.BindingSource = m_NivoPlaniraweBinding;
            btxtNivoPlanirawe.iBindingControl.ValueMember = "Ime";
            btxtNivoPlanirawe.iBindingControl.EditNavigate = m_EditNavigate;




            btxtParcelaBroj.iBindingControl.BindingSource = m_SearchBindingSource;
            btxtParcelaBroj.iBindingControl.ValueMember = "BrojNaKP";
            btxtParcelaBroj.iBindingControl.EditNavigate = m_EditNavigate;

            btxtKatastarskaOpstina.iBindingControl.BindingSource = m_KatastarskaOpstinaBinding;
            btxtKatastarskaOpstina.iBindingControl.ValueMember = "Ime";
            btxtKatastarskaOpstina.iBindingControl.EditNavigate = m_EditNavigate;

            btxtImotenList.iBindingControl.BindingSource = m_SearchBindingSource;
            btxtImotenList.iBindingControl.ValueMember = "ImotenList";
            btxtImotenList.iBindingControl.EditNavigate = m_EditNavigate;





            btxtKatPat.iBindingControl.BindingSource = m_PatistaBindingSource;
            btxtKatPat.iBindingControl.ValueMember = "Ime";
            btxtKatPat.iBindingControl.EditNavigate = m_EditNavigate;

            btxtPristapenPatDalecina.iBindingControl.BindingSource = m_SearchBindingSource;
            btxtPristapenPatDalecina.iBindingControl.ValueMember = "OddalecenostPat";
            btxtPristapenPatDalecina.iBindingControl.EditNavigate = m_EditNavigate;

            // Each combo box is filled from DaNeNepotrebnoEnum, and OnPropertyChanged pushes a new
            // selection into the criteria as soon as it changes, rather than when the control
            // loses focus.
            bcmbPristapenPat.EnummerationType = typeof(DaNeNepotrebnoEnum);
            bcmbPristapenPat.iBindingControl.ValueMember = "ImaPat";
            bcmbPristapenPat.iBindingControl.BindingSource = m_SearchBindingSource;
            bcmbPristapenPat.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbPristapenPat.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            bcmcVodovod.EnummerationType = typeof(DaNeNepotrebnoEnum);
            bcmcVodovod.iBindingControl.ValueMember = "Vodovod";
            bcmcVodovod.iBindingControl.BindingSource = m_SearchBindingSource;
            bcmcVodovod.iBindingControl.EditNavigate = m_EditNavigate;
            bcmcVodovod.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            bcmbTelefon.EnummerationType = typeof(DaNeNepotrebnoEnum);
            bcmbTelefon.iBindingControl.ValueMember = "Telefon";
            bcmbTelefon.iBindingControl.BindingSource = m_SearchBindingSource;
            bcmbTelefon.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbTelefon.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            bcmbKanalizacija.EnummerationType = typeof(DaNeNepotrebnoEnum);
            bcmbKanalizacija.iBindingControl.ValueMember = "Kanalizacija";
            bcmbKanalizacija.iBindingControl.BindingSource = m_SearchBindingSource;
            bcmbKanalizacija.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbKanalizacija.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            bcmbStruja.EnummerationType = typeof(DaNeNepotrebnoEnum);
            bcmbStruja.iBindingControl.ValueMember = "Struja";
            bcmbStruja.iBindingControl.BindingSource = m_SearchBindingSource;
            bcmbStruja.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbStruja.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            bcmbSeKoristi.EnummerationType = typeof(DaNeNepotrebnoEnum);
            bcmbSeKoristi.iBindingControl.ValueMember = "SeKoristi";
            bcmbSeKoristi.iBindingControl.BindingSource = m_SearchBindingSource;
            bcmbSeKoristi.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbSeKoristi.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;




            //popups

            m_ZoniPopup = new ZoniPopup();
            // The same pattern is repeated for every popup: set its parent box, attach it to the
            // controller button, give it the lookup source and the attribute type that picks its
            // columns, then handle Accept.
            m_ZoniPopup.ParentControl = btxtZona;
            pfcZona.PopupForm = m_ZoniPopup;
            m_ZoniPopup.BindingSource = m_ZoniBindingSource;
            m_ZoniPopup.BindCollumnAttributeType = typeof(ZoniColumnAttribute);
            m_ZoniPopup.Accept += new PopupFormEventHandler(m_ZoniPopup_Accept);

            m_PopupOpfat = new OpfatPopup();
            m_PopupOpfat.ParentControl = btxtKlasaOpfat;
            pfcOpfatUrbanizam.PopupForm = m_PopupOpfat;
            m_PopupOpfat.BindingSource = m_OpfatBindingSource;
            m_PopupOpfat.BindCollumnAttributeType = typeof(KlasiOpfatColumnAttribute);
            m_PopupOpfat.Accept += new PopupFormEventHandler(m_PopupOpfat_Accept);

            m_KatastarPopup = new KatastarPopup();
            m_KatastarPopup.ParentControl = btxtKatKlasa;
            pfcKlasaKatastarska.PopupForm = m_KatastarPopup;
            m_KatastarPopup.BindingSource = m_KatastarBindingSource;
            m_KatastarPopup.BindCollumnAttributeType = typeof(KlasiKatastarColumnAttribute);
            m_KatastarPopup.Accept += new PopupFormEventHandler(m_KatastarPopup_Accept);


            m_PatistaPopup = new PatistaPopup();
            m_PatistaPopup.ParentControl = btxtKatPat;
            pfcPatista.PopupForm = m_PatistaPopup;
            m_PatistaPopup.BindingSource = m_PatistaBindingSource;
            m_PatistaPopup.BindCollumnAttributeType = typeof(KlasiPatistaColumnAttribute);
            m_PatistaPopup.Accept += new PopupFormEventHandler(m_PatistaPopup_Accept);

            m_NivoPlanirawePopup = new NivoPlanirawePopup();
            m_NivoPlanirawePopup.ParentControl = btxtNivoPlanirawe;
            pfcNivoPlanirawe.PopupForm = m_NivoPlanirawePopup;
            m_NivoPlanirawePopup.BindingSource = m_NivoPlaniraweBinding;
            m_NivoPlanirawePopup.BindCollumnAttributeType = typeof(NivoUrbPlaniraweColumnAttribute);
            m_NivoPlanirawePopup.Accept += new PopupFormEventHandler(m_NivoPlanirawePopup_Accept);

            m_KatastarskaOpstinaPopup = new KatastarOpstinaPopup();
            m_KatastarskaOpstinaPopup.ParentControl = btxtKatastarskaOpstina;
            pfcKatastarskaOpstina.PopupForm = m_KatastarskaOpstinaPopup;
            m_KatastarskaOpstinaPopup.BindingSource = m_KatastarskaOpstinaBinding;
            m_KatastarskaOpstinaPopup.BindCollumnAttributeType = typeof(KatastarskaOpstinaColumnAttribute);
            m_KatastarskaOpstinaPopup.Accept += new PopupFormEventHandler(m_KatastarskaOpstinaPopup_Accept);

            // Grid columns are chosen by ParceliColumnAttribute on the bound items.
            dgParceli.BindCollumnAttributeType = typeof(ParceliColumnAttribute);
            dgParceli.DataSource = m_ParceliBindingSource;

            // This comes last so that vlez becomes non-zero only after New has been called on the
            // criteria source; from then on, emptying a lookup box clears the matching criteria
            // field.
            m_EditNavigate.New();
            vlez = 1;
        }


        #endregion
        #region hadlers
        //popups
        void m_KatastarskaOpstinaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // The ID goes into the criteria and the name into the box. Because that text is not
            // empty, the box's TextChanged handler leaves the new ID in place.
            m_SearchBindingSource.Current.KatastarskaOpstina = m_KatastarskaOpstinaPopup.Current.ID;
            btxtKatastarskaOpstina.Text = m_KatastarskaOpstinaPopup.Current.Ime;
        }

        void m_NivoPlanirawePopup_Accept(object sender, PopupFormEventArgs e)
        {
            m_SearchBindingSource.Current.NivoUrbPlaniraweID = m_NivoPlanirawePopup.Current.ID;
            btxtNivoPlanirawe.Text = m_NivoPlanirawePopup.Current.Ime;
        }

        void m_PatistaPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // Only the ID is copied here. Unlike the other Accept handlers, this one does not
            // write btxtKatPat.Text.
            m_SearchBindingSource.Current.PatID = m_PatistaPopup.Current.ID;
        }

        void m_KatastarPopup_Accept(object sender, PopupFormEventArgs e)
        {
            m_SearchBindingSource.Current.KatastarID = m_KatastarPopup.Current.ID;
            btxtKatKlasa.Text = m_KatastarPopup.Current.Ime;
        }

        void m_PopupOpfat_Accept(object sender, PopupFormEventArgs e)
        {
            m_SearchBindingSource.Current.OpfatID = m_PopupOpfat.Current.ID;
            btxtKlasaOpfat.Text = m_PopupOpfat.Current.Ime;
        }

        void m_ZoniPopup_Accept(object sender, PopupFormEventArgs e)
        {
            // The zone popup exposes ZonaID and ZonaIme instead of the ID and Ime used by the
            // other popups.
            m_SearchBindingSource.Current.ZonaID = m_ZoniPopup.Current.ZonaID;
            btxtZona.Text = m_ZoniPopup.Current.ZonaIme;
        }


        //vlez
        private void btxtZona_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box resets ZonaID to 0, so the previously accepted ID is not carried
            // into the next search. This handler also checks that Current is set; the handlers
            // below assume it is once vlez is non-zero.
            if (btxtZona.Text == "" && vlez != 0 && m_SearchBindingSource.Current != null)
            {
                m_SearchBindingSource.Current.ZonaID = 0;
            }
        }
        private void btxtKlasaOpfat_TextChanged(object sender, EventArgs e)
        {
            if (btxtKlasaOpfat.Text == "" && vlez != 0)
            {
                m_SearchBindingSource.Current.OpfatID = 0;
            }
        }
        private void btxtKatKlasa_TextChanged(object sender, EventArgs e)
        {
            if (btxtKatKlasa.Text == "" && vlez != 0)
            {
                m_SearchBindingSource.Current.KatastarID = 0;
            }
        }
        private void btxtKatPat_TextChanged(object sender, EventArgs e)
        {
            if (btxtKatPat.Text == "" && vlez != 0)
            {
                m_SearchBindingSource.Current.PatID = 0;
            }
        }




        //btnaction

        private void btnBaraj_Click(object sender, EventArgs e)
        {

            // The provider is looked up on each click, and the whole criteria object is passed as
            // one argument.
            IDBParceli parceliDB = oXDBProviderManager.DBProviders.GetProvider<IDBParceli>();
            // Clearing first makes the grid show only the latest result set rather than adding it
            // to earlier ones.
            m_ParceliBindingSource.Clear();
            m_ParceliBindingSource.Bind(parceliDB.GetAllParceliPoKriterium(m_SearchBindingSource.Current), false);




        }

        private void btnPecatiSelektirano_Click(object sender, EventArgs e)
        {

            // With no current row, for example before any search or after an empty result, nothing
            // is printed.
            if (m_ParceliBindingSource.Current != null)
            {

                CPrint print = new CPrint();
                print.PrintPodatociParcela(m_ParceliBindingSource.Current);
            }

        }

        private void btnPecatiSpisok_Click(object sender, EventArgs e)
        {
            // An empty result list is skipped, so no empty list is printed.
            if (m_ParceliBindingSource.List.Count != 0)
            {
                CPrint print = new CPrint();
                List<CParcela> parcelist = new List<CParcela>();
                // The bound list is copied into a List<CParcela> because PrintSpisokParceli takes
                // that type. The foreach casts each item to CParcela, so any item of another type
                // would throw InvalidCastException.
                foreach (CParcela iparcela in m_ParceliBindingSource.List)
                {
                    parcelist.Add(iparcela);
                }

                print.PrintSpisokParceli(parcelist);
            }

        }

        private void btnPregledParcela_Click(object sender, EventArgs e)
        {

            if (m_ParceliBindingSource.Current != null)
            {

                // The detail form is modal and blocks this screen until it is closed.
                frmInfo info = new frmInfo(m_ParceliBindingSource.Current);
                info.ShowDialog();
            }

        }

        /// <summary>
        /// Does the same as btnPregledParcela_Click, so double-clicking a row opens its detail
        /// form.
        /// </summary>
        private void dgParceli_DoubleClick(object sender, EventArgs e)
        {
            if (m_ParceliBindingSource.Current != null)
            {

                frmInfo info = new frmInfo(m_ParceliBindingSource.Current);
                info.ShowDialog();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void btxtKatastarskaOpstina_TextChanged(object sender, EventArgs e)
        {
            if (btxtKatastarskaOpstina.Text == "" && vlez != 0)
            {
                // Same reset rule as the zone box: emptying the text sets the stored ID back to 0.
                m_SearchBindingSource.Current.KatastarskaOpstina = 0;
            }
        }

        private void btxtImotenList_TextChanged(object sender, EventArgs e)
        {
            if (btxtImotenList.Text == "" && vlez != 0)
            {
                // ImotenList is a text field bound straight to the criteria, so it is cleared to
                // an empty string rather than 0.
                m_SearchBindingSource.Current.ImotenList = "";
            }
        }

        private void btxtNivoPlanirawe_TextChanged(object sender, EventArgs e)
        {
            if (btxtNivoPlanirawe.Text == "" && vlez != 0)
            {
                // Emptying the box resets the stored ID to 0, matching the other lookup boxes.
                m_SearchBindingSource.Current.NivoUrbPlaniraweID = 0;
            }
        }



        #endregion

        #region dispose

        /// <summary>
        /// Calls the base Dispose first. Then, only when components exists and Disposing reports
        /// true, it disposes btxtKatastarskaOpstina and the components container.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if ((components != null) && this.Disposing)
            {
                this.btxtKatastarskaOpstina.Dispose();
                components.Dispose();
            }
        }


        #endregion
    }
}
