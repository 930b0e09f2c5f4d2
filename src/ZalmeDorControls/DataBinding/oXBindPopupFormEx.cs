namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// A bound popup that subclasses fill in ApplyFilter, searching by code when the property is
    /// DataMember and by name otherwise.
    /// </summary>
    public class oXBindPopupFormEx<T> : oXBindPopupForm<T>
    {
        private bool m_AutoShow;

        public oXBindPopupFormEx() : base()
        {
        }

        /// <summary>
        /// Set by subclasses once a search with text has run.
        /// </summary>
        public bool AutoShow
        {
            get { return m_AutoShow; }
            set { m_AutoShow = value; }
        }

        /// <summary>
        /// Opens the popup searching ValueMember for the parent control's text.
        /// </summary>
        public void ShowByValueMember()
        {
            ShowPopup(this.ValueMember, this.ParentControl == null ? "" : this.ParentControl.Text);
        }
    }
}
