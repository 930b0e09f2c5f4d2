using System;
using System.Data;

namespace SQLDBProvider
{
    /// <summary>
    /// Wraps a data reader so that NULL reads as "", 0 or false. The indexer keeps DBNull. The
    /// numeric getters convert, because the float columns are written as SqlDbType.Float (a
    /// double) and IDataReader.GetFloat would not convert them.
    /// </summary>
    public class SafeDataReader : IDisposable
    {
        private IDataReader m_Reader;

        public SafeDataReader(IDataReader reader)
        {
            m_Reader = reader;
        }

        public object this[string name]
        {
            get { return m_Reader[name]; }
        }

        public bool IsClosed
        {
            get { return m_Reader.IsClosed; }
        }

        public bool Read()
        {
            return m_Reader.Read();
        }

        public string GetString(int i)
        {
            return m_Reader.IsDBNull(i) ? "" : Convert.ToString(m_Reader[i]);
        }

        public string GetString(string name)
        {
            return GetString(m_Reader.GetOrdinal(name));
        }

        public int GetInt32(string name)
        {
            object value = this[name];
            return value is DBNull ? 0 : Convert.ToInt32(value);
        }

        public float GetFloat(string name)
        {
            object value = this[name];
            return value is DBNull ? 0 : Convert.ToSingle(value);
        }

        public bool GetBoolean(string name)
        {
            object value = this[name];
            return value is DBNull ? false : Convert.ToBoolean(value);
        }

        /// <summary>
        /// Closes the wrapped reader; the connection it ran on is free again after this.
        /// </summary>
        public void Close()
        {
            m_Reader.Close();
        }

        public void Dispose()
        {
            m_Reader.Dispose();
        }
    }
}
