/*
 * Each time the popup opens, Initialize fetches the CLice list from the IDBLice provider and binds
 * it into a private LiceBindingSource, which the base form was given as its data source in the
 * constructor. LiceBindingSource supplies new empty CLice objects when the base source needs one.
 */
using ZalmeDor.DataBinding;
using welvaLix.DatabaseProviders;
using welvaLix.Data;
using System.Windows.Forms;
using ZalmeDor;

namespace LicaZaRabota
{
    /// <summary>
    /// Drop-down picker of CLice records, the chosen one given by Current; ValueMember (Lice)
    /// and DataMember (LiceIme) are the properties handed to its searches.
    /// </summary>
    public class LicaZaRabotaPopup:oXBindPopupForm<CLice>
    {
        private LiceBindingSource m_LicaBindingSource = new LiceBindingSource();
        private System.ComponentModel.IContainer components;

        public LicaZaRabotaPopup()
            : base()
        {
            ValueMember = "Lice";

            DataMember = "LiceIme";

            this.BindCollumnAttributeType = typeof(LiceCollumnAtrribute);

            base.BindingSource = m_LicaBindingSource;

            // Hooking Popup means the list is fetched anew on every opening, so records added
            // since the last opening appear.
            Popup += new System.ComponentModel.CancelEventHandler(LicaZaRabotaPopup_Popup);
        }

        void LicaZaRabotaPopup_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Initialize();
        }

        override protected void Initialize()
        {
            base.Initialize();

            IDBLice liceProvider = (IDBLice)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBLice));

            // Binds into the same source object handed to the base form, so the form sees the new
            // list without rebinding.
            m_LicaBindingSource.Bind(liceProvider.GetLica(), false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

	public class LiceBindingSource : oXBindingSource<CLice>
	{
		private System.ComponentModel.IContainer components;

		public LiceBindingSource()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Supplies a new, empty CLice for the base source.
		/// </summary>
		public override CLice CreateBindObject()
		{
			return new CLice();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}

}
