using System.Runtime.CompilerServices;
using Infragistics.Controls.Maps;
using Xunit;

public class TileSourceTests
{
    // The tile source is a DependencyObject, whose constructor needs the Windows runtime; the street
    // map's addresses read no property of it, so an unconstructed instance serves here.
    [Fact]
    public void StreetMapGivesTheAddressOfATile()
    {
        var source = (OpenStreetMapTileSource)RuntimeHelpers.GetUninitializedObject(typeof(OpenStreetMapTileSource));

        Assert.Equal("http://tile.openstreetmap.org/4/5/3.png", Assert.Single(source.GetTileLayers(12, 5, 3)).ToString());
        Assert.Empty(source.GetTileLayers(8, 0, 0));
    }
}
