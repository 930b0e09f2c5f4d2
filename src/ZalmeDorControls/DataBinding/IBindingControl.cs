using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalmeDor.Controls;

namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// Binds a control's value to ValueMember (a property or a dotted path such as "Zona.ZonaIme")
    /// of the current item of BindingSource, and pairs it with the navigator of that source.
    /// </summary>
    public interface IBindingControl
    {
        BindingSource BindingSource { get; set; }

        string ValueMember { get; set; }

        oXEditNavigateEx EditNavigate { get; set; }

        /// <summary>
        /// OnValidation (the default) writes when the control is validated, OnPropertyChanged on
        /// every change.
        /// </summary>
        DataSourceUpdateMode UpdateMode { get; set; }
    }

    /// <summary>
    /// A control that carries a binding.
    /// </summary>
    internal interface IBoundControl
    {
        IBindingControl iBindingControl { get; }
    }

    /// <summary>
    /// The binding of one control. It reads the value when the current item changes and writes it
    /// back only while its navigator is in new or edit mode (or when it has no navigator).
    /// </summary>
    internal class BindingControl : IBindingControl
    {
        private readonly Func<object> m_GetValue;
        private readonly Action<object> m_SetValue;
        private readonly Action<bool> m_SetEditable;
        private BindingSource m_BindingSource;
        private string m_ValueMember = "";
        private oXEditNavigateEx m_EditNavigate;
        private DataSourceUpdateMode m_UpdateMode = DataSourceUpdateMode.OnValidation;
        private bool m_Reading;
        private bool m_Dirty;

        public BindingControl(Control control, Func<object> getValue, Action<object> setValue, Action<bool> setEditable)
        {
            m_GetValue = getValue;
            m_SetValue = setValue;
            m_SetEditable = setEditable;
            control.Validated += new EventHandler(control_Validated);
            control.Disposed += new EventHandler(control_Disposed);
        }

        public BindingSource BindingSource
        {
            get { return m_BindingSource; }
            set
            {
                Detach();
                m_BindingSource = value;
                if (m_BindingSource != null)
                {
                    m_BindingSource.CurrentChanged += new EventHandler(source_CurrentChanged);
                    m_BindingSource.CurrentItemChanged += new EventHandler(source_CurrentChanged);
                }
                ReadValue();
            }
        }

        public string ValueMember
        {
            get { return m_ValueMember; }
            set
            {
                m_ValueMember = value ?? "";
                ReadValue();
            }
        }

        public oXEditNavigateEx EditNavigate
        {
            get { return m_EditNavigate; }
            set
            {
                if (m_EditNavigate != null)
                    m_EditNavigate.Unregister(this);
                m_EditNavigate = value;
                if (m_EditNavigate != null)
                    m_EditNavigate.Register(this);
                UpdateEditable();
            }
        }

        public DataSourceUpdateMode UpdateMode
        {
            get { return m_UpdateMode; }
            set { m_UpdateMode = value; }
        }

        /// <summary>
        /// Called by the control when its value changes.
        /// </summary>
        internal void ValueChanged()
        {
            if (m_Reading)
                return;
            m_Dirty = true;
            if (m_UpdateMode == DataSourceUpdateMode.OnPropertyChanged)
                WriteValue();
        }

        internal void UpdateEditable()
        {
            if (m_EditNavigate != null)
                m_SetEditable(m_EditNavigate.IsNew || m_EditNavigate.IsEditMode);
        }

        /// <summary>
        /// Shows the value of the current item; empty when there is no item or a link on the path
        /// is null.
        /// </summary>
        internal void ReadValue()
        {
            object owner;
            PropertyDescriptor property;
            object value = null;
            if (Resolve(out owner, out property))
                value = property.GetValue(owner);

            m_Reading = true;
            try
            {
                m_SetValue(value);
                m_Dirty = false;
            }
            finally
            {
                m_Reading = false;
            }
        }

        /// <summary>
        /// Writes a changed value to the current item. Outside new or edit mode the change is
        /// dropped; a value that does not convert to the property type is not written.
        /// </summary>
        internal void WriteValue()
        {
            if (!m_Dirty || m_UpdateMode == DataSourceUpdateMode.Never)
                return;
            m_Dirty = false;
            if (m_EditNavigate != null && !m_EditNavigate.IsNew && !m_EditNavigate.IsEditMode)
                return;

            object owner;
            PropertyDescriptor property;
            object value;
            if (Resolve(out owner, out property) && !property.IsReadOnly &&
                TryConvert(m_GetValue(), property.PropertyType, out value))
            {
                property.SetValue(owner, value);
            }
        }

        /// <summary>
        /// Finds the object that holds the last property of the path, and that property.
        /// </summary>
        private bool Resolve(out object owner, out PropertyDescriptor property)
        {
            owner = null;
            property = null;
            if (m_BindingSource == null || m_ValueMember.Length == 0)
                return false;

            object item = m_BindingSource.Current;
            string[] parts = m_ValueMember.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                if (item == null)
                    return false;
                owner = item;
                property = TypeDescriptor.GetProperties(item)[parts[i]];
                if (property == null)
                    return false;
                if (i < parts.Length - 1)
                    item = property.GetValue(item);
            }
            return true;
        }

        private static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || (value as string == "" && target != typeof(string)))
            {
                // An empty value can only go into a property that takes null.
                return !type.IsValueType || target != type;
            }
            if (target.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            try
            {
                if (target.IsEnum)
                    result = value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value);
                else if (value is string)
                    result = TypeDescriptor.GetConverter(target).ConvertFromString((string)value);
                else
                    result = Convert.ChangeType(value, target);
                return true;
            }
            catch (Exception)
            {
                // Converters throw plain Exception for bad text; the value is then not written.
                return false;
            }
        }

        private void source_CurrentChanged(object sender, EventArgs e)
        {
            ReadValue();
        }

        private void control_Validated(object sender, EventArgs e)
        {
            if (m_UpdateMode == DataSourceUpdateMode.OnValidation)
                WriteValue();
        }

        private void control_Disposed(object sender, EventArgs e)
        {
            if (m_EditNavigate != null)
                m_EditNavigate.Unregister(this);
            m_EditNavigate = null;
            Detach();
            m_BindingSource = null;
        }

        private void Detach()
        {
            if (m_BindingSource != null)
            {
                m_BindingSource.CurrentChanged -= new EventHandler(source_CurrentChanged);
                m_BindingSource.CurrentItemChanged -= new EventHandler(source_CurrentChanged);
            }
        }
    }
}
