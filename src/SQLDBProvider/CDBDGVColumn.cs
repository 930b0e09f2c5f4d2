/*
 * Looks up one value for a grid column by selecting a named column from a named table where a key
 * column equals the given text. Each identifier is passed through QuoteName before it is formatted
 * into the SQL text, and the value is bound as a parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using selvaNor.DatabaseProviders;

namespace SQLDBProvider
{
    public class CDBDGVColumn : BaseSQLDBProvider, IDBDGVColumn
    {
        public CDBDGVColumn()
        {

        }

        #region IDBDGVColumn Members

        /// <summary>
        /// ExecuteScalar returns the first column of the first matching row, or null when no row
        /// matches. Any exception yields the string "Error".
        /// </summary>
        public object GetValue(string tableName, string valueColumn, string dataColumn, string value)
        {
            object returnObj = string.Empty;
            try
            {
                string sSQL = "SELECT {0} FROM {1} WHERE {2}=@Value ";
                sSQL = string.Format(sSQL, QuoteName(dataColumn), QuoteName(tableName), QuoteName(valueColumn));

                SqlCommand command = new SqlCommand(sSQL, this.Connection);
                // A null value becomes DBNull, and "= NULL" matches no row.
                command.Parameters.Add("@Value", SqlDbType.NVarChar).Value = (object)value ?? DBNull.Value;
                returnObj = command.ExecuteScalar();
            }
            catch (Exception)
            {
                returnObj = "Error";
            }

            return returnObj;
        }

        private static string QuoteName(string name)
        {
            SqlCommandBuilder builder = new SqlCommandBuilder();
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                // Length > 1 keeps a lone "[" from counting as bracketed.
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                // For example, "dbo.[A]]B]" becomes "[dbo].[A]]B]".
                parts[i] = builder.QuoteIdentifier(part);
            }
            return string.Join(".", parts);
        }

        #endregion
    }
}
