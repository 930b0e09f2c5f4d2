/*
 * Builds a DataGridView's columns from attributes on the bound item type. Columns are rebuilt
 * whenever DataSource changes or BindCollumnAttributeType is set. The item type is the T of an
 * oXBindingSource<T> found up the base-type chain, otherwise the list item type. Each public
 * instance property marked with an attribute of exactly the configured type becomes one column,
 * ordered by Index. Bool properties get a checkbox column. The header comes from the attribute's
 * HeaderText passed through Language.GetString, and the width comes from the attribute.
 * ProcessCmdKey diverts Enter, Delete, Escape and Insert to events when a handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZalmeDor.Controls;
using ZalmeDor.oXMultiLang;

namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// A grid whose columns come from the properties of the bound item type that carry an
    /// attribute of exactly BindCollumnAttributeType, ordered by the attribute's Index.
    /// </summary>
    public class oXDataGrid : DataGridView
    {
        /// <summary>
        /// The match is by exact runtime type. Setting a subclass of oXDataGridCollumnAttribute
        /// here selects only properties marked with that subclass.
        /// </summary>
        private Type m_BindCollumnAttributeType = typeof(oXDataGridCollumnAttribute);
        private oXEditNavigateEx m_EditNavigate;

        public event EventHandler EnterKeyPressed;
        public event EventHandler DeleteKeyPressed;
        public event EventHandler EscapeKeyPressed;
        public event EventHandler InsertKeyPressed;

        public oXDataGrid()
        {
            // Stops the grid from adding a column for every property. BuildCollumns sets this
            // again before it rebuilds.
            this.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Setting it rebuilds the columns for the current data source.
        /// </summary>
        public Type BindCollumnAttributeType
        {
            get { return m_BindCollumnAttributeType; }
            set
            {
                m_BindCollumnAttributeType = value;
                BuildCollumns();
            }
        }

        public oXEditNavigateEx iEditNavigate
        {
            get { return m_EditNavigate; }
            set { m_EditNavigate = value; }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            // The columns are rebuilt before the base handling runs, so DataSourceChanged handlers
            // already see the new columns.
            BuildCollumns();
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// Enter, Delete, Escape and Insert raise their event instead of the grid's own handling
        /// when the event has a handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            EventHandler handler = null;
            // keyData includes modifiers, so Shift+Delete or Ctrl+Enter match no case and go to
            // the base handling.
            switch (keyData)
            {
                case Keys.Enter:
                    handler = EnterKeyPressed;
                    break;
                case Keys.Delete:
                    handler = DeleteKeyPressed;
                    break;
                case Keys.Escape:
                    handler = EscapeKeyPressed;
                    break;
                case Keys.Insert:
                    handler = InsertKeyPressed;
                    break;
            }
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
                // Returning true marks the key as handled, so the grid's own action for it, such
                // as moving on with Enter, does not run.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BuildCollumns()
        {
            this.AutoGenerateColumns = false;
            // Any earlier columns, including ones added by hand, are removed. With no item type or
            // a null attribute type the grid ends up with no columns.
            this.Columns.Clear();

            Type itemType = GetItemType();
            if (itemType == null || m_BindCollumnAttributeType == null)
                return;

            List<KeyValuePair<oXDataGridCollumnAttribute, PropertyInfo>> found =
                new List<KeyValuePair<oXDataGridCollumnAttribute, PropertyInfo>>();
            foreach (PropertyInfo property in itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (Attribute attribute in Attribute.GetCustomAttributes(property, true))
                {
                    // The is check makes the cast below valid. The break keeps only the first
                    // matching attribute, so each property gives at most one column.
                    if (attribute.GetType() == m_BindCollumnAttributeType && attribute is oXDataGridCollumnAttribute)
                    {
                        found.Add(new KeyValuePair<oXDataGridCollumnAttribute, PropertyInfo>(
                            (oXDataGridCollumnAttribute)attribute, property));
                        break;
                    }
                }
            }

            // OrderBy is stable, so equal indexes keep declaration order.
            foreach (KeyValuePair<oXDataGridCollumnAttribute, PropertyInfo> pair in found.OrderBy(p => p.Key.Index))
            {
                // Only an exact bool gets a checkbox. A bool? property gets a text column.
                DataGridViewColumn column = pair.Value.PropertyType == typeof(bool)
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                column.Name = pair.Value.Name;
                column.DataPropertyName = pair.Value.Name;
                // HeaderText is used as a language key, not shown as it is.
                column.HeaderText = Language.GetString(pair.Key.HeaderText);
                column.Width = pair.Key.Width;
                this.Columns.Add(column);
            }
        }

        /// <summary>
        /// The T of an oXBindingSource&lt;T&gt;, otherwise the item type of the list.
        /// </summary>
        private Type GetItemType()
        {
            if (this.DataSource == null)
                return null;

            // Walking up the base types means a subclass of oXBindingSource<Customer> still yields
            // Customer.
            for (Type type = this.DataSource.GetType(); type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(oXBindingSource<>))
                {
                    return type.GetGenericArguments()[0];
                }
            }
            // Covers other sources, such as a BindingList<T> or a DataSet with DataMember. If the
            // type found has no marked properties, the grid gets no columns.
            return ListBindingHelper.GetListItemType(this.DataSource, this.DataMember);
        }
    }
}
