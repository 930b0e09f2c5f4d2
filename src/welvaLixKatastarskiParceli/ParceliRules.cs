/*
 * Validates a CParcela through three rules registered with the inherited rule manager: BrojNaKP
 * must not be empty, and Zona and KatastarskaOpstina must be set with an ID of at least 1. Each
 * handler finds the CParcela property whose name equals the rule's Property and reads it from the
 * target. CheckRulesEx runs all rules and reports a failure through the base class.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.RuleEngine;
using welvaLix.Data;

namespace welvaLix.KatastarskiParceli {
    public class ParceliRules :BindRuleManager {

        public ParceliRules()
        {
            // Each rule names a CParcela property, so the handler's property lookup has a match.
            AddRule(new Rule("BrojNaKP", "Empty text", "BrojNaKP"), new RuleHandler(RuleNoEmptyText));

            AddRule(new Rule("Zona", "Empty text", "Zona"), new RuleHandler(RuleNoZona));

            AddRule(new Rule("KatastarskaOpstina", "Empty text", "KatastarskaOpstina"), new RuleHandler(RuleNoOpstina));
        }

        /// <summary>
        /// Returns CheckRules' result unchanged and calls ShowBrokenRule, with no control passed,
        /// only when a rule fails.
        /// </summary>
        public bool CheckRulesEx() {
            bool ret = CheckRules();
            if (!ret)
                this.ShowBrokenRule((Control)null);
            return ret;
        }

        /// <summary>
        /// Fails on a null value or an empty string form, so a BrojNaKP of "" fails and "12"
        /// passes; if no property matches the rule, it passes.
        /// </summary>
        bool RuleNoEmptyText(object target, Rule rule) {
             System.ComponentModel.PropertyDescriptorCollection props = System.ComponentModel.TypeDescriptor.GetProperties(typeof(CParcela));
             if (props != null) {
                 foreach (System.ComponentModel.PropertyDescriptor pp in props) {
                     if (rule.Property == pp.Name) {
                         object val = pp.GetValue(target);
                         if (val == null)
                             return false;
                         if (String.IsNullOrEmpty(val.ToString()))
                             return false;
                     }
                 }
             }
             return true;
        }

        bool RuleNoZona(object target, Rule rule) {
            CParcela parcela = target as CParcela;
            System.ComponentModel.PropertyDescriptorCollection props = System.ComponentModel.TypeDescriptor.GetProperties(typeof(CParcela));
            if (props != null) {
                foreach (System.ComponentModel.PropertyDescriptor pp in props) {
                    if (rule.Property == pp.Name) {
                        object val = pp.GetValue(target);
                        // A null Zona value fails, and so does a Zona whose ZonaID is 0.
                        if (val == null || parcela.Zona.ZonaID<1)
                            return false;
                    }
                }
            }
            return true;
        }

        bool RuleNoOpstina(object target, Rule rule) {
            CParcela parcela = target as CParcela;
            System.ComponentModel.PropertyDescriptorCollection props = System.ComponentModel.TypeDescriptor.GetProperties(typeof(CParcela));
            if (props != null) {
                foreach (System.ComponentModel.PropertyDescriptor pp in props) {
                    if (rule.Property == pp.Name) {
                        object val = pp.GetValue(target);
                        // A null KatastarskaOpstina value fails, and so does one whose ID is 0.
                        if (val == null || parcela.KatastarskaOpstina.ID<1)
                            return false;
                    }
                }
            }
            return true;
        }
    }
}
