using Infragistics.Controls.DataSource;

namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
	/// <summary>
	/// The public adapter that owns a <see cref="DataSeriesAdapter"/> and supplies the data
	/// providers it reads.
	/// </summary>
	internal interface IExternalDataSeriesAdapter
	{
		/// <summary>
		/// Returns a local data provider over the given items source (which may be null).
		/// </summary>
		IDataSourceLocalDataProvider GetDataProvider(object dataSource);
	}
}
