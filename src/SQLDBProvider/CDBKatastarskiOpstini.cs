/*
 * Reads and writes tblKatastarskiOpstini rows as CKatastarskaOpstina objects. Most methods run
 * their commands on the inherited shared Connection, so Initialize must have supplied an open
 * connection first. GetOpstinaPoID is the exception: it opens its own connection through
 * CreateConnection. Snimi takes the next key from ZemiIDNaNovaOpstina, which returns MAX(ID)+1,
 * before it inserts. The read methods map each row the same way. Text columns go through ToString,
 * so a database NULL comes back as an empty string, and any failure is rethrown to the caller.
 */
using welvaLix.DatabaseProviders;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using welvaLix.Data;

namespace SQLDBProvider
{
   public class CDBKatastarskiOpstini:BaseSQLDBProvider, IDBKatastarskiOpstini
    {
        #region Constructors
       public CDBKatastarskiOpstini()
            : base()
        {

        }
        #endregion


       public void Snimi(CKatastarskaOpstina Opstina)
        {
            try
            {
                SqlCommand sqlCommand2 = new SqlCommand();
                sqlCommand2.Connection = this.Connection;

                // The key is chosen before the insert and written back to the object, so the
                // caller gets it. For example, a table whose highest ID is 7 gives ID 8. The
                // object keeps this ID even if the insert below then fails.
                int ID = ZemiIDNaNovaOpstina();
                Opstina.ID = ID;
                
                sqlCommand2.CommandText = "INSERT INTO tblKatastarskiOpstini " +
                                          "(ID, Sifra, Ime, Opis ) " +
                                          "VALUES " +
                                          "(@ID, @Sifra, @Ime, @Opis ) ";

                sqlCommand2.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                // Null strings are converted to DBNull.Value, because a parameter whose Value is
                // null is not sent as SQL NULL.
                sqlCommand2.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = (object)Opstina.Sifra ?? DBNull.Value;
                sqlCommand2.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = (object)Opstina.Ime ?? DBNull.Value;
                sqlCommand2.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = (object)Opstina.Opis ?? DBNull.Value;

                sqlCommand2.ExecuteNonQuery();

            }
            catch (Exception ex_)
            {
                throw ex_;
            }
        }
       
       public void Update(CKatastarskaOpstina Opstina)
        {


            try
            {
                SqlCommand sqlCommand2 = new SqlCommand();
                sqlCommand2.Connection = this.Connection;



                sqlCommand2.CommandText = "UPDATE tblKatastarskiOpstini SET Sifra=@Sifra, Ime=@Ime, Opis=@Opis " +
                                          "WHERE ID=@ID ";

                // The row is matched by ID alone. If no row has that ID, zero rows are affected
                // and no error is raised.
                sqlCommand2.Parameters.Add("@ID", SqlDbType.Int).Value = Opstina.ID;
                sqlCommand2.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = (object)Opstina.Sifra ?? DBNull.Value;
                sqlCommand2.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = (object)Opstina.Ime ?? DBNull.Value;
                sqlCommand2.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = (object)Opstina.Opis ?? DBNull.Value;


                sqlCommand2.ExecuteNonQuery();

            }
            catch (Exception ex_)
            {
                throw ex_;
            }

        }

        /// <summary>
        /// Returns true whenever the command runs without an exception, even when no row had that
        /// ID, because the affected-row count is never checked.
        /// </summary>
        public bool Delete(CKatastarskaOpstina Opstina)
        {

            try
            {
                SqlCommand sqlCommand2 = new SqlCommand();
                sqlCommand2.Connection = this.Connection;


                sqlCommand2.CommandText = "DELETE from tblKatastarskiOpstini Where ID=@ID ";

                sqlCommand2.Parameters.Add("@ID", SqlDbType.Int).Value = Opstina.ID;
              

                sqlCommand2.ExecuteNonQuery();
            }
            catch (Exception ex_)
            {
                throw ex_;

            }
            return true;
        }

        
       
       public List<CKatastarskaOpstina> GetAllOpstini()
        {
            CKatastarskaOpstina opstina;
            List<CKatastarskaOpstina> listOpstini = new List<CKatastarskaOpstina>();
            try
            {
                SqlDataReader rdr;

                SqlCommand sqlCommand2 = new SqlCommand();
                sqlCommand2.Connection = Connection;
                sqlCommand2.CommandText = "SELECT ID, Sifra, Ime, Opis from tblKatastarskiOpstini ORDER BY Ime ";
               


                // Without MARS, an open reader blocks other commands on the same connection. The
                // reader is closed after the loop so the shared connection is free for the next
                // call.
                rdr = sqlCommand2.ExecuteReader();

                while (rdr.Read())
                {
                    opstina = new CKatastarskaOpstina();

                    // The int cast needs a non-null int ID column. The text columns use ToString,
                    // so DBNull becomes "".
                    opstina.ID = (int)rdr["ID"];
                    opstina.Ime = rdr["Ime"].ToString();
                    opstina.Opis = rdr["Opis"].ToString();
                    opstina.Sifra = rdr["Sifra"].ToString();

                    listOpstini.Add(opstina);

                }

                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex_)
            {
                throw ex_;
            }



            return listOpstini;
        }
       
