/*
 * A button that builds a context menu each time it is clicked. When ShowDefaultMenuItems is set
 * and a PopupForm is assigned, the menu first gets the default search items, each of which calls
 * ShowPopup on the form: all rows, by ValueMember, or by DataMember, using the parent control's
 * text. The commands added through AddCommand follow in the order they were added. The menu opens
 * under the button only if it has at least one item. ImageSize and SuspendShortCuts are only
 * stored here. The menu is disposed together with the button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.Controls.Popup;
using ZalmeDor.oXMultiLang;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// The button beside a lookup box. A click drops a menu with the default searches (all, by
    /// name, by code; only when ShowDefaultMenuItems) and the added commands.
    /// </summary>
    public class PopupFormControler : Button
    {
        private oXPopupForm m_PopupForm;
        private Size m_ImageSize = new Size(16, 16);
        private bool m_ShowDefaultMenuItems = true;
        private string m_STR_Search_ALL = "STR_Search_all";
        private string m_STR_Search_ByIme = "STR_Search_ByIme";
        private string m_STR_Search_BySifra = "STR_Search_BySifra";
        private bool m_SuspendShortCuts;
        /// <summary>
        /// Kept in the order added, duplicates included. They are listed after the default items.
        /// </summary>
        private readonly List<KeyValuePair<CPopupCommand, MethodInvoker>> m_Commands =
            new List<KeyValuePair<CPopupCommand, MethodInvoker>>();
        private readonly ContextMenuStrip m_Menu = new ContextMenuStrip();

        public PopupFormControler()
        {
            this.Text = "...";
            this.Size = new Size(31, 21);
        }

        public oXPopupForm PopupForm
        {
            get { return m_PopupForm; }
            set { m_PopupForm = value; }
        }

        public Size ImageSize
        {
            get { return m_ImageSize; }
            set { m_ImageSize = value; }
        }

        public bool ShowDefaultMenuItems
        {
            get { return m_ShowDefaultMenuItems; }
            set { m_ShowDefaultMenuItems = value; }
        }

        /// <summary>
        /// Language keys of the default menu items; an empty key leaves its item out.
        /// </summary>
        public string STR_Search_ALL
        {
            get { return m_STR_Search_ALL; }
            set { m_STR_Search_ALL = value; }
        }

        public string STR_Search_ByIme
        {
            get { return m_STR_Search_ByIme; }
            set { m_STR_Search_ByIme = value; }
        }

        public string STR_Search_BySifra
        {
            get { return m_STR_Search_BySifra; }
            set { m_STR_Search_BySifra = value; }
        }

        public bool SuspendShortCuts
        {
            get { return m_SuspendShortCuts; }
            set { m_SuspendShortCuts = value; }
        }

        /// <summary>
        /// Adds a menu item that invokes handler.
        /// </summary>
        public void AddCommand(CPopupCommand command, MethodInvoker handler)
        {
            m_Commands.Add(new KeyValuePair<CPopupCommand, MethodInvoker>(command, handler));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // The menu is rebuilt on every click, so it reflects the current PopupForm, its
            // ParentControl's text and any commands added since the last click.
            m_Menu.Items.Clear();
            if (m_ShowDefaultMenuItems && m_PopupForm != null)
            {
                oXPopupForm popup = m_PopupForm;
                // popup and text are captured when the menu opens. A search item therefore uses
                // the parent's text as it was at the click, even if that text changes before the
                // item is chosen.
                string text = popup.ParentControl == null ? "" : popup.ParentControl.Text;
                // A null property with empty text asks ApplyFilter for all rows.
                AddItem(m_STR_Search_ALL, () => popup.ShowPopup(null, ""));
                AddItem(m_STR_Search_ByIme, () => popup.ShowPopup(popup.ValueMember, text));
                AddItem(m_STR_Search_BySifra, () => popup.ShowPopup(popup.DataMember, text));
            }
            foreach (KeyValuePair<CPopupCommand, MethodInvoker> command in m_Commands)
            {
                // The handler is copied into a local, so each item's lambda calls its own
                // command's handler.
                MethodInvoker handler = command.Value;
                m_Menu.Items.Add(command.Key.Text, null, (sender, args) => handler());
            }
            // The menu opens at the button's bottom-left corner.
            if (m_Menu.Items.Count > 0)
                m_Menu.Show(this, new Point(0, this.Height));
        }

        private void AddItem(string key, MethodInvoker action)
        {
            // A null or empty key leaves the item out. Any other key is shown through
            // Language.GetString, which currently returns the key itself.
            if (!string.IsNullOrEmpty(key))
                m_Menu.Items.Add(Language.GetString(key), null, (sender, args) => action());
        }

        protected override void Dispose(bool disposing)
        {
            // The menu belongs to this button, so it is disposed only on an explicit Dispose, not
            // from a finalizer.
            if (disposing)
                m_Menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
