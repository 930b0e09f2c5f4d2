/*
 * Binding source for documents whose new objects come from CreateDokument, which by default
 * requires TDokument to have a public parameterless constructor; subclasses override it to build
 * documents another way.
 */
using System;
using ZalmeDor.DataBinding ;
using ZalmeDor.Data;

namespace ZalmeDor.Data
{
	/// <summary>
	/// Summary description for DokumentBindingSource.
	/// </summary>
    public class DokumetBindingSource<TDokument, TStavka> : oXBindingSource<TDokument>
        where TDokument : IBaseDokumnet<TStavka>
        where TStavka : IDokumetStavka
	{
		public DokumetBindingSource()
        {
		}

		public override TDokument CreateBindObject()
		{
            return CreateDokument();
        }

        protected virtual TDokument CreateDokument()
        {
            return Activator.CreateInstance<TDokument>();
        }
    }
}
