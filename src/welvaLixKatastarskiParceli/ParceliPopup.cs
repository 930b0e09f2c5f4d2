/*
 * Drops down parcels found from the typed text, limited to the opstina and zona that the host sets
 * through the two properties. BrojNaKP is the shown value and ID is the data value. Each filter
 * pass clears the visible source, queries the parcel provider into a private binding and binds
 * that into the visible source. Empty text leaves the list empty. Filtering and opening are both
 * blocked while the visible source is on a new record, and cancelling clears the list.
 */
namespace welvaLix.KatastarskiParceli
{
    using ZalmeDor;
    using ZalmeDor.Controls.Popup;
    using ZalmeDor.DataBinding;
    using welvaLix.Data;
    using welvaLix.DatabaseProviders;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ParceliPopup : oXBindPopupFormEx<CParcela>
    {
        int m_Opstina;
        int m_Zona;

        ParceliBindingSource m_ParceliBinding;
        public ParceliPopup()
        {
            this.BindCollumnAttributeType = typeof(ParceliColumnAttribute);
            this.ValueMember = "BrojNaKP";
            this.DataMember = "ID";

            m_ParceliBinding = new ParceliBindingSource();
            this.BindingSource = new ParceliBindingSource();

            this.Cancel += new PopupFormEventHandler(ParceliPopup_Cancel);
        }

        void ParceliPopup_Cancel(object sender, PopupFormEventArgs e)
        {
            this.BindingSource.Clear();
        }

        ~ParceliPopup()
        {
        }
        
        protected override void Initialize()
        {
            base.Initialize();

        }

        protected override void OnPopup(CancelEventArgs e)
        {
            base.OnPopup(e);

            if (this.BindingSource.IsNew)
            {
                e.Cancel = true;
            }

            // The popup also stays closed over an empty parent control.
            if (this.ParentControl.Text == "")
            {
                e.Cancel = true;
            }
        }
        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            // On a new record the whole filter is skipped, including the base filter, so the
            // current list is left as it is.
            if (!this.BindingSource.IsNew)
            {
                base.ApplyFilter(dataPropertyName, expresion);

                // Clearing before the empty-text check means that erasing the text empties the
                // list rather than showing all parcels.
                BindingSource.Clear();

                if (expresion == "" || expresion == null)
                {
                    return;
                }
                else
                {
                    IDBParceli oProvider
                    = (IDBParceli)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBParceli));

                    // An empty result empties the parcel binding too, so earlier matches do not
                    // show again when it is rebound below.
                    this.m_ParceliBinding.Bind(oProvider.GetAllParceliPoDelString(Opstina,Zona,expresion), false);
                    
                }

                this.BindingSource.Bind(m_ParceliBinding, false);

            }

        }

        public int Zona
        {
            get { return m_Zona; }
            set { m_Zona = value; }
        }

        public int Opstina
        {
            get { return m_Opstina; }
            set { m_Opstina = value; }
        }
    }
}
