using ZalmeDor.DatabaseProvider;

namespace selvaNor.DatabaseProviders
{
    /// <summary>
    /// Looks up the text a DGVDatabaseCell shows for its key.
    /// </summary>
    public interface IDBDGVColumn : IDBProvider
    {
        /// <summary>
        /// Returns dataColumn of the row in tableName whose valueColumn equals value, or null.
        /// </summary>
        object GetValue(string tableName, string valueColumn, string dataColumn, string value);
    }
}
