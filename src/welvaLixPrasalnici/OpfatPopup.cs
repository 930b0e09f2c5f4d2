using ZalmeDor.DataBinding;
using ZalmeDor.Data;
using welvaLix.Data;
using ZalmeDor;
using System.Windows.Forms;
using welvaLix.DatabaseProviders;
using welvaLix.KatastarskiParceli;


namespace welvaLix.Prasalnici
{
    /// <summary>
    /// Претставува Popup форма за бирање на Класа оп Општествено Уредување
    /// </summary>
    public class OpfatPopup : oXBindPopupFormEx<CKlasiOpfat>
    {
        /// <summary>
        /// Binding Source
        /// </summary>
        OpfatBindingSource m_OpfatBinding;
        #region .ctor
        /// <summary>
        /// Конструктор на класата
        /// </summary>
        public OpfatPopup()
        {
            // The column attribute type selects which properties of CKlasiOpfat show as columns in
            // the popup grid.
            base.BindCollumnAttributeType = typeof(KlasiOpfatColumnAttribute);
            // ValueMember "Ime" and DataMember "Sifra" are the two names ApplyFilter compares
            // against; a filter on "Sifra" searches by code and any other property searches by
            // name.
            base.ValueMember = "Ime";
            base.DataMember = "Sifra";
            m_OpfatBinding = new OpfatBindingSource();
        }
        #endregion
        #region .dtor
        /// <summary>
        /// Деструктор на класата
        /// </summary>
        ~OpfatPopup()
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
            IDBUrbOpfatKlasi dataProvider = (IDBUrbOpfatKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBUrbOpfatKlasi));
            // The full list of classes is loaded into the private binding source once, when the
            // window initialises.
            m_OpfatBinding.Bind(dataProvider.GetAllKlasi(), false);
        }
        /// <summary>
        /// Филтрира според зададена вредност
        /// </summary>
        /// <param name="dataPropertyName">Име на свойство по кое ке се филтрира</param>
        /// <param name="expresion">Вредност по која се врши филтрирање</param>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            // The visible list is emptied before rebinding, so rows from the previous filter do
            // not stay mixed with the new result.
            base.BindingSource.Clear();
            // A null or empty pattern reloads every class from the database rather than matching
            // on an empty string.
            if (expresion == "" || expresion == null)
            {
                IDBUrbOpfatKlasi dataProvider1 = (IDBUrbOpfatKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBUrbOpfatKlasi));
                m_OpfatBinding.Bind(dataProvider1.GetAllKlasi(), false);
                base.BindingSource.Bind(m_OpfatBinding, false);
                return;
            }
            IDBUrbOpfatKlasi dataProvider = (IDBUrbOpfatKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBUrbOpfatKlasi));
            
            // Only an exact match on the DataMember name searches by code; every other property
            // name falls through to the name search.
            if (dataPropertyName == this.DataMember)
            {
                // Бара по ID
                m_OpfatBinding.Bind(dataProvider.GetKlasiPoDelStringID(expresion), false);
            }
            else
            {
                // Бара по Име
                m_OpfatBinding.Bind(dataProvider.GetKlasiPoDelIme(expresion), false);
            }
            // The visible list is bound to the private source only after it has been refilled with
            // the new result.
            base.BindingSource.Bind(m_OpfatBinding, false);
        }
        #endregion
    }
}
