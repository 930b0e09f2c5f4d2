/*
 * Checks the seeded code lists (zones, the cadastral, urban scope and road classes, and planning
 * levels), the municipality CRUD, the configuration settings with their defaults, and the document
 * counters. The counts and IDs asserted for the lists depend on the seeded rows. The municipality,
 * configuration and counter tests write to the database shared by the collection.
 */
using System.Linq;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using Xunit;
using static Welvalix.Tests.ProgramFixture;

namespace DataLayer.Tests
{
    /// <summary>Zones, the four code lists, municipalities, configuration and document numbers.</summary>
    [Collection("DataLayer")]
    public class SifrarniciTests
    {
        [Fact]
        public void Zoni_ListSearchAndLookup()
        {
            IDBZoni zoni = P<IDBZoni>();

            Assert.Equal(2, zoni.GetAllZoni().Count);
            // The caller passes the "%" wildcard in the search text itself.
            Assert.Equal(1, zoni.GetZonaPoDelID("З1%").Single().ZonaID);
            Assert.Equal(2, zoni.GetZonaPoDelIme("Индустриска").Count);
            CZona zona = zoni.GetZonaPoID(2);
            Assert.Equal("Индустриска зона Југ", zona.ZonaIme);
            Assert.Equal(80000f, zona.ZonaPovrsina);
            // A zone with no picture comes back with an empty array. Assert.Empty would throw on
            // null.
            Assert.Empty(zona.Slika);
        }

        [Fact]
        public void KatastarskiKlasi_ListSearchAndLookup()
        {
            IDBKatastarskiKlasi klasi = P<IDBKatastarskiKlasi>();

            Assert.Equal(3, klasi.GetAllKlasi().Count);
            Assert.Equal(3, klasi.GetKlasiPoDelStringID("3").Single().ID);
            // "I" matches all three class names.
            Assert.Equal(3, klasi.GetKlasiPoDelIme("I").Count);
            Assert.Equal("2", klasi.GetKlasaPoID(2).Sifra);
        }

        [Fact]
        public void UrbOpfatKlasi_ListSearchAndLookup()
        {
            IDBUrbOpfatKlasi klasi = P<IDBUrbOpfatKlasi>();

            Assert.Equal(2, klasi.GetAllKlasi().Count);
            Assert.Equal(2, klasi.GetKlasiPoDelStringID("02").Single().ID);
            Assert.Equal(1, klasi.GetKlasiPoDelIme("Во").Single().ID);
            Assert.Equal("Надвор од урбанистички опфат", klasi.GetKlasaPoID(2).Ime);
        }

        [Fact]
        public void PatistaKlasi_ListSearchAndLookup()
        {
            IDBPatistaKlasi klasi = P<IDBPatistaKlasi>();

            Assert.Equal(3, klasi.GetAllKlasi().Count);
            Assert.Equal(2, klasi.GetKlasiPoDelSifra("Р").Single().ID);
            Assert.Equal(3, klasi.GetKlasiPoDelIme("Лок").Single().ID);
            Assert.Equal("М", klasi.GetKlasiPoID(1).Sifra);
        }

        [Fact]
        public void NivoPlanirawe_ListSearchAndLookup()
        {
            IDBNivoPlanirawe nivoa = P<IDBNivoPlanirawe>();

            Assert.Equal(2, nivoa.GetAllNivoa().Count);
            Assert.Equal(1, nivoa.GetNivoaPoDelStringID("ГУП").Single().ID);
            Assert.Equal(2, nivoa.GetNivoaPoDelIme("Детален").Single().ID);
            Assert.Equal("ДУП", nivoa.GetNivoPoID(2).Sifra);
        }

        /// <summary>
        /// The same object is saved, updated and deleted, so Snimi must set its ID for Update and
        /// Delete to find the row.
        /// </summary>
        [Fact]
        public void Opstini_SnimiThenUpdateAndDeleteTheSameObject()
        {
            IDBKatastarskiOpstini opstini = P<IDBKatastarskiOpstini>();
            CKatastarskaOpstina opstina = new CKatastarskaOpstina();
            opstina.Sifra = "KO1";
            opstina.Ime = "Битола";
            opstini.Snimi(opstina);

            opstina.Ime = "Битола 1";
            opstini.Update(opstina);
            CKatastarskaOpstina procitana = opstini.GetOpstiniPoDelStringID("KO1").Single();
            Assert.Equal("Битола 1", procitana.Ime);
            Assert.Equal("KO1", opstini.GetOpstinaPoID(procitana.ID).Sifra);
            Assert.Contains(opstini.GetAllOpstini(), o => o.ID == procitana.ID);

            opstini.Delete(opstina);
            Assert.Empty(opstini.GetOpstiniPoDelIme("Битола"));
        }

        [Fact]
        public void GetConfig_FallsBackToTheDefault()
        {
            IConfigObject config = P<IDBConfigProvider>().GetConfig("TUZBA_ARH_BR");

            // No value is stored for this key, so the read falls back to its default, "24", typed
            // as String. A key with no default gives null.
            Assert.Equal("24", config.Vrednost);
            Assert.Equal(ConfigObjectEnumeration.String, config.Type);
            Assert.Null(P<IDBConfigProvider>().GetConfig("NEMA"));
        }

        [Fact]
        public void SaveConfig_InsertsThenUpdatesTheValue()
        {
            IDBConfigProvider provider = P<IDBConfigProvider>();
            IConfigObject config = provider.GetConfig("IZVSITEL_SIFRA");

            config.Vrednost = "B";
            // The first save inserts a value and the second updates it. The default stays "A"
            // throughout.
            provider.SaveConfig(config);
            Assert.Equal("B", provider.GetConfig("IZVSITEL_SIFRA").Vrednost);
            config.Vrednost = "C";
            provider.SaveConfig(config);
            IConfigObject procitan = provider.GetConfig("IZVSITEL_SIFRA");
            Assert.Equal("C", procitan.Vrednost);
            Assert.Equal("A", procitan.DefaultVrednost);
        }

        [Fact]
        public void SaveDefaultConfig_StoresANewSetting()
        {
            IConfigObject config = P<IDBConfigProvider>().GetConfig("TUZBA_ARH_BR");
            // An object read for another key is reused under a new name. Reading the new key back
            // gives the default as its value.
            config.ImeID = "NOV_DEFAULT";
            config.DefaultVrednost = "7";

            ((SQLDBProvider.CDBConfigProvider)P<IDBConfigProvider>()).SaveDefaultConfig(config);

            Assert.Equal("7", P<IDBConfigProvider>().GetConfig("NOV_DEFAULT").Vrednost);
        }

        [Fact]
        public void DokumentNumber_CountsUpInASerializableTransaction()
        {
            IDBDokumentNumber broevi = P<IDBDokumentNumber>();

            // Each call returns the previous number plus one, for a document number under a given
            // code and for the document ID alike.
            int broj = broevi.GetDokumentBroj("45");
            Assert.Equal(broj + 1, broevi.GetDokumentBroj("45"));
            int id = broevi.GetDokumentID();
            Assert.Equal(id + 1, broevi.GetDokumentID());
        }
    }
}