       /// <summary>
       /// Returns the highest existing ID plus one. On an empty table, MAX yields DBNull, whose
       /// ToString is "", so ID stays 0 and the method returns 1. A highest ID of 12 gives 13.
       /// </summary>
       private int ZemiIDNaNovaOpstina()
       {
           int ID = 0;
           SqlCommand sqlCommand2 = new SqlCommand();
           sqlCommand2.Connection = this.Connection;

           sqlCommand2.CommandText = "SELECT MAX(ID)FROM tblKatastarskiOpstini";

           object returned = sqlCommand2.ExecuteScalar();
           if (returned != null && returned.ToString() != "")
           {
               ID = Convert.ToInt32(returned);

           }
           else
           {
               ID = 0;
           }

           ID++;

           return ID;
       }
       
       public List<CKatastarskaOpstina> GetOpstiniPoDelStringID(String Sifra)
        {


            CKatastarskaOpstina opstina;
            List<CKatastarskaOpstina> listOpstini = new List<CKatastarskaOpstina>();
            try
            {
                SqlDataReader rdr;

                SqlCommand sqlCommand2 = new SqlCommand();
                sqlCommand2.Connection = Connection;
                sqlCommand2.CommandText = "SELECT ID, Sifra, Ime, Opis from tblKatastarskiOpstini where Sifra like @Sifra ";
                // This is a prefix match: "12" becomes "12%" and finds every Sifra starting with
                // 12. An empty or null argument becomes "%", which matches every non-null Sifra.
                // Any % or _ inside the argument also acts as a wildcard.
                sqlCommand2.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Sifra + "%"; 



                rdr = sqlCommand2.ExecuteReader();

                while (rdr.Read())
                {
                    opstina = new CKatastarskaOpstina();

                    opstina.ID = (int)rdr["ID"];
                    opstina.Ime = rdr["Ime"].ToString();
                    opstina.Opis = rdr["Opis"].ToString();
                    opstina.Sifra = rdr["Sifra"].ToString();

                    listOpstini.Add(opstina);

                }

                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex_)
            {
                throw ex_;
            }



            return listOpstini;
        }
       
       public List<CKatastarskaOpstina> GetOpstiniPoDelIme(String ime)
        {


            CKatastarskaOpstina opstina;
            List<CKatastarskaOpstina> listOpstini = new List<CKatastarskaOpstina>();
            try
            {
                SqlDataReader rdr;

                SqlCommand sqlCommand2 = new SqlCommand();
                sqlCommand2.Connection = Connection;
                // The parameter is named @Sifra, but here it is compared with the Ime column as a
                // prefix, so "Ab" finds every Ime starting with "Ab".
                sqlCommand2.CommandText = "SELECT ID, Sifra, Ime, Opis from tblKatastarskiOpstini where Ime like @Sifra ";
                sqlCommand2.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = ime+"%"; 


                rdr = sqlCommand2.ExecuteReader();

                while (rdr.Read())
                {
                    opstina = new CKatastarskaOpstina();

                    opstina.ID = (int)rdr["ID"];
                    opstina.Ime = rdr["Ime"].ToString();
                    opstina.Opis = rdr["Opis"].ToString();
                    opstina.Sifra = rdr["Sifra"].ToString();

                    listOpstini.Add(opstina);

                }

                rdr.Close();
                rdr.Dispose();
            }
            catch (Exception ex_)
            {
                throw ex_;
            }



            return listOpstini;
        }
       
       public CKatastarskaOpstina GetOpstinaPoID(int ID)
       {
           CKatastarskaOpstina opstina = new CKatastarskaOpstina();
           SqlCommand sqlCommand2 = new SqlCommand();
           // Runs on its own freshly opened connection rather than the shared one.
           // CommandBehavior.CloseConnection closes that connection when the reader is closed, and
           // the catch block closes it when something fails.
           sqlCommand2.Connection = CreateConnection();
           try
           {
               SqlDataReader rdr;

               sqlCommand2.CommandText = "SELECT ID, Sifra, Ime, Opis from tblKatastarskiOpstini where ID like @ID " +
                   "ORDER BY Ime ";

               sqlCommand2.Parameters.Add("@ID", SqlDbType.Int).Value = ID;


               rdr = sqlCommand2.ExecuteReader(CommandBehavior.CloseConnection);

               // If no row matches, the method returns the blank object created above instead of
               // null. If several rows came back, each one overwrites the previous, so the last
               // row in Ime order wins.
               while (rdr.Read())
               {
                   opstina.ID = (int)rdr["ID"];
                   opstina.Ime = rdr["Ime"].ToString();
                   opstina.Opis = rdr["Opis"].ToString();
                   opstina.Sifra = rdr["Sifra"].ToString();

               }

               rdr.Close();
               rdr.Dispose();
           }
           catch (Exception ex_)
           {
               sqlCommand2.Connection.Close();
               throw ex_;
           }



           return opstina;
       
       }
    }
}
