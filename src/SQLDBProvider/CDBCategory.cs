/*
 * Reads, inserts and renames group nodes in tblGrupa on the inherited Connection. GetCategories
 * reads either the root level or the children of one parent, and ReadCategories turns the selected
 * rows into CCategory objects. SaveCategory and UpdateCategory both bind name and description
 * through AddTexts, so both write the texts the same way.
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
    /// The security editor's tree of groups: each row of tblGrupa is a node, ParentID its parent
    /// (NULL for the root). A node's ID is the GrupaID of tblGrupaLice and tblGrupaPermissionPath.
    /// </summary>
    public class CDBCategory : BaseSQLDBProvider, IDBCategory
    {
        public CDBCategory()
            : base()
        {
            this.m_Name = "CDBCategory";
            this.m_Description = "Групи (tblGrupa) за уредувачот на безбедност";
        }

        #region IDBCategory Members

        public List<CCategory> GetCategories(Guid parentID)
        {
            SqlCommand myCommand = new SqlCommand(" SELECT ID, Name, Description FROM tblGrupa WHERE ParentID IS NULL ORDER BY Name ", Connection);
            // Guid.Empty asks for the root level and keeps IS NULL, because ParentID=NULL matches
            // no row in SQL. Any other value rewrites the clause to match that parent, so a parent
            // with no children gives an empty list.
            if (parentID != Guid.Empty)
            {
                myCommand.CommandText = myCommand.CommandText.Replace("ParentID IS NULL", "ParentID=@ParentID");
                myCommand.Parameters.Add("@ParentID", SqlDbType.UniqueIdentifier).Value = parentID;
            }
            return ReadCategories(myCommand);
        }

        public void SaveCategory(CCategory category, Guid parentID)
        {
            SqlCommand myCommand = new SqlCommand(" INSERT INTO tblGrupa (ID, ParentID, Name, Description) " +
                                                  " VALUES (@ID, @ParentID, @Name, @Description) ", Connection);
            myCommand.Parameters.Add("@ID", SqlDbType.UniqueIdentifier).Value = category.ID;
            // An empty parent is stored as NULL, which makes the node a root that
            // GetCategories(Guid.Empty) finds again.
            myCommand.Parameters.Add("@ParentID", SqlDbType.UniqueIdentifier).Value = parentID == Guid.Empty ? (object)DBNull.Value : parentID;
            AddTexts(myCommand, category);
            myCommand.ExecuteNonQuery();
        }

        public void UpdateCategory(CCategory category)
        {
            // Only the texts change; ID and ParentID stay, so an update never moves a node. An ID
            // with no row updates nothing and raises no error.
            SqlCommand myCommand = new SqlCommand(" UPDATE tblGrupa SET Name=@Name, Description=@Description WHERE ID=@ID ", Connection);
            myCommand.Parameters.Add("@ID", SqlDbType.UniqueIdentifier).Value = category.ID;
            AddTexts(myCommand, category);
            myCommand.ExecuteNonQuery();
        }

        #endregion

        #region Internal

        /// <summary>
        /// Reads ID, Name and Description (in that order) of the rows the command selects and
        /// closes the reader.
        /// </summary>
        internal static List<CCategory> ReadCategories(SqlCommand myCommand)
        {
            List<CCategory> categories = new List<CCategory>();
            SqlDataReader reader = myCommand.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    CCategory category = new CCategory();
                    category.ID = reader.GetGuid(0);
                    category.Name = reader.GetString(1);
                    // A NULL description is read back as "", so a description saved as null
                    // returns as an empty string.
                    category.Description = reader.IsDBNull(2) ? "" : reader.GetString(2);
                    categories.Add(category);
                }
            }
            finally
            {
                reader.Close();
            }
            return categories;
        }

        private static void AddTexts(SqlCommand myCommand, CCategory category)
        {
            myCommand.Parameters.Add("@Name", SqlDbType.NVarChar).Value = category.Name;
            // A null description is sent as DBNull, because a parameter whose Value is null is not
            // sent to the server at all.
            myCommand.Parameters.Add("@Description", SqlDbType.NVarChar).Value = (object)category.Description ?? DBNull.Value;
        }

        #endregion
    }
}
