/// <summary>
/// Holds internal constant assembly names for the chart, grid, map, gauge, barcode and menu
/// controls and for this shared library, plus product and description strings.
/// </summary>
internal class AssemblyRef
{
    const string Preview = "";
    /// <summary>
    /// Each control family has its own assembly name, and all follow one naming pattern and version
    /// suffix.
    /// </summary>
    internal const string XamDataChartAssemblyName = "EvroTro.Controls.Charts.XamDataChart.v16.2";
    internal const string XGridAssemblyName = "EvroTro.Controls.Grids.XamDataGrid.v16.2";
    internal const string XamNetworkNodeAssemblyName = "EvroTro.Controls.Maps.XamNetworkNode.v16.2";
    internal const string XamOrgChartAssemblyName = "EvroTro.Controls.Maps.XamOrgChart.v16.2";
    internal const string XamDiagramAssemblyName = "EvroTro.Controls.Charts.XamDiagram.v16.2";
    internal const string XamSurfaceChartAssemblyName = "EvroTro.Controls.Charts.XamSurfaceChart3D.v16.2";
    internal const string XamBarcodeAssemblyName = "EvroTro.Controls.Barcodes.v16.2";
    internal const string XamGeographicMapAssemblyName = "EvroTro.Controls.Maps.XamGeographicMap.v16.2";
    internal const string XamGaugesAssemblyName = "EvroTro.Controls.Gauges.v16.2";
    internal const string XamRadialMenuAssemblyName = "EvroTro.Controls.Menus.XamRadialMenu.v16.2";
    /// <summary>
    /// The shared library's own assembly name.
    /// </summary>
    internal const string AssemblyName = "EvroTro.DataVisualization.v16.2";
    /// <summary>
    /// Product and description strings for this shared library.
    /// </summary>
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "DataVisualization Shared Library for Universal Windows Platform";
    internal const string ProductTitleSuffix = "";
}
