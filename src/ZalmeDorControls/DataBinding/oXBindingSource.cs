using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// A binding source over its own list of T. The items are the caller's objects; the list is
    /// the source's own, so Clear never empties the caller's collection.
    /// </summary>
    public class oXBindingSource<T> : BindingSource, IBindObjectType, INewRowSource
    {
        private bool m_IsNew;
        private T m_NewItem;

        public oXBindingSource() : base()
        {
            base.DataSource = new BindingList<T>();
        }

        /// <summary>
        /// Creates the item for a new row; override it when T has no public parameterless
        /// constructor.
        /// </summary>
        public virtual T CreateBindObject()
        {
            return Activator.CreateInstance<T>();
        }

        /// <summary>
        /// The typed current row, or the default of T when there is none.
        /// </summary>
        public new T Current
        {
            get
            {
                object current = base.Current;
                return current is T ? (T)current : default(T);
            }
        }

        /// <summary>
        /// True from AddNew until the new row is saved or cancelled.
        /// </summary>
        public bool IsNew
        {
            get { return m_IsNew; }
        }

        /// <summary>
        /// Replaces the whole content with the given items. The items are read before the list is
        /// cleared, so a source can be bound from itself.
        /// </summary>
        public void Bind(IEnumerable items, bool flag)
        {
            List<T> copy = new List<T>();
            if (items != null)
            {
                foreach (object item in items)
                {
                    copy.Add((T)item);
                }
            }

            m_IsNew = false;
            m_NewItem = default(T);
            bool raise = this.RaiseListChangedEvents;
            this.RaiseListChangedEvents = false;
            try
            {
                this.List.Clear();
                foreach (T item in copy)
                {
                    this.List.Add(item);
                }
            }
            finally
            {
                this.RaiseListChangedEvents = raise;
            }
            this.ResetBindings(false);
            if (this.Count > 0)
            {
                this.Position = 0;
            }
        }

        public override void Clear()
        {
            m_IsNew = false;
            m_NewItem = default(T);
            base.Clear();
        }

        /// <summary>
        /// Adds a row made by CreateBindObject, makes it current and marks it new.
        /// </summary>
        public override object AddNew()
        {
            T item = CreateBindObject();
            int index = this.Add(item);
            this.Position = index;
            m_NewItem = item;
            m_IsNew = true;
            return item;
        }

        #region INewRowSource

        void INewRowSource.EndNew()
        {
            m_IsNew = false;
            m_NewItem = default(T);
        }

        void INewRowSource.CancelNew()
        {
            if (!m_IsNew)
                return;

            m_IsNew = false;
            object item = m_NewItem;
            m_NewItem = default(T);
            this.Remove(item);
        }

        #endregion
    }
}
