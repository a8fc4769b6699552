/*
 * Checks parts of the grid that run without a live grid: DataAdapter key lookups over a sorted
 * LocalDataSource, change reporting from animation phase settings, the text form of a VisualModel
 * export, the default style in the theme's Generic.xaml, and colour interpolation in BrushUtil.
 * Here returns this source file's path as recorded at compile time, so the theme file can be found
 * relative to it.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Infragistics.Controls.DataSource;
using Infragistics.Controls.Grid;
using Infragistics.Controls.Grid.ExportData;
using Infragistics.Controls.Grid.Implementation;
using Xunit;
using CoreAnimationSettings = Infragistics.Controls.Grid.Implementation.GridAnimationSettings;
using CoreColumnAnimationSettings = Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings;

// The grid's core builds brushes for every column, header, row separator and cell model, so the
// grid itself, its columns and its cells need the Windows runtime; these tests reach the parts
// that don't.
public class GridTests
{
    public class Product
    {
        public string Name { get; set; }
        public int Stock { get; set; }
    }

    [Fact]
    public void DataAdapterFindsRowsByPrimaryKey()
    {
        var items = new List<Product> { new Product { Name = "Tea", Stock = 4 }, new Product { Name = "Coffee", Stock = 2 }, new Product { Name = "Milk", Stock = 9 } };
        var source = new LocalDataSource { ItemsSource = items, PrimaryKey = new[] { "Name" } };
        source.SortDescriptions.Add(new SortDescription("Stock"));
        var adapter = new DataAdapter(new ColumnController(new GridColumnCollection(), true)) { DataSource = source };

        // The adapter reads rows in the source's sorted order, Coffee (2), Tea (4), Milk (9), so
        // row 1 is Tea.
        var key = adapter.GetRowKey(source.ActualPrimaryKey, 1);
        Assert.Equal(new PrimaryKeyValue(new object[] { "Tea" }), key);
        Assert.Equal(1, adapter.IndexOfKey(key));
        Assert.Same(items[0], adapter.GetItemForKey(key));
        // Milk, with the highest Stock, sits at sorted index 2.
        Assert.Equal(2, adapter.FastGetItemIndexForKey(source.ActualPrimaryKey, new PrimaryKeyValue(new object[] { "Milk" }), 0, 1));
        // Row 3 is past the last of three rows, so no key comes back; row 0, used below, is
        // Coffee, which is items[1] in the list.
        Assert.Null(adapter.GetRowKey(source.ActualPrimaryKey, 3));

        // Without a primary key an item's hash code stands for it.
        Assert.Equal(new PrimaryKeyValue(items[1].GetHashCode()), adapter.GetRowKey(null, 0));
    }

    [Fact]
    public void DefaultAnimationPhasesReportChangesLikeAssignedOnes()
    {
        var settings = new CoreAnimationSettings();
        var columnSettings = new CoreColumnAnimationSettings();
        var changed = new List<string>();
        settings.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
        columnSettings.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        settings.RowSelectionMainPhase.DurationMilliseconds = 100;
        columnSettings.ColumnHidingPostPhase.DurationMilliseconds = 100;
        columnSettings.ColumnPropertyUpdatingMainPhase.DurationMilliseconds = 100;
        // A change inside a default phase object is reported by its owner under the name of the
        // property that holds the phase.
        Assert.Equal(new[] { "RowSelectionMainPhase", "ColumnHidingPostPhase", "ColumnPropertyUpdatingMainPhase" }, changed);

        var replaced = new GridAnimationPhaseSettings();
        settings.RowSelectionMainPhase = replaced;
        changed.Clear();
        replaced.DurationMilliseconds = 50;
        // Changes inside an assigned phase are reported in the same way, once each.
        Assert.Equal(new[] { "RowSelectionMainPhase" }, changed);
    }

    [Fact]
    public void VisualModelExportSerializesSizesLayersAndVisibleRegion()
    {
        var model = new VisualModel { AbsoluteWidth = 300, AbsoluteHeight = 480 };
        model.ActualVisibleRegion = new Windows.Foundation.Rect(10, 20, 100, 200);

        var export = model.Export();
        // The export has six layers in this fixed order.
        Assert.Equal(new[] { "ContentLayer", "DecoratorLayer", "FixedLayer", "HeaderLayer", "HeaderDecoratorLayer", "FixedHeaderLayer" },
            export.GridLayers.Select(l => l.Name));
        export.ContentLayer.Add(new TextCellModelExport
        {
            X = 1.5, TextValue = "say \"hi\"", RenderValue = "say \"hi\"\n", BackgroundBrushData = new BrushAppearanceData(),
        });
        var before = CultureInfo.CurrentCulture;
        string text;
        try
        {
            // Serializing under de-DE checks that 1.5 is written with a point rather than the
            // culture's comma.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            text = export.Serialize();
        }
        finally
        {
            CultureInfo.CurrentCulture = before;
        }
        Assert.Contains("absoluteWidth : 300, absoluteHeight : 480", text);
        Assert.Contains("contentLayer : {", text);
        Assert.Contains("x : 1.5, ", text);
        // Quotes and the newline inside values are escaped with backslashes in the output.
        Assert.Contains("renderValue : \"say \\\"hi\\\"\\n\", ", text);
        Assert.Contains("textValue : \"say \\\"hi\\\"\", ", text);
        // The visible region comes last and closes the whole object.
        Assert.EndsWith("actualVisibleRegion: { left: 10, top: 20, width: 100, height: 200}}", text);
    }

    [Fact]
    public void DefaultStyleTemplatesTheGridPartTheControlLooksUp()
    {
        XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
        // The path is built from this source file's directory, so the theme is found wherever the
        // repository sits.
        var root = XElement.Load(Path.Combine(Path.GetDirectoryName(Here()), "../UwpControls/Themes/Generic.xaml"));
        var style = root.Elements().Single(e => e.Name.LocalName == "Style");
        // The prefix is read from the style's TargetType, so the test does not depend on which
        // prefix the theme declares.
        string prefix = style.Attribute("TargetType").Value.Split(':')[0];
        // The prefix must map to XamDataGrid's CLR namespace through the using: form of a XAML
        // namespace.
        Assert.Equal("using:" + typeof(Infragistics.Controls.XamDataGrid).Namespace, root.Attribute(XNamespace.Xmlns + prefix).Value);
        Assert.Equal(prefix + ":XamDataGrid", style.Attribute("TargetType").Value);
        // Exactly one element inside the style is named PART_GRID, and it must be a Grid.
        var part = style.Descendants().Single(e => (string)e.Attribute(x + "Name") == "PART_GRID");
        Assert.Equal("Grid", part.Name.LocalName);
    }

    [Fact]
    public void BrushBlendsKeepTheHueOfAColourFadedFromWhite()
    {
        var white = Windows.UI.Color.FromArgb(255, 255, 255, 255);
        var blue = Windows.UI.Color.FromArgb(255, 0, 0, 255);
        // Halfway from white to blue gives (128, 128, 255) in both modes: in HSV the hue stays
        // blue's while saturation goes from 0 to 0.5, and a straight channel blend lands on the
        // same colour.
        Assert.Equal(Windows.UI.Color.FromArgb(255, 128, 128, 255), Infragistics.BrushUtil.GetInterpolation(white, 0.5, blue, Infragistics.InterpolationMode.HSVDirect));
        Assert.Equal(Windows.UI.Color.FromArgb(255, 128, 128, 255), Infragistics.BrushUtil.GetInterpolation(white, 0.5, blue, Infragistics.InterpolationMode.SRGB));
    }

    private static string Here([CallerFilePath] string path = "") => path;
}
