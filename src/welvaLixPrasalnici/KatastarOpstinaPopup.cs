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
    /// Претставува Popup форма за избор на Катастарска Општина
    /// </summary>
    public class KatastarOpstinaPopup : oXBindPopupFormEx<CKatastarskaOpstina>
    {
        /// <summary>
        /// BindingSource
        /// </summary>
        KatastarskaOpstinaBindingSource m_KatastarBinding;
        #region .ctor
        /// <summary>
        /// Конструктор на класата
        /// </summary>
        public KatastarOpstinaPopup()
        {
            // The column attribute type selects which properties of CKatastarskaOpstina show as
            // columns in the popup grid.
            base.BindCollumnAttributeType = typeof(KatastarskaOpstinaColumnAttribute);
            // ValueMember "Ime" and DataMember "Sifra" are the names ApplyFilter compares against;
            // "Sifra" searches by code, anything else by name.
            base.ValueMember = "Ime";
            base.DataMember = "Sifra";
            m_KatastarBinding = new KatastarskaOpstinaBindingSource();
        }
        #endregion
        #region .dtor
        /// <summary>
        /// Деструктор на класата
        /// </summary>
        ~KatastarOpstinaPopup()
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
            //Ги учитува сите катастарски општини
            IDBKatastarskiOpstini dataProvider = (IDBKatastarskiOpstini)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiOpstini));
            // All cadastral municipalities are loaded into the private binding source once, when
            // the window initialises.
            m_KatastarBinding.Bind(dataProvider.GetAllOpstini(), false);
        }
        /// <summary>
        /// Филтрира според зададена вредност
        /// </summary>
        /// <param name="dataPropertyName">Име на свойство по кое ке се филтрира</param>
        /// <param name="expresion">Вредност по која се врши филтрирање</param>
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);
            // A null or empty pattern reloads every municipality instead of filtering. Unlike the
            // other class popups, this method does not clear the visible list before rebinding.
            if (expresion == "" || expresion == null)
            {
                IDBKatastarskiOpstini dataProvider1 = (IDBKatastarskiOpstini)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiOpstini));
                m_KatastarBinding.Bind(dataProvider1.GetAllOpstini(), false);
                base.BindingSource.Bind(m_KatastarBinding, false);
                return;
            }
            IDBKatastarskiOpstini dataProvider = (IDBKatastarskiOpstini)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiOpstini));

            // Only an exact match on the DataMember name searches by partial code; any other
            // property name searches by partial name.
            if (dataPropertyName == this.DataMember)
            {
                // Бара по ID
                m_KatastarBinding.Bind(dataProvider.GetOpstiniPoDelStringID(expresion), false);
            }
            else
            {
                // Бара по Име
                m_KatastarBinding.Bind(dataProvider.GetOpstiniPoDelIme(expresion), false);
            }
            // The visible list is rebound after the private source holds the new result, so the
            // grid shows only the matching municipalities.
            base.BindingSource.Bind(m_KatastarBinding, false);
        }
        #endregion
    }
}
