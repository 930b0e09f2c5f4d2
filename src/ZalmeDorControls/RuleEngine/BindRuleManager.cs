using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZalmeDor.DataBinding;

namespace ZalmeDor.RuleEngine
{
    /// <summary>
    /// Rules checked in the order added against the current item of BindingSource.
    /// </summary>
    public class BindRuleManager : Component
    {
        private BindingSource m_BindingSource;
        private readonly List<KeyValuePair<Rule, RuleHandler>> m_Rules = new List<KeyValuePair<Rule, RuleHandler>>();
        private Rule m_BrokenRule;

        public BindRuleManager()
        {
        }

        public BindingSource BindingSource
        {
            get { return m_BindingSource; }
            set { m_BindingSource = value; }
        }

        /// <summary>
        /// Rules with the same name are all kept.
        /// </summary>
        protected void AddRule(Rule rule, RuleHandler handler)
        {
            m_Rules.Add(new KeyValuePair<Rule, RuleHandler>(rule, handler));
        }

        /// <summary>
        /// Runs the handlers in order on the current item and stops at the first broken rule,
        /// which ShowBrokenRule then shows. With no current item there is nothing to check.
        /// </summary>
        public bool CheckRules()
        {
            m_BrokenRule = null;
            object target = m_BindingSource == null ? null : m_BindingSource.Current;
            if (target == null)
                return true;

            foreach (KeyValuePair<Rule, RuleHandler> pair in m_Rules)
            {
                if (!pair.Value(target, pair.Key))
                {
                    m_BrokenRule = pair.Key;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the description of the last broken rule and focuses the control inside control
        /// that is bound to the rule's property; null means no control to focus.
        /// </summary>
        public void ShowBrokenRule(Control control)
        {
            if (m_BrokenRule == null)
                return;

            MessageBox.Show(control, m_BrokenRule.Description, m_BrokenRule.Name,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);

            Control bound = FindBound(control, m_BrokenRule.Property);
            if (bound != null)
                bound.Focus();
        }

        private static Control FindBound(Control parent, string property)
        {
            if (parent == null || string.IsNullOrEmpty(property))
                return null;

            foreach (Control child in parent.Controls)
            {
                IBoundControl bound = child as IBoundControl;
                if (bound != null && bound.iBindingControl.ValueMember == property)
                    return child;
                Control found = FindBound(child, property);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
