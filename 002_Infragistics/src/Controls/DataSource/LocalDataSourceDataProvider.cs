/*
 * Reads an in-memory items source of plain objects: items by index, property values by name
 * through reflection, and a schema from the public properties of the first item. A source that
 * raises INotifyCollectionChanged has its changes passed on to UpdateNotifier with their indexes.
 * LocalDataSource reads its items through this class, and so does the chart data series adapter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;

namespace Infragistics.Controls.DataSource
{
    [System.Runtime.CompilerServices.DontHideAttribute]
    public class LocalDataSourceDataProvider : IDataSourceLocalDataProvider
    {
        private object _itemsSource;
        private IDataSourceDataProviderUpdateNotifier _updateNotifier;
        private IList _items;
        private Type _schemaType;
        private IDataSourceSchema _actualSchema;
        private readonly Dictionary<Tuple<Type, string>, PropertyInfo> _properties = new Dictionary<Tuple<Type, string>, PropertyInfo>();

        public LocalDataSourceDataProvider()
        {
        }

        /// <summary>
        /// Raised when the schema changes: a new items source, or the first item of an empty one.
        /// </summary>
        public event EventHandler<DataSourceDataProviderSchemaChangedEventArgs> SchemaChanged;

        /// <summary>
        /// The provider listens to its items' changes only while it has a notifier to pass them to,
        /// so one that is let go of (its notifier cleared) no longer hangs on the items source.
        /// </summary>
        public IDataSourceDataProviderUpdateNotifier UpdateNotifier
        {
            get { return _updateNotifier; }
            set
            {
                Listen(false);
                _updateNotifier = value;
                Listen(true);
                if (value != null)
                {
                    ReadItems();
                    UpdateSchema();
                }
            }
        }

        public object ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                Listen(false);
                _itemsSource = value;
                Listen(true);
                ReadItems();
                _schemaType = null;
                _actualSchema = null;
                UpdateSchema();
            }
        }

        public IDataSourceSchema ActualSchema
        {
            get { return _actualSchema; }
        }

        public int ActualCount
        {
            get { return _items == null ? 0 : _items.Count; }
        }

        public object GetItemAtIndex(int index)
        {
            return _items[index];
        }

        /// <summary>
        /// Null for a null item or a property the item doesn't have.
        /// </summary>
        public object GetItemValue(object item, string valueName)
        {
            if (item == null || valueName == null)
            {
                return null;
            }
            var property = GetProperty(item.GetType(), valueName);
            return property == null ? null : property.GetValue(item);
        }

        private PropertyInfo GetProperty(Type type, string name)
        {
            var key = Tuple.Create(type, name);
            PropertyInfo property;
            if (!_properties.TryGetValue(key, out property))
            {
                property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.GetIndexParameters().Length > 0)
                {
                    property = null;
                }
                _properties[key] = property;
            }
            return property;
        }

        private void Listen(bool listen)
        {
            var notifier = _itemsSource as INotifyCollectionChanged;
            if (notifier == null || _updateNotifier == null)
            {
                return;
            }
            if (listen)
            {
                notifier.CollectionChanged += ItemsSource_CollectionChanged;
            }
            else
            {
                notifier.CollectionChanged -= ItemsSource_CollectionChanged;
            }
        }

        /// <summary>
        /// A list is read in place; any other enumerable is copied.
        /// </summary>
        private void ReadItems()
        {
            _items = _itemsSource as IList;
            if (_items == null && _itemsSource is IEnumerable)
            {
                _items = ((IEnumerable)_itemsSource).Cast<object>().ToList();
            }
        }

        /// <summary>
        /// True when this call made the schema known and announced it.
        /// </summary>
        internal bool UpdateSchema()
        {
            if (_schemaType != null || _items == null)
            {
                return false;
            }
            object first = null;
            foreach (var item in _items)
            {
                if (item != null)
                {
                    first = item;
                    break;
                }
            }
            if (first == null)
            {
                return false;
            }
            _schemaType = first.GetType();
            var properties = _schemaType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            _actualSchema = new DefaultDataSourceSchema(
                properties.Select(p => p.Name).ToArray(),
                properties.Select(p => ToSchemaType(p.PropertyType)).ToArray(),
                null, null);
            if (SchemaChanged != null)
            {
                SchemaChanged(this, new DataSourceDataProviderSchemaChangedEventArgs(_actualSchema, ActualCount));
            }
            return true;
        }

        internal static DataSourceSchemaPropertyType ToSchemaType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(bool)) return DataSourceSchemaPropertyType.BooleanValue;
            if (type == typeof(byte) || type == typeof(sbyte)) return DataSourceSchemaPropertyType.ByteValue;
            if (type == typeof(DateTimeOffset)) return DataSourceSchemaPropertyType.DateTimeOffsetValue;
            if (type == typeof(DateTime)) return DataSourceSchemaPropertyType.DateTimeValue;
            if (type == typeof(decimal)) return DataSourceSchemaPropertyType.DecimalValue;
            if (type == typeof(double)) return DataSourceSchemaPropertyType.DoubleValue;
            if (type == typeof(int)) return DataSourceSchemaPropertyType.IntValue;
            if (type == typeof(long)) return DataSourceSchemaPropertyType.LongValue;
            if (type == typeof(short)) return DataSourceSchemaPropertyType.ShortValue;
            if (type == typeof(float)) return DataSourceSchemaPropertyType.SingleValue;
            if (type == typeof(string)) return DataSourceSchemaPropertyType.StringValue;
            return DataSourceSchemaPropertyType.ObjectValue;
        }

        private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!(_itemsSource is IList))
            {
                ReadItems();
            }

            // A listener knows the schema before it hears of an item: the change that makes the
            // schema known is announced with it, and passed on as a whole.
            var notifier = UpdateNotifier;
            if (UpdateSchema())
            {
                notifier.NotifyClearItems();
                return;
            }
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (int i = 0; i < e.NewItems.Count; i++)
                    {
                        notifier.NotifyInsertItem(e.NewStartingIndex + i, e.NewItems[i]);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.OldItems.Count; i++)
                    {
                        notifier.NotifyRemoveItem(e.OldStartingIndex, e.OldItems[i]);
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    for (int i = 0; i < e.NewItems.Count; i++)
                    {
                        notifier.NotifySetItem(e.NewStartingIndex + i, e.OldItems[i], e.NewItems[i]);
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    for (int i = 0; i < e.OldItems.Count; i++)
                    {
                        notifier.NotifyRemoveItem(e.OldStartingIndex, e.OldItems[i]);
                    }
                    for (int i = 0; i < e.NewItems.Count; i++)
                    {
                        notifier.NotifyInsertItem(e.NewStartingIndex + i, e.NewItems[i]);
                    }
                    break;
                default:
                    notifier.NotifyClearItems();
                    break;
            }
        }
    }
}
