/*
 * List-backed item collection. Add and Remove are internal, so code outside this assembly can only
 * read, enumerate or Clear it. Items can be looked up by position or by StavkaID, and enumeration
 * follows insertion order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZalmeDor.Data
{
	/// <summary>
		/// Summary description for DokumentStavkaCollection.
		/// </summary>
	public class DokumentStavkaCollection<TStaka> : IEnumerable<TStaka> where TStaka : IDokumetStavka
	{
		private List<TStaka>		m_Stavki = new List<TStaka>()  ;
 
		public DokumentStavkaCollection()
		{
		}

        internal void Add(TStaka stavka)
        {
            m_Stavki.Add(stavka);
        }

        /// <summary>
        /// Removes the first equal occurrence; an item not in the list is ignored.
        /// </summary>
        internal void Remove(TStaka stavka)
        {
            m_Stavki.Remove(stavka);
        }

		/// <summary>
		/// Removes all the elements from the collection.
		/// </summary>
		public void Clear()
		{
			m_Stavki.Clear() ;
		}

		/// <summary>
		/// Linear scan with ordinal string equality. With duplicate IDs the first added wins; with
		/// no match, null is returned cast to TStaka.
		/// </summary>
		public TStaka this [string stavkaID]
		{
			get
			{
				IDokumetStavka retVal = null;
				foreach (TStaka stavka in m_Stavki)
				{
					if (stavka.StavkaID == stavkaID)
					{
						retVal = stavka;
						break;
					}
				}
				return (TStaka)retVal;
			}
		}

		/// <summary>
		/// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the list.
		/// </summary>
		public TStaka this[int Index]
		{
			get
			{
				return m_Stavki[Index] ;
			}
		}
	 	
		public int Count 
		{
			get 
			{
				return m_Stavki.Count ;			
			}	
		}


        #region IEnumerable<T> Members

        public IEnumerator<TStaka> GetEnumerator()
        {
            return m_Stavki.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_Stavki.GetEnumerator();
        }

        #endregion
    }
}
