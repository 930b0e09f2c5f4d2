using System;
using ZalmeDor.Controls.Popup;

namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// A popup whose grid shows BindingSource with the columns of BindCollumnAttributeType.
    /// </summary>
    public class oXBindPopupForm<T> : oXPopupForm
    {
        private oXBindingSource<T> m_BindingSource;

        public oXBindPopupForm() : base()
        {
        }

        public Type BindCollumnAttributeType
        {
            get { return Grid.BindCollumnAttributeType; }
            set { Grid.BindCollumnAttributeType = value; }
        }

        public oXBindingSource<T> BindingSource
        {
            get { return m_BindingSource; }
            set
            {
                m_BindingSource = value;
                Grid.DataSource = value;
            }
        }

        /// <summary>
        /// The chosen row, or the default of T when there is none.
        /// </summary>
        public T Current
        {
            get { return m_BindingSource == null ? default(T) : m_BindingSource.Current; }
        }
    }
}
