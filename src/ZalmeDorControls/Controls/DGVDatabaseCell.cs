/*
 * A DataGridView text cell that displays a value looked up from a database table instead of its
 * stored value. The table, value-column and data-column names come from the constructor or, when
 * empty, from the owning DGVDatabaseCollumn on first read. GetFormattedValue sends the raw value
 * to the IDBDGVColumn provider from the provider manager and caches both the raw value and the
 * result, so repeated paints of an unchanged value skip the query. FormattedValueType and
 * ValueType then report the type of that cached result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using selvaNor.DatabaseProviders;

namespace ZalmeDor.Controls
{
    public class DGVDatabaseCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Raw value from the last GetFormattedValue call, compared with object.Equals to decide
        /// whether a new lookup is needed.
        /// </summary>
        protected object m_SourceFormat;
        /// <summary>
        /// Result of the last lookup; null before any lookup, after a value change, or when the
        /// provider found nothing.
        /// </summary>
        protected object m_FormatedValue;
        /// <summary>
        /// Empty until set, meaning the name is taken from the owning column when the property is
        /// read.
        /// </summary>
        protected string m_TableName = "";
        protected string m_ValueColumn = "";
        protected string m_DataColumn = "";

        public DGVDatabaseCell()
        {
        }

        public DGVDatabaseCell(string tableName, string valueColumn, string dataColumn)
        {
            m_TableName = tableName;
            m_ValueColumn = valueColumn;
            m_DataColumn = dataColumn;
        }

        public string TableName
        {
            get {
                // The owning column's name is copied in only while this field is empty, so once a
                // non-empty name is copied, later changes on the column are not seen by this cell.
                if (string.IsNullOrEmpty(m_TableName) &&
                    (this.OwningColumn != null && this.OwningColumn is DGVDatabaseCollumn))
                {
                    m_TableName = (this.OwningColumn as DGVDatabaseCollumn).TableName;
                }
                return m_TableName; 
            }
            set { m_TableName = value; }
        }
        
        public string ValueColumn
        {
            get {
                if (string.IsNullOrEmpty(m_ValueColumn) &&
                    (this.OwningColumn != null && this.OwningColumn is DGVDatabaseCollumn))
                {
                    m_ValueColumn = (this.OwningColumn as DGVDatabaseCollumn).ValueColumn;
                }
                return m_ValueColumn; 
            }
            set { m_ValueColumn = value; }
        }

        public string DataColumn
        {
            get {
                if (string.IsNullOrEmpty(m_DataColumn) &&
                    (this.OwningColumn != null && this.OwningColumn is DGVDatabaseCollumn)) 
                {
                    m_DataColumn = (this.OwningColumn as DGVDatabaseCollumn).DataColumn;
                }
                return m_DataColumn; 
            }
            set { m_DataColumn = value; }
        }

        /// <summary>
        /// With value 5 on first paint, the provider is queried and its result is cached. A repaint
        /// with 5 returns the cached text without a query. A change to 7 clears the cache and
        /// queries again.
        /// </summary>
        protected override object GetFormattedValue(object value,
            int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            // object.Equals treats two nulls as equal, so a null value on the first call goes to
            // the cached branch, finds no result and falls through to the base formatting.
            if (!object.Equals(m_SourceFormat, value))
            {
                m_SourceFormat = value;
                // Cleared before the checks so that a new value which skips the lookup does not
                // show the previous value's text.
                m_FormatedValue = null;

                // A lookup needs all three names and a non-null value; otherwise the base
                // formatting of the raw value is used.
                if (!string.IsNullOrEmpty(TableName) &&
                    !string.IsNullOrEmpty(ValueColumn) &&
                    !string.IsNullOrEmpty(DataColumn) &&
                    value != null)
                {
                    IDBDGVColumn provider = (IDBDGVColumn)ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(IDBDGVColumn));
                    // The key is passed as the value's string form.
                    m_FormatedValue = provider.GetValue(TableName, ValueColumn, DataColumn, value.ToString());
                    // No matching row gives null; the cell then shows its raw value.
                    if (m_FormatedValue != null)
                        return m_FormatedValue.ToString();
                }
            }
            else if (m_FormatedValue != null)
            {
                return m_FormatedValue.ToString();
            }

            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            
            return base.SetValue(rowIndex, value);
        }

        public override Type FormattedValueType
        {
            get 
            {
                // Once a lookup has returned, for example, a string, the cell reports string here;
                // before that, the base type applies.
                if (m_FormatedValue != null)
                {
                    return m_FormatedValue.GetType();
                }
                return base.FormattedValueType;
            }
        }

        public override Type ValueType
        {
            get
            {
                if (m_FormatedValue != null)
                {
                    return m_FormatedValue.GetType();
                }
                return base.ValueType;
            }
        }

    }
}
