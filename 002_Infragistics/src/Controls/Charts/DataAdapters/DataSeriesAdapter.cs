using System.Collections;
using System.Collections.ObjectModel;
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using Infragistics.Controls.DataSource;

namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// Suggests chart series for an items source. The work is done by the internal adapter in
	/// Implementation, which asks this object for the data providers it reads.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public class DataSeriesAdapter : IExternalDataSeriesAdapter
	{
		private Implementation.DataSeriesAdapter _implementation;

		/// <summary>
		/// Creates a new adapter with the default rules.
		/// </summary>
		public DataSeriesAdapter()
		{
			_implementation = new Implementation.DataSeriesAdapter();
			_implementation.ExternalObject = this;
			_implementation.RemovingUnsupported += (sender, args) => RemovingUnsupported == null || RemovingUnsupported(this, args);
			_implementation.RemovingDuplicates += (sender, args) => RemovingDuplicates == null || RemovingDuplicates(this, args);
		}

		internal Implementation.DataSeriesAdapter Implementation
		{
			get { return _implementation; }
		}

		/// <summary>
		/// Gets/sets the items the series are suggested for.
		/// </summary>
		public IEnumerable ItemsSource
		{
			get { return Implementation.ItemsSource; }
			set { Implementation.ItemsSource = value; }
		}

		/// <summary>
		/// Gets/sets the series types to keep; null keeps every suggested series.
		/// </summary>
		public DataSeriesType[] SupportedSeriesTypes
		{
			get { return Implementation.SupportedSeriesTypes; }
			set { Implementation.SupportedSeriesTypes = value; }
		}

		/// <summary>
		/// Gets the rules the adapter runs; a change to the collection refreshes the series.
		/// </summary>
		public ObservableCollection<IDataSeriesAdapterRule> Rules
		{
			get { return Implementation.Rules; }
		}

		/// <summary>
		/// Gets the suggested series.
		/// </summary>
		public ObservableCollection<DataSeries> DataSeries
		{
			get { return Implementation.DataSeries; }
		}

		/// <summary>
		/// Suggests the series again from the current items.
		/// </summary>
		public void Refresh()
		{
			Implementation.Refresh();
		}

		/// <summary>
		/// Raised before the series of unsupported types are removed.
		/// </summary>
		public event DataSeriesAdapterRunEventHandler RemovingUnsupported;

		/// <summary>
		/// Raised before each set of series sharing a value path is reduced to the one of highest priority.
		/// </summary>
		public event DataSeriesAdapterRemovingDuplicatesEventHandler RemovingDuplicates;

		IDataSourceLocalDataProvider IExternalDataSeriesAdapter.GetDataProvider(object dataSource)
		{
			return new LocalDataSourceDataProvider() { ItemsSource = dataSource };
		}
	}
}
