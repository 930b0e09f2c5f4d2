/*
 * Holds the state behind the cadastral parcel window: the input controls and labels spread over
 * several tab pages, the binding sources and lookup popups that feed them, two edit navigators, a
 * rules object, the picture and outline state used while drawing a parcel, and the disposal of
 * designer components. The methods of ucKatastarskiParceli share these fields as their common
 * state. Dispose releases the designer container first and then hands over to BaseWindowContent.
 */
using System.Windows.Forms;
using ZalmeDor.GUI;
using welvaLix.Data;
using ZalmeDor.DataBinding;
using ZalmeDor.Controls;
using System.Drawing;

namespace welvaLix.KatastarskiParceli
{
    public partial class ucKatastarskiParceli : BaseWindowContent 
    {
        #region Designer components

        /// <summary>
        /// Designer container for components that are not child controls; Dispose disposes it, and
        /// an IContainer disposes every component added to it, so anything registered here is freed
        /// with the window.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl1;
        private ZalmeDor.Controls.ucCommndButtons cmdParceli;
        private ZalmeDor.Controls.oXradioButton radDrzavna;
        /// <summary>
        /// Despite the btxt prefix this is an oXMultilangLabel, not one of the Bind* input
        /// controls, so it is not an entry field for a value.
        /// </summary>
        private ZalmeDor.Controls.oXMultilangLabel btxtGradDalecina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel8;
        /// <summary>
        /// The Bind* types (BindTextBox, BindNumericTextBox, BindEnumComboBox, BindCheckBox) are
        /// the data-bound inputs, while the oXMultilangLabel and plain Label fields only caption
        /// them.
        /// </summary>
        private ZalmeDor.Controls.BindNumericTextBox btxtPristapenPatDalecina;
        private ZalmeDor.Controls.BindEnumComboBox bcmbPristapenPat;
        private System.Windows.Forms.Label label4;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel11;
        private ZalmeDor.Controls.BindEnumComboBox bcmbVodovod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private ZalmeDor.Controls.BindNumericTextBox btxtTelDalecina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel17;
        private System.Windows.Forms.Label label6;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel14;
        private ZalmeDor.Controls.BindEnumComboBox bcmbElEnergija;
        private ZalmeDor.Controls.BindNumericTextBox btxtKanDalecina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel13;
        private ZalmeDor.Controls.BindTextBox btxtKatPat;
        private ZalmeDor.Controls.BindTextBox btxtDrugoMislewe;
        private ZalmeDor.Controls.BindEnumComboBox bcmbHidrosistem;
        private ZalmeDor.Controls.BindEnumComboBox bcmbMuzej;
        private ZalmeDor.Controls.BindTextBox btxtZabeleska;
        private ZalmeDor.Controls.BindTextBox btxtOpis;
        /// <summary>
        /// tabKontrola hosts tabPage1 to tabPage5, which split the parcel fields into groups; a
        /// control moved to another page keeps its field here unchanged.
        /// </summary>
        private System.Windows.Forms.TabControl tabKontrola;
        private System.Windows.Forms.TabPage tabPage1;
        private ZalmeDor.Controls.BindTextBox btxtOpisParcela;
        private ZalmeDor.Controls.BindTextBox btxtKlasaOpfat;
        private ZalmeDor.Controls.BindTextBox btxtParcelaBroj;
        private ZalmeDor.Controls.BindTextBox btxtZona;
        private ZalmeDor.Controls.BindTextBox btxtKatKlasa;
        private ZalmeDor.Controls.BindNumericTextBox btxtPovrsina;
        /// <summary>
        /// Each PopupFormControler is declared next to the text box it serves, for example
        /// pfcParcelaBroj with btxtParcelaBroj and pfcZona with btxtZona.
        /// </summary>
        private ZalmeDor.Controls.PopupFormControler pfcParcelaBroj;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.oXComboBox cmbKatKlasa;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.BindEnumComboBox bcmbKoristewe;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel6;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel4;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel5;
        private ZalmeDor.Controls.oXComboBox cmbOpfat;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel3;
        private System.Windows.Forms.TabPage tabPage2;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl2;
        private ZalmeDor.Controls.oXradioButton radPrivatna;
        private System.Windows.Forms.TabPage tabPage3;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl4;
        private System.Windows.Forms.Label label8;
        private ZalmeDor.Controls.BindNumericTextBox btxtTelefonDalecina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel25;
        private ZalmeDor.Controls.BindEnumComboBox bcmbTelefon;
        private System.Windows.Forms.Label label9;
        private ZalmeDor.Controls.BindNumericTextBox btxtStrujaDalecina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel27;
        private ZalmeDor.Controls.BindEnumComboBox bcmbStruja;
        private System.Windows.Forms.Label label10;
        private ZalmeDor.Controls.BindNumericTextBox btxtKanalizacijaDalecina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel29;
        private ZalmeDor.Controls.BindEnumComboBox bcmbKanalizacija;
        private System.Windows.Forms.Label label11;
        private ZalmeDor.Controls.BindNumericTextBox btxtDalVodovod;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel30;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel31;
        private ZalmeDor.Controls.BindEnumComboBox bcmcVodovod;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel18;
        private System.Windows.Forms.Label label2;
        private ZalmeDor.Controls.BindNumericTextBox btxtDalecinaGrad;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel7;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel9;
        private ZalmeDor.Controls.BindNumericTextBox btxtMagistralenPatDalecina;
        private System.Windows.Forms.TabPage tabPage5;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl6;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel22;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel21;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel20;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel19;
        private ZalmeDor.Controls.PopupFormControler pfcZona;
        private ZalmeDor.Controls.PopupFormControler pfcKlasaKatastarska;
        private ZalmeDor.Controls.PopupFormControler pfcOpfatUrbanizam;
        private ZalmeDor.Controls.BindTextBox btxtEMBG;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel16;
        private ZalmeDor.Controls.BindTextBox btxtIme;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel15;
        private ZalmeDor.Controls.BindTextBox btxtPrezime;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel12;
        private ZalmeDor.Controls.BindTextBox btxtFirma;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel10;
        private ZalmeDor.Controls.BindCheckBox bcbProdazba;
        private ZalmeDor.Controls.BindTextBox btxtTelefon;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel34;
        private ZalmeDor.Controls.BindTextBox btxtAdresa;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel33;
        private ZalmeDor.Controls.BindTextBox btxtKontakt;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel32;
        private ZalmeDor.Controls.BindNumericTextBox btxtCena;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel35;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl3;
        /// <summary>
        /// Grid declared inside the owner group, together with uccmdSopstvenik for its command
        /// buttons.
        /// </summary>
        private ZalmeDor.DataBinding.oXDataGrid dgSopstvenici;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel36;
        private ZalmeDor.Controls.ucCommndButtons uccmdSopstvenik;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// ParcelaBox is the drawing surface for the parcel picture, and the three buttons below it
        /// start drawing, stop drawing and load a picture from outside.
        /// </summary>
        private ParcelaBox parcelaBox1;
        private ZalmeDor.Controls.oXMultilangButton btnStopIscrtuvawe;
        private ZalmeDor.Controls.oXMultilangButton btnStartSlikawe;
        private ZalmeDor.Controls.oXMultilangButton btnVnesiSlikaOdNadvor;
        /// <summary>
        /// File dialog declared alongside btnVnesiSlikaOdNadvor, the button that brings a picture
        /// in from outside.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ZalmeDor.Controls.PopupFormControler pfcPatista;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel24;
        /// <summary>
        /// Plain WinForms TrackBar; its Value stays between its Minimum and Maximum properties, so
        /// any code reading it gets a value in that range.
        /// </summary>
        private System.Windows.Forms.TrackBar tBar;
        private System.Windows.Forms.Panel panel3;
        private ZalmeDor.Controls.BindTextBox btxtImotenList;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel28;
        private ZalmeDor.Controls.BindTextBox btxtKatastarskaOpstina;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel26;
        private ZalmeDor.Controls.PopupFormControler pfcKatastarskaOPSTINA;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl7;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl5;
        private ZalmeDor.Controls.PopupFormControler pfcNivoPlanirawe;
        private ZalmeDor.Controls.BindTextBox btxtNivoPlanirawe;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel23;
        private ZalmeDor.Controls.PopupFormControler pfcImotenList;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl8;
        /// <summary>
        /// Grid of parcels, inside its own group control, oXMultilangGroupControl8.
        /// </summary>
        private ZalmeDor.DataBinding.oXDataGrid dgParceli;

