// The README's example, compiled with the tests so that it keeps up with the library. It is never
// run here: a XamDataGrid needs the Windows runtime.
using System.Collections.Generic;
using Infragistics.Controls;
using Infragistics.Controls.DataSource;
using Windows.UI.Xaml.Controls;

public sealed class ProductsPage : Page
{
    public class Product
    {
        public string Name { get; set; }
        public double Price { get; set; }
    }

    public ProductsPage()
    {
        var grid = new XamDataGrid { AutoGenerateColumns = false, SelectionMode = GridSelectionMode.SingleRow };
        grid.Columns.Add(new TextColumn { Key = "Name", Title = "Product" });
        grid.Columns.Add(new NumericColumn { Key = "Price" });
        grid.SortDescriptions.Add(new SortDescription("Price", ListSortDirection.Descending));
        grid.SelectedItemsChanged += (sender, e) =>
        {
            // A change that only removes items from the selection adds none.
            foreach (Product product in e.AddedItems ?? new List<object>())
            {
                System.Diagnostics.Debug.WriteLine("Selected " + product.Name);
            }
        };
        grid.ItemsSource = new List<Product>
        {
            new Product { Name = "Tea", Price = 3.5 },
            new Product { Name = "Coffee", Price = 4.2 },
        };
        Content = grid;
    }
}
