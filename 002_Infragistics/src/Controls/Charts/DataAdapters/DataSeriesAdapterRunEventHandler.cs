using Infragistics.Controls.Charts.DataAdapters.Implementation;

namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// Handles a step of an adapter run; returning false skips the adapter's own handling of it.
	/// </summary>
	public delegate bool DataSeriesAdapterRunEventHandler(object sender, DataSeriesAdapterRunEventArgs args);
}