        #endregion

        #region Manual Component declaration

        /// <summary>
        /// Typed list source declared apart from the per-table binding sources below.
        /// </summary>
        private KatastarskiParceliListaBindingSource m_Lista;
        #region CRUD commnads

        //All CRUD comands
        private ZalmeDor.Controls.oXEditNavigateEx m_EditNavigate;
        /// <summary>
        /// The window declares two oXEditNavigateEx fields, m_EditNavigate and this one, so it can
        /// hold two navigator instances at the same time.
        /// </summary>
        private ZalmeDor.Controls.oXEditNavigateEx m_EditNavigateSopstvenici;
        
        /// <summary>
        /// Starts false as a field default and holds that value until the window's code assigns it.
        /// </summary>
        private bool m_SmenetSopstvenik;

        #endregion

        #region Binding Sources

        /// <summary>
        /// One binding source per table. The parcel source supplies the current record, the owner
        /// source its owners, and the others back the popups that pick a zone, coverage, cadastral
        /// class, road, cadastral municipality and planning level.
        /// </summary>
        private ParceliBindingSource m_ParceliBindingSource;
        /// <summary>
        /// Lacking an access modifier, this and the following fields are private by C# default, the
        /// same as the explicitly private fields above.
        /// </summary>
        ZoniBindingSource m_ZoniBindingSource;
        OpfatBindingSource m_OpfatBindingSource;
        KatastarBindingSource m_KatastarBindingSource;
        SopstveniciBindingSource m_SopstveniciBindingSource;
        PatistaBindingSource m_PatistaBindingSource;
        KatastarskaOpstinaBindingSource m_KatastarskaOpstinaBindingSource;
        /// <summary>
        /// Despite lacking the BindingSource suffix of its neighbours, this field is typed
        /// NivoUrbPlaniraweBindingSource.
        /// </summary>
        NivoUrbPlaniraweBindingSource m_NivoPlanirawe;

