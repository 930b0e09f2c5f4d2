/*
 * Base user control for editing one item of a document inside a workspace dialog, driven by the
 * item navigator of a DokumentEditor. When the navigator starts to end an edit, BeforeSave and
 * then Save (the item rules) decide whether to cancel it. A finished edit clicks the dialog's OK,
 * and a cancelled edit runs Cancel and clicks Close. When the dialog closes with OK, it ends the
 * edit and keeps the dialog open while the item is still new or in edit mode. Any other button
 * writes back the values EditStavka recorded and cancels the edit. Setting DokumentEditor or
 * WorkspaceDialog unhooks the old object before hooking the new one, and Dispose sets both to
 * null.
 */
namespace ZalmeDor
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
		using ZalmeDor.GUI ;
    using ZalmeDor.Data;

	/// <summary>
	/// TDokument and TStavka must match the editor this control is given, because the editor
	/// property is typed on both.
	/// </summary>
	public class BaseStavkaGUI<TDokument, TStavka> : UserControl, IDialogContent
        where TDokument : IBaseDokumnet<TStavka>
        where TStavka : IDokumetStavka
	{
		private System.ComponentModel.Container components = null;
		protected System.Windows.Forms.Panel pnlButtons;

        /// <summary>
        /// Assign only through DokumentEditor, so the navigator subscriptions stay paired with the
        /// stored editor.
        /// </summary>
        protected ZalmeDor.Data.DokumentEditor<TDokument, TStavka> m_DokumentEditor = null ;
		protected IWorkspaceDialog                                m_Dialog        = null ;
		// The edited item's values as they were before the edit.
		private Dictionary<PropertyDescriptor, object>             m_Staro         = new Dictionary<PropertyDescriptor, object>();
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// A closed dialog's content stops listening to the editor's item navigator and to its dialog.
				this.DokumentEditor = null ;
				this.WorkspaceDialog = null ;
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.AllowDrop = true;
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 259);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new System.Windows.Forms.Padding(0, 2, 5, 2);
            this.pnlButtons.Size = new System.Drawing.Size(494, 35);
            this.pnlButtons.TabIndex = 0;
            // 
            // FrmBaseStavka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(215)), ((byte)(215)), ((byte)(215)));
            this.ClientSize = new System.Drawing.Size(494, 294);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FrmBaseStavka";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Runs the designer setup only, with no editor attached; DokumentEditor must be set before
        /// EditStavka, which reads the editor's current item.
        /// </summary>
        protected BaseStavkaGUI() : base()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Assigning through the property, not the field, subscribes to the navigator and runs
        /// InitializeBinding.
        /// </summary>
        public BaseStavkaGUI(DokumentEditor<TDokument, TStavka> docEditor) : this()
		{
			this.DokumentEditor = docEditor ;
        }

        private void m_CommandButtons_CancleButtonClick(object sender, EventArgs e)
        {
            if (this.DokumentEditor != null)
                this.DokumentEditor.StavkiNavigate.CancelEdit();
		}

		private void m_CommandButtons_SaveButtonClick(object sender, EventArgs e)
		{
			if (this.DokumentEditor != null)
				this.DokumentEditor.StavkiNavigate.EndEdit();	
		}


        /// <summary>
        /// The setter order matters: OnDokumentEditorChanging sees the old editor still in the
        /// field and can unhook it, and OnDokumentEditorChanged sees the new one.
        /// </summary>
        public ZalmeDor.Data.DokumentEditor<TDokument, TStavka> DokumentEditor
		{
			set
			{
				OnDokumentEditorChanging() ;
				this.m_DokumentEditor = value ;
				OnDokumentEditorChanged() ;
			}
			get
			{
				return m_DokumentEditor ;
			}
		}

		protected virtual void OnDokumentEditorChanging()
		{
			if (this.m_DokumentEditor != null)
			{
				// Removing with a new delegate works because delegates compare equal by target and
				// method, so this drops the handler added in OnDokumentEditorChanged.
				m_DokumentEditor.StavkiNavigate.EndingEdit -= new global::System.ComponentModel.CancelEventHandler(this.StavkiNavigate_EndingEdit);
				m_DokumentEditor.StavkiNavigate.EndedEdit -= new System.EventHandler(this.StavkiNavigate_EndedEdit);
				m_DokumentEditor.StavkiNavigate.EditCancel -= new System.EventHandler(this.StavkiNavigate_EditCancel); ;
			}
		}

        protected virtual void OnDokumentEditorChanged()
        {
            if (this.m_DokumentEditor != null)
            {
				m_DokumentEditor.StavkiNavigate.EndingEdit +=new global::System.ComponentModel.CancelEventHandler(this.StavkiNavigate_EndingEdit);
				m_DokumentEditor.StavkiNavigate.EndedEdit +=new System.EventHandler(this.StavkiNavigate_EndedEdit);
				m_DokumentEditor.StavkiNavigate.EditCancel +=new System.EventHandler(this.StavkiNavigate_EditCancel); ;
				// Binding runs again each time a non-null editor is attached, including when the
				// same editor is assigned twice.
				InitializeBinding() ;
            }
        }
		
		protected virtual bool BeforeSave()
		{
			return true ;
		}

		/// <summary>
		/// Returns true when there is no editor or no item rules; otherwise it checks the rules,
		/// shows a broken rule with this control as owner, and returns the check result.
		/// </summary>
		protected virtual bool Save()
		{
			if (this.m_DokumentEditor == null)
				return true ;

			if (this.m_DokumentEditor.StavkaRules != null)
			{
				bool checkOk =  this.m_DokumentEditor.StavkaRules.CheckRules();
				if(checkOk == false )
				{
					this.m_DokumentEditor.StavkaRules.ShowBrokenRule(this);
				}
				return checkOk;
			}

			return true;
		}

		protected virtual void Cancel()
		{
		}

		protected virtual void Editing()
		{
			
		}

		private void StavkiNavigate_Editing(object sender, EventArgs e)
		{
			Editing();
		}

		private void StavkiNavigate_EditCancel(object sender, EventArgs e)
		{
			Cancel() ;
			// Cancel hook runs first, then the dialog closes.
			this.WorkspaceDialog.PreformClick(WorkspaceDialogButtons.Close);
		}

		private void StavkiNavigate_EndedEdit(object sender, EventArgs e)
		{
			this.WorkspaceDialog.PreformClick(WorkspaceDialogButtons.OK);
		}

		/// <summary>
		/// A cancel set by an earlier handler is kept; BeforeSave returning false cancels without
		/// calling Save, so item rules run only after BeforeSave passes.
		/// </summary>
		private void StavkiNavigate_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( e.Cancel == true )
				return ;

			e.Cancel = !BeforeSave();
			if (e.Cancel == true )
				return ;

			e.Cancel = !Save() ;
		}

		/// <summary>
		/// Takes no snapshot, so m_Staro stays empty on a fresh control and closing without OK
		/// restores nothing.
		/// </summary>
		public virtual bool NewStavka()
		{
			Editing();
			return true ;
		}

	    /// <summary>
	    /// Records each writable property value of the current item, keyed by its descriptor, so a
	    /// non-OK close can put them back. A null editor throws here.
	    /// </summary>
	    public virtual bool EditStavka()
		{
			foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(m_DokumentEditor.CurrentStavka))
				if (!p.IsReadOnly) m_Staro[p] = p.GetValue(m_DokumentEditor.CurrentStavka);
			Editing();
			return true ;
		}

	    public virtual void InitializeBinding()
	    {
	    }

		#region IDialogContent Members

		public System.Windows.Forms.Control Control
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Like DokumentEditor, the setter unhooks the closing handler from the old dialog before
		/// hooking the new one, then lets subclasses react.
		/// </summary>
		public IWorkspaceDialog WorkspaceDialog
		{
		get
		{
			return m_Dialog ;
		}
		set
		{
			if (m_Dialog != null)
			{
				m_Dialog.WorkspaceDialogClosing -= new WorkspaceDialogEventHandler(m_Dialog_WorkspaceDialogClosing);
			}
			m_Dialog = value ;			
			if (m_Dialog != null)
			{
				m_Dialog.WorkspaceDialogClosing += new WorkspaceDialogEventHandler(m_Dialog_WorkspaceDialogClosing);
			}
			OnWorkspaceDialogChanged() ;

		}
		}

		private void m_Dialog_WorkspaceDialogClosing(object sender, WorkspaceDialogEventArgs e)
		{
			OnWorkspaceDialogClosing(e) ;
		}

		/// <summary>
		/// Returns a new Size copied from the control's current width and height.
		/// </summary>
		public virtual System.Drawing.Size DialogSize
		{
			get
			{
                return new Size(this.Size.Width, this.Size.Height);
			}
		}

		#endregion

		protected virtual void OnWorkspaceDialogChanged()
		{

		}

		/// <summary>
		/// With no editor attached, closing does nothing to any item.
		/// </summary>
		protected virtual void OnWorkspaceDialogClosing(WorkspaceDialogEventArgs e)
		{
			if (m_DokumentEditor != null)
			{
				if (e.Button == WorkspaceDialogButtons.OK)
				{
					this.DokumentEditor.StavkiNavigate.EndEdit();
					// A save refused by the rules leaves the item in edit, so the dialog stays open.
					e.Cancel = this.DokumentEditor.StavkiNavigate.IsNew || this.DokumentEditor.StavkiNavigate.IsEditMode;
				}
				else
				{
					// The bound controls may already have written into the item; its old values go back.
					foreach (KeyValuePair<PropertyDescriptor, object> p in m_Staro)
						p.Key.SetValue(this.DokumentEditor.CurrentStavka, p.Value);
					// The values are restored before CancelEdit, so the navigator cancels with the
					// item already holding its old values.
					this.DokumentEditor.StavkiNavigate.CancelEdit();
				}
			}
		}
	}
}
