/*
 * Contracts for a document: a non-generic one with header fields and item methods over
 * IDokumetStavka, and a generic one that hides Stavki and NewStavka with typed versions and adds
 * typed AddStavka and RemoveStavka overloads. Implementers must supply both sets.
 */
using System;
using System.Collections.Generic;
using ZalmeDor.DataBinding ;
using ZalmeDor.Data ;

namespace ZalmeDor.Data
{
	/// <summary>
	/// Interface for data-bound document
	/// </summary>
	public interface IBaseDokumnet : IDisposable
	{
		int				  DokumentID
		{
			get;set;
		}

		string            Broj
		{
			get;set;
		}

		/// <summary>
		/// Read-only here, although the item interface makes its DokumentNumeracia settable.
		/// </summary>
		string            DokumentNumeracia
		{
			get;
		}

		DateTime          DatumNaKreiranje
		{
			get;set;
		}

		string            KeriranOD
		{
			get;set;
		}

		DateTime          DatumNaPromena
		{
			get;set;
		}

		string            PromentOD
		{
			get;set;
		}

		DokumentStavkaCollection<IDokumetStavka> Stavki
		{
			get;
		}

		IDokumetStavka NewStavka() ; 
		/// <summary>
		/// Returns whether the item was added; DokumentEditor ignores this result.
		/// </summary>
		bool	       AddStavka(IDokumetStavka stavka) ;
		bool           AddStavka(IEnumerable<IDokumetStavka> stavki) ;
		bool           RemoveStavka(IDokumetStavka stavka);
	}


    public interface IBaseDokumnet<TStavka> : IBaseDokumnet
        where TStavka : global::ZalmeDor.Data.IDokumetStavka
    {
        DokumentStavkaCollection<TStavka> Stavki { get; }
        new TStavka NewStavka();
        bool AddStavka(TStavka stavka);
        bool AddStavka(IEnumerable<TStavka> stavki);
        bool RemoveStavka(TStavka stavka);
    }
}
