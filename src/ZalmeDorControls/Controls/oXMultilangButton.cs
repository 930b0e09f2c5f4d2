using System.Windows.Forms;
using ZalmeDor.oXMultiLang;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// A button whose caption is the language string for STR_ID; an empty STR_ID keeps Text.
    /// </summary>
    public class oXMultilangButton : Button
    {
        private string m_STR_ID = "";

        public string STR_ID
        {
            get { return m_STR_ID; }
            set
            {
                m_STR_ID = value;
                ApplyText();
            }
        }

        /// <summary>
        /// The designer sets Text to the key after STR_ID, so the caption is set again here.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyText();
        }

        private void ApplyText()
        {
            if (!string.IsNullOrEmpty(m_STR_ID))
                this.Text = Language.GetString(m_STR_ID);
        }
    }
}
