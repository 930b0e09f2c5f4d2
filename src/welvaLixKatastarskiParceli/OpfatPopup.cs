/*
 * Lets the user pick an area class by code or by name through the IDBUrbOpfatKlasi provider.
 * Initialize loads all classes into a private binding. Each ApplyFilter pass clears the visible
 * source and then rebinds it from the private binding, which has been refilled with all classes or
 * with the code or name matches for the typed text.
 */
namespace welvaLix.KatastarskiParceli
{
    using ZalmeDor;
    using ZalmeDor.Controls.Popup;
    using ZalmeDor.DataBinding;
    using welvaLix.Data;
    using welvaLix.DatabaseProviders;
    using System.Windows.Forms;

    public class OpfatPopup : oXBindPopupFormEx<CKlasiOpfat>
    {
        OpfatBindingSource m_OpfatBinding;

        public OpfatPopup()
        {
            this.BindCollumnAttributeType = typeof(KlasiOpfatColumnAttribute);
            this.ValueMember = "Ime";
            this.DataMember = "Sifra";

            this.m_OpfatBinding = new OpfatBindingSource();
        }

        ~OpfatPopup()
        {
        }

       protected override void Initialize()
        {
             base.Initialize();

                // At initialization the rows reach only the private binding; the visible source
                // receives them on the first filter pass.
                IDBUrbOpfatKlasi oProvider
                     = (IDBUrbOpfatKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBUrbOpfatKlasi));
                 this.m_OpfatBinding.Bind(oProvider.GetAllKlasi(), false);

        }

        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);

            // Clearing before either branch means the visible list starts empty on every filter
            // pass, whether the text is empty or not.
            this.BindingSource.Clear();

            if (expresion == "" || expresion == null)
            {
                IDBUrbOpfatKlasi oProv
              = (IDBUrbOpfatKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBUrbOpfatKlasi));
                this.m_OpfatBinding.Bind(oProv.GetAllKlasi(), false);
                this.BindingSource.Bind(m_OpfatBinding, false);

                return;
            }

            IDBUrbOpfatKlasi oProvider
                = (IDBUrbOpfatKlasi)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBUrbOpfatKlasi));

            // Text typed in DataMember "Sifra" calls GetKlasiPoDelStringID; any other column, such
            // as Ime, calls GetKlasiPoDelIme.
            if (dataPropertyName == this.DataMember)
            {
                this.m_OpfatBinding.Bind(oProvider.GetKlasiPoDelStringID(expresion), false);
            }
            else
            {
                this.m_OpfatBinding.Bind(oProvider.GetKlasiPoDelIme(expresion), false);
            }

            this.BindingSource.Bind(m_OpfatBinding, false);

    

        }
    }
}
