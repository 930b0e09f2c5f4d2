/*
 * Reads and writes named configuration entries in SQL Server, mapping each row to a CConfigObject.
 * GetConfig and GetAllConfigObjects read the viewKonfiguracija view, where a row carries both a
 * default and a current value. SaveConfig upserts only the current value into tblKonfiguracija,
 * while SaveDefaultConfig upserts a full definition into tblDefaultKonfiguracija. Every method
 * except GetConfig runs on the inherited Connection, which must already be open, and each closes
 * its reader before the next command uses that connection. The Tip column holds a
 * ConfigObjectEnumeration member name, written with ToString and read back with Enum.Parse.
 */
using System;
using System.Collections.Generic;
using welvaLix.DatabaseProviders;
using welvaLix.Data;
using System.Data;
using System.Data.SqlClient;

namespace SQLDBProvider
{
    public class CDBConfigProvider : BaseSQLDBProvider, IDBConfigProvider
    {
        public CDBConfigProvider()
        {
        }

        /// <summary>
        /// Returns the first row whose ImeID matches, or null when none does. The lookup key is
        /// bound untrimmed, unlike the save methods, which trim it. If Tip is not a member name, or
        /// Dolzina or Ogranicuvanje is NULL, a conversion throws and the exception propagates after
        /// the reader is closed.
        /// </summary>
        public IConfigObject GetConfig(string ImeID)
        {
            string sqlQuery = "SELECT ImeID,Opis,Tip,Dolzina,DefaultVrednost,Vrednost,Ogranicuvanje FROM viewKonfiguracija WHERE viewKonfiguracija.ImeID=@ImeID ";

            // This method opens its own connection rather than using the shared Connection;
            // closing the reader closes it.
            SqlConnection connection = new SqlConnection(ConnectionString);
            connection.Open();


            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);
            sqlCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = ImeID;
           
            IConfigObject configObject = null;
           
            // CloseConnection ties the private connection's lifetime to this reader, so the
            // reader.Close calls below are what release it.
            SqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection);
           
            try
            {
                if (reader.HasRows)
                {
                    // Only the first matching row is mapped; any further rows are discarded when
                    // the reader closes.
                    reader.Read();
                    configObject = new CConfigObject();

                    configObject.ImeID = reader["ImeID"].ToString().Trim();
                    configObject.DefaultVrednost = reader["DefaultVrednost"].ToString().Trim();
                    string tipStrig = reader["Tip"].ToString().Trim();
                    // Enum.Parse without the ignoreCase flag is case-sensitive, so Tip must
                    // exactly match a member name, such as the text SaveDefaultConfig stores via
                    // Type.ToString().
                    configObject.Type = (ConfigObjectEnumeration)System.Enum.Parse(typeof(ConfigObjectEnumeration),tipStrig);
                    // Convert.ToInt32 throws on DBNull, so a NULL Dolzina or Ogranicuvanje makes
                    // the whole lookup fail.
                    configObject.Dolzina = Convert.ToInt32(reader["Dolzina"]);
                    configObject.Opis = reader["Opis"].ToString().Trim();
                    configObject.Ogranicuvanje = Convert.ToInt32(reader["Ogranicuvanje"]);
                    // Ordinal 5 is Vrednost in the SELECT list (ImeID 0, Opis 1, Tip 2, Dolzina 3,
                    // DefaultVrednost 4, Vrednost 5), so reordering the columns changes which
                    // field this tests. For example, DefaultVrednost "10" with Vrednost NULL
                    // yields Vrednost "10".
                    if (reader.IsDBNull(5))
                    {
                        configObject.Vrednost = configObject.DefaultVrednost;
                    }
                    else
                    { 
                        configObject.Vrednost = reader["Vrednost"].ToString().Trim();
                    }
                    
                    
                }

                // Runs whether or not a row was found, so the private connection is released on
                // both paths.
                if (!reader.IsClosed)
                {
                    reader.Close();
                }

            }
            catch (Exception ex)
            {
               // Closing the reader here also closes the private connection before the exception
               // leaves the method.
               reader.Close();
               throw ex;
            }

