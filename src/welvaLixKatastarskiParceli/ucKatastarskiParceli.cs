/*
 * Sets up a form for editing records held in m_ParceliBindingSource and a second list held in
 * m_SopstveniciBindingSource. Each source has its own oXEditNavigateEx, which the command bars
 * cmdParceli and uccmdSopstvenik drive. The constructor builds all bindings and popups first, then
 * adds the popup search commands, then puts the form into its disabled state. That order matters
 * because the commands and DisableKompnents use popup objects that InitializeDataBind creates.
 * Fields bind by property path, such as "Zona.ZonaIme", and each lookup popup reports a choice
 * through its Accept event. When an entry is deleted through the second navigator, the current
 * record's Sopstvenici collection is rebuilt from the second binding source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ZalmeDor.GUI;
using ZalmeDor.Controls;
using ZalmeDor.Controls.Popup;
using welvaLix.Data;
using ZalmeDor;
using System.Reflection;
using welvaLix.KatastarskiParceli;
using ZalmeDor.oXMultiLang;

namespace welvaLix.KatastarskiParceli
{
    public partial class ucKatastarskiParceli : BaseWindowContent
    {
        CSearch m_Search = new CSearch();

        /// <summary>
        /// Starts as an empty string rather than null, like BrImotenList below, so string
        /// operations on it are valid before any value is assigned.
        /// </summary>
        string brojParcela = "";
        string BrImotenList = "";
        /// <summary>
        /// Starts as an empty array rather than null, so Length or foreach on it works before any
        /// points are stored; DisableKompnents also passes the picture box an empty array in the
        /// same way.
        /// </summary>
        Point[] OriginalniTocki = new Point[0];

        public ucKatastarskiParceli()
        {
            // Designer controls must exist before the tab captions are translated and before
            // InitializeDataBind attaches bindings to them.
            InitializeComponent();
            InitializeMultiLangOfTabControl();
            // InitializeDataBind creates m_PopupParceli and m_ImotnListPopup. The command wiring
            // below and DisableKompnents both use these objects, so this call has to come first.
            InitializeDataBind();

            // The default popup menu items are turned off on both field controls, so each one
            // offers only the single search command added to it.
            pfcParcelaBroj.ShowDefaultMenuItems = false;
            // The command captions are looked up by key through Language.GetString, so they follow
            // the active language. Both commands pass the same "OPIS" argument.
            CPopupCommand komandaParcela = new CPopupCommand(Language.GetString("STR_SearchKP"), "OPIS");
            CPopupCommand komandaImotenList = new CPopupCommand(Language.GetString("STR_SearchImotenList"), "OPIS");
            // OnKomanda reads m_PopupParceli each time it runs, whereas the method-group delegate
            // on the next command binds to the m_ImotnListPopup instance that exists at this
            // moment.
            pfcParcelaBroj.AddCommand(komandaParcela, new MethodInvoker(OnKomanda));
            pfcImotenList.ShowDefaultMenuItems = false;
            // The property-sheet command opens the property-sheet popup by value.
            pfcImotenList.AddCommand(komandaImotenList, new MethodInvoker(m_ImotnListPopup.ShowByValueMember));

            // The form opens with the picture and owner controls disabled and the popup filters
            // reset, so nothing can be drawn or owners edited until the controls are enabled
            // again.
            DisableKompnents();
            cmdParceli.Focus();

            // All five operations are allowed on the owner command bar, but the bar itself stays
            // disabled, both here and in InitializeDataBind, so these settings only matter once it
            // is enabled.
            uccmdSopstvenik.AllowCancel = true;
            uccmdSopstvenik.AllowDelete = true;
            uccmdSopstvenik.AllowEdit = true;
            uccmdSopstvenik.AllowNew = true;
            uccmdSopstvenik.AllowSave = true;
        }

        /// <summary>
        /// Go ispraznuva first imageBox-ot
        /// </summary>
        private void DisableKompnents()
        {
            // The drawing buttons, the picture box and the button for loading an outside image are
            // all switched off together; EnableKomponents switches the same set back on.
            btnStartSlikawe.Enabled = false;
            btnStopIscrtuvawe.Enabled = false;
            parcelaBox1.Enabled = false;
            btnVnesiSlikaOdNadvor.Enabled = false;
            uccmdSopstvenik.Enabled = false;
            // The picture box is reset to its InitialImage with an empty point array, which clears
            // any outline drawn for an earlier record.
            parcelaBox1.SetParcela(parcelaBox1.InitialImage, new Point[0]);
            // Zona and Opstina are reset to 0 on both popups that take them, so a search started
            // afterwards is not narrowed by an earlier selection.
            m_ImotnListPopup.Zona = 0;
            m_PopupParceli.Zona = 0;
            m_PopupParceli.Opstina = 0;
            m_ImotnListPopup.Opstina = 0;


            // The four lookup text boxes keep ReadOnly false in this disabled state as well;
            // EnableKomponents sets the same values.
            btxtKatastarskaOpstina.ReadOnly = false;
            btxtZona.ReadOnly = false;
            btxtImotenList.ReadOnly = false;
            btxtParcelaBroj.ReadOnly = false;
            // The two radio buttons and the bcbProdazba check box are disabled here and re-enabled
            // only in EnableKomponents.
            radPrivatna.Enabled = false;
            radDrzavna.Enabled = false;
            bcbProdazba.Enabled = false;
            
            
            
        }

        /// <summary>
        /// Aktivira kontrola na Parcelite i cpe gi lazni nekoj prazni kontroli
        /// </summary>
        private void EnableKomponents()
        {
            btnStartSlikawe.Enabled = true;
            btnStopIscrtuvawe.Enabled = true;
            parcelaBox1.Enabled = true;
            btnVnesiSlikaOdNadvor.Enabled = true;
            uccmdSopstvenik.Enabled = true;
            // Enabling also assigns a new CParcela to Parcela, so each enable starts from a fresh
            // object rather than the one set in InitializeDataBind.
            Parcela = new CParcela();


            btxtKatastarskaOpstina.ReadOnly = false;
            btxtZona.ReadOnly = false;
            btxtImotenList.ReadOnly = false;
            btxtParcelaBroj.ReadOnly = false;
            radDrzavna.Enabled = true;
            radPrivatna.Enabled = true;
            bcbProdazba.Enabled = true;
            
        }

        /// <summary>
        /// Go prikazuva popup-ot za parceli spored vrednosta
        /// </summary>
        private void OnKomanda()
        {
            // Opens the parcel popup through its value-member lookup. The field is read on every
            // call, so a replaced popup instance would be used.
            m_PopupParceli.ShowByValueMember();
        }
        /// <summary>
        /// Inicijalizacija na multijazicniot control tabLabel
        /// </summary>
        private void InitializeMultiLangOfTabControl()
        {
            // Each tab's designer caption serves as the language key and is overwritten with its
            // translation. Running this a second time would look up the translated text as a key.
            foreach (TabPage o in tabKontrola.TabPages)
            {
                o.Text = Language.GetString(o.Text);
            }
        }

        /// <summary>
        /// Gi inicijalizira site potrebni bindovi
        /// </summary>
        private void InitializeDataBind()
        {
            /* tuka se inicijaliziraat sekoj pojedinecno bindingsourceoj(tes kontrola- roditelski pogled*/
            m_ParceliBindingSource = new ParceliBindingSource();

            // Each binding source is created here, before any control or popup is given it. Every
            // assignment below depends on these instances existing.
            m_ZoniBindingSource = new ZoniBindingSource();
            
            m_OpfatBindingSource = new OpfatBindingSource();



            m_KatastarBindingSource = new KatastarBindingSource();


            m_SopstveniciBindingSource = new SopstveniciBindingSource();

            m_PatistaBindingSource = new PatistaBindingSource();


            m_KatastarskaOpstinaBindingSource = new KatastarskaOpstinaBindingSource();
            
            m_NivoPlanirawe = new NivoUrbPlaniraweBindingSource();

            m_Lista = new KatastarskiParceliListaBindingSource();

            // There are two navigators: one edits the main records and one edits the owner
            // entries. Each control below is tied to exactly one of them, matching the binding
            // source it reads from.
            m_EditNavigate = new oXEditNavigateEx();
            m_EditNavigateSopstvenici = new oXEditNavigateEx();
            m_EditNavigate.BindingSource = m_ParceliBindingSource;
            m_EditNavigateSopstvenici.BindingSource = m_SopstveniciBindingSource;

            uccmdSopstvenik.EditNavigate = m_EditNavigateSopstvenici;
            // The owner navigator is taken out of edit mode and its command bar is disabled before
            // any owner field is bound.
            m_EditNavigateSopstvenici.CancelEdit(true);
            uccmdSopstvenik.Enabled = false;


            cmdParceli.EditNavigate = m_EditNavigate;

            // The main navigator is likewise placed out of edit mode before its fields are bound;
            // it gets a second CancelEdit further down, once its event handlers are attached.
            m_EditNavigate.CancelEdit(true);

            //inicijalizacija na grid-ot
            dgParceli.BindCollumnAttributeType = typeof(ParceliColumnAttribute);
            // The grid shows m_Lista, which is separate from m_ParceliBindingSource, so selecting
            // a grid row does not by itself move the record being edited.
            dgParceli.DataSource = m_Lista;
            
            // Every bound text box follows the same pattern: source, property name, and the
            // navigator whose edit state governs it.
            btxtParcelaBroj.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtParcelaBroj.iBindingControl.ValueMember = "BrojNaKP";
            btxtParcelaBroj.iBindingControl.EditNavigate = m_EditNavigate;
            // Only three fields are marked Zadolzitelno in this method: the parcel number, the
            // zone and the KatastarskaOpstina name.
            btxtParcelaBroj.Zadolzitelno = true;


            btxtZona.iBindingControl.BindingSource = m_ParceliBindingSource;
            // A dotted ValueMember reads a property of a nested object on the current record; here
            // the text shows ZonaIme of its Zona.
            btxtZona.iBindingControl.ValueMember = "Zona.ZonaIme";
            btxtZona.iBindingControl.EditNavigate = m_EditNavigate;
            btxtZona.Zadolzitelno = true;
           
            btxtPovrsina.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtPovrsina.iBindingControl.ValueMember = "Povrsina";
            btxtPovrsina.iBindingControl.EditNavigate = m_EditNavigate;

            btxtOpisParcela.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtOpisParcela.iBindingControl.ValueMember = "Opis";
            btxtOpisParcela.iBindingControl.EditNavigate = m_EditNavigate;

            btxtKlasaOpfat.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtKlasaOpfat.iBindingControl.ValueMember = "Opfat.Ime";
            btxtKlasaOpfat.iBindingControl.EditNavigate = m_EditNavigate;



            btxtKatKlasa.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtKatKlasa.iBindingControl.ValueMember = "KatKlasa.Ime";
            btxtKatKlasa.iBindingControl.EditNavigate = m_EditNavigate;


            btxtImotenList.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtImotenList.iBindingControl.ValueMember = "ImotenList";
            btxtImotenList.iBindingControl.EditNavigate = m_EditNavigate;

            btxtKatastarskaOpstina.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtKatastarskaOpstina.iBindingControl.ValueMember = "KatastarskaOpstina.Ime";
            btxtKatastarskaOpstina.iBindingControl.EditNavigate = m_EditNavigate;
            btxtKatastarskaOpstina.Zadolzitelno = true;

            btxtNivoPlanirawe.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtNivoPlanirawe.iBindingControl.ValueMember = "NivoPlanirawe.Ime";           
            btxtNivoPlanirawe.iBindingControl.EditNavigate = m_EditNavigate;


            // The fields from here to btxtCena read from the owner source and follow the owner
            // navigator, so they change when the owner selection changes rather than the main
            // record.
            btxtFirma.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            btxtFirma.iBindingControl.ValueMember = "Firma";
            btxtFirma.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;

            btxtPrezime.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            btxtPrezime.iBindingControl.ValueMember = "Prezime";
            btxtPrezime.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;

            btxtIme.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            btxtIme.iBindingControl.ValueMember = "Ime";
            btxtIme.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;

            btxtEMBG.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            btxtEMBG.iBindingControl.ValueMember = "EMBG";
            btxtEMBG.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;

            btxtAdresa.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            btxtAdresa.iBindingControl.ValueMember = "Adresa";
            btxtAdresa.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;

            btxtTelefon.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            btxtTelefon.iBindingControl.ValueMember = "Telefon";
            btxtTelefon.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;

            btxtKontakt.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            btxtKontakt.iBindingControl.ValueMember = "Kontakt";
            btxtKontakt.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;

            btxtCena.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            btxtCena.iBindingControl.ValueMember = "Cena";
            btxtCena.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;

            // Although it sits among the owner fields, btxtKatPat is bound to the main source
            // through the nested path "PatKategorijaID.Ime".
            btxtKatPat.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtKatPat.iBindingControl.ValueMember = "PatKategorijaID.Ime";
            btxtKatPat.iBindingControl.EditNavigate = m_EditNavigate;

            btxtMagistralenPatDalecina.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtMagistralenPatDalecina.iBindingControl.ValueMember = "PatGlavenOddalecenost";
            btxtMagistralenPatDalecina.iBindingControl.EditNavigate = m_EditNavigate;

            btxtPristapenPatDalecina.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtPristapenPatDalecina.iBindingControl.ValueMember = "PatOddalecenost";
            btxtPristapenPatDalecina.iBindingControl.EditNavigate = m_EditNavigate;


            btxtDalecinaGrad.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtDalecinaGrad.iBindingControl.ValueMember = "PatGradOddalecenost";
            btxtDalecinaGrad.iBindingControl.EditNavigate = m_EditNavigate;


            btxtDalVodovod.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtDalVodovod.iBindingControl.ValueMember = "VodovodOddalecenost";
            btxtDalVodovod.iBindingControl.EditNavigate = m_EditNavigate;


            btxtKanalizacijaDalecina.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtKanalizacijaDalecina.iBindingControl.ValueMember = "KanalizacijaOddalecenost";
            btxtKanalizacijaDalecina.iBindingControl.EditNavigate = m_EditNavigate;


            btxtStrujaDalecina.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtStrujaDalecina.iBindingControl.ValueMember = "StrujaOddalecenost";
            btxtStrujaDalecina.iBindingControl.EditNavigate = m_EditNavigate;


            btxtTelefonDalecina.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtTelefonDalecina.iBindingControl.ValueMember = "TelefonOddalecenost";
            btxtTelefonDalecina.iBindingControl.EditNavigate = m_EditNavigate;


            btxtDrugoMislewe.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtDrugoMislewe.iBindingControl.ValueMember = "MisleweDrugo";
            btxtDrugoMislewe.iBindingControl.EditNavigate = m_EditNavigate;

            btxtZabeleska.iBindingControl.BindingSource = m_ParceliBindingSource;
            btxtZabeleska.iBindingControl.ValueMember = "MisleweZabeleska";
            btxtZabeleska.iBindingControl.EditNavigate = m_EditNavigate;

            // Each combo draws its choices from EnummerationType. OnPropertyChanged writes the
            // selection back to the source as soon as it changes, rather than waiting for the
            // control to validate, which is the WinForms default.
            bcmbKoristewe.EnummerationType = typeof(DaNeEnum);
            bcmbKoristewe.iBindingControl.ValueMember = "SeKoristi";
            bcmbKoristewe.iBindingControl.BindingSource = m_ParceliBindingSource;
            bcmbKoristewe.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbKoristewe.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            bcmbPristapenPat.EnummerationType = typeof(DaNeEnum);
            bcmbPristapenPat.iBindingControl.ValueMember = "Pat";
            bcmbPristapenPat.iBindingControl.BindingSource = m_ParceliBindingSource;
            bcmbPristapenPat.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbPristapenPat.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            

            bcmcVodovod.EnummerationType = typeof(DaNeEnum);
            bcmcVodovod.iBindingControl.ValueMember = "Vodovod";
            bcmcVodovod.iBindingControl.BindingSource = m_ParceliBindingSource;
            bcmcVodovod.iBindingControl.EditNavigate = m_EditNavigate;
            bcmcVodovod.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            

            bcmbTelefon.EnummerationType = typeof(DaNeEnum);
            bcmbTelefon.iBindingControl.ValueMember = "Telefon";
            bcmbTelefon.iBindingControl.BindingSource = m_ParceliBindingSource;
            bcmbTelefon.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbTelefon.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            

            bcmbKanalizacija.EnummerationType = typeof(DaNeEnum);
            bcmbKanalizacija.iBindingControl.ValueMember = "Kanalizacija";
            bcmbKanalizacija.iBindingControl.BindingSource = m_ParceliBindingSource;
            bcmbKanalizacija.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbKanalizacija.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;


            bcmbStruja.EnummerationType = typeof(DaNeEnum);
            bcmbStruja.iBindingControl.ValueMember = "Struja";
            bcmbStruja.iBindingControl.BindingSource = m_ParceliBindingSource;
            bcmbStruja.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbStruja.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The last two combos use DaNeNepotrebnoEnum instead of DaNeEnum; in every other
            // respect they are bound the same way.
            bcmbMuzej.EnummerationType = typeof(DaNeNepotrebnoEnum);
            bcmbMuzej.iBindingControl.ValueMember = "MisleweSpomenici";
            bcmbMuzej.iBindingControl.BindingSource = m_ParceliBindingSource;
            bcmbMuzej.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbMuzej.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;


            bcmbHidrosistem.EnummerationType = typeof(DaNeNepotrebnoEnum);
            bcmbHidrosistem.iBindingControl.ValueMember = "MisleweHidrosistem";
            bcmbHidrosistem.iBindingControl.BindingSource = m_ParceliBindingSource;
            bcmbHidrosistem.iBindingControl.EditNavigate = m_EditNavigate;
            bcmbHidrosistem.iBindingControl.UpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            
            // Each popup follows the same pattern: it is anchored to a text box, attached to its
            // field control, given a source and a column-attribute type for its grid, and given an
            // Accept handler.
            m_PopupParceli = new ParceliPopup();


            m_PopupParceli.ParentControl = btxtParcelaBroj;
            pfcParcelaBroj.PopupForm = m_PopupParceli;
            // The parcel popup uses the same m_ParceliBindingSource as the form fields, so it
            // works on the same list as the record being edited.
            m_PopupParceli.BindingSource = m_ParceliBindingSource;
            m_PopupParceli.BindCollumnAttributeType = typeof(ParceliColumnAttribute);
            m_PopupParceli.Accept += new PopupFormEventHandler(m_PopupParceli_Accept);

            // The zone, Opfat, Katastar, road, KatastarskaOpstina and NivoPlanirawe popups each
            // get their own lookup source and not the main one.
            m_ZoniPopup = new ZoniPopup();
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

            m_KatastarskaOpstinaPopup = new KatastarOpstinaPopup();
            m_KatastarskaOpstinaPopup.ParentControl = btxtKatastarskaOpstina;
            pfcKatastarskaOPSTINA.PopupForm = m_KatastarskaOpstinaPopup;
            m_KatastarskaOpstinaPopup.BindingSource = m_KatastarskaOpstinaBindingSource;
            m_KatastarskaOpstinaPopup.BindCollumnAttributeType = typeof(KatastarskaOpstinaColumnAttribute);
            m_KatastarskaOpstinaPopup.Accept += new PopupFormEventHandler(m_KatastarskaOpstinaPopup_Accept);


            // This instance is the one the constructor's ShowByValueMember command is bound to,
            // and the one whose Zona and Opstina DisableKompnents resets.
            m_ImotnListPopup = new ImotenListPopup();
            m_ImotnListPopup.ParentControl = btxtImotenList;
            pfcImotenList.PopupForm = m_ImotnListPopup;
            // Like the parcel popup, this popup shares m_ParceliBindingSource and
            // ParceliColumnAttribute, so it lists records from the main source.
            m_ImotnListPopup.BindingSource = m_ParceliBindingSource;
            m_ImotnListPopup.BindCollumnAttributeType = typeof(ParceliColumnAttribute);
            m_ImotnListPopup.Accept +=new PopupFormEventHandler(m_ImotnListPopup_Accept);


            m_NivoPlanirawePopup = new NivoPlanirawePopup();
            m_NivoPlanirawePopup.ParentControl = btxtNivoPlanirawe;
            pfcNivoPlanirawe.PopupForm = m_NivoPlanirawePopup;
            m_NivoPlanirawePopup.BindingSource = m_NivoPlanirawe;
            m_NivoPlanirawePopup.BindCollumnAttributeType = typeof(NivoUrbPlaniraweColumnAttribute);
            m_NivoPlanirawePopup.Accept += new PopupFormEventHandler(m_NivoPlanirawePopup_Accept);
         
            // The bcbProdazba check box belongs with the owner entries: it reads "Prodazba" from
            // the owner source under the owner navigator.
            bcbProdazba.iBindingControl.BindingSource = m_SopstveniciBindingSource;
            bcbProdazba.iBindingControl.ValueMember = "Prodazba";
            bcbProdazba.iBindingControl.EditNavigate = m_EditNavigateSopstvenici;



            // The owner grid is bound directly to m_SopstveniciBindingSource, so its selected row
            // is the same current entry that the owner text boxes show.
            dgSopstvenici.BindCollumnAttributeType = typeof(SopstveniciColumnAttribute);
            dgSopstvenici.DataSource = m_SopstveniciBindingSource;

            // The main navigator's delete, end-edit, edit, cancel and ended-edit events are
            // handled by this control; Deleting and EndingEdit receive a CancelEventArgs.
            m_EditNavigate.Deleting += new System.ComponentModel.CancelEventHandler(m_EditNavigate_Deleting);
            m_EditNavigate.EndingEdit += new System.ComponentModel.CancelEventHandler(m_EditNavigate_EndingEdit);
            m_EditNavigate.Editing += new EventHandler(m_EditNavigate_Editing);
            m_EditNavigate.EditCancel += new EventHandler(m_EditNavigate_EditCancel);
            m_EditNavigate.EndedEdit += new EventHandler(m_EditNavigate_EndedEdit);
            // CurrentChanged fires whenever the current record of the main source changes.
            m_ParceliBindingSource.CurrentChanged += new EventHandler(m_ParceliBindingSource_CurrentChanged);


            // The owner navigator raises three events here: Editing, EndingEdit, which can be
            // cancelled, and Deleted, which resynchronises the owners into the current record.
            m_EditNavigateSopstvenici.Editing += new EventHandler(m_EditNavigateSopstvenici_Editing);
            m_EditNavigateSopstvenici.EndingEdit += new System.ComponentModel.CancelEventHandler(m_EditNavigateSopstvenici_EndingEdit);
            m_EditNavigateSopstvenici.Deleted += new EventHandler(m_EditNavigateSopstvenici_Deleted);

            // This CancelEdit runs after the handlers are attached, unlike the earlier call made
            // just after cmdParceli was linked.
            m_EditNavigate.CancelEdit(true);


            // Double-click and KeyUp on the list grid are the two ways to act on a grid row.
            dgParceli.DoubleClick += new EventHandler(dgParceli_DoubleClick);
            dgParceli.KeyUp += new KeyEventHandler(dgParceli_KeyUp);
            // The rules object is given the main binding source, so it works on the same records
            // the form edits.
            m_PareceliRule = new ParceliRules();
            m_PareceliRule.BindingSource = m_ParceliBindingSource;
            // Parcela gets an initial CParcela at the end of binding setup; EnableKomponents
            // replaces it with a new one.
            Parcela = new CParcela();
            
            cmdParceli.Focus();

            // Typing in btxtImotenList is observed through both TextChanged and KeyDown, in
            // addition to its binding to "ImotenList".
            btxtImotenList.TextChanged += new EventHandler(btxtImotenList_TextChanged);
            btxtImotenList.KeyDown += new KeyEventHandler(btxtImotenList_KeyDown);
        }

        void m_EditNavigateSopstvenici_Deleted(object sender, EventArgs e)
        {
            // A current record is required: with none, reading Sopstvenici throws. The collection
            // is cleared and refilled so that it matches the owner list after the delete. For
            // example, if three owners were listed and one is deleted, two are left in the list
            // and the collection is rebuilt with exactly those two.
            m_ParceliBindingSource.Current.Sopstvenici.Clear();
            // Every item in the owner list is cast to CSopstvenikParcela by the foreach; an item
            // of any other type would throw InvalidCastException.
            foreach (CSopstvenikParcela sop in m_SopstveniciBindingSource.List)
            {
                m_ParceliBindingSource.Current.Sopstvenici.Add(sop);
            }
        }




    }
}
