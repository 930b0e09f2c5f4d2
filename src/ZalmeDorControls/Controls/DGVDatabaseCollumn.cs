using System.Windows.Forms;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// A grid column of DGVDatabaseCell: each cell shows DataColumn of the row in TableName whose
    /// ValueColumn equals the cell value. Cells with empty names use the column's.
    /// </summary>
    public class DGVDatabaseCollumn : DataGridViewTextBoxColumn
    {
        private string m_TableName = "";
        private string m_ValueColumn = "";
        private string m_DataColumn = "";

        public DGVDatabaseCollumn()
        {
            this.CellTemplate = new DGVDatabaseCell();
        }

        public DGVDatabaseCollumn(string tableName, string valueColumn, string dataColumn) : this()
        {
            m_TableName = tableName;
            m_ValueColumn = valueColumn;
            m_DataColumn = dataColumn;
        }

        public string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }

        public string ValueColumn
        {
            get { return m_ValueColumn; }
            set { m_ValueColumn = value; }
        }

        public string DataColumn
        {
            get { return m_DataColumn; }
            set { m_DataColumn = value; }
        }

        public override object Clone()
        {
            DGVDatabaseCollumn column = (DGVDatabaseCollumn)base.Clone();
            column.m_TableName = m_TableName;
            column.m_ValueColumn = m_ValueColumn;
            column.m_DataColumn = m_DataColumn;
            return column;
        }
    }
}
