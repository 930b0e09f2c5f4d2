/*
 * Coordinates editing of a list of documents and of the items of the current document. The
 * constructor builds a document binding source, an item binding source tied to it, and one
 * navigator for each. The item navigator's Editing event opens a dialog through the abstract
 * ShowNewStavka or ShowEditStavka, and its Deleting event removes the current item from the
 * current document. The document navigator's events mark WindowContent dirty or clean and run
 * DokumentRules before an edit ends. Methods that change the current document's items then call
 * RefreshStvaki, so the item binding rebinds to Stavki.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Controls;
using ZalmeDor.RuleEngine;
using ZalmeDor.GUI;
using System.Collections.Generic;

namespace ZalmeDor.Data
{
	/// <summary>
	/// Summary description for DokumentEditor.
	/// </summary>
	public abstract class DokumentEditor<TDokument, TStavka> : IDisposable
        where TDokument : IBaseDokumnet<TStavka>
        where TStavka : IDokumetStavka
	{
		/// <summary>
		/// The sources and navigators are created once in the constructor and set to null only by
		/// Dispose.
		/// </summary>
		protected DokumetBindingSource<TDokument, TStavka>	        m_DokumentBinding         = null;
        protected StavkaBindingSource<TDokument, TStavka>           m_StavkaBinding           = null;
		protected oXEditNavigateEx									m_DokumentEditNavigate    = null;
		protected oXEditNavigateEx									m_StavkaEditNavigate      = null;
		/// <summary>
		/// Rule managers are optional; while null, no rule checks run before an edit ends.
		/// </summary>
		protected BindRuleManager									m_DokumentRules           = null;
		protected BindRuleManager									m_StvkaRules              = null;
		protected IWindowContent									m_WindowContent		      = null;

        /// <summary>
        /// Implementations return true only when the user accepted the dialog; PreformNewStavka
        /// adds the item only on true.
        /// </summary>
        public abstract bool ShowNewStavka(TStavka stavka);

        public abstract bool ShowEditStavka(TStavka stavka);

        public DokumentEditor()
		{
            m_DokumentBinding = new DokumetBindingSource<TDokument, TStavka>();
            // The item source gets the document source so its list follows whichever document is
            // current.
            m_StavkaBinding = new StavkaBindingSource<TDokument, TStavka>(m_DokumentBinding);
			m_DokumentEditNavigate = new oXEditNavigateEx() ;
			m_DokumentEditNavigate.BindingSource = m_DokumentBinding ;
			m_StavkaEditNavigate = new oXEditNavigateEx();
			m_StavkaEditNavigate.BindingSource = m_StavkaBinding ;
			m_StavkaEditNavigate.Editing += new EventHandler(m_StavkaEditNavigate_Editing);
			m_StavkaEditNavigate.Deleting +=new System.ComponentModel.CancelEventHandler(m_StavkaEditNavigate_Deleting);
			m_DokumentEditNavigate.Editing +=new EventHandler(m_DokumentEditNavigate_Editing);
			m_DokumentEditNavigate.EditCancel +=new EventHandler(m_DokumentEditNavigate_EditCancel);
			m_DokumentEditNavigate.EndedEdit +=new EventHandler(m_DokumentEditNavigate_EndedEdit);
			m_DokumentEditNavigate.EndingEdit +=new System.ComponentModel.CancelEventHandler(m_DokumentEditNavigate_EndingEdit);

			// Current document changes also refresh the items through OnCurentDocumentChanged, in
			// addition to the item source's own handler.
			m_DokumentBinding.CurrentChanged += new EventHandler(m_DokumentBinding_CurrentChanged);
		}

		private void m_DokumentBinding_CurrentChanged(object sender, EventArgs e)
		{
			OnCurentDocumentChanged();
		}

		public DokumetBindingSource<TDokument, TStavka> DokumentBinding
		{
			get
			{
				return m_DokumentBinding ;
			}
		}

		public StavkaBindingSource<TDokument, TStavka> StavkaBinding
		{
			get
			{
				return m_StavkaBinding ;
			}
		}

		public oXEditNavigateEx DokumentNavigate
		{
			get
			{
				return m_DokumentEditNavigate ;
			}
		}

		public oXEditNavigateEx StavkiNavigate
		{
			get
			{
				return m_StavkaEditNavigate ;
			}
		}

		public BindRuleManager DokumentRules
		{
			get
			{
				return this.m_DokumentRules ;
			}
			// Points the manager at the document binding so its checks read the current document.
			set
			{
				this.m_DokumentRules = value ;
				if (m_DokumentRules != null)
				{
					m_DokumentRules.BindingSource = m_DokumentBinding ;
				}
			}
		}

		public BindRuleManager StavkaRules
		{
			get
			{
				return this.m_StvkaRules ;
			}
			set
			{
				this.m_StvkaRules = value ;
				if (m_StvkaRules != null)
				{
					this.m_StvkaRules.BindingSource = this.m_StavkaBinding ;
				}
			}
		}

        public TDokument CurrentDokument
		{
			get
			{
				return m_DokumentBinding.Current ;
			}
		}

        public TStavka CurrentStavka
		{
			get
			{
				return m_StavkaBinding.Current ;
			}
		}

		public IWindowContent WindowContent
		{
            get { return m_WindowContent; }
            set { m_WindowContent = value; }
		}

		#region Public methods

        /// <summary>
        /// Clears first, so the binding holds exactly this one document.
        /// </summary>
        public virtual void SetDokument(TDokument dokument)
		{
			m_DokumentBinding.Clear() ;
			m_DokumentBinding.Add(dokument);
		}

        public virtual void SetDokument(IEnumerable<TDokument> dokuments)
		{
			m_DokumentBinding.Clear() ;
			m_DokumentBinding.Bind(dokuments,false);
		}

        /// <summary>
        /// Needs a current document. The bool result of the document's AddStavka is not checked,
        /// and the item list is rebound even if the add was refused.
        /// </summary>
        public void AddStavka(TStavka stavka)
		{
			m_DokumentBinding.Current.AddStavka(stavka) ;
			m_StavkaBinding.RefreshStvaki();
		}

        /// <summary>
        /// A null collection returns without a refresh; otherwise every item is added in order and
        /// the list is rebound once at the end.
        /// </summary>
        public void AddStavka(IEnumerable<TStavka> stavki)
		{
            if (stavki == null)
                return ;
            
            foreach (TStavka stavka in stavki)
				m_DokumentBinding.Current.AddStavka(stavka) ;

			m_StavkaBinding.RefreshStvaki();
		}

		/// <summary>
		/// Clears the document's own collection directly, then rebinds so the bound list is emptied
		/// too.
		/// </summary>
		public void ClearStavki()
		{
			this.CurrentDokument.Stavki.Clear() ;
			m_StavkaBinding.RefreshStvaki() ;
		}

		/// <summary>
		/// Removes the item currently selected in the item binding from the current document.
		/// </summary>
		public void RemoveStavka()
		{
			this.CurrentDokument.RemoveStavka(this.CurrentStavka) ;
			m_StavkaBinding.RefreshStvaki();
		}

        public void RemoveStavka(TStavka stavka)
		{
			this.CurrentDokument.RemoveStavka(stavka) ;
			m_StavkaBinding.RefreshStvaki();
		}
		#endregion

		
		/// <summary>
		/// Overrides should call the base method to keep the item list in step with the current
		/// document.
		/// </summary>
		protected virtual void OnCurentDocumentChanged()
		{
			if (m_StavkaBinding != null)
				m_StavkaBinding.RefreshStvaki();
		}

		protected void PreformEditStavka()
		{
			if ( ShowEditStavka(m_StavkaBinding.Current) == true)
			{
				this.m_StavkaBinding.RefreshStvaki();
			}
		}

		/// <summary>
		/// Passes the item binding's current object to the dialog and adds it to the document only
		/// when the dialog returns true.
		/// </summary>
		protected void PreformNewStavka()
		{
			if ( ShowNewStavka(m_StavkaBinding.Current) == true)
			{
				this.AddStavka( m_StavkaBinding.Current);
			}
		}

		/// <summary>
		/// A new item takes precedence over edit mode; if the navigator is in neither state,
		/// nothing happens.
		/// </summary>
		private void m_StavkaEditNavigate_Editing(object sender, EventArgs e)
		{
			if (m_StavkaEditNavigate.IsNew == true)
			{
				PreformNewStavka();
			    return ;
			}
			
			if (m_StavkaEditNavigate.IsEditMode == true)
			{
			    PreformEditStavka() ;
			}
		}

		private void m_DokumentEditNavigate_Editing(object sender, EventArgs e)
		{
			Editing();
		}

        private void m_DokumentEditNavigate_EndingEdit(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( e.Cancel == true )
				return ;

			EndingEdit(e);
		}

		private void m_DokumentEditNavigate_EndedEdit(object sender, System.EventArgs e)
		{
			EndedEdit();
		}

		private void m_DokumentEditNavigate_EditCancel(object sender, System.EventArgs e)
		{
			EditCancel();
		}

        /// <summary>
        /// Changes only the document's collection when not already cancelled; no RefreshStvaki
        /// follows here.
        /// </summary>
        private void m_StavkaEditNavigate_Deleting(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( e.Cancel == true )
				return ;

			this.CurrentDokument.RemoveStavka(CurrentStavka) ;
		}
        
        /// <summary>
		/// Called when the current editing operation is cancelled.
		/// </summary>
		protected virtual void EditCancel()
		{
			if (WindowContent != null)
				WindowContent.IsDirty = false;
		}

		/// <summary>
		/// Called just before the changes are sent to the datasource.
		/// <param name="e">CancelEventArgs</param>
		/// </summary>
		protected virtual void EndingEdit(System.ComponentModel.CancelEventArgs e )
		{  
			if ( e.Cancel == true )
				return ;

			if (this.DokumentRules != null)
			{
				bool checkOk =  this.DokumentRules.CheckRules();
				if(checkOk == false )
				{
					// Shown with no owner control, unlike the item rules in BaseStavkaGUI, which
					// pass the control.
					this.DokumentRules.ShowBrokenRule(null); 
					e.Cancel = true ;
				}
			}
		}

		/// <summary>
		/// Called when record is changed or is in edit mode.
		/// </summary>
		protected virtual void Editing()
		{
			if (WindowContent != null)
				WindowContent.IsDirty = true;
		}

		/// <summary>
		/// Called after save completes successfully.
		/// </summary>
		protected virtual void EndedEdit()
		{
			if (WindowContent != null)
				WindowContent.IsDirty = false;
		}

		#region IDisposable Members

		/// <summary>
		/// Each navigator is detached from its binding source before that source is disposed, and
		/// the rule managers likewise. Every field ends up null, so the editor cannot be used or
		/// disposed again afterwards.
		/// </summary>
		virtual public void Dispose()
		{
			m_WindowContent = null ;
			m_StavkaEditNavigate.Editing -= new EventHandler(m_StavkaEditNavigate_Editing);
			m_DokumentEditNavigate.Editing -= new EventHandler(m_DokumentEditNavigate_Editing);
			m_DokumentEditNavigate.EditCancel -= new EventHandler(m_DokumentEditNavigate_EditCancel);
			m_DokumentEditNavigate.EndedEdit -= new EventHandler(m_DokumentEditNavigate_EndedEdit);
			m_DokumentEditNavigate.EndingEdit -= new System.ComponentModel.CancelEventHandler(m_DokumentEditNavigate_EndingEdit);

			m_DokumentEditNavigate.BindingSource = null;
			m_DokumentEditNavigate.Dispose();
			m_DokumentEditNavigate = null;
			
			m_DokumentBinding.Clear();
			m_DokumentBinding.Dispose();
			m_DokumentBinding = null;

			m_StavkaEditNavigate.BindingSource = null;
			m_StavkaEditNavigate.Dispose();
			m_StavkaEditNavigate = null;
			
			m_StavkaBinding.Clear();
			m_StavkaBinding.Dispose();
			m_StavkaBinding = null;

			if (this.m_DokumentRules != null)
			{
				this.m_DokumentRules.BindingSource = null ;
				m_DokumentRules.Dispose();
				m_DokumentRules = null;
			}

			if (this.m_StvkaRules != null)
			{
				this.m_StvkaRules.BindingSource = null ;
				m_StvkaRules.Dispose();
				m_StvkaRules = null;
			}

            // Forces a collection right after the references are dropped.
            System.GC.Collect();
            oXLog.Log.Info("Dokument editor disposed ");
		}

		#endregion
	}
}
