/*
 * Reads and writes parcel rows in tblParcela and zone pictures in tblSlikiZoni on SQL Server.
 * Saving a parcel first runs the prefix search GetAllParceliPoDelString. If an exact number match
 * exists, it asks the user through a dialog and either hands over to UpdateParcela or stops.
 * Otherwise it inserts with an ID from ZemiNovID, then saves owners through the IDBSopstvenici
 * provider. The five query methods each build a SELECT, walk a SafeDataReader and fill one
 * CParcela per row by calling other providers from oXDBProviderManager. Parcel commands share the
 * inherited Connection, which none of them opens or closes.
 */
using welvaLix.DatabaseProviders;
using welvaLix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.DatabaseProvider;


namespace SQLDBProvider
{
    /// <summary>
    /// Data access for tblParcela: saving, updating, deleting and searching parcels, plus the zone
    /// pictures kept in tblSlikiZoni. Parcel commands run on this.Connection; the picture methods
    /// open their own connection through CreateConnection.
    /// </summary>
    public class CDBParceli : BaseSQLDBProvider, IDBParceli
    {
        /// <summary>
        /// Nothing is prepared here. The Connection used by the parcel methods and the
        /// CreateConnection used by the picture methods both come from BaseSQLDBProvider, since
        /// this class declares neither.
        /// </summary>
        public CDBParceli()
        {
           
        }

