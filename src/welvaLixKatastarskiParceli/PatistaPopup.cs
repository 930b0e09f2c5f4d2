/*
 * Lets the user pick a road class through the IDBPatistaKlasi provider, with Sifra as the shown
 * value and Ime as the data value. Initialize loads every class into a private binding. Each
 * ApplyFilter pass clears the visible source, then refills the private binding with all classes or
 * with the name or code matches, and binds it into the visible source.
 */
namespace welvaLix.KatastarskiParceli
{
    using ZalmeDor;
    using ZalmeDor.Controls.Popup;
    using ZalmeDor.DataBinding;
    using welvaLix.Data;
    using welvaLix.DatabaseProviders;
    using System.Windows.Forms;

    public class PatistaPopup : oXBindPopupFormEx<CKlasiPatista>
    {
        PatistaBindingSource m_PatBinding;
        public PatistaPopup()
        {
            this.BindCollumnAttributeType = typeof(KlasiPatistaColumnAttribute);
            this.ValueMember = "Sifra";
            this.DataMember = "Ime";

            m_PatBinding = new PatistaBindingSource();
        }

        ~PatistaPopup()
        {
        }

        protected override void Initialize()
        {
            base.Initialize();

           // The rows loaded here reach only the private binding until the first filter pass binds
           // them into the visible source.
           IDBPatistaKlasi oProvider
                = (IDBPatistaKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBPatistaKlasi));
            this.m_PatBinding.Bind(oProvider.GetAllKlasi(), false);

        }

        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);


            // The visible list is emptied before both branches, so each pass starts from nothing.
            this.BindingSource.Clear();

            if (expresion == "" || expresion == null)
            {
                IDBPatistaKlasi oProv
              = (IDBPatistaKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBPatistaKlasi));
                this.m_PatBinding.Bind(oProv.GetAllKlasi(), false);
                this.BindingSource.Bind(m_PatBinding, false);

                return;
            }
            
            


            IDBPatistaKlasi oProvider
                = (IDBPatistaKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBPatistaKlasi));

            // Here DataMember is "Ime", so text typed against Ime goes to the name search, and any
            // other column, such as Sifra, goes to the code search.
            if (dataPropertyName == this.DataMember)
            {
                this.m_PatBinding.Bind(oProvider.GetKlasiPoDelIme(expresion), false);
            }
            else
            {
                this.m_PatBinding.Bind(oProvider.GetKlasiPoDelSifra(expresion), false);
            }

            this.BindingSource.Bind(m_PatBinding, false);

        }
        
    }
}