        #endregion

        #region Popups


        /// <summary>
        /// One popup instance per lookup, typed to match: parcels, zones, coverage, cadastral
        /// class, roads, cadastral municipality, ImotenList and planning level.
        /// </summary>
        ParceliPopup m_PopupParceli;
        ZoniPopup m_ZoniPopup;
        OpfatPopup m_PopupOpfat;
        KatastarPopup m_KatastarPopup;
        PatistaPopup m_PatistaPopup;
        KatastarOpstinaPopup m_KatastarskaOpstinaPopup;
        ImotenListPopup m_ImotnListPopup;
        NivoPlanirawePopup m_NivoPlanirawePopup;

        
        #endregion

        #region MapHandlers


        /// <summary>
        /// The parcel picture as loaded, from the parcel, its zone or a file. parcelaBox1 draws the
        /// outline on a copy of its own, so this one stays clean.
        /// </summary>
        System.Drawing.Image m_originalna;

        #endregion

        #region Rules

        /// <summary>
        /// Single ParceliRules instance held by the window, typed by the name as it stands.
        /// </summary>
        ParceliRules m_PareceliRule;

        #endregion

        #endregion

        #region Primary object

        /// <summary>
        /// Carries the outline drawn during the current edit: btnStopIscrtuvawe_Click writes its
        /// Koordinati, and saving copies them into the edited parcel unless empty. The bound
        /// controls work on m_ParceliBindingSource.Current, not on this object.
        /// </summary>
        welvaLix.Data.CParcela Parcela;

        #endregion

        /// <summary>
        /// Follows the WinForms dispose pattern: managed components are released only on an
        /// explicit Dispose, then the base class always gets its turn.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, where other managed
            // objects may already be gone, so components is left alone; the null check covers a
            // container that was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called on both paths and last, so BaseWindowContent cleans up after the window's own
            // components have been released.
            base.Dispose(disposing);
        }
    }
}
