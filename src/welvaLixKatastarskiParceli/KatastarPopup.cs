using ZalmeDor.DataBinding;
using ZalmeDor.Data;
using welvaLix.Data;
using ZalmeDor;
using System.Windows.Forms;
using welvaLix.DatabaseProviders;

namespace welvaLix.KatastarskiParceli
{
    /// <summary>
    /// Претставува Popup форма за избор на Класа од Катастар
    /// </summary>
    public class KatastarPopup : oXBindPopupFormEx<CKlasiKatastar>
    {
        /// <summary>
        /// BindingSource
        /// </summary>
        KatastarBindingSource m_KatastarBinding;
        #region .ctor
        /// <summary>
        /// Конструктор на класата
        /// </summary>
        public KatastarPopup()
        {
            // The column attribute type selects which properties of CKlasiKatastar show as columns
            // in the popup grid.
            base.BindCollumnAttributeType = typeof(KlasiKatastarColumnAttribute);
            // ValueMember "Ime" and DataMember "Sifra" are the names ApplyFilter compares against;
            // "Sifra" searches by code, anything else by name.
            base.ValueMember = "Ime";
            base.DataMember = "Sifra";
            m_KatastarBinding = new KatastarBindingSource();
        }
        #endregion
        #region .dtor
        /// <summary>
        /// Деструктор на класата
        /// </summary>
        ~KatastarPopup()
        {
        }
        #endregion
        #region Members
        /// <summary>
        /// Иницијализација на вредностите
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            //Ги учитува сите класи
            IDBKatastarskiKlasi dataProvider = (IDBKatastarskiKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiKlasi));
            // All cadastral classes are loaded into the private binding source once, when the
            // window initialises.
            m_KatastarBinding.Bind(dataProvider.GetAllKlasi(), false);
        }
        /// <summary>
        /// Филтрира според зададена вредност
        /// </summary>
        /// <param name="dataPropertyName">Име на свойство по кое ке се филтрира</param>
        /// <param name="expresion">Вредност по која се врши филтрирање</param>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            // The visible list is emptied before the new result is bound, so the previous filter's
            // rows are dropped.
            base.BindingSource.Clear();
            // A null or empty pattern reloads every class from the database rather than matching
            // on an empty string.
            if (expresion == "" || expresion == null)
            {
                IDBKatastarskiKlasi dataProvider1 = (IDBKatastarskiKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiKlasi));
                m_KatastarBinding.Bind(dataProvider1.GetAllKlasi(), false);
                base.BindingSource.Bind(m_KatastarBinding, false);
                return;
            }
            IDBKatastarskiKlasi dataProvider = (IDBKatastarskiKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiKlasi));

            // Only an exact match on the DataMember name searches by partial code; other property
            // names search by partial name.
            if (dataPropertyName == this.DataMember)
            {
                // Бара по ID
                m_KatastarBinding.Bind(dataProvider.GetKlasiPoDelStringID(expresion), false);
            }
            else
            {
                // Бара по Име
                m_KatastarBinding.Bind(dataProvider.GetKlasiPoDelIme(expresion), false);
            }
            // The visible list is rebound after the private source is refilled, so the grid shows
            // only the current matches.
            base.BindingSource.Bind(m_KatastarBinding, false);
        }
        #endregion
    }
}
