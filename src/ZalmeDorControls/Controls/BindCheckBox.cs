using System;
using System.Windows.Forms;
using ZalmeDor.DataBinding;
using ZalmeDor.oXMultiLang;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// A check box whose Checked is bound to a bool; it cannot be toggled while its navigator is
    /// browsing.
    /// </summary>
    public class BindCheckBox : CheckBox, IBoundControl
    {
        private readonly BindingControl m_BindingControl;
        private string m_STR_ID = "";

        public BindCheckBox()
        {
            m_BindingControl = new BindingControl(this,
                () => this.Checked,
                value => this.Checked = value is bool && (bool)value,
                editable => this.AutoCheck = editable);
        }

        public IBindingControl iBindingControl
        {
            get { return m_BindingControl; }
        }

        /// <summary>
        /// Language key of the caption; empty keeps Text.
        /// </summary>
        public string STR_ID
        {
            get { return m_STR_ID; }
            set
            {
                m_STR_ID = value;
                ApplyText();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyText();
        }

        private void ApplyText()
        {
            if (!string.IsNullOrEmpty(m_STR_ID))
                this.Text = Language.GetString(m_STR_ID);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            m_BindingControl.ValueChanged();
        }
    }
}
