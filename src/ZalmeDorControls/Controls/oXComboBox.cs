using System.Windows.Forms;
using ZalmeDor.RuleEngine;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// A combo box with the rule hooks of the bound controls.
    /// </summary>
    public class oXComboBox : ComboBox
    {
        private BindRuleManager m_RuleManager;
        private string m_ValidteRule = "";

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
    }
}
