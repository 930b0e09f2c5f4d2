using System;

namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// Marks a property as a grid column: its header (a language key or plain text), width and
    /// position.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class oXDataGridCollumnAttribute : Attribute
    {
        protected string m_HeaderText = string.Empty;
        protected int m_Width = 100;
        protected int m_Index = 0;

        public oXDataGridCollumnAttribute()
        {
        }

        public string HeaderText
        {
            get { return m_HeaderText; }
            set { m_HeaderText = value; }
        }

        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }
    }
}
