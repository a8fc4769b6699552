namespace Infragistics.Controls.DataSource
{
    /// <summary>
    /// Reads a named property value of an item.
    /// </summary>
    public interface IDataSourceDataProvider
    {
        object GetItemValue(object item, string valueName);
    }

    /// <summary>
    /// A list whose items are read by index.
    /// </summary>
    public interface IDataSourceSupportsIndexedAccess
    {
        int ActualCount { get; }
        object GetItemAtIndex(int index);
    }

    /// <summary>
    /// A provider over an in-memory items source: its items by index, their values and schema,
    /// with the source's changes passed to UpdateNotifier.
    /// </summary>
    public interface IDataSourceLocalDataProvider : IDataSourceDataProvider, IDataSourceSupportsIndexedAccess
    {
        object ItemsSource { get; set; }
        IDataSourceSchema ActualSchema { get; }
        IDataSourceDataProviderUpdateNotifier UpdateNotifier { get; set; }
    }

    public interface ISectionInformation
    {
        int StartIndex { get; }
        object SectionKey { get; }
    }

    public interface IODataLiteralEmitter
    {
        string EmitLiteral(object value, bool leaveUnquoted);
    }

    /// <summary>
    /// Decides whether a source item shows in a RearrangedListView.
    /// </summary>
    public delegate bool RearrangedListViewFilter(object item);

    [System.Runtime.CompilerServices.DontHideAttribute]
    public enum ListSortDirection
    {
        Ascending,
        Descending
    }
}
