/*
 * Keeps one shared SqlConnection and a configuration collection for SQL Server providers to build
 * on. Initialize stores the configuration and takes its "Connection" entry as the shared
 * connection, which subclasses use for most commands. CreateConnection instead opens a separate
 * connection from the "ConnectionString" entry.
 */
using System;
using ZalmeDor.DatabaseProvider;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZalmeDor;

namespace SQLDBProvider
{
    [Serializable]
    public class BaseSQLDBProvider: AbstractDBProvider
    {
        /// <summary>
        /// Shared connection, null until Initialize or the Connection setter assigns it.
        /// </summary>
        protected SqlConnection m_Connection = null;
        protected ConfigCollection m_Config = new ConfigCollection();

        #region Constructors
        public BaseSQLDBProvider()
            : base()
        {
            this.m_Name = "BaseSQLDBProvider";
            this.m_Description = "Base class for all SQLDBproviders";
        }
        #endregion

        #region IDBProvider Members

        public override void Initialize(ConfigCollection config)
        {
            this.m_Config = config;
            // The as-cast leaves the field null when the "Connection" entry is missing or is not a
            // SqlConnection.
            this.m_Connection = config["Connection"] as SqlConnection;
            this.m_IsInitialized = true;
        }

        #endregion

        #region Smart Properties

        public virtual SqlConnection Connection
        {
            get { return m_Connection; }
            set { m_Connection = value; }
        }

        protected virtual String ConnectionString
        {
            // The direct cast throws InvalidCastException if the entry holds a non-string value.
            get { return (String)m_Config["ConnectionString"]; }
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Opens a new connection on every call, and the caller must close it.
        /// </summary>
        protected SqlConnection CreateConnection()
        {
            SqlConnection con = new SqlConnection(ConnectionString);
            con.Open();
            return con;
        }


        #endregion
    }
}
