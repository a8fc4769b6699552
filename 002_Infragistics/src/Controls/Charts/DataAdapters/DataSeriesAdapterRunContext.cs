/*
 * Holds the state of one adapter run. That state is a stack of data sources, a matching stack of
 * path segments, and the list of series suggested so far. Rules read the top of each stack through
 * the getters. When a rule finds nested data, it calls RecurseRules, which hands control back to
 * the owning adapter with this same context, so suggestions from sub-sources land in the one list.
 * A push on either stack that is not popped leaves later rules seeing the wrong source or path.
 * AddDataSeries and InsertDataSeries fill a series' missing priority, path and data from the rule
 * and the stack tops before storing it.
 */
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// Provides information about a sequential run of the adapter and contains public methods for rules to use during evaluation.
	/// </summary>
	[System.Runtime.CompilerServices.DontHide]
	[System.Runtime.CompilerServices.DontObfuscate]
	public class DataSeriesAdapterRunContext
	{
		DataSeriesCollection _dataSeries;
		Stack<Infragistics.Controls.DataSource.IDataSourceLocalDataProvider> _dataSources;
		Stack<string> _paths;

		Implementation.DataSeriesAdapter Owner { get; set; }
		public DataSeriesDataProviderAnalyzer Analyzer { get; set; }

		internal DataSeriesAdapterRunContext(object owner)
		{
			this.Analyzer = new DataSeriesDataProviderAnalyzer();
			// The owner arrives as object and is cast here, so anything that is not a
			// DataSeriesAdapter throws InvalidCastException at construction.
			this.Owner = (Implementation.DataSeriesAdapter)owner;
			_dataSeries = new DataSeriesCollection();
			_dataSources = new Stack<Infragistics.Controls.DataSource.IDataSourceLocalDataProvider>();
			_paths = new Stack<string>();
		}
		/// <summary>
		/// Evaluates all rules on a subdataset. 
		/// </summary>
		/// <param name="subDataSource">The data source being evaluated.</param>
		/// <param name="subPath">The property path that was used to retrieve the data souce.</param>
		/// <param name="listenForSubPathChanges">Whether or not listen for path changes (e.g. changes to the ItemsProivder).</param>
		public void RecurseRules(object subDataSource, string subPath, bool listenForSubPathChanges)
		{
			// Passes this context along, so series suggested while evaluating the sub-source are
			// added to the same list as the parent's.
			this.Owner.RecurseRules(this, subDataSource, subPath, listenForSubPathChanges);
		}

		/// <summary>
		/// Gets the currently active data source
		/// </summary>
		public Infragistics.Controls.DataSource.IDataSourceLocalDataProvider GetCurrentDataSource()
		{
			// Peek throws InvalidOperationException on an empty stack, so a source must have been
			// pushed before a rule asks for it.
			return _dataSources.Peek();
		}
		/// <summary>
		/// Pushes a new data source onto the dataset stack.
		/// </summary>
		public void PushDataSource(Infragistics.Controls.DataSource.IDataSourceLocalDataProvider dataSource)
		{
			_dataSources.Push(dataSource);
		}
		/// <summary>
		/// Pop the last pushed data source off the collection.
		/// </summary>
		public object PopDataSource()
		{
			return _dataSources.Pop();
		}

		/// <summary>
		/// Returns the path segment for the current data source.
		/// e.g. [5] for nested collections or .CollectionName .
		/// </summary>
		public string GetCurrentPathSegment()
		{
			// Like GetCurrentDataSource, this throws on an empty stack.
			return _paths.Peek();
		}

		/// <summary>
		/// Returns the path for the current data source.
		/// </summary>
		public string GetCurrentPath()
		{
			// Stack enumeration runs from the most recent push to the oldest, so it is reversed to
			// join the segments oldest first. After pushing "Items" then "[2]"
			// the result is "Items.[2]", and with no segments it is an empty string.
			string full = "";
			bool first = true;
			foreach (var segment in _paths.Reverse())
			{
				if (!first)
				{
					full += ".";
				}
				else
				{
					first = false;
				}

				full += segment;
			}
			return full;
		}

		/// <summary>
		/// Pushes the specific path segment onto the stack.
		/// </summary>
		public void PushPath(string path)
		{
			_paths.Push(path);

		}

		/// <summary>
		/// Pops the last path segment off the stack.
		/// </summary>
		public object PopPath()
		{
			return _paths.Pop();

		}
		void PopulateDataSeries(DataSeries dataSeries, IDataSeriesAdapterRule rule)
		{
			// Only a priority of -1 is replaced by the rule's priority; any other value the rule
			// set, including 0, is kept.
			if (dataSeries.Priority == -1)
			{
				dataSeries.Priority = rule.Priority;
			}
			// Path and data are filled only when null, so a rule that already pointed the series
			// elsewhere keeps its own values.
			if (dataSeries.DataPath == null)
			{
				dataSeries.DataPath = GetCurrentPath();
			}
			if (dataSeries.Data == null)
			{
				// Reads the top of the source stack, so this also needs a pushed source.
				dataSeries.Data = GetCurrentDataSource().ItemsSource;
			}
		}

		/// <summary>
		/// Adds a new suggested data series.
		/// </summary>
		public void AddDataSeries(DataSeries dataSeries, IDataSeriesAdapterRule rule)
		{
			PopulateDataSeries(dataSeries, rule);
			this._dataSeries.Add(dataSeries);
		}

		/// <summary>
		/// Removes a data series suggestion.
		/// </summary>
		public void RemoveDataSeries(DataSeries dataSeries)
		{
			this._dataSeries.Remove(dataSeries);
		}
		/// <summary>
		/// Inserts a data series suggestion.
		/// </summary>
		public void InsertDataSeries(int index, DataSeries dataSeries, IDataSeriesAdapterRule rule)
		{
			PopulateDataSeries(dataSeries, rule);
			// Populated the same way as in AddDataSeries before it goes in at the given index.
			this._dataSeries.Insert(index, dataSeries);
		}
		/// <summary>
		/// Clears all data series suggestions.
		/// </summary>
		public void ClearDataSeries()
		{
			this._dataSeries.Clear();
		}

		/// <summary>
		/// Gets the count of the current data series suggestions.
		/// </summary>
		public int GetDataSeriesCount()
		{
			return this._dataSeries.Count;
		}
		/// <summary>
		/// Gets the data series suggestion at the specific index.
		/// </summary>
		public DataSeries GetDataSeriesAt(int index)
		{
			return this._dataSeries[index];
		}
	}
}
