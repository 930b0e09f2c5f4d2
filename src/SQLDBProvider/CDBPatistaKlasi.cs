/*
 * Reads and writes rows of tblPatistaKlasi as CKlasiPatista objects through parameterized
 * SqlCommand calls. The insert, update, delete and both listings run on the inherited shared
 * Connection. The lookup by ID instead takes a connection from CreateConnection and lets the
 * reader close it. SnimiKlasa asks ZemiIDNaNovaKlasa for the next ID just before inserting, so the
 * stored ID comes from the table and not from the object. Every reader maps the same four columns
 * onto a new CKlasiPatista, and ToString turns a NULL text column into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welvaLix.DatabaseProviders;
using welvaLix.Data;
using System.Data;
using System.Data.SqlClient;
using ZalmeDor.DatabaseProvider;

namespace SQLDBProvider
{
    public class CDBPatistaKlasi : BaseSQLDBProvider, IDBPatistaKlasi
    {
        
        #region IDBPatistaKlasi Members

        public CDBPatistaKlasi() : base() {}

        public void SnimiKlasa(CKlasiPatista Klasa)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;
                // The new ID is MAX(ID)+1, read just before the insert. Klasa.ID is neither read
                // nor assigned here, so the caller's object keeps whatever ID it had before the
                // save.
                int Id = this.ZemiIDNaNovaKlasa();

                cmd.CommandText = "INSERT INTO tblPatistaKlasi (ID, Sifra, Ime, Opis ) VALUES (@ID, @Sifra, @Ime, @Opis ) ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Id;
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

        public void UpdateKlasa(CKlasiPatista Klasa) 
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;                

                cmd.CommandText = "UPDATE tblPatistaKlasi SET Sifra=@Sifra, Ime=@Ime, Opis=@Opis WHERE ID=@ID ";
                // Rows are matched only on Klasa.ID. If no row has that ID, ExecuteNonQuery
                // affects nothing and no error is raised.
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
        /// Returns true whenever the DELETE runs, including when no row had that ID. A failure
        /// reaches the caller as an exception, never as false.
        /// </summary>
        public bool DeleteKlasa(CKlasiPatista Klasa)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;

                cmd.CommandText = "DELETE from tblPatistaKlasi Where ID=@ID ";                
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Klasa.ID;

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public List<CKlasiPatista> GetAllKlasi()
        {
            CKlasiPatista OKlasa;
            List<CKlasiPatista> Klasi = new List<CKlasiPatista>();
            try
            {
                SqlDataReader rdr;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;

                // Rows come back sorted by Ime. An empty table yields an empty list, not null.
                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblPatistaKlasi ORDER BY Ime ";                

                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    OKlasa = new CKlasiPatista();
                    // The cast needs an int ID column. The text columns go through ToString, so a
                    // NULL in Ime, Opis or Sifra becomes an empty string rather than null.
                    OKlasa.ID = (int)rdr["ID"];
                    OKlasa.Ime = rdr["Ime"].ToString();
                    OKlasa.Opis = rdr["Opis"].ToString();
                    OKlasa.Sifra = rdr["Sifra"].ToString();
                    Klasi.Add(OKlasa);
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Klasi;
        }

        #endregion

        #region Private

        /// <summary>
        /// Returns one more than the largest ID in tblPatistaKlasi. On an empty table MAX yields
        /// DBNull, whose ToString is empty, so the else branch starts from 0 and the first ID is 1.
        /// With a current maximum of 41 the result is 42.
        /// </summary>
        int ZemiIDNaNovaKlasa()
        {
            int ResID = 0;

            SqlCommand cmdNID = new SqlCommand();
            cmdNID.Connection = this.Connection;
            cmdNID.CommandText = "SELECT MAX(ID)FROM tblPatistaKlasi";
            object objID = cmdNID.ExecuteScalar();
            if (objID != null && objID.ToString() != "")
                ResID = Convert.ToInt32(objID);
            else ResID = 0;
            ResID++;
            return ResID;
        }
        #endregion
        
        #region IDBPatistaKlasi Members


        public List<CKlasiPatista> GetKlasiPoDelIme(string Ime)
        {

            CKlasiPatista OKlasa;
            List<CKlasiPatista> Klasi = new List<CKlasiPatista>();
            try
            {
                SqlDataReader rdr;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;

                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblPatistaKlasi where Ime like @ime ORDER BY Ime ";
                // Appending % makes this a prefix match: an Ime of "Ab" becomes the pattern "Ab%".
                // An empty Ime matches every non-NULL name, and any % or _ already in Ime also
                // acts as a wildcard.
                cmd.Parameters.Add("@ime", SqlDbType.NVarChar).Value = Ime + "%";

                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    OKlasa = new CKlasiPatista();
                    OKlasa.ID = (int)rdr["ID"];
                    OKlasa.Ime = rdr["Ime"].ToString();
                    OKlasa.Opis = rdr["Opis"].ToString();
                    OKlasa.Sifra = rdr["Sifra"].ToString();
                    Klasi.Add(OKlasa);
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Klasi;
        }

        public List<CKlasiPatista> GetKlasiPoDelSifra(string Sifra)
        {
            CKlasiPatista OKlasa;
            List<CKlasiPatista> Klasi = new List<CKlasiPatista>();
            try
            {
                SqlDataReader rdr;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;

                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblPatistaKlasi where Sifra like @Sifra ORDER BY Ime ";
                // Uses the same prefix pattern as the name search, but on Sifra. The results are
                // still sorted by Ime, not by Sifra.
                cmd.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Sifra + "%";

                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    OKlasa = new CKlasiPatista();
                    OKlasa.ID = (int)rdr["ID"];
                    OKlasa.Ime = rdr["Ime"].ToString();
                    OKlasa.Opis = rdr["Opis"].ToString();
                    OKlasa.Sifra = rdr["Sifra"].ToString();
                    Klasi.Add(OKlasa);
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Klasi;
        }

        public CKlasiPatista GetKlasiPoID(int ID)
        {
            CKlasiPatista OKlasa = new CKlasiPatista();
            SqlCommand cmd = new SqlCommand();
            // Unlike the other methods in this class, this one uses the connection from
            // CreateConnection. With CommandBehavior.CloseConnection, closing the reader also
            // closes that connection.
            cmd.Connection = this.CreateConnection();
            try
            {
                SqlDataReader rdr;

                cmd.CommandText = "SELECT ID, Sifra, Ime, Opis from tblPatistaKlasi where ID=@ID ";
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = ID;

                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // If no row matches, the loop never runs and the newly constructed object comes
                // back with its default field values. A miss is therefore not signalled by null.
                while (rdr.Read())
                {
                    OKlasa.ID = (int)rdr["ID"];
                    OKlasa.Ime = rdr["Ime"].ToString();
                    OKlasa.Opis = rdr["Opis"].ToString();
                    OKlasa.Sifra = rdr["Sifra"].ToString();
                }
                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex)
            {
                // The reader may not exist yet when the exception is thrown, so the connection is
                // closed here directly before rethrowing.
                cmd.Connection.Close();
                throw ex;
            }
            return OKlasa;
        }
        #endregion
    }
}
