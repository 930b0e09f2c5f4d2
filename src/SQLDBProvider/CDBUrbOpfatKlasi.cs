/*
 * Keeps class records in tblUrbOpfatSifri (ID, Sifra, Ime, Opis) mapped to CKlasiOpfat, with the
 * same structure as CDBKatastarskiKlasi but a different table and item type. New rows are numbered
 * by ZemiIDNaNovaKlasa as the current maximum ID plus one, and updates and deletes target the
 * object's ID. The searches match a prefix of Sifra or Ime. All methods except GetKlasaPoID share
 * the inherited Connection, which must be open; GetKlasaPoID obtains and closes its own
 * connection.
 */
using System;
using System.Collections.Generic;
using welvaLix.DatabaseProviders;
using welvaLix.Data;
using System.Data;
using System.Data.SqlClient;

namespace SQLDBProvider
{
    public class CDBUrbOpfatKlasi : BaseSQLDBProvider, IDBUrbOpfatKlasi
    {
        public CDBUrbOpfatKlasi() : base()
        {
        }

        #region IDBUrbOpfatKlasi Members

        /// <summary>
        /// Inserts under an ID computed here, not under Klasa.ID, and the new ID is not written
        /// back to Klasa.
        /// </summary>
        public void SnimiKlasa(welvaLix.Data.CKlasiOpfat Klasa)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;

                // MAX(ID) is read in its own statement just before the INSERT: if the highest ID
                // is 41, the row is stored as 42.
                int NovaKlasaId = ZemiIDNaNovaKlasa();
                
                cmd.CommandText = "INSERT INTO tblUrbOpfatSifri (ID, Sifra, Ime, Opis ) " +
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
        /// Replaces Sifra, Ime and Opis for the row matching Klasa.ID. When no row matches,
        /// ExecuteNonQuery affects zero rows and the method returns normally.
        /// </summary>
        public void UpdateKlasa(welvaLix.Data.CKlasiOpfat Klasa)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "UPDATE tblUrbOpfatSifri " +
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
        /// Deletes only by Klasa.ID and reports true whenever no exception is thrown, whether or
        /// not a row was removed.
        /// </summary>
        public bool DeleteKlasa(welvaLix.Data.CKlasiOpfat Klasa)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "DELETE from tblUrbOpfatSifri Where ID=@ID ";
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
        /// Builds a new CKlasiOpfat for each row, in Ime order; an empty table returns an empty
        /// list. ID is cast directly to int, so the column must be an int.
        /// </summary>
        public List<CKlasiOpfat> GetAllKlasi()
        {
            CKlasiOpfat k;
            List<CKlasiOpfat> ListaKlasi = new List<CKlasiOpfat>();

            try
            {
                SqlDataReader read;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblUrbOpfatSifri ORDER BY Ime ";

                read = cmd.ExecuteReader();
                
                while (read.Read())
                {
                    k = new CKlasiOpfat();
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
        /// Next ID is MAX(ID) plus one. An empty table makes MAX return NULL, seen as DBNull by
        /// ExecuteScalar; the check turns that into 0, giving 1 for the first row.
        /// </summary>
        private int ZemiIDNaNovaKlasa()
        {
            int NovID = 0;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = Connection;
            cmd.CommandText = "SELECT MAX(ID)" + "FROM tblUrbOpfatSifri";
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
        /// Prefix search on Sifra: the argument "A1" becomes A1% and matches "A1" and "A10".
        /// Wildcard characters in the argument keep their LIKE meaning, and a null argument becomes
        /// %, which returns all rows. Without an ORDER BY, the row order is left to the database.
        /// </summary>
        public List<CKlasiOpfat> GetKlasiPoDelStringID(string Sifra)
        {
            CKlasiOpfat k;
            List<CKlasiOpfat> ListaKlasi = new List<CKlasiOpfat>();

            try
            {
                SqlDataReader read;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblUrbOpfatSifri where Sifra like @Sifra ";
                cmd.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Sifra + "%";
                read = cmd.ExecuteReader();

                while (read.Read())
                {
                    k = new CKlasiOpfat();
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
        /// Prefix search on Ime using the same % suffix as GetKlasiPoDelStringID; an empty argument
        /// yields % and returns every row.
        /// </summary>
        public List<CKlasiOpfat> GetKlasiPoDelIme(string Ime)
        {
            CKlasiOpfat k;
            List<CKlasiOpfat> ListaKlasi = new List<CKlasiOpfat>();

            try
            {
                SqlDataReader read;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connection;
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblUrbOpfatSifri where Ime like @Ime ";
                cmd.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Ime + "%";
                
                read = cmd.ExecuteReader();

                while (read.Read())
                {
                    k = new CKlasiOpfat();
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
        /// Hands back a new CKlasiOpfat even when the ID matches nothing, with its fields left at
        /// their defaults, so a missing row cannot be told apart by a null result. With several
        /// matches, the last row read wins.
        /// </summary>
        public CKlasiOpfat GetKlasaPoID(int ID)
        {
            CKlasiOpfat k = new CKlasiOpfat();
            SqlDataReader read;

            SqlCommand cmd = new SqlCommand();
            // Opens a separate connection through CreateConnection; closing the reader
            // closes it, and the catch closes it on a failure.
            cmd.Connection = CreateConnection();
            try
            {
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis " +
                    "from tblUrbOpfatSifri where ID like @ID ORDER BY Ime ";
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
                // Closing the connection here covers failures before a reader exists, when there
                // is no reader to close it.
                cmd.Connection.Close();
                throw ex;
            }

            return k;
        }
        #endregion
    }
}
