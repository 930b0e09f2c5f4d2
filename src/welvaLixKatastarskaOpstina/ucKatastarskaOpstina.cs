/*
 * Screen for browsing and editing the CKatastarskaOpstina records supplied by the
 * IDBKatastarskiOpstini provider. One KatastarskaOpstinaBindingSource is shared by the rules
 * object, the edit navigator, the three bound text boxes and the grid, so all of them follow the
 * same current record. The navigator's events carry out the database work: EndingEdit validates
 * and then calls Snimi or Update, Deleting calls Delete, and EditCancel reloads the whole list.
 * Key presses in the grid are routed to navigator actions, and the handlers set or clear IsDirty
 * along the way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalmeDor;
using ZalmeDor.Controls;
using ZalmeDor.DataBinding;

using welvaLix.Data;
using welvaLix.DatabaseProviders;

namespace welvaLix.KatastarskaOpstina
{
    public partial class ucKatastarskaOpstina : ZalmeDor.GUI.BaseWindowContent
    {
        public ucKatastarskaOpstina()
        {
            // InitializeComponent must run first because InitaliseDataBind assigns to
            // designer-created controls such as btxtSifra and dgKatastarskiOpstini, which are null
            // until then.
            InitializeComponent();
            InitaliseDataBind();

        }

        #region Databinding  

        /// <summary>
        /// State shared by every handler below: the one binding source, the navigator driving it
        /// and the rules that check it.
        /// </summary>
        private KatastarskaOpstinaBindingSource m_OpstinaBindingSource;
        private oXEditNavigateEx m_EditNavigateOpstina;
        private KatastarskaOpstinaRules m_Rules;

        private void InitaliseDataBind()
        {

            m_OpstinaBindingSource = new KatastarskaOpstinaBindingSource();
            m_EditNavigateOpstina =new oXEditNavigateEx();
            m_Rules = new KatastarskaOpstinaRules();

            // The rules and the navigator receive the same binding source, so CheckRules validates
            // the record the navigator is saving.
            m_Rules.BindingSource = m_OpstinaBindingSource;
            m_EditNavigateOpstina.BindingSource = m_OpstinaBindingSource;

            ucCmdBtnsKatastarskiOpstini.EditNavigate = m_EditNavigateOpstina;

            IDBKatastarskiOpstini DB = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>();

            // The initial CancelEdit and Bind run before any navigator handler is subscribed, so
            // m_EditNavigateOpstina_EditCancel does not run here and does not trigger a second
            // reload.
            m_EditNavigateOpstina.CancelEdit(true);
            m_OpstinaBindingSource.Bind(DB.GetAllOpstini(),false);

            //binding
            btxtSifra.iBindingControl.BindingSource = m_OpstinaBindingSource;
            btxtSifra.iBindingControl.ValueMember = "Sifra";
            btxtSifra.iBindingControl.EditNavigate = m_EditNavigateOpstina;

            btxtSifra.Zadolzitelno = true;

            btxtIme.iBindingControl.BindingSource = m_OpstinaBindingSource;
            btxtIme.iBindingControl.ValueMember = "Ime";
            btxtIme.iBindingControl.EditNavigate = m_EditNavigateOpstina;
            btxtIme.Zadolzitelno = true;

            btxtOpis.iBindingControl.BindingSource = m_OpstinaBindingSource;
            btxtOpis.iBindingControl.ValueMember = "Opis";
            btxtOpis.iBindingControl.EditNavigate = m_EditNavigateOpstina;

            // Replaces the oXDataGridCollumnAttribute type set in the designer, so the grid builds
            // its columns from KatastarskaOpstinaColumnAttribute.
            dgKatastarskiOpstini.BindCollumnAttributeType = typeof(KatastarskaOpstinaColumnAttribute);
            dgKatastarskiOpstini.DataSource = m_OpstinaBindingSource;
            
            m_EditNavigateOpstina.Editing += new System.EventHandler(m_EditNavigateOpstina_Editing);
            m_EditNavigateOpstina.EditCancel += new EventHandler(m_EditNavigateOpstina_EditCancel);
            m_EditNavigateOpstina.EndingEdit += new CancelEventHandler(m_EditNavigateOpstina_EndingEdit);
            m_EditNavigateOpstina.Deleting += new CancelEventHandler(m_EditNavigateOpstina_Deleting);

            dgKatastarskiOpstini.Focus();
        }

        #region Action Nenigate event handlers
        /// <summary>
        /// Returns at once if an earlier handler has already set Cancel. With no current record it
        /// does nothing. Exceptions are rethrown, so the focus call is skipped when Delete fails.
        /// </summary>
        private void m_EditNavigateOpstina_Deleting(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                return;

            try
            {
                if (m_OpstinaBindingSource.Current != null)
                {
                    IDBKatastarskiOpstini DB = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>();
                    DB.Delete(m_OpstinaBindingSource.Current);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            dgKatastarskiOpstini.Focus();
        }

        private void m_EditNavigateOpstina_EndingEdit(object sender, CancelEventArgs e)
        {

            if (e.Cancel)
                return;

            // When a rule is broken, the rule is shown and Cancel is set, so the edit stays open
            // and nothing is written.
            if (m_Rules.CheckRules() == false)
            {
                m_Rules.ShowBrokenRule(this);
                e.Cancel = true;
            }
            else
            {
                // IsDirty is cleared only after the database call, so a failing insert or update
                // leaves the screen marked dirty.
                if (m_EditNavigateOpstina.IsNew)
                {
                    IDBKatastarskiOpstini DB = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>();
                    try
                    {
                        DB.Snimi(m_OpstinaBindingSource.Current);
                        IsDirty = false;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                if (m_EditNavigateOpstina.IsEditMode)
                {
                    IDBKatastarskiOpstini DB = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>();
                    try
                    {
                        DB.Update(m_OpstinaBindingSource.Current);
                        IsDirty = false;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            dgKatastarskiOpstini.Focus();
        }

        private void m_EditNavigateOpstina_EditCancel(object sender, EventArgs e)
        {
            // Clears the dirty flag and re-reads the full list from the provider, so unsaved
            // changes in the binding source are replaced by stored data.
            IsDirty = false;
            IDBKatastarskiOpstini DB = oXDBProviderManager.DBProviders.GetProvider<IDBKatastarskiOpstini>();
            m_OpstinaBindingSource.Bind(DB.GetAllOpstini(), false);
            dgKatastarskiOpstini.Focus();
        }

        private void m_EditNavigateOpstina_Editing(object sender, EventArgs e)
        {
            // Any edit or new entry marks the screen dirty. Entering edit mode with no current
            // record, for example on an empty list, is cancelled immediately.
            IsDirty = true;
            if (m_EditNavigateOpstina.IsEditMode)
            {
                if (m_OpstinaBindingSource.Current == null)
                {
                    m_EditNavigateOpstina.CancelEdit(true);
                }
            }
        }
        #endregion

        #region DataGrid Events


        private void dgKatastarskiOpstini_DeleteKeyPressed(object sender, EventArgs e)
        {
            // Goes through the navigator rather than the provider, so the Deleting handler above
            // performs the actual database delete.
            if (m_OpstinaBindingSource.Current != null)
                m_EditNavigateOpstina.Delete();

            dgKatastarskiOpstini.Focus();
        }

        private void dgKatastarskiOpstini_EnterKeyPressed(object sender, EventArgs e)
        {
            if (m_OpstinaBindingSource.Current != null)
            {
                // Only starts editing when a row is current, then moves focus to the name box.
                m_EditNavigateOpstina.BeginEdit();
                btxtIme.Focus();
            }
        }

        private void dgKatastarskiOpstini_EscapeKeyPressed(object sender, EventArgs e)
        {
            // Escape moves focus from the grid to the command buttons.
            this.ucCmdBtnsKatastarskiOpstini.Focus();
        }

        private void dgKatastarskiOpstini_InsertKeyPressed(object sender, EventArgs e)
        {
            // Insert starts a new record whatever row is selected and puts focus on the Sifra box.
            m_EditNavigateOpstina.New();
            btxtSifra.Focus();
        }
        #endregion
        #endregion
    }
}
