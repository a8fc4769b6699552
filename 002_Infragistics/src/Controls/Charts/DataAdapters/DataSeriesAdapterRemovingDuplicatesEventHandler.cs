using Infragistics.Controls.Charts.DataAdapters.Implementation;

namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// Handles a set of series that share a value path; returning false keeps them all.
	/// </summary>
	public delegate bool DataSeriesAdapterRemovingDuplicatesEventHandler(object sender, DataSeriesAdapterRemovingDuplicatesEventArgs args);
}
