using System;

namespace ZalmeDor.Controls.Popup
{
    /// <summary>
    /// Carries the Accept and Cancel notifications of a popup; the chosen row is the popup's
    /// Current.
    /// </summary>
    public class PopupFormEventArgs : EventArgs
    {
    }

    public delegate void PopupFormEventHandler(object sender, PopupFormEventArgs e);

    /// <summary>
    /// An entry of a PopupFormControler menu: its (translated) caption and its name.
    /// </summary>
    public class CPopupCommand
    {
        private readonly string m_Text;
        private readonly string m_Name;

        public CPopupCommand(string text, string name)
        {
            m_Text = text;
            m_Name = name;
        }

        internal string Text
        {
            get { return m_Text; }
        }

        internal string Name
        {
            get { return m_Name; }
        }
    }
}
