/*
 * Puts the questions a XAML reader asks to the library's metadata provider. The tests look up
 * types by name and by Type, find members and read them through their getters, turn enum names
 * into values, and build collections and add to them. Unknown type and member names give null
 * rather than an error.
 */
using Infragistics.Controls;
using Infragistics.Controls.Grid;
using Infragistics.Grid_UWP_XamlTypeInfo;
using Windows.UI.Xaml.Markup;
using Xunit;

// What the XAML host asks the library's metadata provider while it reads markup. Activating the
// grid and setting its properties constructs Windows runtime classes, so that part runs on Windows only.
public class XamlTypeInfoTests
{
    private readonly IXamlMetadataProvider _host = new XamlMetaDataProvider();

    [Fact]
    public void GridTypeIsFoundByNameAndByType()
    {
        IXamlType grid = _host.GetXamlType("Infragistics.Controls.XamDataGrid");
        // A lookup by name and a lookup by Type return the same object.
        Assert.Same(grid, _host.GetXamlType(typeof(XamDataGrid)));
        Assert.True(grid.IsConstructible);
        Assert.Equal("Windows.UI.Xaml.Controls.Control", grid.BaseType.FullName);

        // A newly made provider resolves types too, without needing earlier lookups.
        IXamlType columns = new XamlMetaDataProvider().GetXamlType(typeof(GridColumnsCollection));
        Assert.Equal("Infragistics.Controls.GridColumnsCollection", columns.FullName);
        Assert.True(columns.IsCollection);
        Assert.Null(_host.GetXamlType("Infragistics.Controls.NoSuchType"));
    }

    [Fact]
    public void MembersAreFoundByShortNameAndReadThroughTheirGetters()
    {
        IXamlType grid = _host.GetXamlType(typeof(XamDataGrid));
        IXamlMember rowHeight = grid.GetMember("RowHeight");
        // Asking twice for a member returns the same member object.
        Assert.Same(rowHeight, grid.GetMember("RowHeight"));
        Assert.Equal("Int32", rowHeight.Type.FullName);
        Assert.True(rowHeight.IsDependencyProperty);
        Assert.False(rowHeight.IsReadOnly);
        IXamlMember columns = grid.GetMember("Columns");
        Assert.True(columns.IsReadOnly);
        Assert.Equal(typeof(GridColumnsCollection), columns.Type.UnderlyingType);
        Assert.Null(grid.GetMember("NoSuchMember"));

        // The getter returns the key's values array, so the result matches { 7 }.
        var key = new PrimaryKeyValue(new[] { "Id" }, new object[] { 7 });
        IXamlMember value = _host.GetXamlType(typeof(PrimaryKeyValue)).GetMember("Value");
        Assert.Equal(new object[] { 7 }, value.GetValue(key));
    }

    [Fact]
    public void EnumValuesAreCreatedFromTheirNames()
    {
        IXamlType mode = _host.GetXamlType("Infragistics.Controls.GridSelectionMode");
        Assert.Equal(GridSelectionMode.MultipleRow, mode.CreateFromString("MultipleRow"));
        // A name that is not a member of the enum throws instead of returning a default.
        Assert.Throws<System.ArgumentException>(() => mode.CreateFromString("AllRows"));
    }

    [Fact]
    public void CollectionsAreActivatedAndFilled()
    {
        // A generic type is named with its arity and its type argument in angle brackets.
        IXamlType items = _host.GetXamlType("Infragistics.Controls.SyncableObservableCollection`1<Object>");
        object list = items.ActivateInstance();
        items.AddToVector(list, "a");
        Assert.Equal(new object[] { "a" }, (SyncableObservableCollection<object>)list);
    }
}
