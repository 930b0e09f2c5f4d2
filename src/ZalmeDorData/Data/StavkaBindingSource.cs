/*
 * Binding source for the items of whichever document is current in the given document source. On
 * each change of that source's current object, and on RefreshStvaki, it clears and rebinds to the
 * document's Stavki. New items come from the document's NewStavka when a document is current.
 */
using System;
using ZalmeDor.DataBinding;
using ZalmeDor.Data;

namespace ZalmeDor.Data
{
	/// <summary>
	/// Summary description for StavkaBindingSource.
	/// </summary>
    public class StavkaBindingSource<TDokument, TStavka> : oXBindingSource<TStavka>
        where TDokument : IBaseDokumnet<TStavka>
        where TStavka : IDokumetStavka
	{
        private DokumetBindingSource<TDokument, TStavka> m_DokumentSource = null;
		
		/// <summary>
		/// The document source must not be null; the handler is attached at once.
		/// </summary>
		public StavkaBindingSource(DokumetBindingSource<TDokument, TStavka> dokumentSource): base()
		{
			m_DokumentSource = dokumentSource ;
			m_DokumentSource.CurrentChanged += new EventHandler(m_DokumentSource_CurrentChanged);
		}

		public override TStavka CreateBindObject()
		{
			if (m_DokumentSource != null && m_DokumentSource.Current != null)
			{
				return m_DokumentSource.Current.NewStavka();
			}
            // With no current document, the new item is created directly and is not tied to any
            // document.
            return Activator.CreateInstance<TStavka>();
		}

		public void RefreshStvaki()
		{
			// Clearing first drops the previous document's items; with no current document the
			// source stays empty.
			this.Clear();
			if (m_DokumentSource != null && m_DokumentSource.Current != null)
			{
				this.Bind(m_DokumentSource.Current.Stavki,false);
			}
		}

		private void m_DokumentSource_CurrentChanged(object sender, EventArgs e)
		{
			this.Clear();
			if (m_DokumentSource.Current != null)
			{
				this.Bind(m_DokumentSource.Current.Stavki,false); ;
			}
		}

		/// <summary>
		/// Unhooks from the document source so a disposed item source is not rebound by later
		/// document changes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
			this.Clear();
			if (m_DokumentSource != null)
				m_DokumentSource.CurrentChanged -= new EventHandler(m_DokumentSource_CurrentChanged);
			m_DokumentSource = null;
		}
	}
}
