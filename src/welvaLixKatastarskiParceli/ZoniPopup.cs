namespace welvaLix.KatastarskiParceli
{
    using ZalmeDor;
    using ZalmeDor.DataBinding;
    using welvaLix.Data;
    using welvaLix.DatabaseProviders;

    /// <summary>
    /// Lookup popup for industrial zones, showing ZonaIme and keyed by ZonaSifra.
    /// </summary>
    public class ZoniPopup : oXBindPopupFormEx<CZona>
    {
        ZoniBindingSource m_ZoniBinding;

        public ZoniPopup()
        {
            this.BindCollumnAttributeType = typeof(ZoniColumnAttribute);
            this.ValueMember = "ZonaIme";
            this.DataMember = "ZonaSifra";

            m_ZoniBinding = new ZoniBindingSource();
        }

        protected override void ApplyFilter(string dataPropertyName, string expresion)
        {
            base.ApplyFilter(dataPropertyName, expresion);

            this.BindingSource.Clear();

            IDBZoni oProvider = oXDBProviderManager.DBProviders.GetProvider<IDBZoni>();

            // Empty text lists every zone; the code column searches by code prefix (the provider
            // adds no %), any other column by partial name.
            if (expresion == "" || expresion == null)
            {
                this.m_ZoniBinding.Bind(oProvider.GetAllZoni(), false);
            }
            else if (dataPropertyName == this.DataMember)
            {
                this.m_ZoniBinding.Bind(oProvider.GetZonaPoDelID(expresion + "%"), false);
            }
            else
            {
                this.m_ZoniBinding.Bind(oProvider.GetZonaPoDelIme(expresion), false);
            }

            this.BindingSource.Bind(m_ZoniBinding, false);
        }
    }
}
