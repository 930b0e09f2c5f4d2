using ZalmeDor.DataBinding;
using welvaLix.Data;
using ZalmeDor.Data;
using ZalmeDor;
using System.Windows.Forms;
using welvaLix.DatabaseProviders;
using welvaLix.KatastarskiParceli;
using welvaLix.Prasalnici;


namespace welvaLix.Prasalnici
{
    /// <summary>
    /// Претставува Popup форма за избор на Парцела
    /// </summary>
    public class ParceliPopup : oXBindPopupFormEx<CParcela>
    {
        /// <summary>
        /// BindingSource
        /// </summary>
        ParceliBindingSource m_ParceliBinding;
        #region .ctor
        /// <summary>
        /// Конструктор на класата
        /// </summary>
        public ParceliPopup()
        {
            // The column attribute type selects which properties of CParcela show as columns in
            // the popup grid.
            base.BindCollumnAttributeType = typeof(ParceliColumnAttribute);
            // Parcels are shown by their number and keyed by ID, unlike the other popups, which
            // use a code and a name.
            base.ValueMember = "BrojNaKP";
            base.DataMember = "ID";
            m_ParceliBinding = new ParceliBindingSource();
        }
        #endregion
        #region .dtor
        /// <summary>
        /// Деструктор на класата
        /// </summary>
        ~ParceliPopup()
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
            //Ги учитува сите парцели
            IDBParceli dataProvider = (IDBParceli)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBParceli));
            m_ParceliBinding.Bind(dataProvider.GetAllParceli(), false);
        }
        /// <summary>
        /// Филтрира според зададена вредност
        /// </summary>
        /// <param name="dataPropertyName">Име на свойство по кое ке се филтрира</param>
        /// <param name="expresion">Вредност по која се врши филтрирање</param>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            // The visible list is emptied first, so the count check below sees only the result of
            // this filter.
            base.BindingSource.Clear();
            if (expresion == "" || expresion == null)
            {
                IDBParceli dataProvider1 = (IDBParceli)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBParceli));
                m_ParceliBinding.Bind(dataProvider1.GetAllParceli(), false);
                base.BindingSource.Bind(m_ParceliBinding, false);
            }
            else
            {
                IDBParceli dataProvider = (IDBParceli)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBParceli));
                // Бара по ID
                int katOpst = 0;
                int zonaID = 0;
                // Parcels are searched by partial string whatever property was filtered on; there
                // is no separate name branch here.
                m_ParceliBinding.Bind(dataProvider.GetAllParceliPoDelString(katOpst, zonaID, expresion), false);
                base.BindingSource.Bind(m_ParceliBinding, false);
            }
            // When nothing matches, the typed text is offered as a new unsaved parcel with that
            // number. With an empty pattern and no parcels in the database, the new entry has an
            // empty or null number.
            if (base.BindingSource.Count == 0)
            {
                CParcela parc = new CParcela();
                parc.BrojNaKP = expresion;
                base.BindingSource.Add(parc);
            }
        }
        #endregion
    }
   
}
