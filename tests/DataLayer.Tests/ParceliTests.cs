/*
 * Integration tests for the parcel provider, run against the database shared by the "DataLayer"
 * collection. Providers are reached through P<T>(). Each test saves its own municipality under its
 * own code, such as "PA" or "PM", and searches by that municipality's ID, so rows left by other
 * tests do not change the counts. NovaParcela fills in a parcel with lookups chosen by fixed IDs
 * and one owner, and the tests read it back through several search methods.
 */
using System.Linq;
using welvaLix.Data;
using welvaLix.DatabaseProviders;
using Xunit;
using static Welvalix.Tests.ProgramFixture;

namespace DataLayer.Tests
{
    /// <summary>Parcels with their owners and the lookups every parcel read makes.</summary>
    [Collection("DataLayer")]
    public class ParceliTests
    {
        /// <summary>
        /// The tests later search by opstina.ID, so they rely on Snimi writing the new ID back into
        /// this object.
        /// </summary>
        private static CKatastarskaOpstina NovaOpstina(string sifra)
        {
            CKatastarskaOpstina opstina = new CKatastarskaOpstina();
            opstina.Sifra = sifra;
            opstina.Ime = "Opstina " + sifra;
            P<IDBKatastarskiOpstini>().Snimi(opstina);
            return opstina;
        }

        private static CParcela NovaParcela(CKatastarskaOpstina opstina, string broj)
        {
            CParcela parcela = new CParcela();
            parcela.BrojNaKP = broj;
            parcela.ImotenList = "IL" + broj;
            // 1250.5 and 12.5 are exact in binary floating point, so the Assert.Equal checks after
            // a round trip do not need a tolerance.
            parcela.Povrsina = 1250.5f;
            parcela.KatastarskaOpstina = opstina;
            // The fixed IDs 1, 2, 1, 3 and 2 must exist in the seeded code lists. The first test
            // checks the codes that come back for them.
            parcela.Zona = P<IDBZoni>().GetZonaPoID(1);
            parcela.KatKlasa = P<IDBKatastarskiKlasi>().GetKlasaPoID(2);
            parcela.Opfat = P<IDBUrbOpfatKlasi>().GetKlasaPoID(1);
            parcela.PatKategorijaID = P<IDBPatistaKlasi>().GetKlasiPoID(3);
            parcela.NivoPlanirawe = P<IDBNivoPlanirawe>().GetNivoPoID(2);
            parcela.Struja = DaNeEnum.Не;
            CSopstvenikParcela sopstvenik = new CSopstvenikParcela();
            sopstvenik.Ime = "Петар";
            sopstvenik.Prezime = "Петровски";
            sopstvenik.Cena = 12.5f;
            sopstvenik.Prodazba = true;
            parcela.Sopstvenici.Add(sopstvenik);
            P<IDBParceli>().SnimiParcela(parcela);
            return parcela;
        }

        [Fact]
        public void SnimiParcela_StoresParcelWithOwnersAndLookups()
        {
            CKatastarskaOpstina opstina = NovaOpstina("PA");
            NovaParcela(opstina, "101/1");

            // Single fails if "101" matches more than one parcel, which holds because the "PA"
            // municipality gets only this parcel.
            CParcela procitana = P<IDBParceli>().GetAllParceliPoDelString(opstina.ID, 1, "101").Single();

            Assert.Equal("101/1", procitana.BrojNaKP);
            Assert.Equal(1250.5f, procitana.Povrsina);
            Assert.Equal(DaNeEnum.Не, procitana.Struja);
            Assert.Equal("PA", procitana.KatastarskaOpstina.Sifra);
            Assert.Equal("З1", procitana.Zona.ZonaSifra);
            Assert.Equal("II класа", procitana.KatKlasa.Ime);
            Assert.Equal("01", procitana.Opfat.Sifra);
            Assert.Equal("Л", procitana.PatKategorijaID.Sifra);
            Assert.Equal("ДУП", procitana.NivoPlanirawe.Sifra);
            CSopstvenikParcela sopstvenik = procitana.Sopstvenici.Single();
            Assert.Equal("Петровски", sopstvenik.Prezime);
            Assert.Equal(12.5f, sopstvenik.Cena);
            Assert.True(sopstvenik.Prodazba);
        }

        /// <summary>
        /// Each parcel read looks up its zone, classes, level and owners on connections of their
        /// own; left open, about 16 parcels used up the pool of 100.
        /// </summary>
        [Fact]
        public void GetAllParceliPoDelString_ListsMoreParcelsThanThePoolHolds()
        {
            CKatastarskaOpstina opstina = NovaOpstina("PM");
            // 20 parcels is more than the roughly 16 that used up the pool, so leaked connections
            // would make this read fail.
            for (int i = 0; i < 20; i++)
                NovaParcela(opstina, "M" + i);

            Assert.Equal(20, P<IDBParceli>().GetAllParceliPoDelString(opstina.ID, 0, "M").Count);
        }

