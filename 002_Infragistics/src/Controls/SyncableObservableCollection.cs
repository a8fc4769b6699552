/*
 * An observable collection that can mirror its changes into another collection (SyncTarget). All
 * gives the stored items without raising change notifications, and AddListener subscribes a
 * handler to CollectionChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Infragistics.Controls
{
    [System.Runtime.CompilerServices.DontHideAttribute]
    public class SyncableObservableCollection<T> : ObservableCollection<T>
    {
        private SyncableObservableCollection<T> _syncTarget;

        /// <summary>
        /// The stored items; writes through this list raise no notification and reach no target.
        /// </summary>
        public IList<T> All
        {
            get { return Items; }
        }

        public void AddListener(NotifyCollectionChangedEventHandler listener)
        {
            CollectionChanged += listener;
        }

        /// <summary>
        /// When set, the target takes this collection's items, and each later change here is made
        /// there too.
        /// </summary>
        public SyncableObservableCollection<T> SyncTarget
        {
            get { return _syncTarget; }
            set
            {
                _syncTarget = value;
                if (_syncTarget != null)
                {
                    _syncTarget.Clear();
                    foreach (var item in Items)
                    {
                        _syncTarget.Add(item);
                    }
                }
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (_syncTarget != null) _syncTarget.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (_syncTarget != null) _syncTarget.RemoveAt(index);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            if (_syncTarget != null) _syncTarget[index] = item;
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            base.MoveItem(oldIndex, newIndex);
            if (_syncTarget != null) _syncTarget.Move(oldIndex, newIndex);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (_syncTarget != null) _syncTarget.Clear();
        }
    }
}
