using System;
using System.ComponentModel;
using ZalmeDor.RuleEngine;
using welvaLix.Data;

namespace welvaLix.KatastarskaOpstina
{
    /// <summary>
    /// Validation rules for a CKatastarskaOpstina: code (Sifra) and name (Ime) present.
    /// </summary>
    public class KatastarskaOpstinaRules : BindRuleManager
    {
        /// <summary>
        /// Each rule is keyed by the property it checks, so the rule names stay unique.
        /// </summary>
        public KatastarskaOpstinaRules()
        {
            AddRule(new Rule("Sifra", "Empty text", "Sifra"), new RuleHandler(RuleNoEmptyText));
            AddRule(new Rule("Ime", "Empty text", "Ime"), new RuleHandler(RuleNoEmptyText));
        }

        /// <summary>
        /// Null or empty text in the property named by the rule breaks it.
        /// </summary>
        bool RuleNoEmptyText(object target, Rule rule)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(CKatastarskaOpstina))[rule.Property];
            object val = property == null ? null : property.GetValue(target);
            return val != null && !String.IsNullOrEmpty(val.ToString());
        }
    }
}
