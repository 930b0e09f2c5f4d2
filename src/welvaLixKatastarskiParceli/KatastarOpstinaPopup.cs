/*
 * Lets the user pick a cadastral opstina by code (Sifra) or by name (Ime), loading the rows
 * through the IDBKatastarskiOpstini provider. Initialize fills the private binding with every
 * opstina. ApplyFilter then refills it according to the typed text and the column that text came
 * from. Only ApplyFilter binds the private binding into the visible BindingSource.
 */
namespace welvaLix.KatastarskiParceli
{
    using ZalmeDor;
    using ZalmeDor.Controls.Popup;
    using ZalmeDor.DataBinding;
    using welvaLix.Data;
    using welvaLix.DatabaseProviders;
    using System.Windows.Forms;

    public class KatastarOpstinaPopup : oXBindPopupFormEx<CKatastarskaOpstina>
    {
        KatastarskaOpstinaBindingSource m_KatastarBinding;
        public KatastarOpstinaPopup()
        {
            this.BindCollumnAttributeType = typeof(KatastarskaOpstinaColumnAttribute);
            this.ValueMember = "Ime";
            this.DataMember = "Sifra";

            m_KatastarBinding = new KatastarskaOpstinaBindingSource();
        }

        ~KatastarOpstinaPopup()
        {
        }

        protected override void Initialize()
        {
            base.Initialize();

            IDBKatastarskiOpstini oProvider
                = (IDBKatastarskiOpstini)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiOpstini));
            this.m_KatastarBinding.Bind(oProvider.GetAllOpstini(), false);

        }

        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);

            // Clearing the text reloads the full list from the provider rather than reusing the
            // rows that Initialize loaded, and then shows that list again.
            if (expresion == "" || expresion == null)
            {
                IDBKatastarskiOpstini oProv
              = (IDBKatastarskiOpstini)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiOpstini));
                this.m_KatastarBinding.Bind(oProv.GetAllOpstini(), false);
                this.BindingSource.Bind(m_KatastarBinding, false);

                return;
            }
            
            IDBKatastarskiOpstini oProvider
                = (IDBKatastarskiOpstini)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKatastarskiOpstini));

            // The column decides the query. Text typed against DataMember "Sifra" goes to the code
            // search and any other column goes to the name search; for example, "12" in Sifra
            // calls GetOpstiniPoDelStringID("12").
            if (dataPropertyName == this.DataMember)
            {
                this.m_KatastarBinding.Bind(oProvider.GetOpstiniPoDelStringID(expresion), false);
            }
            else
            {
                this.m_KatastarBinding.Bind(oProvider.GetOpstiniPoDelIme(expresion), false);
            }

            this.BindingSource.Bind(m_KatastarBinding, false);

        }
        
    }
}
