using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.DataBinding;

namespace ZalmeDor.Controls.Popup
{
    /// <summary>
    /// A borderless drop-down under ParentControl with a filter box and a grid. Typing in the box
    /// calls ApplyFilter; Enter or a double click accepts the row, Escape or leaving the window
    /// cancels and gives ParentControl back the text it had when the popup opened.
    /// </summary>
    public class oXPopupForm : Form
    {
        private Control m_ParentControl;
        private string m_ValueMember = "";
        private string m_DataMember = "";
        private string m_FilterProperty;
        private string m_ParentText;
        private bool m_Initialized;
        private bool m_Filling;
        private readonly TextBox m_Filter;
        internal readonly oXDataGrid Grid;

        public event CancelEventHandler Popup;
        public event PopupFormEventHandler Accept;
        public event PopupFormEventHandler Cancel;

        public oXPopupForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(400, 250);

            Grid = new oXDataGrid();
            Grid.Dock = DockStyle.Fill;
            Grid.ReadOnly = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.RowHeadersVisible = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.EnterKeyPressed += new EventHandler(Grid_Accept);
            Grid.DoubleClick += new EventHandler(Grid_Accept);
            Grid.EscapeKeyPressed += new EventHandler(Grid_Cancel);

            m_Filter = new TextBox();
            m_Filter.Dock = DockStyle.Top;
            m_Filter.TextChanged += new EventHandler(m_Filter_TextChanged);
            m_Filter.KeyDown += new KeyEventHandler(m_Filter_KeyDown);

            this.Controls.Add(Grid);
            this.Controls.Add(m_Filter);
        }

        /// <summary>
        /// The control the popup opens under and whose text is searched for.
        /// </summary>
        public Control ParentControl
        {
            get { return m_ParentControl; }
            set { m_ParentControl = value; }
        }

        /// <summary>
        /// The property searched by name (shown value).
        /// </summary>
        public string ValueMember
        {
            get { return m_ValueMember; }
            set { m_ValueMember = value; }
        }

        /// <summary>
        /// The property searched by code (key).
        /// </summary>
        public string DataMember
        {
            get { return m_DataMember; }
            set { m_DataMember = value; }
        }

        /// <summary>
        /// Runs once, before the popup opens for the first time.
        /// </summary>
        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// Raises Popup; Cancel keeps the popup closed.
        /// </summary>
        protected virtual void OnPopup(CancelEventArgs e)
        {
            if (Popup != null)
                Popup(this, e);
        }

        /// <summary>
        /// Called with the searched property and text when the popup opens and when the text
        /// changes; empty text means all.
        /// </summary>
        protected virtual void ApplyFilter(string dataPropertyName, string expresion)
        {
        }

        /// <summary>
        /// Opens the popup under ParentControl searching dataPropertyName for expresion.
        /// </summary>
        internal void ShowPopup(string dataPropertyName, string expresion)
        {
            if (!m_Initialized)
            {
                m_Initialized = true;
                Initialize();
            }

            CancelEventArgs e = new CancelEventArgs();
            OnPopup(e);
            if (e.Cancel)
                return;

            m_FilterProperty = dataPropertyName;
            m_ParentText = m_ParentControl == null ? "" : m_ParentControl.Text;
            m_Filling = true;
            m_Filter.Text = expresion ?? "";
            m_Filling = false;
            ApplyFilter(m_FilterProperty, m_Filter.Text);

            Form owner = null;
            if (m_ParentControl != null)
            {
                this.Location = m_ParentControl.PointToScreen(new Point(0, m_ParentControl.Height));
                owner = m_ParentControl.FindForm();
            }
            if (!this.Visible)
                this.Show(owner);
            this.Activate();
            m_Filter.Focus();
            m_Filter.SelectionStart = m_Filter.Text.Length;
        }

        private void m_Filter_TextChanged(object sender, EventArgs e)
        {
            if (!m_Filling)
                ApplyFilter(m_FilterProperty, m_Filter.Text);
        }

        private void m_Filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Grid_Accept(sender, e);
            else if (e.KeyCode == Keys.Escape)
                Grid_Cancel(sender, e);
            else if (e.KeyCode == Keys.Down)
                Grid.Focus();
        }

        /// <summary>
        /// The grid's current row is the source's current item, so Accept handlers read it there.
        /// </summary>
        private void Grid_Accept(object sender, EventArgs e)
        {
            if (Grid.CurrentRow == null)
                return;
            this.Hide();
            if (Accept != null)
                Accept(this, new PopupFormEventArgs());
        }

        private void Grid_Cancel(object sender, EventArgs e)
        {
            this.Hide();
            if (m_ParentControl != null)
                m_ParentControl.Text = m_ParentText;
            if (Cancel != null)
                Cancel(this, new PopupFormEventArgs());
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (this.Visible)
                Grid_Cancel(this, e);
        }
    }
}
