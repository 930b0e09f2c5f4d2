using ZalmeDor.DataBinding;
using ZalmeDor.Data;
using welvaLix.Data;
using ZalmeDor;
using System.Windows.Forms;
using welvaLix.Prasalnici;
using welvaLix.DatabaseProviders;

namespace welvaLix.Prasalnici
{
    /// <summary>
    /// Претставува Popup форма за Урбанистичките нивоа на планирање
    /// </summary>
    public class NivoPlanirawePopup : oXBindPopupFormEx<CNivoUrbPlanirawe>
    {
        /// <summary> 
        /// Binding source
        /// </summary>
        NivoUrbPlaniraweBindingSource m_NivoBinding;
        #region .ctor
        /// <summary>
        /// Конструктор на класата
        /// </summary>
        public NivoPlanirawePopup()
        {
            // The column attribute type selects which properties of CNivoUrbPlanirawe show as
            // columns in the popup grid.
            base.BindCollumnAttributeType = typeof(NivoUrbPlaniraweColumnAttribute);
            // ValueMember "Ime" and DataMember "Sifra" are the names ApplyFilter compares against;
            // "Sifra" searches by code, anything else by name.
            base.ValueMember = "Ime";
            base.DataMember = "Sifra";
            m_NivoBinding = new NivoUrbPlaniraweBindingSource();
        }
        #endregion
        #region .dtor
        /// <summary>
        /// Деструктор на класата
        /// </summary>
        ~NivoPlanirawePopup()
        {
        }
        #endregion
        #region Members
        /// <summary>
        /// Иницијализација на вредностите
        /// </summary>
        protected override void Initialize()
        {
            // No levels are loaded here. The list is filled only when ApplyFilter runs, and an
            // empty pattern loads every level.
            base.Initialize();
        }
        /// <summary>
        /// Филтрира според зададена вредност
        /// </summary>
        /// <param name="dataPropertyName">Име на свойство по кое ке се филтрира</param>
        /// <param name="expresion">Вредност по која се врши филтрирање</param>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            // A null or empty pattern is treated as "show all" and returns before any partial
            // search. This method does not clear the visible list before rebinding.
            if (expresion == "" || expresion == null)
            {
                //Ако не е внесен филтер обрзец, се бараат сите нивоа
                IDBNivoPlanirawe dataProvider = (IDBNivoPlanirawe)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNivoPlanirawe));
                m_NivoBinding.Bind(dataProvider.GetAllNivoa(), false);
                base.BindingSource.Bind(m_NivoBinding, false);
                return;
            }
            // Reached only with a non-empty pattern, so the partial searches below never receive
            // null or an empty string.
            IDBNivoPlanirawe dataProvider1 = (IDBNivoPlanirawe)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNivoPlanirawe));
            //Ако е внесен филтер обрзец
            if (dataPropertyName == this.DataMember)
            {
                //Бара по ID
                m_NivoBinding.Bind(dataProvider1.GetNivoaPoDelStringID(expresion), false);
            }
            else
            {
                //Бара по Име
                m_NivoBinding.Bind(dataProvider1.GetNivoaPoDelIme(expresion), false);
            }
            // The visible list is bound to the private source once it holds the filtered levels.
            base.BindingSource.Bind(m_NivoBinding, false);
        }
        #endregion
    }
}
