/*
 * Descends into a source that is a short list of lists. When the source holds between 1 and
 * CollectionTransformationThreshold items and its first item is a collection, every item that is a
 * collection is evaluated by all rules through the context, under path segment "[i]". Items that
 * are not collections are skipped, and a source whose first item is not a collection is left
 * alone.
 */
using Infragistics.Controls.DataSource;

namespace Infragistics.Controls.Charts.DataAdapters.Rules
{
	/// <summary>
	/// Provides a rule that recursively evaluates sub collections.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public class SubCollectionsRule : IDataSeriesAdapterRule
	{
		/// <summary>
		/// Creates a new instance of <see cref="SubCollectionsRule"/>.
		/// </summary>
		public SubCollectionsRule()
		{
			this.Priority = 0;
			this.CollectionTransformationThreshold = 50;
		}

		/// <summary>
		/// Gets/sets the priority of the rule. 
		/// </summary>
		public int Priority { get; set; }

		/// <summary>
		/// Gets/sets the collection transformation threshold that will cause the rule to no longer execute.
		/// </summary>
		public int CollectionTransformationThreshold { get; set; }

		/// <summary>
		/// Performs the evaluation of the rule.
		/// </summary>
		public void Evaluate(DataSeriesAdapterRunContext context)
		{
			var ds = context.GetCurrentDataSource();
			if (ds == null)
			{
				return;
			}

			// An empty source has no first item to read, and above the threshold, 50 by default,
			// the source is not expanded.
			if (ds.ActualCount == 0 || ds.ActualCount > this.CollectionTransformationThreshold)
			{
				return;
			}

			var firstItem = ds.GetItemAtIndex(0);
			if (context.Analyzer.IsCollection(firstItem))
			{
				for (int i = 0; i < ds.ActualCount; i++)
				{
					var sub = ds.GetItemAtIndex(i);
					if (context.Analyzer.IsCollection(sub))
					{
						// Each sub-collection gets its index as the path segment and false for
						// listening to path changes.
						context.RecurseRules(ds.GetItemAtIndex(i), "[" + i + "]", false);
					}

				}
			}
		}
	}
}
