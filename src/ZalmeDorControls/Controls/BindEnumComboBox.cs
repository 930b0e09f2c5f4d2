using System;
using System.Windows.Forms;
using ZalmeDor.DataBinding;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Lists the member names of EnummerationType and binds the chosen member as
    /// SelectedEnumValue. A value that is no member (such as 0) shows no selection. Disabled while
    /// its navigator is browsing.
    /// </summary>
    public class BindEnumComboBox : ComboBox, IBoundControl
    {
        private readonly BindingControl m_BindingControl;
        private Type m_EnummerationType;

        public BindEnumComboBox()
        {
            m_BindingControl = new BindingControl(this,
                () => this.SelectedEnumValue,
                value => this.SelectedEnumValue = value,
                editable => this.Enabled = editable);
        }

        public IBindingControl iBindingControl
        {
            get { return m_BindingControl; }
        }

        public Type EnummerationType
        {
            get { return m_EnummerationType; }
            set
            {
                m_EnummerationType = value;
                this.Items.Clear();
                if (m_EnummerationType != null)
                    this.Items.AddRange(Enum.GetNames(m_EnummerationType));
            }
        }

        /// <summary>
        /// The selected member, or null when nothing is selected.
        /// </summary>
        public object SelectedEnumValue
        {
            get
            {
                if (m_EnummerationType == null || this.SelectedIndex < 0)
                    return null;
                return Enum.Parse(m_EnummerationType, (string)this.SelectedItem);
            }
            set
            {
                object member = m_EnummerationType == null || value == null
                    ? null : Enum.ToObject(m_EnummerationType, value);
                if (member == null || !Enum.IsDefined(m_EnummerationType, member))
                    this.SelectedIndex = -1;
                else
                    this.SelectedItem = Enum.GetName(m_EnummerationType, member);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            m_BindingControl.ValueChanged();
        }
    }
}
