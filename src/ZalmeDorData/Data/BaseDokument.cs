/*
 * Generic base for a document that owns a collection of line items of type TStavka. Derived
 * classes create items through CreateStavkaInstance and may veto or react to each add and remove
 * through the virtual hooks. NewStavka and AddStavka copy the document's DokumentNumeracia and
 * DokumentID onto each item. The explicit non-generic interface members forward to the typed
 * methods after casting.
 */
using System;
using System.Collections.Generic;

namespace ZalmeDor.Data
{
    public abstract class BaseDokument<TStavka> : IBaseDokumnet<TStavka> where TStavka : class, IDokumetStavka
    {
        #region --------------------Variables-------------------
        /// <summary>
        /// Starts at -1. Items get a copy of the value when they are created or added, and this
        /// class's setter does not update items already in the collection.
        /// </summary>
        protected int m_DokumentID = -1;
        protected string m_Broj = string.Empty;
        /// <summary>
        /// No public setter is declared, so only derived code can change it, through this field or
        /// an override.
        /// </summary>
        protected string m_DokumentNumeracia = string.Empty;

        protected DokumentStavkaCollection<TStavka> m_Stavki;

        protected DateTime m_DatumNaKreiranje;
        protected string m_KeriranOD = string.Empty;

        protected DateTime m_DatumNaPromena;
        protected string m_PromentOD = string.Empty;

        #endregion

        #region --------------------Constructors------------------------

        public BaseDokument()
        {
            m_Stavki = new DokumentStavkaCollection<TStavka>();

            // Both timestamps take the construction time from two separate DateTime.Now calls, so
            // they can differ by a few ticks.
            m_DatumNaKreiranje = DateTime.Now;
            m_DatumNaPromena = DateTime.Now;
        }
        ~BaseDokument()
        {

        }

        #endregion
          
        #region --------------------Protected--------------------

        /// <summary>
        /// May return null, in which case NewStavka returns null without stamping anything.
        /// </summary>
        protected abstract TStavka CreateStavkaInstance();
        protected virtual bool OnStavkaAdding(TStavka stavka) { return true; }
        protected virtual void OnStavkaAdded(TStavka stavka) { }

        protected virtual bool OnStavkaRemoving(TStavka stavka) { return true; }
        protected virtual void OnStavkaRemoved(TStavka stavka) { }
        #endregion

        #region--------------------Public-----------------------

        public DokumentStavkaCollection<TStavka> Stavki
        {
            get { return m_Stavki; }
        }

        /// <summary>
        /// Ja vrakja novata stavka i inicializira dokumentnumeracijata i DokumentID 
        /// </summary>
        public TStavka NewStavka()
        {
            TStavka st = this.CreateStavkaInstance();
            if (st != null)
            {
                st.DokumentNumeracia = this.DokumentNumeracia;
                st.DokumentID = this.DokumentID;
            }
            return st;
        }

        /// <summary>
        /// Ja dodava sakanata stavka vo kolekcijata,i ja inicializira dokumentnumeracijata i DokumentID.
        /// </summary>
        public bool AddStavka(TStavka stavka)
        {
            // The item is stamped before OnStavkaAdding runs, so the hook sees the final values.
            // The values stay on the item even when the hook rejects it. A null item throws here.
            stavka.DokumentNumeracia = this.DokumentNumeracia;
            stavka.DokumentID = this.DokumentID;
            if (this.OnStavkaAdding(stavka))
            {
                this.Stavki.Add(stavka);
                this.OnStavkaAdded(stavka);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ja dodava sakanata nizata od stavki vo kolekcijata,i ja inicializira dokumentnumeracijata i DokumentID za sekoja od nih.
        /// </summary>
        public bool AddStavka(IEnumerable<TStavka> stavki)
        {
            // Each item's own result is not checked, so true comes back even when hooks reject
            // some items, and also for an empty sequence.
            foreach (TStavka stavka in stavki)
                this.AddStavka(stavka);

            return true;
        }

        /// <summary>
        /// Ja brise stavkata vo kolekcijata.
        /// </summary>
        public bool RemoveStavka(TStavka stavka)
        {
            // Only the hook's answer decides the result. The return value of Remove is not
            // consulted, so OnStavkaRemoved runs and true is returned whenever the hook allows it.
            if (this.OnStavkaRemoving(stavka))
            {
                this.Stavki.Remove(stavka);
                this.OnStavkaRemoved(stavka);
                return true;
            }
            return false;
        }

        public virtual int DokumentID
        {
            get { return m_DokumentID; }
            set { m_DokumentID = value; }
        }

        public virtual string Broj
        {
            get { return m_Broj; }
            set { m_Broj = value; }
        }

        public virtual string DokumentNumeracia
        {
            get { return m_DokumentNumeracia; }
        }

        public virtual DateTime DatumNaKreiranje
        {
            get { return m_DatumNaKreiranje; }
            set { m_DatumNaKreiranje = value; }
        }

        public virtual string KeriranOD
        {
            get { return m_KeriranOD; }
            set { m_KeriranOD = value; }
        }

        public virtual DateTime DatumNaPromena
        {
            get { return m_DatumNaPromena; }
            set { m_DatumNaPromena = value; }
        }

        public virtual string PromentOD
        {
            get { return m_PromentOD; }
            set { m_PromentOD = value; }
        }

        #endregion

        #region IBaseDokumnet implementacija

        DokumentStavkaCollection<IDokumetStavka> IBaseDokumnet.Stavki
        {
            get
            {
                // A collection of TStavka is no collection of IDokumetStavka, so the items are
                // listed in an untyped collection of their own.
                DokumentStavkaCollection<IDokumetStavka> stavki = new DokumentStavkaCollection<IDokumetStavka>();
                // Builds a fresh snapshot on every read, so adding to or removing from the
                // returned collection leaves the document unchanged.
                foreach (TStavka stavka in this.m_Stavki)
                    stavki.Add(stavka);
                return stavki;
            }
        }

        IDokumetStavka IBaseDokumnet.NewStavka()
        {
            return this.NewStavka();
        }

        bool IBaseDokumnet.AddStavka(IEnumerable<IDokumetStavka> stavki)
        {
            // Cast is lazy and throws on the first element that is not a TStavka, so elements
            // before it are already added.
            return this.AddStavka(System.Linq.Enumerable.Cast<TStavka>(stavki));
        }

        bool IBaseDokumnet.AddStavka(IDokumetStavka stavka)
        {
            // An item of another type becomes null through as, and AddStavka then throws when
            // stamping it.
            return this.AddStavka(stavka as TStavka);
        }

        bool IBaseDokumnet.RemoveStavka(IDokumetStavka stavka)
        {
            // An item of another type reaches the hooks and Remove as null.
            return this.RemoveStavka(stavka as TStavka);
        }

        public virtual void Dispose()
        {
            // Only empties the collection. The items themselves are left as they are.
            m_Stavki.Clear();
        }
 

        #endregion
    }
}
