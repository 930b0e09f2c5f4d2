/*
 * Works at group level on tblGrupa over the shared Connection. One query lists the groups a person
 * belongs to, using the link table tblGrupaLice. DeleteGroup removes a group together with its
 * membership rows and permission-path rows in one transaction.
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
    /// Group-level work on tblGrupa: the groups a person belongs to, and removing a group with its
    /// members and permission paths.
    /// </summary>
    public class CDBSecuriyGroup : BaseSQLDBProvider, IDBSecuriyGroup
    {
        public CDBSecuriyGroup()
            : base()
        {
            this.m_Name = "CDBSecuriyGroup";
            this.m_Description = "Безбедносни групи (tblGrupa)";
        }

        #region IDBSecuriyGroup Members

        public List<CCategory> GetGroupsOfLice(string lice)
        {
            // Only groups that have a tblGrupaLice row for the person match. A person in no group
            // yields no rows.
            SqlCommand myCommand = new SqlCommand(" SELECT g.ID, g.Name, g.Description " +
                                                  " FROM tblGrupa g INNER JOIN tblGrupaLice gl ON gl.GrupaID = g.ID " +
                                                  " WHERE gl.Lice=@Lice ORDER BY g.Name ", Connection);
            myCommand.Parameters.Add("@Lice", SqlDbType.NVarChar).Value = lice;
            // Rows are turned into CCategory objects by the same reader CDBCategory uses, so the
            // three selected columns must keep these names.
            return CDBCategory.ReadCategories(myCommand);
        }

        /// <summary>
        /// Members and permission paths go first, all in one transaction.
        /// </summary>
        public void DeleteGroup(Guid groupID)
        {
            SqlTransaction trans = Connection.BeginTransaction();
            try
            {
                // The statements run in array order: first the rows in the two tables that
                // reference the group, then the group row itself.
                foreach (string commandText in new string[] { " DELETE FROM tblGrupaLice WHERE GrupaID=@GrupaID ",
                                                              " DELETE FROM tblGrupaPermissionPath WHERE GrupaID=@GrupaID ",
                                                              " DELETE FROM tblGrupa WHERE ID=@GrupaID " })
                {
                    // Each command carries trans, which SqlClient requires while the connection
                    // has a pending local transaction.
                    SqlCommand myCommand = new SqlCommand(commandText, Connection, trans);
                    myCommand.Parameters.Add("@GrupaID", SqlDbType.UniqueIdentifier).Value = groupID;
                    myCommand.ExecuteNonQuery();
                }
                trans.Commit();
            }
            catch
            {
                // All three deletes are undone before the error is rethrown to the caller.
                trans.Rollback();
                throw;
            }
            finally
            {
                trans.Dispose();
            }
        }

        #endregion
    }
}
