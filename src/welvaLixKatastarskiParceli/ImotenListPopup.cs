/*
 * Drops down a list of parcels that match the typed part of an ownership-list value. The search is
 * limited to the opstina and zona that the host screen sets through the two properties. Typing
 * calls ApplyFilter, which queries the parcel provider into a private parcel binding and binds
 * that into the popup's visible source. Cancelling clears the visible source. OnPopup refuses to
 * open while that source is on a new record or while the parent control is empty.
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

    public class ImotenListPopup : oXBindPopupFormEx<CParcela>
    {
        /// <summary>
        /// These fields scope the search. Set Opstina and Zona before the user types, because
        /// ApplyFilter passes whatever values they hold at that moment, which is zero if they were
        /// never set.
        /// </summary>
        int m_Opstina;
        int m_Zona;

        ParceliBindingSource m_ParceliBinding;
        public ImotenListPopup()
        {
            this.BindCollumnAttributeType = typeof(ParceliColumnAttribute);
            this.ValueMember = "ImotenList";
            this.DataMember = "ID";

            m_ParceliBinding = new ParceliBindingSource();
            // The popup shows its own source until the screen hands it one; the search results in
            // the parcel binding are bound into that source, never into the parcel binding itself.
            this.BindingSource = new ParceliBindingSource();

            this.Cancel += new PopupFormEventHandler(ImotenListPopup_Cancel);
        }

        void ImotenListPopup_Cancel(object sender, PopupFormEventArgs e)
        {
            // Dropping the rows on cancel means the next opening shows only the results of a fresh
            // search.
            this.BindingSource.Clear();
        }

        ~ImotenListPopup()
        {
        }

        protected override void Initialize()
        {
            base.Initialize();

        }

        protected override void OnPopup(CancelEventArgs e)
        {
            base.OnPopup(e);

            // Either check on its own is enough to keep the popup closed.
            if (this.BindingSource.IsNew)
            {
                e.Cancel = true;
            }

            if (this.ParentControl.Text == "")
            {
                e.Cancel = true;
            }
        }

        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);


                // Null and empty text stop here after the base filter has run. Nothing is cleared,
                // so the last results stay bound.
                if (expresion == "" || expresion == null)
                {
                    return;
                }

                // AutoShow is turned on only once there is text to search for.
                AutoShow = true;

                IDBParceli oPrvider
                    = (IDBParceli)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBParceli));

                this.m_ParceliBinding.Bind(oPrvider.BarajParceliPoImotenListDelString(Opstina, Zona, expresion), false);

                this.BindingSource.Bind(m_ParceliBinding, false);
            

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
