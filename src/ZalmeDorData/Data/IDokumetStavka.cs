/*
 * Contract for one document item with four settable properties and Dispose; StavkaID is the key
 * the collection's string indexer matches on.
 */
using System;
using ZalmeDor.DataBinding ;
using System.Windows.Forms;

namespace ZalmeDor.Data
{
	public interface IDokumetStavka : IDisposable
	{
			int				DokumentID
			{
				get;set;
			}

			string			DokumentNumeracia
			{
				get;set;
			}

			string			StavkaID
			{
				get;set;
			}

			string			Opis
			{
				get;set;
			}
	}
}