        /// <summary>A parcel whose insert fails (here: no number) leaves no owners under its ID.</summary>
        [Fact]
        public void SnimiParcela_FailedInsertWritesNoOwners()
        {
            CKatastarskaOpstina opstina = NovaOpstina("PF");
            // Saving with a null number is expected to throw. ThrowsAny accepts any exception
            // type.
            Assert.ThrowsAny<System.Exception>(() => NovaParcela(opstina, null));

            // The ID a next parcel would get: for existing IDs 3 and 7 the check uses 8; with no
            // parcels, DefaultIfEmpty gives 0 and the check uses 1.
            int novoID = P<IDBParceli>().GetAllParceli().Select(p => p.ID).DefaultIfEmpty().Max() + 1;
            Assert.Empty(P<IDBSopstvenici>().BarajSopstveniciNaKP(novoID));
        }

        /// <summary>Each picture call opens a connection of its own; left open, they used up the pool of 100.</summary>
        [Fact]
        public void SlikaZona_SavedUpdatedAndReadMoreTimesThanThePoolHolds()
        {
            SQLDBProvider.CDBParceli parceli = (SQLDBProvider.CDBParceli)P<IDBParceli>();
            // The byte counter runs from 0 to 199, which stays inside byte range, and 200 rounds
            // of save, update and read make 600 calls, far more than a pool of 100.
            for (byte i = 0; i < 200; i++)
            {
                parceli.SnimiSlikaZona(new byte[] { 1 }, 2);
                parceli.UpdateSlikaZona(new byte[] { 2, i }, 2);
                // The stored picture holds i, so an update that was skipped, or a read of stale
                // data, fails in that same round.
                Assert.Equal(new byte[] { 2, i }, parceli.GetSlika(2));
            }
        }

        [Fact]
        public void UpdateParcela_ReplacesFieldsAndOwners()
        {
            CKatastarskaOpstina opstina = NovaOpstina("PB");
            CParcela parcela = NovaParcela(opstina, "202");
            parcela.Povrsina = 99f;
            // Clearing the owners before the update checks that the stored owners are replaced,
            // not added to.
            parcela.Sopstvenici.Clear();

            P<IDBParceli>().UpdateParcela(parcela);

            // The lookup goes by the "IL" + number that NovaParcela set.
            CParcela procitana = P<IDBParceli>().BarajParceliPoImotenListDelString(opstina.ID, 0, "IL202").Single();
            Assert.Equal(99f, procitana.Povrsina);
            Assert.Empty(procitana.Sopstvenici);
        }

        [Fact]
        public void DeleteParcela_RemovesTheParcelJustSaved()
        {
            CKatastarskaOpstina opstina = NovaOpstina("PC");
            CParcela parcela = NovaParcela(opstina, "303");

            P<IDBParceli>().DeleteParcela(parcela);

            Assert.Empty(P<IDBParceli>().GetAllParceliPoDelString(opstina.ID, 0, "303"));
        }

        [Fact]
        public void GetAllParceliPoKriterium_WithoutCriteriaReturnsEveryParcel()
        {
            NovaParcela(NovaOpstina("PD"), "404");

            // An empty CSearch has to match the same parcels as GetAllParceli. With
            // parallelization turned off, nothing adds rows between the two counts.
            Assert.Equal(P<IDBParceli>().GetAllParceli().Count, P<IDBParceli>().GetAllParceliPoKriterium(new CSearch()).Count);
        }

        [Fact]
        public void GetAllParceliPoKriterium_FiltersByFacilityAndMunicipality()
        {
            CKatastarskaOpstina opstina = NovaOpstina("PE");
            NovaParcela(opstina, "505");
            CSearch kriterium = new CSearch();
            kriterium.KatastarskaOpstina = opstina.ID;

            // The parcel was saved with Struja set to Не, so the Не filter finds only it in "PE"
            // and the Да filter finds nothing.
            kriterium.Struja = DaNeNepotrebnoEnum.Не;
            Assert.Equal("PE", P<IDBParceli>().GetAllParceliPoKriterium(kriterium).Single().KatastarskaOpstina.Sifra);
            kriterium.Struja = DaNeNepotrebnoEnum.Да;
            Assert.Empty(P<IDBParceli>().GetAllParceliPoKriterium(kriterium));
        }
    }
}
