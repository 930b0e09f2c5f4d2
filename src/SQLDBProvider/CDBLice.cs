/*
 * Reads and writes persons (operators) in tblLice on the shared Connection, with every statement
 * parameterized on the key Lice. Reads go through ReadLica, which turns each row into a CLice.
 * Inserts and updates go through ExecuteLice, which binds all eight columns from one CLice.
 * DeleteLice removes the person's rows in tblGrupaLice and then in tblLice inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using welvaLix.Data;
using welvaLix.DatabaseProviders;

namespace SQLDBProvider
{
    /// <summary>
    /// Persons (operators) in tblLice, keyed by Lice. Runs on the shared Connection.
    /// </summary>
    public class CDBLice : BaseSQLDBProvider, IDBLice
    {
        private const string SelectLice = " SELECT Lice,LiceIme,Operator,SifFisk,OperMesto,Aktivna,Jazik,Password FROM tblLice ";

        public CDBLice()
            : base()
        {
            this.m_Name = "CDBLice";
            this.m_Description = "Лица за работа (tblLice)";
        }

        #region IDBLice Members

        public List<CLice> GetLica()
        {
            // Every person is returned, sorted by the key Lice.
            return ReadLica(new SqlCommand(SelectLice + " ORDER BY Lice ", Connection));
        }

        public CLice GetLice(string lice)
        {
            SqlCommand myCommand = new SqlCommand(SelectLice + " WHERE Lice=@Lice ", Connection);
            myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice;
            List<CLice> lica = ReadLica(myCommand);
            // The lookup is by key, so this is the matching person, or null when no row has that
            // Lice.
            return lica.Count > 0 ? lica[0] : null;
        }

        public bool CheckLice(string lice)
        {
            SqlCommand myCommand = new SqlCommand(" SELECT COUNT(Lice) FROM tblLice WHERE Lice=@Lice ", Connection);
            myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice;
            // COUNT always yields one integer row: for a Lice with no row it is 0, so the result
            // is false.
            return Convert.ToInt32(myCommand.ExecuteScalar()) > 0;
        }

        public void SnimiLice(CLice lice)
        {
            // The eight placeholders are filled by ExecuteLice from the CLice's properties.
            ExecuteLice(" INSERT INTO tblLice (Lice,LiceIme,Operator,SifFisk,OperMesto,Aktivna,Jazik,Password) " +
                        " VALUES (@Lice,@LiceIme,@Operator,@SifFisk,@OperMesto,@Aktivna,@Jazik,@Password) ", lice);
        }

        public void UpdateLice(CLice lice)
        {
            // Lice appears only in the WHERE clause, so an update never changes the key. A Lice
            // with no row affects 0 rows and raises no error.
            ExecuteLice(" UPDATE tblLice SET LiceIme=@LiceIme,Operator=@Operator,SifFisk=@SifFisk,OperMesto=@OperMesto," +
                        " Aktivna=@Aktivna,Jazik=@Jazik,Password=@Password WHERE Lice=@Lice ", lice);
        }

        /// <summary>
        /// Removes the person's group memberships first, in the same transaction.
        /// </summary>
        public bool DeleteLice(CLice lice)
        {
            SqlTransaction trans = Connection.BeginTransaction();
            try
            {
                // The tblGrupaLice rows go first, so no membership row is left pointing at a
                // person whose tblLice row has been deleted.
                foreach (string commandText in new string[] { " DELETE FROM tblGrupaLice WHERE Lice=@Lice ", " DELETE FROM tblLice WHERE Lice=@Lice " })
                {
                    // Each command gets trans, because SqlClient refuses to run a command on a
                    // connection with a pending local transaction unless the command carries that
                    // transaction.
                    SqlCommand myCommand = new SqlCommand(commandText, Connection, trans);
                    myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice.Lice;
                    myCommand.ExecuteNonQuery();
                }
                trans.Commit();
            }
            catch
            {
                // Undoing both deletes before rethrowing means a failed call leaves neither table
                // changed.
                trans.Rollback();
                throw;
            }
            finally
            {
                trans.Dispose();
            }
            // Any failure has already surfaced as an exception, so true is all that remains. A
            // Lice with no rows deletes nothing and still returns true.
            return true;
        }

        public void ChangePassword(string lice, string newPassword)
        {
            SqlCommand myCommand = new SqlCommand(" UPDATE tblLice SET Password=@Password WHERE Lice=@Lice ", Connection);
            // SqlClient binds parameters by name, so the order they are added in does not matter.
            myCommand.Parameters.Add("@Password", SqlDbType.NVarChar).Value = newPassword;
            myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice;
            myCommand.ExecuteNonQuery();
        }

        #endregion

        #region Private

        /// <summary>
        /// Reads the persons the command selects; the reader is closed before returning, so the
        /// shared connection is free again.
        /// </summary>
        private List<CLice> ReadLica(SqlCommand myCommand)
        {
            List<CLice> lica = new List<CLice>();
            // Through the wrapper, NULL columns read as "" for strings and 0 for integers instead
            // of throwing.
            SafeDataReader safeReader = new SafeDataReader(myCommand.ExecuteReader());
            try
            {
                while (safeReader.Read())
                {
                    CLice lice = new CLice();
                    lice.Lice = safeReader.GetString("Lice");
                    lice.LiceIme = safeReader.GetString("LiceIme");
                    lice.Operator = safeReader.GetInt32("Operator");
                    lice.SifraFiskalen = safeReader.GetInt32("SifFisk");
                    lice.OperatorskoMesto = safeReader.GetInt32("OperMesto");
                    lice.Aktivno = safeReader.GetString("Aktivna");
                    lice.Jazik = safeReader.GetString("Jazik");
                    lice.Password = safeReader.GetString("Password");
                    lica.Add(lice);
                }
            }
            finally
            {
                safeReader.Close();
                safeReader.Dispose();
            }
            return lica;
        }

        private void ExecuteLice(string commandText, CLice lice)
        {
            SqlCommand myCommand = new SqlCommand(commandText, Connection);
            // Both the INSERT and the UPDATE text use all eight names, which is what lets them
            // share this one binding routine.
            myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice.Lice;
            myCommand.Parameters.Add("@LiceIme", SqlDbType.NVarChar).Value = lice.LiceIme;
            myCommand.Parameters.Add("@Operator", SqlDbType.Int).Value = lice.Operator;
            myCommand.Parameters.Add("@SifFisk", SqlDbType.Int).Value = lice.SifraFiskalen;
            myCommand.Parameters.Add("@OperMesto", SqlDbType.Int).Value = lice.OperatorskoMesto;
            myCommand.Parameters.Add("@Aktivna", SqlDbType.NVarChar).Value = lice.Aktivno;
            myCommand.Parameters.Add("@Jazik", SqlDbType.NVarChar).Value = lice.Jazik;
            myCommand.Parameters.Add("@Password", SqlDbType.NVarChar).Value = lice.Password;
            myCommand.ExecuteNonQuery();
        }

        #endregion
    }
}
