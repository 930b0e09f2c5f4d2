namespace ZalmeDor.RuleEngine
{
    /// <summary>
    /// Checks a rule on the target object; true means the rule is satisfied.
    /// </summary>
    public delegate bool RuleHandler(object target, Rule rule);

    /// <summary>
    /// A named rule with the message shown when it is broken and the property it checks ("" for
    /// the whole object).
    /// </summary>
    public class Rule
    {
        private readonly string m_Name;
        private readonly string m_Description;
        private readonly string m_Property;

        public Rule(string name, string description, string property)
        {
            m_Name = name;
            m_Description = description;
            m_Property = property;
        }

        internal string Name
        {
            get { return m_Name; }
        }

        internal string Description
        {
            get { return m_Description; }
        }

        public string Property
        {
            get { return m_Property; }
        }
    }
}
