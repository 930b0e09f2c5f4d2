/*
 * Manages which persons (Lice) belong to a group, the permission paths granted to a group, and
 * whether a person holds a given path. The reads wrap the shared Connection's reader in
 * SafeDataReader, map person rows through ReadLice, and close the reader in finally, so the
 * connection is free for the next command even after a failure. The two bulk add methods insert
 * one row per item inside a single transaction, so a failed insert rolls back every row added in
 * that call. The removals delete by the exact group and item pair.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalmeDor.DatabaseProvider;
using welvaLix.DatabaseProviders;
using welvaLix.Data;
using System.Collections.Generic;

namespace SQLDBProvider
{
    public class CDBSecurityProvider : BaseSQLDBProvider, IDBSecurityProvider
    {
        public CDBSecurityProvider() : base()
        {
        }

        #region IDBSecurityProvider Members

        /// <summary>
        /// Im prava Grupa Korisnici
        /// </summary>
        /// <param name="groupID">ID na grupata</param>
        /// <returns>List<CLice>, lista na lica</returns>
        public List<CLice> GetLicaByGroup(Guid groupID)
        {
            // An empty list comes back when no row has this GrupaID.
            List<CLice> lica = new List<CLice>();

            SafeDataReader safeReader = null;
            try
            {
                string commandText = " SELECT Lice,LiceIme,Operator,SifFisk,OperMesto,Aktivna,Jazik,Password " +
                                            " FROM viewGrupaLice " +
                                            " WHERE GrupaID=@GrupaID " +
                                            " ORDER BY Lice ";

                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = Connection;
                myCommand.CommandText = commandText;
                myCommand.Parameters.Add("@GrupaID", SqlDbType.UniqueIdentifier).Value = groupID;

                // ExecuteReader runs before the wrapper exists, so a failure here leaves
                // safeReader null and the finally skips the close.
                safeReader = new SafeDataReader(myCommand.ExecuteReader());
                while (safeReader.Read())
                {
                    lica.Add(ReadLice(safeReader));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Because this runs on success and on failure, an exception never leaves an open
                // reader on the shared Connection.
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }

            return lica;
        }

        /// <summary>
        /// Прочитувa Лице(и) од SafeReader
        /// </summary>
        /// <param name="safeReader">SafeReader</param>
        /// <returns>CLice</returns>
        private CLice ReadLice(SafeDataReader safeReader)
        {
            // Columns are read by name from the current row, so every query that feeds this must
            // select Lice, LiceIme, Operator, SifFisk, OperMesto, Aktivna and Jazik. The caller
            // must already have had Read return true.
            CLice lice = new CLice();

            lice.Lice = safeReader.GetString("Lice");
            lice.LiceIme = safeReader.GetString("LiceIme");
            lice.Operator = safeReader.GetInt32("Operator");
            lice.SifraFiskalen = safeReader.GetInt32("SifFisk");
            lice.OperatorskoMesto = safeReader.GetInt32("OperMesto");
            // Aktivna is copied as text, not converted to a flag.
            lice.Aktivno = safeReader.GetString("Aktivna");
            lice.Jazik = safeReader.GetString("Jazik");

            return lice;
        }

        /// <summary>
        /// Додај лица во група
        /// </summary>
        /// <param name="lica">List<CLice></param>
        /// <param name="groupID">ID на групата</param>
        public void AddLicaInGroup(List<CLice> lica, Guid groupID)
        {
            // The transaction starts before the loop. On a connection with a pending local
            // transaction, SqlClient rejects commands not enlisted in it, which is why each
            // command is given trans.
            SqlTransaction trans = Connection.BeginTransaction();
            try
            {
                string commandText = "INSERT INTO tblGrupaLice " +
                                        " ( GrupaID, Lice ) " +
                                        " VALUES " +
                                        " ( @GrupaID, @Lice ) ";

                SqlCommand myCommand;

                // An empty list commits a transaction that did nothing. A null list throws inside
                // the try, so the transaction is rolled back.
                foreach (CLice lice in lica)
                {
                    myCommand = new SqlCommand(commandText, Connection, trans);

                    myCommand.Parameters.Add("@GrupaID", SqlDbType.UniqueIdentifier).Value = groupID;
                    myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice.Lice;

                    myCommand.ExecuteNonQuery();
                }
                trans.Commit();
            }
            catch (Exception ex)
            {
                // Rolling back before rethrowing undoes the earlier inserts of this call and
                // leaves the shared Connection with no open transaction.
                trans.Rollback();
                throw ex;
            }
            finally
            {
                // The transaction is disposed on both the commit path and the rollback path.
                trans.Dispose();
                trans = null;
            }
        }

        /// <summary>
        /// Im prava Grupa Korisnici false
        /// </summary>
        /// <param name="groupID">GrupaID</param>
        /// <returns>List<CLice>, lista na lica</returns>
        public List<CLice> GetLicaNotInGrupup(Guid groupID)
        {
            List<CLice> lica = new List<CLice>();

            SafeDataReader safeReader = null;
            try
            {
                // Under SQL NOT IN rules, a NULL Lice among the group's tblGrupaLice rows would
                // make this query return no rows at all.
                string commandText =  " SELECT Lice,LiceIme,Operator,SifFisk,OperMesto,Aktivna,Jazik,Password " +
                                            " FROM tblLice " +
                                            " WHERE Lice NOT IN " +
                                            "  ( " +
                                            "   SELECT Lice " +
                                            "   FROM tblGrupaLice " +
                                            "   WHERE GrupaID=@GrupaID " +
                                            "  ) " +
                                            " ORDER BY Lice ";

                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = Connection;
                myCommand.CommandText = commandText;
                myCommand.Parameters.Add("@GrupaID", SqlDbType.UniqueIdentifier).Value = groupID;

                safeReader = new SafeDataReader(myCommand.ExecuteReader());
                while (safeReader.Read())
                {
                    lica.Add(ReadLice(safeReader));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }

            return lica;
        }

        /// <summary>
        /// Избриши лице од група
        /// </summary>
        /// <param name="lice">Лице за бришење</param>
        /// <param name="grupaID">ID на групата</param>
        public void RemoveLiceFromGroupa(CLice lice, Guid grupaID)
        {
            // Only lice.Lice is sent. If no row matches the pair, nothing is deleted and no error
            // is raised, and a null lice throws before the query runs.
            try
            {
                string commandText =  " DELETE tblGrupaLice " +
                                            " WHERE GrupaID=@GrupaID " +
                                            " AND Lice=@Lice ";
                SqlCommand myCommand = new SqlCommand(commandText, Connection);
                myCommand.Parameters.Add("@GrupaID", SqlDbType.UniqueIdentifier).Value = grupaID;
                myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice.Lice;

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Im prava Grupa Administratori sifi gi permission strings
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public List<string> GetGroupPermissionPaths(Guid groupID)
        {
            List<string> permissionPaths = new List<string>();

            SafeDataReader safeReader = null;
            try
            {
                string commandText = " SELECT PermissionPath " +
                                            " FROM tblGrupaPermissionPath " +
                                            " WHERE " +
                                            " GrupaID=@GrupaID";

                SqlCommand myCommand = new SqlCommand(commandText, Connection);
                myCommand.Parameters.Add("@GrupaID", SqlDbType.UniqueIdentifier).Value = groupID;

                // Without ORDER BY the paths come back in no fixed order, and any duplicate rows
                // appear as stored.
                safeReader = new SafeDataReader(myCommand.ExecuteReader());

                while (safeReader.Read())
                {
                    // Ordinal 0 is the single selected column, PermissionPath.
                    permissionPaths.Add(safeReader.GetString(0));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }

            return permissionPaths;
        }

        /// <summary>
        /// Додавање на пермисион битови за дадена група
        /// </summary>
        /// <param name="permissionPaths">Listа од пермисион битови</param>
        /// <param name="groupID">ID на групата во која се додаваат</param>
        public void AddPermissionPathToGroup(List<string> permissionPaths, Guid groupID)
        {
            // Same single-transaction pattern as AddLicaInGroup: all paths are added, or none if
            // one insert fails.
            SqlTransaction trans = Connection.BeginTransaction();
            try
            {
                string commandText = " INSERT INTO tblGrupaPermissionPath " +
                                            " (GrupaID, PermissionPath) " +
                                            " VALUES " +
                                            " (@GrupaID, @PermissionPath) ";

                SqlCommand myCommand;

                foreach (string permissionPath in permissionPaths)
                {
                    myCommand = new SqlCommand(commandText, Connection, trans);

                    myCommand.Parameters.Add("@GrupaID", SqlDbType.UniqueIdentifier).Value = groupID;
                    myCommand.Parameters.Add("@PermissionPath", SqlDbType.NVarChar).Value = permissionPath;

                    myCommand.ExecuteNonQuery();
                }
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                trans.Dispose();
                trans = null;
            }
        }

        /// <summary>
        /// Избриши пермисион од група
        /// </summary>
        /// <param name="permissionPath">Пермисион битот за бришење</param>
        /// <param name="grupaID">ID на групата</param>
        public void RemovePermissionPathFromGroupa(string permissionPath, Guid grupaID)
        {
            try
            {
                // The path must match exactly, not by prefix. Every row with this group and path
                // pair is removed.
                string commandText = " DELETE tblGrupaPermissionPath" +
                                            " WHERE GrupaID=@GrupaID " +
                                            " AND PermissionPath=@PermissionPath";

                SqlCommand myCommand = new SqlCommand(commandText, Connection);
                myCommand.Parameters.Add("@GrupaID", SqlDbType.UniqueIdentifier).Value = grupaID;
                myCommand.Parameters.Add("@PermissionPath", SqlDbType.NVarChar).Value = permissionPath;

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        ///<summary>
        ///Проверка за пермисиони за лице за даден пермисион бит
        /// </summary>
        /// <param name="lice">Лице за кое се барaат пермисиони</param>
        /// <param name="permissionPath">Пермисион битот што се проверува</param>
        /// <returns>bool - да(true) не (false) </returns>
        public bool CheckRequestPermission(string lice, string permissionPath)
        {
            // No count leaves the answer as false; an exception reaches the caller.
            bool retVal = false;

            try
            {
                // COUNT returns one row even when nothing matches, with the value 0. Two matching
                // rows give 2, and any count above 0 gives true.
                string commandText = " SELECT Count(Lice) " +
                                            " FROM viewLicePermissionPath " +
                                            " WHERE Lice=@Lice " +
                                            " AND PermissionPath=@PermissionPath ";

                SqlCommand myCommand = new SqlCommand(commandText, Connection);
                myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice;
                myCommand.Parameters.Add("@PermissionPath", SqlDbType.NVarChar).Value = permissionPath;

                object returnObject = myCommand.ExecuteScalar();
                if (returnObject != null && !(returnObject is System.DBNull))
                {
                    // The scalar goes through ToString and int.Parse, so a count of 0 ends as
                    // false.
                    int count = int.Parse(returnObject.ToString());
                    if (count > 0)
                    {
                        retVal = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retVal;
        }
        #endregion
    }
}
