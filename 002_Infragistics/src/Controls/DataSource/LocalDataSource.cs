/*
 * The data source the grid creates over a plain list. A LocalDataSourceDataProvider reads the
 * items, and a RearrangedListView over it applies SortDescriptions and FilterExpressions. Changes
 * of the items, reported by the provider or through the Notify methods with source indexes, pass
 * through the view and reach UpdateNotifier with view indexes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Infragistics.Controls.DataSource
{
    [System.Runtime.CompilerServices.DontHideAttribute]
    public class LocalDataSource : IDataSource, IDataSourceDataProviderUpdateNotifier
    {
        private readonly LocalDataSourceDataProvider _provider = new LocalDataSourceDataProvider();
        private readonly RearrangedListView _view;
        private readonly SortDescriptionCollection _sortDescriptions = new SortDescriptionCollection();
        private readonly FilterExpressionCollection _filterExpressions = new FilterExpressionCollection();
        private IDataSourceUpdateNotifier _updateNotifier;

        public LocalDataSource()
        {
            _view = new RearrangedListView(_provider);
            _view.Refresh();
            _provider.SchemaChanged += Provider_SchemaChanged;
            _sortDescriptions.CollectionChanged += Rearrangement_CollectionChanged;
            _filterExpressions.CollectionChanged += Rearrangement_CollectionChanged;
        }

        public event EventHandler<DataSourceSchemaChangedEventArgs> SchemaChanged;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)_provider.ItemsSource; }
            set
            {
                // The provider announces the new items' schema as it reads them; the event is
                // raised here after the view is rebuilt, so its listeners see the new items.
                _provider.SchemaChanged -= Provider_SchemaChanged;
                _provider.ItemsSource = value;
                _provider.SchemaChanged += Provider_SchemaChanged;
                _view.Refresh();
                if (ActualSchema != null)
                {
                    RaiseSchemaChanged();
                }
            }
        }

        public int ActualCount { get { return _view.View.Count; } }
        public IDataSourceSchema ActualSchema { get { return _provider.ActualSchema; } }
        public string[] PrimaryKey { get; set; }

        /// <summary>
        /// PrimaryKey when set, else the schema's key.
        /// </summary>
        public string[] ActualPrimaryKey
        {
            get
            {
                if (PrimaryKey != null || ActualSchema == null)
                {
                    return PrimaryKey;
                }
                return ActualSchema.PrimaryKey;
            }
        }

        public string[] PropertiesRequested { get; set; }
        public bool IsVirtual { get { return false; } }
        public bool IsItemIndexLookupSupported { get { return true; } }
        public bool IsKeyIndexLookupSupported { get { return true; } }
        public int FirstVisibleIndexRequested { get; set; }
        public int LastVisibleIndexRequested { get; set; }
        public SortDescriptionCollection SortDescriptions { get { return _sortDescriptions; } }
        public FilterExpressionCollection FilterExpressions { get { return _filterExpressions; } }

        public IDataSourceUpdateNotifier UpdateNotifier
        {
            get { return _updateNotifier; }
            set
            {
                _updateNotifier = value;
                // The grid lets go of a source by clearing its notifier; the provider then stops
                // listening to the items, and catches up when a notifier comes again.
                _view.UpdateNotifier = null;
                _provider.UpdateNotifier = value == null ? null : this;
                if (value != null)
                {
                    _view.Refresh();
                }
                _view.UpdateNotifier = value;
            }
        }

        public object GetItemAtIndex(int index)
        {
            return _view.View[index];
        }

        public object GetItemProperty(object item, string propertyName)
        {
            return _provider.GetItemValue(item, propertyName);
        }

        public object GetItemPropertyAtIndex(int index, string propertyName)
        {
            return GetItemProperty(GetItemAtIndex(index), propertyName);
        }

        /// <summary>
        /// Every item is loaded, so none is a placeholder.
        /// </summary>
        public bool IsPlaceholderItem(int index)
        {
            return false;
        }

        public int IndexOfItem(object item)
        {
            return _view.View.IndexOf(item);
        }

        /// <summary>
        /// The view index of the first item whose ActualPrimaryKey values equal the key's, or -1.
        /// </summary>
        public int IndexOfKey(object[] key)
        {
            var primaryKey = ActualPrimaryKey;
            if (primaryKey == null || key == null || key.Length != primaryKey.Length)
            {
                return -1;
            }
            for (int i = 0; i < _view.View.Count; i++)
            {
                int matched = 0;
                while (matched < key.Length && Equals(GetItemPropertyAtIndex(i, primaryKey[matched]), key[matched]))
                {
                    matched++;
                }
                if (matched == key.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Sorting, filtering and item changes are applied as they come, so nothing is pending.
        /// </summary>
        public void FlushAutoRefresh()
        {
        }

        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            _view.NotifySetItem(index, oldItem, newItem);
        }

        /// <summary>
        /// The source was cleared or changed as a whole: the view is built again from it.
        /// </summary>
        public void NotifyClearItems()
        {
            _provider.UpdateSchema();
            _view.Refresh();
        }

        /// <summary>
        /// An item notice reaches the grid only once it knows the schema: the item that makes the
        /// schema known is laid out with every other item when the schema is announced.
        /// </summary>
        public void NotifyInsertItem(int index, object newItem)
        {
            if (ActualSchema == null)
            {
                _provider.UpdateSchema();
                return;
            }
            _view.NotifyInsertItem(index, newItem);
        }

        public void NotifyRemoveItem(int index, object oldItem)
        {
            _view.NotifyRemoveItem(index, oldItem);
        }

        /// <summary>
        /// The view is read again first, without notice, so the schema's listeners see every item.
        /// </summary>
        private void Provider_SchemaChanged(object sender, DataSourceDataProviderSchemaChangedEventArgs e)
        {
            var notifier = _view.UpdateNotifier;
            _view.UpdateNotifier = null;
            _view.Refresh();
            _view.UpdateNotifier = notifier;
            RaiseSchemaChanged();
        }

        private void RaiseSchemaChanged()
        {
            if (SchemaChanged != null)
            {
                SchemaChanged(this, new DataSourceSchemaChangedEventArgs(ActualSchema, ActualCount));
            }
        }

        /// <summary>
        /// Items are compared by each sort description in turn; an item shows when every filter
        /// expression evaluates to true for it.
        /// </summary>
        private void Rearrangement_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _view.SortComparer = _sortDescriptions.Count == 0 ? null : Comparer<object>.Create(CompareItems);
            _view.Filter = _filterExpressions.Count == 0 ? null : new RearrangedListViewFilter(IsItemShown);
            _view.Refresh();
        }

        private int CompareItems(object x, object y)
        {
            foreach (var sort in _sortDescriptions)
            {
                int result = CompareValues(GetItemProperty(x, sort.PropertyName), GetItemProperty(y, sort.PropertyName));
                if (result != 0)
                {
                    return sort.Direction == ListSortDirection.Descending ? -result : result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Nulls sort first; other values compare as the filter expressions compare them (a value
        /// that can't compare itself by its text), so no pair throws.
        /// </summary>
        private static int CompareValues(object x, object y)
        {
            if (x == null || y == null)
            {
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            }
            return OperationFilterExpression.CompareValues(x as IComparable ?? x.ToString(), y);
        }

        private bool IsItemShown(object item)
        {
            foreach (var filter in _filterExpressions)
            {
                if (!true.Equals(filter.Evaluate(item, _provider, ActualSchema)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