        /// <summary>
        /// Inserts a parcel or, if the user agrees, overwrites the existing parcel that has the
        /// same number. The duplicate check is narrowed by the parcel's municipality and zone IDs.
        /// A parcel with the same number under a different non-zero zone is therefore not found and
        /// is inserted as a new row. On insert the caller's Parcela.ID is replaced by the generated
        /// ID, and the owners are stored under that ID afterwards.
        /// </summary>
        public void SnimiParcela(CParcela Parcela)
        {
            // The owners provider is resolved before the try block. A failure to obtain it reaches
            // the caller directly rather than through the catch below.
            IDBSopstvenici IDBSopst = oXDBProviderManager.DBProviders.GetProvider<IDBSopstvenici>();
            // Any failure in the search, the dialog, the insert or the owner save ends up in the
            // catch below and is passed on to the caller.
            try
            {
                // Postoi and PostoeckoID record whether an exact number match was found and which
                // row ID it carries. They stay false and 0 when the search returns nothing or only
                // prefix neighbours.
                bool Postoi = false;
                int PostoeckoID = 0;
                // The lookup is a prefix match (BrojNaKP + "%"), narrowed by cadastral
                // municipality and zone when those IDs are non-zero. It can return neighbours such
                // as "12", "123" and "12/1" for input "12", so the loop below keeps only an exact
                // match.
                List<CParcela> Parceli = GetAllParceliPoDelString(Parcela.KatastarskaOpstina.ID, Parcela.Zona.ZonaID, Parcela.BrojNaKP);
                // An empty search result skips the exact-match loop and the dialog and goes
                // straight to the insert below.
                if (Parceli.Count != 0)
                {
                    foreach (CParcela p in Parceli)
                    {
                        // C# string equality is ordinal and exact, so "12" matches only "12". A
                        // stored "12A", "12 " or "12a" returned by the prefix search does not
                        // count as a duplicate.
                        if (p.BrojNaKP == Parcela.BrojNaKP)
                        {
                            Postoi = true;
                            PostoeckoID = p.ID;
                            // Only the first exact match is used. If several stored rows share the
                            // number, the others are neither updated nor reported.
                            break;
                        }
                    }

                    if (Postoi == true)
                    {
                        // Yes overwrites the existing parcel with the same number. No leaves the
                        // database untouched and nothing is inserted.
                        DialogResult Result = MessageBox.Show(oXMultiLang.Language.GetString("STR_NeMozamDaDodavamParcelaSoIstKP"), oXMultiLang.Language.GetString("STR_Vnimavaj"), MessageBoxButtons.YesNo);
                        // The dialog is modal and blocks the calling thread until the user
                        // answers. Its text and caption are looked up by key in the oXMultiLang
                        // language resources.
                        if (Result == DialogResult.Yes)
                        {
                            // Taking the stored ID makes UpdateParcela overwrite that existing row
                            // instead of the caller's ID.
                            Parcela.ID = PostoeckoID;
                            // UpdateParcela also saves the owners. Returning right after it keeps
                            // this method from inserting a second row and from saving the owners a
                            // second time under a new ID.
                            UpdateParcela(Parcela);
                            return;
                        }
                        else
                            return;
                    }
                }

                // The command runs on the shared Connection without opening it, so ExecuteNonQuery
                // below needs that connection already open. ZemiNovID runs on the same connection
                // just before.
                SqlCommand comm = new SqlCommand();
                comm.Connection = this.Connection;
                // The new ID is the current MAX(ID) + 1. If the highest ID is 41, the new parcel
                // gets 42; an empty table gives 1.
                int novoID = ZemiNovID();
                // Writing the new ID into the passed object lets the caller read the saved
                // parcel's ID once the method returns, without another query.
                Parcela.ID = novoID;
                // Columns and VALUES placeholders pair up by position, and each placeholder needs
                // a parameter of the same name below. A new column has to be added in all three
                // places, in UpdateParcela and in the reader loops. The placeholder
                // @KatastarskaOpstina feeds the KatastarskaOpstinaID column.
                comm.CommandText = "INSERT INTO tblParcela (ID,BrojNaKP,ZonaID,Povrsina,SeKoristi," +
                "OpfatID,KatKlasaID,Opis,Koordinati,tipSopstvenost,Pat,PatKategorijaID,PatOddalecenost,PatGlavenOddalecenost,PatGradOddalecenost,Vodovod,Kanalizacija," +
                "Struja,Telefon,"+
                "VodovodOddalecenost,KanalizacijaOddalecenost,StrujaOddalecenost,TelefonOddalecenost" +
                ",MisleweSpomenici,MisleweHidrosistem,MisleweDrugo,MisleweZabeleska,KatastarskaOpstinaID,BrImotenList,NivoPlaniraweID ) " +
                " VALUES (@ID,@BrojNaKP,@ZonaID,@Povrsina,@SeKoristi" +
                ",@OpfatID,@KatKlasaID,@Opis,@Koordinati,@tipSopstvenost,@Pat,@PatKategorijaID,@PatOddalecenost,@PatGlavenOddalecenost,@PatGradOddalecenost,@Vodovod,@Kanalizacija," +
                "@Struja,@Telefon," +
                "@VodovodOddalecenost,@KanalizacijaOddalecenost,@StrujaOddalecenost,@TelefonOddalecenost" +
                ",@MisleweSpomenici,@MisleweHidrosistem,@MisleweDrugo,@MisleweZabeleska,@KatastarskaOpstina,@BrImotenList ,@NivoPlaniraweID) ";


                // SqlClient binds these parameters by name, so the order of the Add calls does not
                // have to follow the column order of the INSERT.
                comm.Parameters.Add("@ID", SqlDbType.Int).Value=novoID ;
                comm.Parameters.Add("@BrojNaKP", SqlDbType.NVarChar).Value=Parcela.BrojNaKP;
                // Zona, Opfat, KatKlasa, PatKategorijaID, KatastarskaOpstina and NivoPlanirawe are
                // dereferenced for their IDs. Each must be non-null on the passed parcel, or a
                // NullReferenceException is thrown before any row is written.
                comm.Parameters.Add("@ZonaID", SqlDbType.Int).Value=Parcela.Zona.ZonaID ;
                comm.Parameters.Add("@Povrsina", SqlDbType.Float).Value=Parcela.Povrsina ;
                // The yes/no style flags are stored as their enum integer values, and the readers
                // rebuild them with Enum.ToObject. The numbering of these enums therefore has to
                // stay stable for as long as stored rows use it.
                comm.Parameters.Add("@SeKoristi", SqlDbType.Int).Value=(int)Parcela.SeKoristi;
                comm.Parameters.Add("@OpfatID", SqlDbType.Int).Value=Parcela.Opfat.ID;
                comm.Parameters.Add("@KatKlasaID", SqlDbType.Int).Value= Parcela.KatKlasa.ID;
                comm.Parameters.Add("@Opis", SqlDbType.NVarChar).Value= Parcela.Opis;
                comm.Parameters.Add("@Koordinati", SqlDbType.NVarChar).Value= Parcela.Koordinati;
                // TipSopstvenost is already an int and is stored unchanged. The readers take it
                // back with GetInt32 and no enum conversion.
                comm.Parameters.Add("@tipSopstvenost", SqlDbType.Int).Value = Parcela.TipSopstvenost;
                comm.Parameters.Add("@Pat", SqlDbType.Int).Value = (int)Parcela.Pat;
                comm.Parameters.Add("@PatKategorijaID", SqlDbType.Int).Value = Parcela.PatKategorijaID.ID;
                comm.Parameters.Add("@PatOddalecenost", SqlDbType.Float).Value = Parcela.PatOddalecenost;
                comm.Parameters.Add("@PatGlavenOddalecenost", SqlDbType.Float).Value = Parcela.PatGlavenOddalecenost;
                comm.Parameters.Add("@PatGradOddalecenost", SqlDbType.Float).Value = Parcela.PatGradOddalecenost;
                // Each service flag has a matching distance column sent as Float. The readers take
                // the flag back through Convert.ToInt32 and the distance through GetFloat.
                comm.Parameters.Add("@Vodovod", SqlDbType.Int ).Value=(int)Parcela.Vodovod ;
                comm.Parameters.Add("@Kanalizacija", SqlDbType.Int ).Value=(int)Parcela.Kanalizacija ;
                comm.Parameters.Add("@Struja", SqlDbType.Int ).Value=(int)Parcela.Struja ;
                comm.Parameters.Add("@Telefon", SqlDbType.Int ).Value=(int) Parcela.Telefon;
                comm.Parameters.Add("@VodovodOddalecenost", SqlDbType.Float ).Value=Parcela.VodovodOddalecenost ;
                comm.Parameters.Add("@KanalizacijaOddalecenost", SqlDbType.Float).Value = Parcela.KanalizacijaOddalecenost;
                comm.Parameters.Add("@StrujaOddalecenost", SqlDbType.Float ).Value=Parcela.StrujaOddalecenost ;
                comm.Parameters.Add("@TelefonOddalecenost", SqlDbType.Float ).Value=Parcela.TelefonOddalecenost ;
                comm.Parameters.Add("@MisleweSpomenici", SqlDbType.Int ).Value=(int)Parcela.MisleweSpomenici ;
                comm.Parameters.Add("@MisleweHidrosistem", SqlDbType.Int ).Value=(int)Parcela.MisleweHidrosistem ;
                // Text parameters are declared as NVarChar without a size, so SqlClient infers the
                // length from each value.
                comm.Parameters.Add("@MisleweDrugo", SqlDbType.NVarChar).Value = Parcela.MisleweDrugo;
                comm.Parameters.Add("@MisleweZabeleska", SqlDbType.NVarChar).Value=Parcela.MisleweZabeleska ;
                comm.Parameters.Add("@KatastarskaOpstina", SqlDbType.NVarChar).Value= Parcela.KatastarskaOpstina.ID;
                comm.Parameters.Add("@BrImotenList", SqlDbType.NVarChar).Value= Parcela.ImotenList;
                comm.Parameters.Add("@NivoPlaniraweID", SqlDbType.Int).Value = Parcela.NivoPlanirawe.ID;
                comm.ExecuteNonQuery();
                // Owners are written under novoID only after the parcel row itself is inserted, so
                // a failed insert leaves no owners behind for the next parcel to get this ID.
                IDBSopst.SnimiSopstvenici(Parcela.Sopstvenici, novoID);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Overwrites every column of the row whose ID is Parcela.ID. Owners are saved before the
        /// UPDATE runs.
        /// </summary>
        public void UpdateParcela(CParcela Parcela)
        {
            // Resolved once here for the owner save, which runs partway through building the
            // UPDATE command.
            IDBSopstvenici IDBSopst = oXDBProviderManager.DBProviders.GetProvider<IDBSopstvenici>();
            try
            {
                SqlCommand comm = new SqlCommand();
                // As in SnimiParcela, the command uses the shared Connection and relies on it
                // already being open.
                comm.Connection = this.Connection;
                // ID is written back to its own value; the row is located by the same @ID in
                // WHERE.
                comm.CommandText = "UPDATE tblParcela SET ID=@ID,BrojNaKP=@BrojNaKP,ZonaID=@ZonaID,Povrsina=@Povrsina,SeKoristi=@SeKoristi," +
                "OpfatID=@OpfatID ,KatKlasaID=@KatKlasaID ,Opis=@Opis ,Koordinati=@Koordinati,tipSopstvenost=@tipSopstvenost,Pat=@Pat,"+
                " PatKategorijaID=@PatKategorijaID,PatOddalecenost=@PatOddalecenost,PatGlavenOddalecenost=@PatGlavenOddalecenost,PatGradOddalecenost=@PatGradOddalecenost,"+
                "Vodovod=@Vodovod,Kanalizacija=@Kanalizacija ,"+
                "Struja=@Struja,Telefon=@Telefon,"+
                " VodovodOddalecenost=@VodovodOddalecenost,KanalizacijaOddalecenost=@KanalizacijaOddalecenost,StrujaOddalecenost=@StrujaOddalecenost,"+
                " TelefonOddalecenost=@TelefonOddalecenost,MisleweSpomenici=@MisleweSpomenici,MisleweHidrosistem=@MisleweHidrosistem,MisleweDrugo=@MisleweDrugo,"+
                "MisleweZabeleska=@MisleweZabeleska ,KatastarskaOpstinaID=@KatastarskaOpstina,BrImotenList=@BrImotenList,NivoPlaniraweID=@NivoPlaniraweID " +
               " WHERE ID=@ID ";

                comm.Parameters.Add("@ID", SqlDbType.Int).Value = Parcela.ID;
                comm.Parameters.Add("@BrojNaKP", SqlDbType.NVarChar).Value = Parcela.BrojNaKP;
                comm.Parameters.Add("@ZonaID", SqlDbType.Int).Value = Parcela.Zona.ZonaID;
                comm.Parameters.Add("@Povrsina", SqlDbType.Float).Value = Parcela.Povrsina;
                comm.Parameters.Add("@SeKoristi", SqlDbType.Int).Value = (int)Parcela.SeKoristi;
                comm.Parameters.Add("@OpfatID", SqlDbType.Int).Value = Parcela.Opfat.ID;
                comm.Parameters.Add("@KatKlasaID", SqlDbType.Int).Value = Parcela.KatKlasa.ID;
                comm.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = Parcela.Opis;
                comm.Parameters.Add("@Koordinati", SqlDbType.NVarChar).Value = Parcela.Koordinati;

                // Owners are stored under the parcel's existing ID.
                IDBSopst.SnimiSopstvenici(Parcela.Sopstvenici, Parcela.ID);

                // These parameters are only attached to the command here. The UPDATE is not sent
                // until ExecuteNonQuery at the end, so adding them after the owner save does not
                // change the statement.
                comm.Parameters.Add("@tipSopstvenost", SqlDbType.Int).Value = Parcela.TipSopstvenost;
                comm.Parameters.Add("@Pat", SqlDbType.Int).Value = (int)Parcela.Pat;
                comm.Parameters.Add("@PatKategorijaID", SqlDbType.Int).Value = Parcela.PatKategorijaID.ID;
                comm.Parameters.Add("@PatOddalecenost", SqlDbType.Float).Value = Parcela.PatOddalecenost;
                comm.Parameters.Add("@PatGlavenOddalecenost", SqlDbType.Float).Value = Parcela.PatGlavenOddalecenost;
                comm.Parameters.Add("@PatGradOddalecenost", SqlDbType.Float).Value = Parcela.PatGradOddalecenost;
                comm.Parameters.Add("@Vodovod", SqlDbType.Int).Value = (int)Parcela.Vodovod;
                comm.Parameters.Add("@Kanalizacija", SqlDbType.Int).Value = (int)Parcela.Kanalizacija;
                comm.Parameters.Add("@Struja", SqlDbType.Int).Value = (int)Parcela.Struja;
                comm.Parameters.Add("@Telefon", SqlDbType.Int).Value = (int)Parcela.Telefon;
                comm.Parameters.Add("@VodovodOddalecenost", SqlDbType.Float).Value = Parcela.VodovodOddalecenost;
                comm.Parameters.Add("@KanalizacijaOddalecenost", SqlDbType.Float).Value = Parcela.KanalizacijaOddalecenost;
                comm.Parameters.Add("@StrujaOddalecenost", SqlDbType.Float).Value = Parcela.StrujaOddalecenost;
                comm.Parameters.Add("@TelefonOddalecenost", SqlDbType.Float).Value = Parcela.TelefonOddalecenost;
                comm.Parameters.Add("@MisleweSpomenici", SqlDbType.Int).Value = (int)Parcela.MisleweSpomenici;
                comm.Parameters.Add("@MisleweHidrosistem", SqlDbType.Int).Value = (int)Parcela.MisleweHidrosistem;
                comm.Parameters.Add("@MisleweDrugo", SqlDbType.NVarChar).Value = Parcela.MisleweDrugo;
                comm.Parameters.Add("@MisleweZabeleska", SqlDbType.NVarChar).Value = Parcela.MisleweZabeleska;
                comm.Parameters.Add("@KatastarskaOpstina", SqlDbType.NVarChar).Value = Parcela.KatastarskaOpstina.ID;
                comm.Parameters.Add("@BrImotenList", SqlDbType.NVarChar).Value = Parcela.ImotenList;
                comm.Parameters.Add("@NivoPlaniraweID", SqlDbType.Int).Value = Parcela.NivoPlanirawe.ID;
                // The affected-row count is ignored. If no row has Parcela.ID, the statement
                // changes nothing and raises no error, while the owners saved above stay stored
                // under that ID.
                comm.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Removes only the tblParcela row with this ID. Returns true whenever no exception occurs,
        /// including when no row matched.
        /// </summary>
        public bool DeleteParcela(CParcela Parcela)
        {
            // The command is built outside the try on the shared Connection. Only setting its text
            // and parameter and running it happen inside.
            SqlCommand comm = new SqlCommand();
            comm.Connection = this.Connection;
            try
            {
                comm.CommandText = "DELETE FROM tblParcela WHERE ID=@ID ";
                comm.Parameters.Add("@ID", SqlDbType.Int);
                // The parameter is declared first and its value then set by looking it up by name.
                // This has the same effect as setting Value on the result of Add.
                comm.Parameters["@ID"].Value = Parcela.ID;
                comm.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                throw exc;
            }
            // This line is reached only when ExecuteNonQuery did not throw. A failure leaves
            // through the catch instead of returning false.
            return true;
        }

        /// <summary>
        /// Returns parcels whose property sheet number starts with ImotenList, with optional
        /// municipality and zone filters. Each row triggers further lookups for the zone, classes,
        /// owners, road class and planning level.
        /// </summary>
        public List<CParcela> BarajParceliPoImotenListDelString(int KatastarskaOpstinaID, int IndustriskaZonaID, string ImotenList)
        {
            // All lookup providers are resolved once per call and reused for every row read below,
            // instead of being fetched again per parcel.
            IDBZoni IDBZon = oXDBProviderManager.DBProviders.GetProvider<IDBZoni>();
            IDBUrbOpfatKlasi IDBUrbOpfat = oXDBProviderManager.DBProviders.GetProvider<IDBUrbOpfatKlasi>();
            IDBKatastarskiKlasi IDBKat = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiKlasi>();
            IDBSopstvenici IDBSopst = oXDBProviderManager.DBProviders.GetProvider<IDBSopstvenici>();
            IDBPatistaKlasi IDBPatClasi = oXDBProviderManager.DBProviders.GetProvider<IDBPatistaKlasi>();
            IDBNivoPlanirawe IDBNivoUrbPlan = oXDBProviderManager.DBProviders.GetProvider<IDBNivoPlanirawe>();
            

            CParcela newParcela;
            List<CParcela> Parceli = new List<CParcela>();
            SafeDataReader SDR;

            // The reader runs on the shared Connection, and the per-row provider calls below are
            // made while this reader is still open.
            SqlCommand Command = new SqlCommand();
            Command.Connection = this.Connection;
            
            // The join against tblKatastarskiOpstini means parcels whose KatastarskaOpstinaID has
            // no matching municipality row are not returned.
            Command.CommandText = " SELECT *,tblKatastarskiOpstini.ID AS IDOpstina, tblKatastarskiOpstini.Sifra AS SifraOpstina, tblKatastarskiOpstini.Ime AS ImeOpstina, tblKatastarskiOpstini.Opis AS OpisOpstina "+
                                    "FROM tblParcela INNER JOIN tblKatastarskiOpstini ON tblParcela.KatastarskaOpstinaID = tblKatastarskiOpstini.ID "+
                                    "WHERE  BrImotenList LIKE @ImotenList";
            // An ID of 0 means "any" for both the municipality and the zone filter.
            if (KatastarskaOpstinaID != 0)
            {
                // Filters are appended after the LIKE clause, so each begins with AND. For
                // example, municipality 4 and zone 0 give WHERE BrImotenList LIKE @ImotenList AND
                // KatastarskaOpstinaID=@IDOpstina, with @IDOpstina set to 4.
                Command.CommandText += " AND KatastarskaOpstinaID=@IDOpstina ";
                Command.Parameters.Add("@IDOpstina", SqlDbType.Int).Value = KatastarskaOpstinaID;
            }

            if (IndustriskaZonaID != 0)
            {
                Command.CommandText += " AND ZonaID=@ZonaID ";
                Command.Parameters.Add("@ZonaID", SqlDbType.Int).Value = IndustriskaZonaID;
            }
            // A trailing % makes this a prefix search: "7" matches "7", "70" and "7-a". An empty
            // string matches every row.
            Command.Parameters.Add("@ImotenList", SqlDbType.NVarChar).Value = ImotenList + "%";
            // ExecuteReader is called before the try block. A failing query throws before any
            // reader exists, so the catch's close logic does not take part in that case.
            SDR = new SafeDataReader(Command.ExecuteReader());

            try
            {
                while (SDR.Read())
                {
                    newParcela = new CParcela();
                    // Columns are read by name through SafeDataReader. Renaming a column in the
                    // table or an alias in the SELECT breaks the matching line in each reader
                    // loop.
                    newParcela.BrojNaKP = SDR.GetString("BrojNaKP");
                    newParcela.ID = SDR.GetInt32("ID");
                    // A zone ID of 0 skips the lookup and leaves Zona as CParcela sets it. Zona.Slika
                    // is read below, so Zona must be non-null by then.
                    if (SDR.GetInt32("ZonaID") != 0)
                        newParcela.Zona = IDBZon.GetZonaPoID(SDR.GetInt32("ZonaID"));
                    // Enum.ToObject does not check that the number is a defined member. Any stored
                    // integer becomes an enum value without raising an error.
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), SDR.GetInt32("SeKoristi"));
                    if (SDR.GetInt32("OpfatID") != 0)
                        newParcela.Opfat = IDBUrbOpfat.GetKlasaPoID(SDR.GetInt32("OpfatID"));
                    if (SDR.GetInt32("KatKlasaID") != 0)
                        newParcela.KatKlasa = IDBKat.GetKlasaPoID(SDR.GetInt32("KatKlasaID"));
                    newParcela.Opis = SDR.GetString("Opis");
                    // The parcel's picture is taken from its zone; it is not stored per parcel.
                    newParcela.Slika = newParcela.Zona.Slika;
                    // These flags are read through the raw indexer and Convert.ToInt32, which
                    // accepts whatever integer type the column has. A NULL value makes Convert
                    // throw, and the catch then closes the reader and rethrows.
                    newParcela.Kanalizacija = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Kanalizacija"])));
                    newParcela.KanalizacijaOddalecenost = SDR.GetFloat("KanalizacijaOddalecenost");
                    newParcela.MisleweDrugo = SDR.GetString("MisleweDrugo");
                    newParcela.MisleweHidrosistem = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweHidrosistem"])));
                    newParcela.MisleweSpomenici = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweSpomenici"])));
                    newParcela.MisleweZabeleska = SDR.GetString("MisleweZabeleska");
                    newParcela.Pat = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["pat"])));
                    // Zona, Opfat and KatKlasa are looked up only for non-zero IDs. The road class
                    // here and the planning level below have no zero check, so a stored 0 is
                    // passed to their providers as is.
                    newParcela.PatKategorijaID = IDBPatClasi.GetKlasiPoID(SDR.GetInt32("PatKategorijaID"));
                    newParcela.PatGlavenOddalecenost = SDR.GetFloat("PatGlavenOddalecenost");
                    newParcela.PatGradOddalecenost = SDR.GetFloat("PatGradOddalecenost");
                    newParcela.PatOddalecenost = SDR.GetFloat("PatOddalecenost");
                    newParcela.Povrsina = SDR.GetFloat("povrsina");
                    // SeKoristi is assigned a second time here from the same column, and this
                    // later value is the one kept.
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["SeKoristi"])));
                    newParcela.Struja = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Struja"])));
                    newParcela.StrujaOddalecenost = SDR.GetFloat("StrujaOddalecenost");
                    newParcela.Telefon = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Telefon"])));
                    newParcela.TelefonOddalecenost = SDR.GetFloat("TelefonOddalecenost");
                    newParcela.TipSopstvenost = SDR.GetInt32("TipSopstvenost");
                    newParcela.Vodovod = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Vodovod"])));
                    newParcela.VodovodOddalecenost = SDR.GetFloat("VodovodOddalecenost");
                    // Owners are looked up by this parcel's ID. Each row therefore adds another
                    // query on top of the zone, class, road-class and planning-level lookups.
                    newParcela.Sopstvenici = IDBSopst.BarajSopstveniciNaKP(SDR.GetInt32("ID"));
                    newParcela.Koordinati = SDR.GetString("Koordinati");
                    newParcela.ImotenList = SDR.GetString("BrImotenList");
                    // The municipality object is created only if CParcela does not already supply
                    // one. It is then filled from the joined columns.
                    if (newParcela.KatastarskaOpstina == null)
                        newParcela.KatastarskaOpstina = new CKatastarskaOpstina();
                    // The municipality columns are read through aliases because SELECT * over the
                    // join also returns tblParcela's own ID and Opis. IDOpstina keeps the two IDs
                    // apart.
                    newParcela.KatastarskaOpstina.ID = SDR.GetInt32("IDOpstina");
                    newParcela.KatastarskaOpstina.Ime = SDR.GetString("ImeOpstina");
                    newParcela.KatastarskaOpstina.Opis = SDR.GetString("OpisOpstina");
                    newParcela.KatastarskaOpstina.Sifra = SDR.GetString("SifraOpstina");
                    newParcela.NivoPlanirawe = IDBNivoUrbPlan.GetNivoPoID(SDR.GetInt32("NivoPlaniraweID"));
                    // Parcels are added in the order the reader returns them. The SELECT has no
                    // ORDER BY, so that order is left to the server.
                    Parceli.Add(newParcela);
                }
                // On success the reader is closed here; the catch block closes it only if still
                // open and then rethrows.
                SDR.Close();
                SDR.Dispose();
                return Parceli;
            }
            catch (Exception exc)
            {
                if (!SDR.IsClosed)
                    SDR.Close();
                SDR.Dispose();
                throw exc;
            }
        }

        /// <summary>
        /// Computes the next parcel ID from the highest ID currently in tblParcela. SnimiParcela
        /// calls it right before its insert. It keeps no state of its own and reads through the
        /// shared Connection.
        /// </summary>
        private int ZemiNovID()
        {
            int NewId = 0;
            SqlCommand comm = new SqlCommand();
            comm.Connection = this.Connection;
            // MAX over an empty table yields DBNull, which the check below treats as 0.
            comm.CommandText = "SELECT MAX(ID)FROM tblParcela";
            // ExecuteScalar returns the first column of the first row, which for this query is the
            // single MAX value or DBNull.
            object o = comm.ExecuteScalar();
            // Treating a missing value as 0 makes the first ID in an empty table 1.
            if (o != null && o.ToString() != "")
                NewId = Convert.ToInt32(o);
            else
                NewId = 0;
            // IDs freed by deletions are not reused: with stored IDs 1, 2 and 5 the next ID is 6.
            NewId = NewId + 1;
            return NewId;
        }

        /// <summary>
        /// Returns every parcel that has a matching municipality row, with the same per-row lookups
        /// as the searches.
        /// </summary>
        public List<CParcela> GetAllParceli()
        {
           
            // Resolved once per call and shared by every row of the result, as in the other reader
            // methods.
            IDBZoni IDBZon = oXDBProviderManager.DBProviders.GetProvider<IDBZoni>();
            IDBUrbOpfatKlasi IDBUrbOpfat = oXDBProviderManager.DBProviders.GetProvider<IDBUrbOpfatKlasi>();
            IDBKatastarskiKlasi IDBKat = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiKlasi>();
            IDBSopstvenici IDBSopst = oXDBProviderManager.DBProviders.GetProvider<IDBSopstvenici>();
            IDBPatistaKlasi IDBPatClasi = oXDBProviderManager.DBProviders.GetProvider<IDBPatistaKlasi>();
            IDBNivoPlanirawe IDBNivoUrbPlan = oXDBProviderManager.DBProviders.GetProvider<IDBNivoPlanirawe>();
            

            CParcela newParcela;
            List<CParcela> Parceli = new List<CParcela>();
            
            SafeDataReader SDR;
         
            SqlCommand Command = new SqlCommand();
            Command.Connection = this.Connection;
            // With no WHERE clause, every joined parcel is read and each one triggers the full set
            // of per-row lookups. The cost of this call grows with the size of the whole table.
            Command.CommandText = " SELECT *,tblKatastarskiOpstini.ID AS IDOpstina, tblKatastarskiOpstini.Sifra AS SifraOpstina, tblKatastarskiOpstini.Ime AS ImeOpstina, tblKatastarskiOpstini.Opis AS OpisOpstina " +
                                    "FROM tblParcela INNER JOIN tblKatastarskiOpstini ON tblParcela.KatastarskaOpstinaID = tblKatastarskiOpstini.ID ";
            // As in the other readers, a failure to start the query happens before the try block
            // and never reaches the catch below.
            SDR = new SafeDataReader(Command.ExecuteReader());

            try
            {
                // The mapping in this loop matches the one in BarajParceliPoImotenListDelString
                // and GetAllParceliPoDelString. A change to one copy has to be made in the others
                // so that every search returns parcels filled the same way.
                while (SDR.Read())
                {
                    newParcela = new CParcela();
                    newParcela.BrojNaKP = SDR.GetString("BrojNaKP");
                    newParcela.ID = SDR.GetInt32("ID");
                    if (SDR.GetInt32("ZonaID") != 0)
                        newParcela.Zona = IDBZon.GetZonaPoID(SDR.GetInt32("ZonaID"));
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), SDR.GetInt32("SeKoristi"));
                    if (SDR.GetInt32("OpfatID") != 0)
                        newParcela.Opfat = IDBUrbOpfat.GetKlasaPoID(SDR.GetInt32("OpfatID"));
                    if (SDR.GetInt32("KatKlasaID") != 0)
                        newParcela.KatKlasa = IDBKat.GetKlasaPoID(SDR.GetInt32("KatKlasaID"));
                    newParcela.Opis = SDR.GetString("Opis");
                    newParcela.Slika = newParcela.Zona.Slika;
                    newParcela.Kanalizacija = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Kanalizacija"])));
                    newParcela.KanalizacijaOddalecenost = SDR.GetFloat("KanalizacijaOddalecenost");
                    newParcela.MisleweDrugo = SDR.GetString("MisleweDrugo");
                    newParcela.MisleweHidrosistem = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweHidrosistem"])));
                    newParcela.MisleweSpomenici = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweSpomenici"])));
                    newParcela.MisleweZabeleska = SDR.GetString("MisleweZabeleska");
                    newParcela.Pat = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["pat"])));
                    newParcela.PatKategorijaID = IDBPatClasi.GetKlasiPoID(SDR.GetInt32("PatKategorijaID"));
                    newParcela.PatGlavenOddalecenost = SDR.GetFloat("PatGlavenOddalecenost");
                    newParcela.PatGradOddalecenost = SDR.GetFloat("PatGradOddalecenost");
                    newParcela.PatOddalecenost = SDR.GetFloat("PatOddalecenost");
                    newParcela.Povrsina = SDR.GetFloat("povrsina");
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["SeKoristi"])));
                    newParcela.Struja = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Struja"])));
                    newParcela.StrujaOddalecenost = SDR.GetFloat("StrujaOddalecenost");
                    newParcela.Telefon = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Telefon"])));
                    newParcela.TelefonOddalecenost = SDR.GetFloat("TelefonOddalecenost");
                    newParcela.TipSopstvenost = SDR.GetInt32("TipSopstvenost");
                    newParcela.Vodovod = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Vodovod"])));
                    newParcela.VodovodOddalecenost = SDR.GetFloat("VodovodOddalecenost");
                    newParcela.Sopstvenici = IDBSopst.BarajSopstveniciNaKP(SDR.GetInt32("ID"));
                    newParcela.Koordinati = SDR.GetString("Koordinati");
                    newParcela.ImotenList = SDR.GetString("BrImotenList");
                    // This check only matters if CParcela leaves KatastarskaOpstina null. When
                    // CParcela supplies an object, that object is reused and its fields are
                    // overwritten from the joined columns.
                    if (newParcela.KatastarskaOpstina == null)
                        newParcela.KatastarskaOpstina = new CKatastarskaOpstina();
                    newParcela.KatastarskaOpstina.ID = SDR.GetInt32("IDOpstina");
                    newParcela.KatastarskaOpstina.Ime = SDR.GetString("ImeOpstina");
                    newParcela.KatastarskaOpstina.Opis = SDR.GetString("OpisOpstina");
                    newParcela.KatastarskaOpstina.Sifra = SDR.GetString("SifraOpstina");
                    newParcela.NivoPlanirawe = IDBNivoUrbPlan.GetNivoPoID(SDR.GetInt32("NivoPlaniraweID"));
                    Parceli.Add(newParcela);
                }
                SDR.Close();
                SDR.Dispose();
                // The list is returned only after the reader has been closed and disposed. On
                // failure the catch closes it instead and rethrows.
                return Parceli;
            }
            catch (Exception exc)
            {
                if (!SDR.IsClosed)
                    SDR.Close();
                SDR.Dispose();
                throw exc;
            }
        }

        /// <summary>
        /// Prefix search on the parcel number. Zero OpstinaID or ZonaID means that filter is not
        /// applied. SnimiParcela uses this for its duplicate check.
        /// </summary>
        public List<CParcela> GetAllParceliPoDelString(int OpstinaID, int ZonaID, string KatastarskaParcela)
        {
            
            // The same six providers as in GetAllParceli are resolved once for the whole result.
            IDBZoni IDBZon = oXDBProviderManager.DBProviders.GetProvider<IDBZoni>();
            IDBUrbOpfatKlasi IDBUrbOpfat = oXDBProviderManager.DBProviders.GetProvider<IDBUrbOpfatKlasi>();
            IDBKatastarskiKlasi IDBKat = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiKlasi>();
            IDBSopstvenici IDBSopst = oXDBProviderManager.DBProviders.GetProvider<IDBSopstvenici>();
            IDBPatistaKlasi IDBPatClasi = oXDBProviderManager.DBProviders.GetProvider<IDBPatistaKlasi>();
            IDBNivoPlanirawe IDBNivoUrbPlan = oXDBProviderManager.DBProviders.GetProvider<IDBNivoPlanirawe>();
           
            CParcela newParcela;
            List<CParcela> Parceli = new List<CParcela>();
            SafeDataReader SDR;

            SqlCommand Command = new SqlCommand();
            Command.Connection = this.Connection;
            // The parcel number column is qualified with tblParcela here. The zone and
            // municipality filters appended below are not, and SQL Server accepts those only while
            // tblKatastarskiOpstini has no column of the same name.
            Command.CommandText = " SELECT *,tblKatastarskiOpstini.ID AS IDOpstina, tblKatastarskiOpstini.Sifra AS SifraOpstina, tblKatastarskiOpstini.Ime AS ImeOpstina, tblKatastarskiOpstini.Opis AS OpisOpstina " +
                                    " FROM tblParcela INNER JOIN tblKatastarskiOpstini ON tblParcela.KatastarskaOpstinaID = tblKatastarskiOpstini.ID "+
                                     "WHERE  tblParcela.BrojNaKP LIKE @BrojNaKP";
            // When called from SnimiParcela these IDs come from the parcel being saved. A parcel
            // with zone 0 is checked against every zone of its municipality, and municipality 0
            // against every municipality.
            if (OpstinaID != 0)
            {
                Command.CommandText += " AND KatastarskaOpstinaID=@IDOpstina ";
                Command.Parameters.Add("@IDOpstina", SqlDbType.Int).Value = OpstinaID;
            }
            
            if(ZonaID!=0)
            {
                Command.CommandText += " AND ZonaID=@ZonaID ";
                Command.Parameters.Add("@ZonaID", SqlDbType.Int).Value = ZonaID;
               
            }

            // A trailing % turns the parcel number into a prefix. "15" therefore also matches
            // "150" and "15/2".
            Command.Parameters.Add("@BrojNaKP", SqlDbType.NVarChar).Value = KatastarskaParcela + "%";
            // The query is started before the try block, so the catch below handles failures in
            // reading and mapping only, not in starting the query.
            SDR = new SafeDataReader(Command.ExecuteReader());
            try
            {
                while (SDR.Read())
                {
                    // A new CParcela is created for every row, so each returned parcel is a
                    // separate object even when several rows share the same number.
                    newParcela = new CParcela();
                    newParcela.BrojNaKP = SDR.GetString("BrojNaKP");
                    newParcela.ID = SDR.GetInt32("ID");
                    if(SDR.GetInt32("ZonaID")!=0 )//Ref Integrity
                        newParcela.Zona = IDBZon.GetZonaPoID(SDR.GetInt32("ZonaID"));
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), SDR.GetInt32("SeKoristi"));
                    if (SDR.GetInt32("OpfatID") != 0)
                        newParcela.Opfat = IDBUrbOpfat.GetKlasaPoID(SDR.GetInt32("OpfatID"));
                    if (SDR.GetInt32("KatKlasaID") != 0)
                        newParcela.KatKlasa = IDBKat.GetKlasaPoID(SDR.GetInt32("KatKlasaID"));
                    newParcela.Opis = SDR.GetString("Opis");
                    newParcela.Slika = newParcela.Zona.Slika;
                    newParcela.Kanalizacija = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Kanalizacija"])));
                    newParcela.KanalizacijaOddalecenost = SDR.GetFloat("KanalizacijaOddalecenost");
                    newParcela.MisleweDrugo = SDR.GetString("MisleweDrugo");
                    newParcela.MisleweHidrosistem =(DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweHidrosistem"])));
                    newParcela.MisleweSpomenici = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweSpomenici"])));
                    newParcela.MisleweZabeleska = SDR.GetString("MisleweZabeleska");
                    newParcela.Pat = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["pat"])));
                    newParcela.PatKategorijaID = IDBPatClasi.GetKlasiPoID(SDR.GetInt32("PatKategorijaID"));
                    newParcela.PatGlavenOddalecenost = SDR.GetFloat("PatGlavenOddalecenost");
                    newParcela.PatGradOddalecenost = SDR.GetFloat("PatGradOddalecenost");
                    newParcela.PatOddalecenost = SDR.GetFloat("PatOddalecenost");
                    newParcela.Povrsina = SDR.GetFloat("povrsina");
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["SeKoristi"])));
                    newParcela.Struja = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Struja"])));
                    newParcela.StrujaOddalecenost = SDR.GetFloat("StrujaOddalecenost");
                    newParcela.Telefon = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Telefon"])));
                    newParcela.TelefonOddalecenost = SDR.GetFloat("TelefonOddalecenost");
                    newParcela.TipSopstvenost = SDR.GetInt32("TipSopstvenost");
                    newParcela.Vodovod = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Vodovod"])));
                    newParcela.VodovodOddalecenost = SDR.GetFloat("VodovodOddalecenost");
                    newParcela.Sopstvenici = IDBSopst.BarajSopstveniciNaKP(SDR.GetInt32("ID"));
                    newParcela.Koordinati = SDR.GetString("Koordinati");
                    newParcela.ImotenList = SDR.GetString("BrImotenList");
                    if(newParcela.KatastarskaOpstina==null)
                        newParcela.KatastarskaOpstina=new CKatastarskaOpstina();
                    newParcela.KatastarskaOpstina.ID = SDR.GetInt32("IDOpstina");
                    newParcela.KatastarskaOpstina.Ime = SDR.GetString("ImeOpstina");
                    newParcela.KatastarskaOpstina.Opis = SDR.GetString("OpisOpstina");
                    newParcela.KatastarskaOpstina.Sifra = SDR.GetString("SifraOpstina");
                    newParcela.NivoPlanirawe = IDBNivoUrbPlan.GetNivoPoID(SDR.GetInt32("NivoPlaniraweID"));
                    // Parcels are appended in reader order. SnimiParcela's exact-match loop takes
                    // the first match in this order.
                    Parceli.Add(newParcela);

                }
            }
            catch (Exception exc)
            {
                // The reader is closed only if still open, then disposed, and the exception is
                // rethrown. Failures in the provider calls inside the loop land here too.
                if (!SDR.IsClosed)
                    SDR.Close();
                SDR.Dispose();
                throw exc;
            }
            // Closing happens after the try block here. The catch block has already rethrown, so
            // this runs only on success.
            SDR.Close();
            SDR.Dispose();
            return Parceli;
            
        }

        /// <summary>
        /// Returns all parcels of one zone. This query has no municipality join, so ImotenList and
        /// KatastarskaOpstina are not filled on the returned parcels.
        /// </summary>
        public List<CParcela> GetAllParceliPoZona( int ZonaID)
        {
            
            // No municipality provider is requested here, unlike in GetAllParceliPoKriterium,
            // because this method does not fill the municipality.
            IDBZoni IDBZon = oXDBProviderManager.DBProviders.GetProvider<IDBZoni>();
            IDBUrbOpfatKlasi IDBUrbOpfat = oXDBProviderManager.DBProviders.GetProvider<IDBUrbOpfatKlasi>();
            IDBKatastarskiKlasi IDBKat = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiKlasi>();
            IDBSopstvenici IDBSopst = oXDBProviderManager.DBProviders.GetProvider<IDBSopstvenici>();
            IDBPatistaKlasi IDBPatClasi = oXDBProviderManager.DBProviders.GetProvider<IDBPatistaKlasi>();
            IDBNivoPlanirawe IDBNivoUrbPlan = oXDBProviderManager.DBProviders.GetProvider<IDBNivoPlanirawe>();
            
            
            CParcela newParcela;
            List<CParcela> Parceli = new List<CParcela>();
           
            SafeDataReader SDR;
       
            SqlCommand Command = new SqlCommand();
            Command.Connection = this.Connection;
            // Rows with any KatastarskaOpstinaID are included, since there is no join here.
            Command.CommandText = "SELECT * FROM tblParcela "+
                                     "WHERE ZonaID=@ZonaID ";
            // The zone ID is always applied, with no rule that 0 means any. Passing 0 returns the
            // parcels stored with ZonaID 0, and for those rows the zone lookup below is skipped.
            Command.Parameters.Add("@ZonaID", SqlDbType.Int).Value=ZonaID;

            SDR = new SafeDataReader(Command.ExecuteReader());
            try
            {
                while (SDR.Read())
                {
                    newParcela = new CParcela();
                    newParcela.BrojNaKP = SDR.GetString("BrojNaKP");
                    newParcela.ID = SDR.GetInt32("ID");
                    if(SDR.GetInt32("ZonaID")!=0 )//Ref Integrity
                        newParcela.Zona = IDBZon.GetZonaPoID(SDR.GetInt32("ZonaID"));
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), SDR.GetInt32("SeKoristi"));
                    if (SDR.GetInt32("OpfatID") != 0)
                        newParcela.Opfat = IDBUrbOpfat.GetKlasaPoID(SDR.GetInt32("OpfatID"));
                    if (SDR.GetInt32("KatKlasaID") != 0)
                        newParcela.KatKlasa = IDBKat.GetKlasaPoID(SDR.GetInt32("KatKlasaID"));
                    newParcela.Opis = SDR.GetString("Opis");
                    // For rows with ZonaID 0 this line still reads Zona.Slika, so it depends on
                    // the Zona that a new CParcela carries.
                    newParcela.Slika = newParcela.Zona.Slika;
                    newParcela.Kanalizacija = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Kanalizacija"])));
                    newParcela.KanalizacijaOddalecenost = SDR.GetFloat("KanalizacijaOddalecenost");
                    newParcela.MisleweDrugo = SDR.GetString("MisleweDrugo");
                    newParcela.MisleweHidrosistem = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweHidrosistem"])));
                    newParcela.MisleweSpomenici = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweSpomenici"])));
                    newParcela.MisleweZabeleska = SDR.GetString("MisleweZabeleska");
                    newParcela.Pat = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["pat"])));
                    newParcela.PatKategorijaID = IDBPatClasi.GetKlasiPoID(SDR.GetInt32("PatKategorijaID"));
                    newParcela.PatGlavenOddalecenost = SDR.GetFloat("PatGlavenOddalecenost");
                    newParcela.PatGradOddalecenost = SDR.GetFloat("PatGradOddalecenost");
                    newParcela.PatOddalecenost = SDR.GetFloat("PatOddalecenost");
                    newParcela.Povrsina = SDR.GetFloat("povrsina");
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["SeKoristi"])));
                    newParcela.Struja = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Struja"])));
                    newParcela.StrujaOddalecenost = SDR.GetFloat("StrujaOddalecenost");
                    newParcela.Telefon = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Telefon"])));
                    newParcela.TelefonOddalecenost = SDR.GetFloat("TelefonOddalecenost");
                    newParcela.TipSopstvenost = SDR.GetInt32("TipSopstvenost");
                    newParcela.Vodovod = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Vodovod"])));
                    newParcela.VodovodOddalecenost = SDR.GetFloat("VodovodOddalecenost");
                    // As in the other readers, each parcel costs an extra owners query on top of
                    // the zone, class, road-class and planning-level lookups.
                    newParcela.Sopstvenici = IDBSopst.BarajSopstveniciNaKP(SDR.GetInt32("ID"));
                    newParcela.Koordinati = SDR.GetString("Koordinati");
                    newParcela.NivoPlanirawe = IDBNivoUrbPlan.GetNivoPoID(SDR.GetInt32("NivoPlaniraweID"));
                    Parceli.Add(newParcela);

                }
            }
            catch (Exception exc)
            {
                if (!SDR.IsClosed)
                    SDR.Close();
                SDR.Dispose();
                throw exc;
            }
            // Reached only when the loop finished without an exception, since the catch always
            // rethrows.
            SDR.Close();
            SDR.Dispose();
            return Parceli;
            
        }

        /// <summary>
        /// Builds a query from whichever CSearch fields are set and ANDs them all together. The
        /// municipality is then loaded per row through its own provider.
        /// </summary>
        public List<CParcela> GetAllParceliPoKriterium(CSearch Kriterium)
        {
           
            // Seven providers are resolved here, one more than in the other readers. This query
            // has no join, so the municipality is loaded by ID.
            IDBZoni IDBZon = oXDBProviderManager.DBProviders.GetProvider<IDBZoni>();
            IDBUrbOpfatKlasi IDBUrbOpfat = oXDBProviderManager.DBProviders.GetProvider<IDBUrbOpfatKlasi>();
            IDBKatastarskiKlasi IDBKat = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiKlasi>();
            IDBSopstvenici IDBSopst = oXDBProviderManager.DBProviders.GetProvider<IDBSopstvenici>();
            IDBPatistaKlasi IDBPatClasi = oXDBProviderManager.DBProviders.GetProvider<IDBPatistaKlasi>();
            IDBNivoPlanirawe IDBNivoUrbPlan = oXDBProviderManager.DBProviders.GetProvider<IDBNivoPlanirawe>();
            IDBKatastarskiOpstini IDBKatOpst = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>();
            

            CParcela newParcela;
            List<CParcela> Parceli = new List<CParcela>();
            SafeDataReader SDR;

            SqlCommand Command = new SqlCommand();
            // imaUslov records whether a condition has already been written, so the next one is
            // prefixed with AND. imaKriteriumi records whether WHERE was written at all.
            bool imaUslov = false;
            bool imaKriteriumi = false;
            Command.Connection = this.Connection;

                // A WHERE clause is added only if at least one criterion differs from its "not
                // set" value. Those values are an empty string, 0 and Непотребно. With nothing
                // set, every parcel is returned.
                if (Kriterium.BrojNaKP != "" || Kriterium.DoPovrsina != 0 || Kriterium.ImaPat != DaNeNepotrebnoEnum.Непотребно || Kriterium.Kanalizacija != DaNeNepotrebnoEnum.Непотребно
                 || Kriterium.KatastarID != 0 || Kriterium.OddalecenostPat != 0 || Kriterium.OdPovrsina != 0 || Kriterium.OpfatID != 0 || Kriterium.PatID != 0 || Kriterium.Struja != DaNeNepotrebnoEnum.Непотребно
                 || Kriterium.Telefon != DaNeNepotrebnoEnum.Непотребно || Kriterium.Vodovod != DaNeNepotrebnoEnum.Непотребно || Kriterium.ZonaID != 0 || Kriterium.SeKoristi != DaNeNepotrebnoEnum.Непотребно
                 || Kriterium.NivoUrbPlaniraweID != 0 || Kriterium.KatastarskaOpstina !=0 || Kriterium.ImotenList!="")
                {
                    // The long condition above and the blocks below must list the same criteria. A
                    // criterion tested only below would follow FROM with no WHERE, and one tested
                    // only above would leave WHERE with nothing after it.
                    Command.CommandText = "SELECT * FROM tblParcela WHERE ";
                    imaKriteriumi = true;
                }
                //Ako ne nema kriteriumi za pretragata
                else
                    Command.CommandText = "SELECT * FROM tblParcela ";
                
                //Make string command
                if (imaKriteriumi)
                {
                    // Text criteria use prefix LIKE with a trailing %, the same as the other
                    // searches.
                    if (Kriterium.BrojNaKP != "")
                    {
                        // Example: BrojNaKP "5" and ZonaID 3, with nothing else set, give SELECT *
                        // FROM tblParcela WHERE (BrojNaKP LIKE @BrojNaKP) AND  (ZonaID = 3), with
                        // @BrojNaKP set to 5%.
                        Command.CommandText = Command.CommandText + "(BrojNaKP LIKE @BrojNaKP)";
                        Command.Parameters.Add("@BrojNaKP", SqlDbType.NVarChar).Value = Kriterium.BrojNaKP + "%";
                        imaUslov = true;
                    }
                    // The area bounds are strict: DoPovrsina excludes equal values here and
                    // OdPovrsina does the same below. Because 0 means "no bound", 0 cannot be used
                    // as a real limit.
                    if (Kriterium.DoPovrsina != 0)
                    {
                        // Example: OdPovrsina 100 and DoPovrsina 500 give (povrsina < @DoPovrsina)
                        // AND  (Povrsina > @OdPovrsina). An area of 250 is returned, while exactly
                        // 100 or exactly 500 is not.
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        Command.CommandText = Command.CommandText + "(povrsina < @DoPovrsina)";
                        Command.Parameters.Add("@DoPovrsina", SqlDbType.Float).Value = Kriterium.DoPovrsina;
                        imaUslov = true;
                    }
                    // The enum's integer value is compared with the stored column. SnimiParcela and
                    // the other save code store these flags as (int).
                    if (Kriterium.ImaPat != DaNeNepotrebnoEnum.Непотребно)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        // Enum criteria are written into the SQL text as their integer value
                        // rather than as a parameter. Only the number produced by the cast ends up
                        // in the statement.
                        Command.CommandText = Command.CommandText + " (pat = " + Convert.ToString((int)Kriterium.ImaPat) + ")";
                    }
                    if (Kriterium.Kanalizacija != DaNeNepotrebnoEnum.Непотребно)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (Kanalizacija = " + Convert.ToString((int)Kriterium.Kanalizacija) + ")";
                    }
                    // PatOddalecenost is also a strict upper bound, and 0 switches the filter off.
                    if (Kriterium.OddalecenostPat != 0)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        // Example: with OddalecenostPat 2, a parcel stored with distance 1.5 is
                        // kept and one stored with exactly 2 is dropped.
                        Command.CommandText = Command.CommandText + " (PatOddalecenost < @OddalecenostPat)";
                        Command.Parameters.Add("@OddalecenostPat", SqlDbType.Float).Value = Kriterium.OddalecenostPat;
                    }
                    if (Kriterium.OdPovrsina != 0)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (Povrsina > @OdPovrsina)";
                        Command.Parameters.Add("@OdPovrsina", SqlDbType.Float).Value = Kriterium.OdPovrsina;
                    }
                    if (Kriterium.OpfatID != 0)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        // ID criteria are likewise written into the text with Convert.ToString,
                        // which turns an int such as 12 into the digits 12.
                        Command.CommandText = Command.CommandText + " (OpfatID = " + Convert.ToString(Kriterium.OpfatID) + ")";
                    }
                    if (Kriterium.PatID != 0)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (PatKategorijaID = " + Convert.ToString(Kriterium.PatID) + ")";
                    }
                    if (Kriterium.KatastarID != 0)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (KatKlasaID = " + Convert.ToString(Kriterium.KatastarID) + ")";
                    }
                    if (Kriterium.Struja != DaNeNepotrebnoEnum.Непотребно)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (Struja = " + Convert.ToString((int)Kriterium.Struja) + ")";
                    }
                    if (Kriterium.Telefon != DaNeNepotrebnoEnum.Непотребно)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (Telefon = " + Convert.ToString((int)Kriterium.Telefon) + ")";
                    }
                    if (Kriterium.Vodovod != DaNeNepotrebnoEnum.Непотребно)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (Vodovod = " + Convert.ToString((int)Kriterium.Vodovod) + ")";
                    }
                    if (Kriterium.ZonaID != 0)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (ZonaID = " + Convert.ToString(Kriterium.ZonaID) + ")";
                    }
                    if (Kriterium.SeKoristi != DaNeNepotrebnoEnum.Непотребно)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        imaUslov = true;
                        Command.CommandText = Command.CommandText + " (SeKoristi = " + Convert.ToString((int)Kriterium.SeKoristi) + ")";
                    }
                    if (Kriterium.ImotenList != "")
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        // This block sets imaUslov after appending rather than before. Either way,
                        // the next condition still gets its AND.
                        Command.CommandText = Command.CommandText + "(BrImotenList LIKE @ImotenList )";
                        Command.Parameters.Add("@ImotenList", SqlDbType.NVarChar).Value = Kriterium.ImotenList + "%";
                        imaUslov = true;
                    }
                    // KatastarskaOpstina in the criteria is an ID, and 0 means "any".
                    if (Kriterium.KatastarskaOpstina != 0)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        // The municipality is filtered on tblParcela's own KatastarskaOpstinaID
                        // column, because this query has no join.
                        Command.CommandText = Command.CommandText + "(KatastarskaOpstinaID = " + Kriterium.KatastarskaOpstina.ToString() + ")";
                        imaUslov = true;
                    }
                    // Conditions appear in the SQL in the order of these blocks, not in the order
                    // the criteria were filled in.
                    if (Kriterium.NivoUrbPlaniraweID != 0)
                    {
                        if (imaUslov) Command.CommandText = Command.CommandText + " AND ";
                        Command.CommandText = Command.CommandText + "(NivoPlaniraweID = "+Kriterium.NivoUrbPlaniraweID.ToString()+")";
                        imaUslov = true;
                    }
                }// end if

                // With no criterion set this runs SELECT * FROM tblParcela with no filter. Every
                // parcel is then read and filled in row by row.
                SDR = new SafeDataReader(Command.ExecuteReader());
            try
            {
                while (SDR.Read())
                {
                    newParcela = new CParcela();
                    newParcela.BrojNaKP = SDR.GetString("BrojNaKP");
                    newParcela.ID = SDR.GetInt32("ID");
                    if(SDR.GetInt32("ZonaID")!=0 )//Ref Integrity
                        newParcela.Zona = IDBZon.GetZonaPoID(SDR.GetInt32("ZonaID"));
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), SDR.GetInt32("SeKoristi"));
                    if (SDR.GetInt32("OpfatID") != 0)
                        newParcela.Opfat = IDBUrbOpfat.GetKlasaPoID(SDR.GetInt32("OpfatID"));
                    if (SDR.GetInt32("KatKlasaID") != 0)
                        newParcela.KatKlasa = IDBKat.GetKlasaPoID(SDR.GetInt32("KatKlasaID"));
                    newParcela.Opis = SDR.GetString("Opis");
                    newParcela.Slika = newParcela.Zona.Slika;
                    newParcela.Kanalizacija = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Kanalizacija"])));
                    newParcela.KanalizacijaOddalecenost = SDR.GetFloat("KanalizacijaOddalecenost");
                    newParcela.MisleweDrugo = SDR.GetString("MisleweDrugo");
                    newParcela.MisleweHidrosistem = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweHidrosistem"])));
                    newParcela.MisleweSpomenici = (DaNeNepotrebnoEnum)Enum.ToObject(typeof(DaNeNepotrebnoEnum), Convert.ToInt32((SDR["MisleweSpomenici"])));
                    newParcela.MisleweZabeleska = SDR.GetString("MisleweZabeleska");
                    newParcela.Pat = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["pat"])));
                    newParcela.PatKategorijaID = IDBPatClasi.GetKlasiPoID(SDR.GetInt32("PatKategorijaID"));
                    newParcela.PatGlavenOddalecenost = SDR.GetFloat("PatGlavenOddalecenost");
                    newParcela.PatGradOddalecenost = SDR.GetFloat("PatGradOddalecenost");
                    newParcela.PatOddalecenost = SDR.GetFloat("PatOddalecenost");
                    newParcela.Povrsina = SDR.GetFloat("povrsina");
                    newParcela.SeKoristi = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["SeKoristi"])));
                    newParcela.Struja = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Struja"])));
                    newParcela.StrujaOddalecenost = SDR.GetFloat("StrujaOddalecenost");
                    newParcela.Telefon = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Telefon"])));
                    newParcela.TelefonOddalecenost = SDR.GetFloat("TelefonOddalecenost");
                    newParcela.TipSopstvenost = SDR.GetInt32("TipSopstvenost");
                    newParcela.Vodovod = (DaNeEnum)Enum.ToObject(typeof(DaNeEnum), Convert.ToInt32((SDR["Vodovod"])));
                    newParcela.VodovodOddalecenost = SDR.GetFloat("VodovodOddalecenost");
                    newParcela.Sopstvenici = IDBSopst.BarajSopstveniciNaKP(SDR.GetInt32("ID"));
                    newParcela.Koordinati = SDR.GetString("Koordinati");
                    // This query has no join, so the municipality is fetched by ID for every row.
                    newParcela.KatastarskaOpstina = IDBKatOpst.GetOpstinaPoID(SDR.GetInt32("KatastarskaOpstinaID"));
                    newParcela.ImotenList = SDR.GetString("BrImotenList");
                    newParcela.NivoPlanirawe = IDBNivoUrbPlan.GetNivoPoID(SDR.GetInt32("NivoPlaniraweID"));
                    Parceli.Add(newParcela);

                }
                SDR.Close();
                SDR.Dispose();
                // The list is returned from inside the try after the reader has been closed and
                // disposed. The catch handles only failures.
                return Parceli;
            }
            catch (Exception exc)
            {
                if (!SDR.IsClosed)
                    SDR.Close();
                SDR.Dispose();
                throw exc;
            }

        }

        #region Slika
        /// <summary>
        /// Returns the zone's picture bytes, or an empty array when there is no row or the column
        /// is NULL.
        /// </summary>
        public byte[] GetSlika(int ZonaID)
        {
            // Starting with an empty array means callers get zero bytes, never null, when the zone
            // has no usable picture.
            byte[] Imag = new byte[0];
            SafeDataReader SDR;
            SqlCommand Command = new SqlCommand();
            // This uses a connection from CreateConnection rather than this.Connection.
            Command.Connection = CreateConnection();
            Command.CommandText = "SELECT * FROM tblSlikiZoni WHERE ZonaID=@ZonaID";
            Command.Parameters.Add("@ZonaID", SqlDbType.Int).Value = ZonaID;
            // CloseConnection ties the connection to the reader, so closing the reader also closes
            // the connection from CreateConnection. The query runs without an Open call here, so
            // that connection is expected to arrive open.
            SDR = new SafeDataReader(Command.ExecuteReader(CommandBehavior.CloseConnection));
            try
            {
                // If a zone has several picture rows, the last non-null one read wins.
                while (SDR.Read())
                {
                    if (SDR["Slika"] != DBNull.Value)
                    {
                        // The cast expects the column to arrive as a byte array, which is how SQL
                        // Server binary and image data come back. Any other type throws here and
                        // goes on through the catch.
                        Imag = (byte[])SDR["Slika"];
                    }
                }
                // Closing the reader here also closes the picture connection, because of
                // CloseConnection.
                SDR.Close();
            }
            catch
            {
                // On failure the reader is disposed before the exception continues to the caller.
                SDR.Dispose();
                throw;
            }
            return Imag;
        }

        /// <summary>
        /// Always inserts a new row, even when the zone already has a picture. A failed insert
        /// reaches the caller as its exception.
        /// </summary>
        public void SnimiSlikaZona(byte[] Slika, int ZonaID)
        {
            SqlCommand Command = new SqlCommand();
            // Each call gets its own connection from CreateConnection. ExecuteNonQuery runs
            // without an Open call, so that connection is expected to arrive open.
            Command.Connection = CreateConnection();
            try
            {
                // Because every save adds a row, a zone can hold several picture rows. GetSlika
                // returns the last non-null one it reads, and UpdateSlikaZona rewrites them all.
                Command.CommandText = "INSERT INTO tblSlikiZoni (Slika,ZonaID) VALUES (@Slika,@ZonaID ) ";
                // The whole byte array is sent as a single Image parameter, with no size limit set
                // on the parameter.
                Command.Parameters.Add("@Slika", SqlDbType.Image).Value = Slika;
                Command.Parameters.Add("@ZonaID", SqlDbType.Int).Value = ZonaID;
                Command.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // The connection is closed in finally, so it is released whether the insert
                // succeeded or threw.
                Command.Connection.Close();
            }
        }

        /// <summary>
        /// Replaces the picture in every row for the zone. If the zone has no row yet, nothing
        /// changes, because this method does not insert.
        /// </summary>
        public void UpdateSlikaZona(byte[] Slika, int ZonaID)
        {
            SqlCommand Command = new SqlCommand();
            // As in SnimiSlikaZona, this call gets its own connection and expects it to arrive
            // open.
            Command.Connection = CreateConnection();
            try
            {
                // Setting ZonaID to the same @ZonaID leaves the key unchanged, so only Slika
                // actually changes.
                Command.CommandText = "UPDATE tblSlikiZoni SET ZonaID=@ZonaID,Slika=@Slika WHERE ZonaID=@ZonaID ";
                Command.Parameters.Add("@ZonaID", SqlDbType.Int).Value = ZonaID;
                Command.Parameters.Add("@Slika", SqlDbType.Image).Value = Slika;
                // The affected-row count is ignored. A zone with no picture row produces no error
                // and no signal to the caller.
                Command.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // Closing in finally releases the connection after both success and failure.
                Command.Connection.Close();
            }
        }
#endregion
    }
}
