/*
 * Stores class records in tblKatastarSifri, each row holding ID, Sifra, Ime and Opis, mapped to
 * and from CKlasiKatastar. Inserts get their ID from ZemiIDNaNovaKlasa, which adds one to the
 * current maximum, while updates and deletes address a row by the object's ID. The two searches
 * match a prefix of Sifra or Ime. Every method except GetKlasaPoID runs on the inherited shared
 * Connection, which must be open; GetKlasaPoID uses a connection from CreateConnection that it
 * closes itself.
 */
using System;
using System.Collections.Generic;
using welvaLix.DatabaseProviders;
using welvaLix.Data;
using System.Data;
using System.Data.SqlClient;

namespace SQLDBProvider
{
    public class CDBKatastarskiKlasi : BaseSQLDBProvider, IDBKatastarskiKlasi
    {
        public CDBKatastarskiKlasi() : base()
        {
        }

        #region IDBKatastarskiKlasi Members

        /// <summary>
        /// Inserts Klasa under a freshly computed ID. Klasa.ID is neither read nor updated with the
        /// new value, so a caller that needs the ID must look the row up again, for instance by
        /// Sifra.
        /// </summary>
        public void SnimiKlasa(welvaLix.Data.CKlasiKatastar Klasa)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;

                // The ID is fetched by a separate statement before the INSERT runs: with MAX(ID)
                // at 7, the new row gets 8.
                int NovaKlasaId = ZemiIDNaNovaKlasa();
                
