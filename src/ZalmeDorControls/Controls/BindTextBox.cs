using System;
using System.Windows.Forms;
using ZalmeDor.DataBinding;
using ZalmeDor.RuleEngine;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// A text box whose Text is bound through iBindingControl; read-only while its navigator is
    /// browsing.
    /// </summary>
    public class BindTextBox : TextBox, IBoundControl
    {
        private readonly BindingControl m_BindingControl;
        private bool m_Zadolzitelno;
        private BindRuleManager m_RuleManager;
        private string m_ValidteRule = "";

        public BindTextBox()
        {
            m_BindingControl = new BindingControl(this,
                () => this.Text,
                value => this.Text = value == null ? "" : Convert.ToString(value),
                editable => this.ReadOnly = !editable);
        }

        public IBindingControl iBindingControl
        {
            get { return m_BindingControl; }
        }

        /// <summary>
        /// Marks a required field; saving is checked by the rules, not by this flag.
        /// </summary>
        public bool Zadolzitelno
        {
            get { return m_Zadolzitelno; }
            set { m_Zadolzitelno = value; }
        }

        /// <summary>
        /// Rule manager and name of the rule that validates this control.
        /// </summary>
        public BindRuleManager RuleManager
        {
            get { return m_RuleManager; }
            set { m_RuleManager = value; }
        }

        public string ValidteRule
        {
            get { return m_ValidteRule; }
            set { m_ValidteRule = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            m_BindingControl.ValueChanged();
        }
    }
}