            return configObject;
        }

        /// <summary>
        /// Reads one definition directly from tblDefaultKonfiguracija on the shared Connection,
        /// with a SERIALIZABLE table hint on the read. The table's Vrednost goes into Vrednost and
        /// DefaultVrednost is left unset. Returns null when no row matches, and an unknown Tip or
        /// NULL integer column throws as in GetConfig.
        /// </summary>
        private IConfigObject GetDefaultConfig(string ImeID)
        {
            string sqlQuery = "SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Vrednost, tblDefaultKonfiguracija.Tip, tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Ogranicuvanje " +
                " FROM tblDefaultKonfiguracija  WITH ( SERIALIZABLE )" +
                " WHERE ImeID= @ImeID ";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, Connection);
            sqlCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = ImeID;

            IConfigObject configObject = null;

            SqlDataReader reader = sqlCommand.ExecuteReader();

            try
            {
                if (reader.HasRows)
                {
                    reader.Read();
                    configObject = new CConfigObject();

                    configObject.ImeID = reader["ImeID"].ToString().Trim();
                    configObject.Vrednost = reader["Vrednost"].ToString().Trim();
                    string tipStrig = reader["Tip"].ToString().Trim();
                    configObject.Type = (ConfigObjectEnumeration)System.Enum.Parse(typeof(ConfigObjectEnumeration), tipStrig);
                    configObject.Dolzina = Convert.ToInt32(reader["Dolzina"]);
                    configObject.Opis = reader["Opis"].ToString().Trim();
                    configObject.Ogranicuvanje = Convert.ToInt32(reader["Ogranicuvanje"]);
                }

                if (!reader.IsClosed)
                {
                    reader.Close();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return configObject;
        }

        /// <summary>
        /// Upserts only the current value. An existing tblKonfiguracija row for ImeID gets its
        /// Vrednost replaced; otherwise a new (ImeID, Vrednost) row is inserted. Definition fields
        /// such as Tip, Opis and Dolzina are not written here. Returns true whenever no exception
        /// escapes.
        /// </summary>
        public bool SaveConfig(IConfigObject configObject)
        {
            string sqlQuery = "SELECT * FROM tblKonfiguracija WHERE ImeID = @ImeID";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, Connection);
            // ImeID is trimmed for the lookup and for the write alike, so " A " and "A" address
            // the same row. A null ImeID or Vrednost throws at Trim.
            sqlCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();

            SqlDataReader reader = sqlCommand.ExecuteReader();

            SqlCommand command;
            if (reader.HasRows)
            {
                // The existence reader is closed before the update runs, because the shared
                // Connection can carry only one open reader unless MARS is enabled.
                reader.Close();
                string updateStatement = "UPDATE tblKonfiguracija SET Vrednost=@Vrednost WHERE ImeID = @ImeID ";


                SqlCommand updateCommand = new SqlCommand(updateStatement, Connection);
                updateCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
                updateCommand.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
                updateCommand.ExecuteNonQuery();

                command = updateCommand;

            }
            else
            {
                // Same reason as the update branch: the reader must be closed before the insert
                // command can use the shared Connection.
                reader.Close();
                string insertStatement = "INSERT INTO tblKonfiguracija ( ImeID, Vrednost ) VALUES ( @ImeID, @Vrednost ) ";

                SqlCommand insertCommand = new SqlCommand(insertStatement, Connection);
                insertCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
                insertCommand.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
                insertCommand.ExecuteNonQuery();

                command = insertCommand;
            }

            SqlTransaction trans = Connection.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                command.Transaction = trans;
                trans.Commit();

            }
            catch (Exception e)
            {
                if (trans != null)
                    trans.Rollback();
                throw e;
            }
            finally
            {
                // The finally disposes the transaction after either Commit or Rollback and clears
                // the local reference.
                if (trans != null)
                    trans.Dispose();
                trans = null;
            }

            return true;
        }

        /// <summary>
        /// Upserts a full definition into tblDefaultKonfiguracija: the name of the Type member goes
        /// into Tip, Dolzina and Ogranicuvanje go into integer columns, and Opis is trimmed. The
        /// update or insert is only built inside the branches and then runs once, inside the
        /// serializable transaction below.
        /// </summary>
        public bool SaveDefaultConfig(IConfigObject configObject)
        {
            string sqlQuery = "SELECT * FROM tblDefaultKonfiguracija WHERE ImeID = @ImeID";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, Connection);
            sqlCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();

            SqlDataReader reader = sqlCommand.ExecuteReader();

            SqlCommand command;

            if (reader.HasRows)
            {
                reader.Close();
                string updateStatement = "UPDATE tblDefaultKonfiguracija SET Vrednost=@Vrednost, Tip = @Tip, Dolzina = @Dolzina, Opis = @Opis, Ogranicuvanje = @Ogranicuvanje WHERE ImeID = @ImeID ";


                SqlCommand updateCommand = new SqlCommand(updateStatement, Connection);
                updateCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
                // The object's DefaultVrednost, not its Vrednost, is stored in the table's
                // Vrednost column, which GetDefaultConfig later reads back into Vrednost.
                updateCommand.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.DefaultVrednost.Trim();
                // Type.ToString() produces the member name, which is the form Enum.Parse expects
                // when the row is read back.
                updateCommand.Parameters.Add("@Tip", SqlDbType.NVarChar).Value = configObject.Type.ToString().Trim();
                updateCommand.Parameters.Add("@Dolzina", SqlDbType.Int).Value = configObject.Dolzina;
                updateCommand.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = configObject.Opis.Trim();
                updateCommand.Parameters.Add("@Ogranicuvanje", SqlDbType.Int).Value = configObject.Ogranicuvanje;

                command = updateCommand;
            }
            else
            {
                reader.Close();
                string insertStatement = "INSERT INTO tblDefaultKonfiguracija ( ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje ) VALUES ( @ImeID, @Vrednost, @Tip, @Dolzina, @Opis, @Ogranicuvanje ) ";

                SqlCommand insertCommand = new SqlCommand(insertStatement, Connection);
                insertCommand.Parameters.Add("@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
                insertCommand.Parameters.Add("@Vrednost", SqlDbType.NVarChar).Value = configObject.DefaultVrednost.Trim();
                insertCommand.Parameters.Add("@Tip", SqlDbType.NVarChar).Value = configObject.Type.ToString().Trim();
                insertCommand.Parameters.Add("@Dolzina", SqlDbType.Int).Value = configObject.Dolzina;
                insertCommand.Parameters.Add("@Opis", SqlDbType.NVarChar).Value = configObject.Opis.Trim();
                insertCommand.Parameters.Add("@Ogranicuvanje", SqlDbType.Int).Value = configObject.Ogranicuvanje;

                command = insertCommand;

            }

            SqlTransaction trans = Connection.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                // The command is given the transaction before it runs, as ADO.NET requires on a
                // connection with a pending transaction; a failure rolls back and rethrows.
                command.Transaction = trans;
                command.ExecuteNonQuery();
                trans.Commit();

            }
            catch (Exception e)
            {
                if (trans != null)
                    trans.Rollback();
                throw e;
            }
            finally
            {
                if (trans != null)
                    trans.Dispose();
                trans = null;
            }

            // Reached only after Commit succeeds; any failure has already been rolled back and
            // rethrown.
            return true;
        }


        /// <summary>
        /// Maps every view row with the same rules as GetConfig, including the fallback to
        /// DefaultVrednost when the ordinal-5 Vrednost is NULL. An empty view gives an empty list.
        /// A single bad Tip or NULL integer aborts the whole call, and no partial list is returned.
        /// </summary>
        public List<IConfigObject> GetAllConfigObjects()
        {

            List<IConfigObject> configObjects = new List<IConfigObject>();

            string sqlQuery = "SELECT ImeID,Opis,Tip,Dolzina,DefaultVrednost,Vrednost,Ogranicuvanje FROM viewKonfiguracija ";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, Connection);

            SqlDataReader reader = sqlCommand.ExecuteReader();

            try
            {
                while (reader.Read())
                {
                    IConfigObject configObject = new CConfigObject();

                    configObject.ImeID = reader["ImeID"].ToString().Trim();
                    configObject.DefaultVrednost = reader["DefaultVrednost"].ToString().Trim();
                    string tipStrig = reader["Tip"].ToString().Trim();
                    configObject.Type = (ConfigObjectEnumeration)System.Enum.Parse(typeof(ConfigObjectEnumeration), tipStrig);
                    configObject.Dolzina = Convert.ToInt32(reader["Dolzina"]);
                    configObject.Opis = reader["Opis"].ToString().Trim();
                    configObject.Ogranicuvanje = Convert.ToInt32(reader["Ogranicuvanje"]);
                    if (reader.IsDBNull(5)) 
                    {
                        configObject.Vrednost = configObject.DefaultVrednost;
                    }
                    else
                    { 
                        configObject.Vrednost = reader["Vrednost"].ToString().Trim();
                    }

                    configObjects.Add(configObject);
                }


            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally 
            {
                // The finally closes the reader on success and on failure alike, which leaves the
                // shared Connection free for the next command.
                if (reader != null)
                { 
                    reader.Close();
                }
                reader = null;
            }

            return configObjects;
        }
    }
}
