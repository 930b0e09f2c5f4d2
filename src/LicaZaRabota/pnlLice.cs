using System;
using System.ComponentModel;
using ZalmeDor;
using ZalmeDor.Controls;

using welvaLix.DatabaseProviders;

namespace LicaZaRabota
{
    /// <summary>
    /// The persons screen: the grid of persons and the bound fields of the current one, saved
    /// through IDBLice once LicaRules pass.
    /// </summary>
    public partial class pnlLice : ZalmeDor.GUI.BaseWindowContent
    {
        public pnlLice()
        {
            InitializeComponent();
            InitaliseDataBind();
        }

        #region Databinding

        private LiceBindingSource m_LiceBindingSource;
        private oXEditNavigateEx m_EditNavigateLice;
        private LicaRules m_Rules;

        /// <summary>
        /// Wires the binding source, edit navigator and rules together, loads the persons and
        /// binds the fields and the grid.
        /// </summary>
        private void InitaliseDataBind()
        {
            m_LiceBindingSource = new LiceBindingSource();
            m_EditNavigateLice = new oXEditNavigateEx();
            m_Rules = new LicaRules();

            m_Rules.BindingSource = m_LiceBindingSource;
            m_EditNavigateLice.BindingSource = m_LiceBindingSource;

            ucCmdBtnsLica.EditNavigate = m_EditNavigateLice;

            m_EditNavigateLice.CancelEdit(true);
            m_LiceBindingSource.Bind(LiceDB.GetLica(), false);

            //binding
            Bind(btxtLice.iBindingControl, "Lice");
            Bind(btxtLiceIme.iBindingControl, "LiceIme");
            Bind(btxtJazik.iBindingControl, "Jazik");
            Bind(btxtAktivno.iBindingControl, "Aktivno");
            Bind(btxtPassword.iBindingControl, "Password");
            Bind(bntxtOperator.iBindingControl, "Operator");
            Bind(bntxtOperatorskoMesto.iBindingControl, "OperatorskoMesto");
            Bind(bntxtSifraFiskalen.iBindingControl, "SifraFiskalen");

            dgLica.DataSource = m_LiceBindingSource;

            m_EditNavigateLice.Editing += new EventHandler(m_EditNavigateLice_Editing);
            m_EditNavigateLice.EditCancel += new EventHandler(m_EditNavigateLice_EditCancel);
            m_EditNavigateLice.EndingEdit += new CancelEventHandler(m_EditNavigateLice_EndingEdit);
            m_EditNavigateLice.Deleting += new CancelEventHandler(m_EditNavigateLice_Deleting);
        }

        private void Bind(ZalmeDor.DataBinding.IBindingControl bindingControl, string valueMember)
        {
            bindingControl.BindingSource = m_LiceBindingSource;
            bindingControl.ValueMember = valueMember;
            bindingControl.EditNavigate = m_EditNavigateLice;
        }

        private static IDBLice LiceDB
        {
            get { return oXDBProviderManager.DBProviders.GetProvider<IDBLice>(); }
        }

        #region Action Nenigate event handlers

        private void m_EditNavigateLice_Deleting(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                return;

            if (m_LiceBindingSource.Current != null)
                LiceDB.DeleteLice(m_LiceBindingSource.Current);

            dgLica.Focus();
        }

        /// <summary>
        /// Save step: broken rules are shown and cancel the save; otherwise a new person is
        /// inserted with SnimiLice and an edited one updated.
        /// </summary>
        private void m_EditNavigateLice_EndingEdit(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                return;

            if (m_Rules.CheckRulesEx() == false)
            {
                e.Cancel = true;
                return;
            }

            IsDirty = false;
            if (m_EditNavigateLice.IsNew)
                LiceDB.SnimiLice(m_LiceBindingSource.Current);

            if (m_EditNavigateLice.IsEditMode)
                LiceDB.UpdateLice(m_LiceBindingSource.Current);

            dgLica.Focus();
        }

        /// <summary>
        /// Cancel reloads the persons from the database, dropping any unsaved values.
        /// </summary>
        private void m_EditNavigateLice_EditCancel(object sender, EventArgs e)
        {
            IsDirty = false;
            m_LiceBindingSource.Bind(LiceDB.GetLica(), false);
            dgLica.Focus();
        }

        /// <summary>
        /// Marks the screen dirty on entering edit; editing with no current row is cancelled at
        /// once. Lice is the key of the row an edit updates, so it stays read-only in edit mode.
        /// </summary>
        private void m_EditNavigateLice_Editing(object sender, EventArgs e)
        {
            IsDirty = true;
            if (m_EditNavigateLice.IsEditMode)
            {
                btxtLice.ReadOnly = true;
                if (m_LiceBindingSource.Current == null)
                    m_EditNavigateLice.CancelEdit(true);
            }
        }
        #endregion

        #region DataGrid Events

        private void dgLica_DeleteKeyPressed(object sender, EventArgs e)
        {
            m_EditNavigateLice.Delete();
            dgLica.Focus();
        }

        private void dgLica_EnterKeyPressed(object sender, EventArgs e)
        {
            if (m_LiceBindingSource.Current != null)
            {
                m_EditNavigateLice.BeginEdit();
                btxtLiceIme.Focus();
            }
        }

        private void dgLica_EscapeKeyPressed(object sender, EventArgs e)
        {
            ucCmdBtnsLica.Focus();
        }

        private void dgLica_InsertKeyPressed(object sender, EventArgs e)
        {
            m_EditNavigateLice.New();
            btxtLice.Focus();
        }
        #endregion
        #endregion
    }
}
