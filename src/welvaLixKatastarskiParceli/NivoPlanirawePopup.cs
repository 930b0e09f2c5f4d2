/*
 * Lets the user pick an urban planning level by code or by name through the IDBNivoPlanirawe
 * provider. Initialize loads nothing, so the private binding and the visible list stay empty until
 * ApplyFilter first runs. Empty text loads every level. Otherwise the column the text was typed in
 * chooses between the code search and the name search, and the result is bound into the visible
 * source.
 */
namespace welvaLix.KatastarskiParceli
{
    using ZalmeDor;
    using ZalmeDor.Controls.Popup;
    using ZalmeDor.DataBinding;
    using welvaLix.Data;
    using welvaLix.DatabaseProviders;
    using System.Windows.Forms;


    public class NivoPlanirawePopup : oXBindPopupFormEx<CNivoUrbPlanirawe>
    {
        NivoUrbPlaniraweBindingSource m_NivoBinding;
        public NivoPlanirawePopup()
        {
            this.BindCollumnAttributeType = typeof(NivoUrbPlaniraweColumnAttribute);
            this.ValueMember = "Ime";
            this.DataMember = "Sifra";

            m_NivoBinding = new NivoUrbPlaniraweBindingSource();
        }

        ~NivoPlanirawePopup()
        {
        }
        
        protected override void Initialize()
        {
            base.Initialize();

        }

        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);

            // Null or empty text reloads every level from the provider and returns before the
            // column check.
            if (expresion == "" || expresion == null)
            {
                IDBNivoPlanirawe oProv
              = (IDBNivoPlanirawe)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNivoPlanirawe));
                this.m_NivoBinding.Bind(oProv.GetAllNivoa(), false);
                this.BindingSource.Bind(m_NivoBinding, false);

                return;
            }

            IDBNivoPlanirawe oProvider
                = (IDBNivoPlanirawe)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBNivoPlanirawe));

            // With DataMember "Sifra", text typed in the Sifra column calls GetNivoaPoDelStringID;
            // text typed in Ime, or any other column, calls GetNivoaPoDelIme.
            if (dataPropertyName == this.DataMember)
            {
                this.m_NivoBinding.Bind(oProvider.GetNivoaPoDelStringID(expresion), false);
            }
            else
            {
                this.m_NivoBinding.Bind(oProvider.GetNivoaPoDelIme(expresion), false);
            }

            this.BindingSource.Bind(m_NivoBinding, false);

        }

    }
}
