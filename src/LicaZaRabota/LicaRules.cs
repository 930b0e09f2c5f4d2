/*
 * Validates CLice objects through the bind rule engine, where each handler returns false when its
 * rule is broken. The constructor registers a non-empty rule for every writable CLice property, a
 * flag rule for Aktivno, and a duplicate check on Lice for new records. CheckRulesEx runs them all
 * and shows the broken rule on failure.
 */
using System.Text;
using ZalmeDor.RuleEngine;
using ZalmeDor;
using ZalmeDor.DataBinding;
using welvaLix.Data;
using System.ComponentModel;
using System.Windows.Forms;
using welvaLix.DatabaseProviders;

namespace LicaZaRabota
{
	public class LicaRules:BindRuleManager
	{
		#region Constructors...

		public LicaRules()
		{
			AddNoEpmtyTextRule();
			AddActiveTextRule();

			Rule rule3 = new Rule("Lice",
								oXMultiLang.Language.GetString("STR_Lice_Exsist_Error"),
								"");
			AddRule(rule3, new RuleHandler(LiceExsistRuleHandler));
		}

		#endregion

		#region Methods...

		/// <summary>
		/// Adds the no epmty text rule.
		/// </summary>
		private void AddNoEpmtyTextRule()
		{
			PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(typeof(CLice));
			if (propertyDescriptorCollection != null)
			{
				foreach (PropertyDescriptor propertyDescriptor in propertyDescriptorCollection)
				{
					// Read-only and design-time-only properties get no rule; each remaining
					// property gets its own rule carrying its name, which RuleNoEmptyText matches
					// against rule.Property.
					if (!propertyDescriptor.DesignTimeOnly && !propertyDescriptor.IsReadOnly)
					{
						Rule rule = new Rule(propertyDescriptor.Name, 
											"Empty text", 
											propertyDescriptor.Name);
						AddRule(rule, new RuleHandler(RuleNoEmptyText));
					}
				}
			}
		}

		private void AddActiveTextRule()
		{
			// The third argument names the property the handler reads back through rule.Property.
			Rule rule3 = new Rule("Aktivno1",
								oXMultiLang.Language.GetString("messTypeDN"),
								"Aktivno");
			AddRule(rule3, new RuleHandler(RuleActivna));
		}

		public bool CheckRulesEx()
		{
			bool result = CheckRules();
			// The broken rule is shown to the user before false is returned, so callers only need
			// the result.
			if (!result)
				this.ShowBrokenRule(null);
			return result;
		}

		/// <summary>
		/// Rules the no empty text.
		/// </summary>
		/// <param name="target">The target.</param>
		/// <param name="rule">The rule.</param>
		/// <returns></returns>
		private bool RuleNoEmptyText(object target, Rule rule)
		{
			PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(typeof(CLice));

			if (propertyDescriptorCollection != null)
			{
				foreach (PropertyDescriptor propertyDescriptor in propertyDescriptorCollection)
				{
					if (rule.Property == propertyDescriptor.Name)
					{
						// A value passes if its text is non-empty, so an int 0 gives "0" and
						// passes, and a single space also passes.
						object value = propertyDescriptor.GetValue(target);
						if (value == null)
							return false;
						if (string.IsNullOrEmpty(value.ToString()))
							return false;						
					}
				}
			}
			return true;
		}

		private bool RuleActivna(object target, Rule rule)
		{
			PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(typeof(CLice));

			if (propertyDescriptorCollection != null)
			{
				foreach (PropertyDescriptor propertyDescriptor in propertyDescriptorCollection)
				{
					if (rule.Property == propertyDescriptor.Name)
					{
						string value = propertyDescriptor.GetValue(target) as string;
						// Only these four exact strings pass; null, a non-string value, lower case
						// or surrounding spaces all break the rule.
						if ((value != "D") && (value != "N") && (value != "Д") && (value != "Н"))
							return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Lices the exsist rule handler.
		/// </summary>
		/// <param name="target">The target.</param>
		/// <param name="rule">The rule.</param>
		/// <returns></returns>
		private bool LiceExsistRuleHandler(object target, Rule rule)
		{
			bool isNew = false;
			if (BindingSource is IBindObjectType)
			{
				isNew = (BindingSource as IBindObjectType).IsNew;
			}
			// Records that are not new skip the lookup and always pass, so editing an existing
			// record never fails this rule.
			if (isNew)
			{
				IDBLice liceProvider = (IDBLice)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBLice));

				CLice lice = target as CLice;

				// The rule holds only when CheckLice reports false for the entered Lice value.
				return !liceProvider.CheckLice(lice.Lice);
			}
			return true;			
			
		}

		#endregion
	}
}
