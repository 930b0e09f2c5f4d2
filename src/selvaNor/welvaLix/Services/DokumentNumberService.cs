/*
 * Hands out document identifiers and numbers from the database numbering provider, and builds two
 * formatted codes by joining a counter from that provider with a prefix read from the
 * configuration provider. Each method looks up its providers again on every call and caches
 * nothing.
 */
using ZalmeDor.Services;
using welvaLix.Data;
using welvaLix.IServices;
using welvaLix.DatabaseProviders;
using ZalmeDor;


namespace welvaLix.Services
{
    public class DokumentNumberService : AbstractService, IDokumentNumberService
    {


        public DokumentNumberService()
            : base()
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Marks the service as initialized only after the base class has finished its own
            // initialization.
            m_isInitialize = true;
        }


        public int GetDokumentID()
        {
            IDBDokumentNumber IDokumentNumber = (IDBDokumentNumber)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDokumentNumber));
            return IDokumentNumber.GetDokumentID();
        }

        public string GetDokumentBroj(string dokumentNumeracia)
        {
            IDBDokumentNumber IDokumentNumber = (IDBDokumentNumber)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDokumentNumber));
            return IDokumentNumber.GetDokumentBroj(dokumentNumeracia).ToString();
        }

        public string GetTuzbaArhivkiBroj()
        {
            IDBDokumentNumber IDokumentNumber = (IDBDokumentNumber)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDokumentNumber));
            int broj = IDokumentNumber.GetDokumentBroj("39");

            IDBConfigProvider idbConfigProvider = (IDBConfigProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBConfigProvider));
            IConfigObject cObject = idbConfigProvider.GetConfig("TUZBA_ARH_BR");
            string godina = cObject.Vrednost;

            // The counter is appended unpadded, so a config value A and counter 7 give A7.
            return string.Format("{0}{1}", godina, broj);
        }

        public string GetIzvrsitelSifra()
        {
            IDBDokumentNumber IDokumentNumber = (IDBDokumentNumber)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDokumentNumber));
            int broj = IDokumentNumber.GetDokumentBroj("42");

            IDBConfigProvider idbConfigProvider = (IDBConfigProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBConfigProvider));
            IConfigObject cObject = idbConfigProvider.GetConfig("IZVSITEL_SIFRA");
            string prefiks = cObject.Vrednost;

            // Pads the counter to at least three digits: prefix X and counter 5 give X005, while
            // 1234 stays X1234.
            return string.Format("{0}{1}", prefiks, broj.ToString("000"));
        }
    }
}
