/*
 * Declares one contract for reading a source by index. Callers get an item with GetItemAtIndex and
 * its values with GetItemProperty. They find rows again with IndexOfItem or IndexOfKey, and hand
 * in item changes through the four Notify methods, each of which carries the index of its change.
 */
using System;

namespace Infragistics.Controls.DataSource
{
    /// <summary>
    /// The data a grid shows: items by index, their property values, schema, keys, sorting and
    /// filtering. Changes to the items are reported to UpdateNotifier.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute]
    public interface IDataSource
    {
        int ActualCount { get; }
        IDataSourceSchema ActualSchema { get; }
        string[] PrimaryKey { get; set; }
        string[] ActualPrimaryKey { get; }
        string[] PropertiesRequested { get; set; }
        bool IsVirtual { get; }
        bool IsItemIndexLookupSupported { get; }
        bool IsKeyIndexLookupSupported { get; }
        int FirstVisibleIndexRequested { get; set; }
        int LastVisibleIndexRequested { get; set; }
        SortDescriptionCollection SortDescriptions { get; }
        FilterExpressionCollection FilterExpressions { get; }
        IDataSourceUpdateNotifier UpdateNotifier { get; set; }

        event EventHandler<DataSourceSchemaChangedEventArgs> SchemaChanged;

        object GetItemAtIndex(int index);
        object GetItemProperty(object item, string propertyName);
        object GetItemPropertyAtIndex(int index, string propertyName);
        bool IsPlaceholderItem(int index);
        int IndexOfItem(object item);
        /// <summary>
        /// In LocalDataSource, the key array is matched position by position against
        /// ActualPrimaryKey, so a key of a different length gives -1.
        /// </summary>
        int IndexOfKey(object[] key);
        void FlushAutoRefresh();

        /// <summary>
        /// LocalDataSource takes source indexes here and reports view indexes to UpdateNotifier.
        /// </summary>
        void NotifySetItem(int index, object oldItem, object newItem);
        void NotifyClearItems();
        void NotifyInsertItem(int index, object newItem);
        void NotifyRemoveItem(int index, object oldItem);
    }
}