                cmd.CommandText = "INSERT INTO tblKatastarSifri (ID, Sifra, Ime, Opis ) " +
                    "VALUES (@ID, @Sifra, @Ime, @Opis ) ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = NovaKlasaId;
                cmd.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Klasa.Sifra;
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Klasa.Ime;
                cmd.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = Klasa.Opis;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites Sifra, Ime and Opis of the row whose ID equals Klasa.ID. The affected-row
        /// count is ignored, so an ID with no row changes nothing and raises no error.
        /// </summary>
        public void UpdateKlasa(welvaLix.Data.CKlasiKatastar Klasa)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "UPDATE tblKatastarSifri " +
                    "SET Sifra=@Sifra, Ime=@Ime, Opis=@Opis WHERE ID=@ID ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Klasa.ID;
                cmd.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Klasa.Sifra;
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Klasa.Ime;
                cmd.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = Klasa.Opis;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by Klasa.ID alone. Returns true whenever the statement runs without an
        /// exception, including when no row had that ID.
        /// </summary>
        public bool DeleteKlasa(welvaLix.Data.CKlasiKatastar Klasa)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "DELETE from tblKatastarSifri Where ID=@ID ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Klasa.ID;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Returns every row sorted by Ime as new CKlasiKatastar objects; an empty table yields an
        /// empty list. The (int) cast requires ID to come back as an int column.
        /// </summary>
        public List<CKlasiKatastar> GetAllKlasi()
        {
            CKlasiKatastar k;
            List<CKlasiKatastar> ListaKlasi = new List<CKlasiKatastar>();

                       
            try
            {
                SqlDataReader read;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblKatastarSifri ORDER BY Ime ";

                read = cmd.ExecuteReader();
                
                while (read.Read())
                {
                    k = new CKlasiKatastar();
                    k.ID = (int)read["ID"];
                    k.Ime = read["Ime"].ToString();
                    k.Opis = read["Opis"].ToString();
                    k.Sifra = read["Sifra"].ToString();

                    ListaKlasi.Add(k);
                }
                // The reader is closed only on success; on failure the exception propagates from
                // the catch.
                read.Close();
                read.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ListaKlasi;
        }

        /// <summary>
        /// Computes the next ID as MAX(ID) plus one. MAX over an empty table is SQL NULL, which
        /// ExecuteScalar returns as DBNull; the check maps that to 0, so the first class gets ID 1.
        /// </summary>
        private int ZemiIDNaNovaKlasa()
        {
            int NovID = 0;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = Connection;
            cmd.CommandText = "SELECT MAX(ID)" + "FROM tblKatastarSifri";
            object objNajvisokID = cmd.ExecuteScalar();
            if (objNajvisokID != null && objNajvisokID.ToString() != "")
            {
                NovID = Convert.ToInt32(objNajvisokID);
            }
            else
            {
                NovID = 0;
            }
            NovID++;
            return NovID;
        }

        /// <summary>
        /// Prefix search on Sifra: appending % turns "12" into the pattern 12%, which matches "12",
        /// "120" and "12A". Any % or _ in the argument still acts as a LIKE wildcard, and a null
        /// argument becomes just %, matching every row. No ORDER BY is given, so rows come back in
        /// whatever order the database returns them.
        /// </summary>
        public List<CKlasiKatastar> GetKlasiPoDelStringID(string Sifra)
        {
            CKlasiKatastar k;
            List<CKlasiKatastar> ListaKlasi = new List<CKlasiKatastar>();

            try
            {
                SqlDataReader read;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblKatastarSifri where Sifra like @Sifra ";
                cmd.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Sifra + "%";
                read = cmd.ExecuteReader();

                while (read.Read())
                {
                    k = new CKlasiKatastar();
                    k.ID = (int)read["ID"];
                    k.Ime = read["Ime"].ToString();
                    k.Opis = read["Opis"].ToString();
                    k.Sifra = read["Sifra"].ToString();

                    ListaKlasi.Add(k);
                }

                read.Close();
                read.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ListaKlasi;
        }

        
        /// <summary>
        /// Same prefix matching as GetKlasiPoDelStringID, applied to Ime: "Po" becomes Po% and
        /// matches every name starting with Po.
        /// </summary>
        public List<CKlasiKatastar> GetKlasiPoDelIme(string Ime)
        {
            CKlasiKatastar k;
            List<CKlasiKatastar> ListaKlasi = new List<CKlasiKatastar>();

            try
            {
                SqlDataReader read;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblKatastarSifri where Ime like @Ime ";
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Ime + "%";
                
                read = cmd.ExecuteReader();

                while (read.Read())
                {
                    k = new CKlasiKatastar();
                    k.ID = (int)read["ID"];
                    k.Ime = read["Ime"].ToString();
                    k.Opis = read["Opis"].ToString();
                    k.Sifra = read["Sifra"].ToString();

                    ListaKlasi.Add(k);
                }

                read.Close();
                read.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ListaKlasi;
        }

        /// <summary>
        /// Returns a non-null object even when no row has the ID; in that case the fresh
        /// CKlasiKatastar keeps its default field values, so callers cannot detect absence by
        /// checking for null. If several rows matched, the loop would leave the last one's fields
        /// in place.
        /// </summary>
        public CKlasiKatastar GetKlasaPoID(int ID)
        {
            CKlasiKatastar k = new CKlasiKatastar();
            SqlDataReader read;

            SqlCommand cmd = new SqlCommand();
            // Uses a new connection from CreateConnection instead of the shared Connection;
            // closing the reader closes it, and the catch closes it on a failure.
            cmd.Connection = CreateConnection();
            try
            {
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis " +
                    "from tblKatastarSifri where ID like @ID ORDER BY Ime ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                read = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                while (read.Read())
                {
                    k.ID = (int)read["ID"];
                    k.Ime = read["Ime"].ToString();
                    k.Opis = read["Opis"].ToString();
                    k.Sifra = read["Sifra"].ToString();
                }
                read.Close();
                read.Dispose();
            }
            catch (Exception ex)
            {
                // The connection is closed explicitly here because a failure before or during the
                // read may leave no reader whose closing would release it.
                cmd.Connection.Close();
                throw ex;
            }

            return k;
        }
        #endregion
    }
}
