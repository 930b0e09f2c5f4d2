/*
 * Stores and reads rows of tblNivoUrbPlanirawe (ID, Sifra, Ime, Opis), mapping each row to a
 * CNivoUrbPlanirawe. An insert first asks ZemiIDNaNovoNivo for the highest ID plus one, and both
 * statements run on the shared Connection. The list queries build a new object per row, and the
 * prefix searches append "%" for LIKE. GetNivoPoID alone opens its own connection. The public
 * methods pass any exception they catch back to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using welvaLix.DatabaseProviders;
using welvaLix.Data;
using System.Collections.Generic;

namespace SQLDBProvider
{
    public class CDBNivoPlanirawe : BaseSQLDBProvider, IDBNivoPlanirawe
    {
        public CDBNivoPlanirawe() : base() {}

        /// <summary>
        /// The caller's Nivo.ID is not used. The row gets a computed ID, which is not written back
        /// to Nivo.
        /// </summary>
        public void Snimi(welvaLix.Data.CNivoUrbPlanirawe Nivo)
        {
            try
            {
                SqlCommand myCommand;
                myCommand = new SqlCommand();
                myCommand.Connection = this.Connection;
                // With IDs 3 and 7 stored, newID is 8. On an empty table it is 1.
                int newID = ZemiIDNaNovoNivo();

                myCommand.CommandText = "INSERT INTO " +
                   "tblNivoUrbPlanirawe (ID, Sifra, Ime, Opis ) " +
                   "VALUES (@ID, @Sifra, @Ime, @Opis ) ";

                myCommand.Parameters.Add("@ID", SqlDbType.Int).Value = newID;
                myCommand.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Nivo.Sifra;
                myCommand.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Nivo.Ime;
                myCommand.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = Nivo.Opis;

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites Sifra, Ime and Opis of the row whose ID is Nivo.ID. If no row has that ID,
        /// nothing changes and no error is raised.
        /// </summary>
        public void Update(welvaLix.Data.CNivoUrbPlanirawe Nivo)
        {
            try
            {
                SqlCommand myCommand;
                myCommand = new SqlCommand();
                myCommand.Connection = this.Connection;

                myCommand.CommandText = "UPDATE tblNivoUrbPlanirawe SET " +
                    "Sifra=@Sifra, Ime=@Ime, Opis=@Opis " +
                    "WHERE ID=@ID ";


                myCommand.Parameters.Add("@ID", SqlDbType.Int).Value = Nivo.ID;
                myCommand.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = Nivo.Sifra;
                myCommand.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Nivo.Ime;
                myCommand.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = Nivo.Opis;
                
                myCommand.ExecuteNonQuery(); 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The result is true whenever no exception occurs, even if no row had that ID. Failures
        /// surface as exceptions, never as false.
        /// </summary>
        public bool Delete(welvaLix.Data.CNivoUrbPlanirawe Nivo)
        {
            try
            {
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = this.Connection;
                myCommand.CommandText = "DELETE from tblNivoUrbPlanirawe Where ID=@ID ";
                myCommand.Parameters.Add("@ID", SqlDbType.Int).Value = Nivo.ID;
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Returns the rows ordered by Ime, or an empty list for an empty table.
        /// </summary>
        public List<CNivoUrbPlanirawe> GetAllNivoa()
        {
            CNivoUrbPlanirawe nivo;
            List<CNivoUrbPlanirawe> lstNivoa = new List<CNivoUrbPlanirawe>();
            
            try
            {
                SqlDataReader myReader;
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = this.Connection;
                myCommand.CommandText = "SELECT ID, Sifra, Ime, Opis " +
                                        "from tblNivoUrbPlanirawe " +
                                        "ORDER BY Ime ";

                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    nivo = new CNivoUrbPlanirawe();
                    // The unboxing cast requires an int column, and a NULL ID would make it throw.
                    nivo.ID = (Int32)myReader["ID"];
                    // ToString on DBNull gives "", so NULL text columns come back as empty
                    // strings.
                    nivo.Ime = myReader["Ime"].ToString();
                    nivo.Opis = myReader["Opis"].ToString();
                    nivo.Sifra = myReader["Sifra"].ToString();
                    lstNivoa.Add(nivo);
                }

                // The reader has to be closed before the shared Connection can run another
                // command, unless multiple active result sets are enabled.
                myReader.Close();
                myReader.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            return lstNivoa;
        }


        /// <summary>
        /// On an empty table MAX(ID) returns one row holding NULL. ExecuteScalar gives that as
        /// DBNull, whose ToString is "", so the else branch sets 0 and the method returns 1.
        /// </summary>
        private Int32 ZemiIDNaNovoNivo()
        {
            Int32 retVal = 0;
            SqlCommand myCommand = new SqlCommand();

            myCommand.Connection = this.Connection;
            // The strings join as "MAX(ID)FROM" with no space, which T-SQL still parses because
            // ")" ends the token.
            myCommand.CommandText = "SELECT MAX(ID)" +
                                    "FROM tblNivoUrbPlanirawe";

            object objReturn = myCommand.ExecuteScalar();
            if (objReturn != null && objReturn.ToString()!= "")
            {
                retVal = Convert.ToInt32(objReturn);
            }
            else 
            {
                retVal = 0;
            }
            retVal++;
            return retVal;
        }


        #region IDBNivoPlanirawe Members

        /// <summary>
        /// Sifra "12" is sent as "12%" and matches "12", "123" or "12A". An empty or null Sifra
        /// becomes "%", which matches every non-NULL Sifra. Any % or _ in the input keeps its LIKE
        /// meaning. No ORDER BY is given, so the row order is not fixed.
        /// </summary>
        public List<CNivoUrbPlanirawe> GetNivoaPoDelStringID(string Sifra)
        {
            CNivoUrbPlanirawe nivo;
            List<CNivoUrbPlanirawe> lstNivoa = new List<CNivoUrbPlanirawe>();

            try
            {
                SqlDataReader myReader;
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = this.Connection;
                myCommand.CommandText = "SELECT ID, Sifra, Ime, Opis " +
                                        "from tblNivoUrbPlanirawe " + 
                                        "where Sifra like @Sifra ";
                myCommand.Parameters.Add("@Sifra",SqlDbType.NVarChar).Value = Sifra + "%";
                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    nivo = new CNivoUrbPlanirawe();
                    nivo.ID = (Int32)myReader["ID"];
                    nivo.Ime = myReader["Ime"].ToString();
                    nivo.Opis = myReader["Opis"].ToString();
                    nivo.Sifra = myReader["Sifra"].ToString();
                    lstNivoa.Add(nivo);
                }

                myReader.Close();
                myReader.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstNivoa;
        }

        /// <summary>
        /// Same prefix rule as the Sifra search, applied to Ime: "Sk" becomes "Sk%".
        /// </summary>
        public List<CNivoUrbPlanirawe> GetNivoaPoDelIme(string Ime)
        {
            CNivoUrbPlanirawe nivo;
            List<CNivoUrbPlanirawe> lstNivoa = new List<CNivoUrbPlanirawe>();

            try
            {
                SqlDataReader myReader;
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = this.Connection;
                myCommand.CommandText = "SELECT ID, Sifra, Ime, Opis " +
                                        "from tblNivoUrbPlanirawe " +
                                        "where Ime like @Ime ";
                myCommand.Parameters.Add("@Ime", SqlDbType.NVarChar).Value = Ime + "%";

                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    nivo = new CNivoUrbPlanirawe();
                    nivo.ID = (Int32)myReader["ID"];
                    nivo.Ime = myReader["Ime"].ToString();
                    nivo.Opis = myReader["Opis"].ToString();
                    nivo.Sifra = myReader["Sifra"].ToString();
                    lstNivoa.Add(nivo);
                }

                myReader.Close();
                myReader.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lstNivoa;
        }

        /// <summary>
        /// When no row matches, this returns a new object with default field values rather than
        /// null. If several rows came back, the last one read would fill the object.
        /// </summary>
        public CNivoUrbPlanirawe GetNivoPoID(Int32 ID)
        {
            CNivoUrbPlanirawe nivo = new CNivoUrbPlanirawe();

            SqlCommand myCommand = new SqlCommand();
            // Unlike the other methods this uses a new connection from CreateConnection rather
            // than the shared Connection; the reader closes it, or the catch on a failure.
            myCommand.Connection = this.CreateConnection();
            try
            {
                SqlDataReader myReader;
                myCommand.CommandText = "SELECT ID, Sifra, Ime, Opis " +
                                        "from tblNivoUrbPlanirawe " +
                                        "where ID like @ID " +
                                        "ORDER BY Ime ";

                myCommand.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                // CloseConnection makes closing the reader also close the connection created for
                // this call.
                myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

                while (myReader.Read())
                {
                    nivo.ID = (Int32)myReader["ID"];
                    nivo.Ime = myReader["Ime"].ToString();
                    nivo.Opis = myReader["Opis"].ToString();
                    nivo.Sifra = myReader["Sifra"].ToString();
                }

                myReader.Close();
                myReader.Dispose();
            }
            catch (Exception ex)
            {
                myCommand.Connection.Close();
                throw ex;
            }
            return nivo;
        }

        #endregion
    }
}
