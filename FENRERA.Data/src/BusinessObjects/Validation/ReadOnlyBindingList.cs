/*
 * Wraps BindingList<T> so that every change to its contents first passes one lock check, which
 * throws NotSupportedException while the lock is on.
 */
using System;
using System.ComponentModel;

namespace FENRERA.Data.BusinessObjects.Validation
{
    /// <summary>
    /// A binding list that refuses changes while IsReadOnly is set; the owner unlocks it to
    /// change it.
    /// </summary>
    [Serializable()]
    public class ReadOnlyBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// Starts true, so a new list refuses even its first Add until a derived class clears
        /// IsReadOnly through the protected setter.
        /// </summary>
        private bool _isReadOnly = true;

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            protected set { _isReadOnly = value; }
        }

        protected override void InsertItem(int index, T item)
        {
            CheckWritable();
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            CheckWritable();
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            CheckWritable();
            base.SetItem(index, item);
        }

        protected override void ClearItems()
        {
            CheckWritable();
            base.ClearItems();
        }

        /// <summary>
        /// Add, Insert, Remove, the indexer setter, AddNew and Clear all reach BindingList through
        /// the four overrides above, so this one test covers every path.
        /// </summary>
        private void CheckWritable()
        {
            if (_isReadOnly)
                throw new NotSupportedException("The list is read only.");
        }
    }
}
