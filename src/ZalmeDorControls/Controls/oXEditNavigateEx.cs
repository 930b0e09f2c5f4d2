using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZalmeDor.DataBinding;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Drives new, edit, save, cancel and delete on a binding source. The state changes first,
    /// then the event is raised, so handlers see the new state; the command buttons and the bound
    /// controls follow the state.
    /// </summary>
    public class oXEditNavigateEx : Component
    {
        private BindingSource m_BindingSource;
        private bool m_IsNew;
        private bool m_IsEditMode;
        private readonly List<BindingControl> m_Controls = new List<BindingControl>();

        private Control m_NewButton;
        private Control m_EditButton;
        private Control m_DeleteButton;
        private Control m_SaveButton;
        private Control m_CancelButton;
        private Control m_PrintButton;
        private Control m_PrintPreviewButton;

        /// <summary>
        /// Raised last by New and BeginEdit.
        /// </summary>
        public event EventHandler Editing;
        /// <summary>
        /// Raised by EndEdit while IsNew/IsEditMode are still set; Cancel keeps the edit going.
        /// </summary>
        public event CancelEventHandler EndingEdit;
        public event EventHandler EndedEdit;
        public event EventHandler EditCancel;
        public event CancelEventHandler Deleting;
        public event EventHandler Deleted;

        public oXEditNavigateEx()
        {
        }

        public BindingSource BindingSource
        {
            get { return m_BindingSource; }
            set { m_BindingSource = value; }
        }

        public bool IsNew
        {
            get { return m_IsNew; }
        }

        public bool IsEditMode
        {
            get { return m_IsEditMode; }
        }

        #region Buttons

        public Control NewButton
        {
            get { return m_NewButton; }
            set { SetButton(ref m_NewButton, value, new EventHandler(NewButton_Click)); }
        }

        public Control EditButton
        {
            get { return m_EditButton; }
            set { SetButton(ref m_EditButton, value, new EventHandler(EditButton_Click)); }
        }

        public Control DeleteButton
        {
            get { return m_DeleteButton; }
            set { SetButton(ref m_DeleteButton, value, new EventHandler(DeleteButton_Click)); }
        }

        public Control SaveButton
        {
            get { return m_SaveButton; }
            set { SetButton(ref m_SaveButton, value, new EventHandler(SaveButton_Click)); }
        }

        public Control CancelButton
        {
            get { return m_CancelButton; }
            set { SetButton(ref m_CancelButton, value, new EventHandler(CancelButton_Click)); }
        }

        public Control PrintButton
        {
            get { return m_PrintButton; }
            set { m_PrintButton = value; }
        }

        public Control PrintPreviewButton
        {
            get { return m_PrintPreviewButton; }
            set { m_PrintPreviewButton = value; }
        }

        private void SetButton(ref Control button, Control value, EventHandler click)
        {
            if (button != null)
                button.Click -= click;
            button = value;
            if (button != null)
                button.Click += click;
            UpdateButtons();
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            New();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            BeginEdit();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            EndEdit();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            CancelEdit();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Adds a row through the source's AddNew, makes it current, enters new mode and raises
        /// Editing. Does nothing while already in new or edit mode.
        /// </summary>
        public void New()
        {
            if (m_IsNew || m_IsEditMode)
                return;

            if (m_BindingSource != null)
                m_BindingSource.AddNew();
            SetState(true, false);
            OnEvent(Editing);
        }

        /// <summary>
        /// Enters edit mode and raises Editing, also with no current row.
        /// </summary>
        public void BeginEdit()
        {
            if (m_IsNew || m_IsEditMode)
                return;

            SetState(false, true);
            OnEvent(Editing);
        }

        /// <summary>
        /// Saves: the bound controls write their values, EndingEdit is raised, and unless it is
        /// cancelled the row is committed, the mode is left and EndedEdit is raised. Does nothing
        /// outside new or edit mode.
        /// </summary>
        public void EndEdit()
        {
            if (!m_IsNew && !m_IsEditMode)
                return;

            foreach (BindingControl control in m_Controls.ToArray())
                control.WriteValue();

            CancelEventArgs e = new CancelEventArgs();
            if (EndingEdit != null)
                EndingEdit(this, e);
            if (e.Cancel)
                return;

            if (m_BindingSource != null)
            {
                m_BindingSource.EndEdit();
                if (m_BindingSource is INewRowSource)
                    ((INewRowSource)m_BindingSource).EndNew();
                // The items raise no change events, so the grid is told to show the saved values.
                if (m_BindingSource.Position >= 0)
                    m_BindingSource.ResetCurrentItem();
            }
            SetState(false, false);
            OnEvent(EndedEdit);
        }

        public void CancelEdit()
        {
            CancelEdit(false);
        }

        /// <summary>
        /// Drops a new row or cancels the edit of the current one, leaves the mode, shows the
        /// current values again and raises EditCancel. Outside new or edit mode it does nothing
        /// unless force is true.
        /// </summary>
        public void CancelEdit(bool force)
        {
            if (!force && !m_IsNew && !m_IsEditMode)
                return;

            if (m_BindingSource != null)
            {
                if (m_IsNew && m_BindingSource is INewRowSource)
                    ((INewRowSource)m_BindingSource).CancelNew();
                else
                    m_BindingSource.CancelEdit();
            }
            SetState(false, false);
            foreach (BindingControl control in m_Controls.ToArray())
                control.ReadValue();
            OnEvent(EditCancel);
        }

        /// <summary>
        /// Raises Deleting and, unless it is cancelled, removes the current row from the source
        /// and raises Deleted. Does nothing with no current row or in new or edit mode.
        /// </summary>
        public void Delete()
        {
            if (m_IsNew || m_IsEditMode || m_BindingSource == null || m_BindingSource.Current == null)
                return;

            CancelEventArgs e = new CancelEventArgs();
            if (Deleting != null)
                Deleting(this, e);
            if (e.Cancel)
                return;

            if (m_BindingSource.Position >= 0 && m_BindingSource.Position < m_BindingSource.Count)
                m_BindingSource.RemoveAt(m_BindingSource.Position);
            OnEvent(Deleted);
        }

        #endregion

        #region Bound controls

        internal void Register(BindingControl control)
        {
            if (!m_Controls.Contains(control))
                m_Controls.Add(control);
        }

        internal void Unregister(BindingControl control)
        {
            m_Controls.Remove(control);
        }

        #endregion

        private void SetState(bool isNew, bool isEditMode)
        {
            m_IsNew = isNew;
            m_IsEditMode = isEditMode;
            UpdateButtons();
            foreach (BindingControl control in m_Controls.ToArray())
                control.UpdateEditable();
        }

        /// <summary>
        /// New, Edit and Delete are enabled while browsing, Save and Cancel while editing.
        /// </summary>
        private void UpdateButtons()
        {
            bool editing = m_IsNew || m_IsEditMode;
            if (m_NewButton != null) m_NewButton.Enabled = !editing;
            if (m_EditButton != null) m_EditButton.Enabled = !editing;
            if (m_DeleteButton != null) m_DeleteButton.Enabled = !editing;
            if (m_SaveButton != null) m_SaveButton.Enabled = editing;
            if (m_CancelButton != null) m_CancelButton.Enabled = editing;
        }

        private void OnEvent(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                NewButton = null;
                EditButton = null;
                DeleteButton = null;
                SaveButton = null;
                CancelButton = null;
                m_Controls.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
