/*
 * For the current data source, this rule picks one label path and every numeric path, and adds one
 * category series for each numeric path, with the label path supplying the axis labels. The item
 * count chooses between a line and a column suggestion. If there is no label path or no numeric
 * path, the rule adds nothing. The adapter later filters and de-duplicates everything the rules
 * add.
 */
using System.Linq;

namespace Infragistics.Controls.Charts.DataAdapters.Rules
{
    /// <summary>
    /// A rule which creates simple category series from an enumerable data source for value plus member properties
    /// </summary>
    [System.Runtime.CompilerServices.DontObfuscate]
    [System.Runtime.CompilerServices.DontHide]
    public class SimpleCategorySeriesRule : IDataSeriesAdapterRule
    {
        #region Constructor
        /// <summary>
        /// Constructs an instance of SimpleCategorySeriesRule
        /// </summary>
        public SimpleCategorySeriesRule()
        {
            // Each new rule starts with these defaults, and callers may change them before the
            // rule is evaluated.
            this.Priority = 10;
            // Passed to the analyzer on every Evaluate call when it picks the label path.
            this.DistinctCheckThreshold = 50000;
            // The comparison below is strict: 30 items still gives Column and 31 gives Line.
            this.UseColumnThreshold = 30;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets or sets a value indicating the priority of this rule.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Property for the Adapter Rule to inform the consumer how many values need
        /// to be provided on the X axis for the suggested series type to be used.
        /// In the event that there are more values than the threshold, then
        /// the suggested series type will be a Line chart, otherwise a Column chart.
        /// </summary>
        public int UseColumnThreshold { get; set; }

        /// <summary>
        /// Property for the Adapter Rule to inform the consumer how many values need to be 
        /// filtered, in order for the analyzer to check for distinct items and not allow duplicates.
        /// </summary>
        public int DistinctCheckThreshold { get; set; }

     
        /// <summary>
        /// The main workload of the rule.
        /// </summary>
        /// <param name="context">the run context for the data series adapter</param>
        public void Evaluate(DataSeriesAdapterRunContext context)
        {
            // A null result means no usable label path, and nothing is added.
            string labelPath = context.Analyzer.GetFirstStringPropertyPreferringDistinct(context.GetCurrentDataSource(), DistinctCheckThreshold);
            if (labelPath == null) // we need categories so give up
                return;

            // One series is produced for each entry, in the order the analyzer returns them.
            string[] valuesPaths = context.Analyzer.GetAllNumericProperties(context.GetCurrentDataSource());
            if (valuesPaths.Length == 0) // we need values so give up
                return;

            // Read once, so every series from this pass gets the same line/column choice.
            int count = context.GetCurrentDataSource().ActualCount;

            for (int j = 0; j < valuesPaths.Length; j++)
            {

                var ds = new DataSeries();
                var primaryValueHint = new DataSeriesMemberPathHint();
                primaryValueHint.Intent = DataSeriesMemberIntentType.PrimarySeriesValue;
                primaryValueHint.Path = valuesPaths[j];

                var primaryLabelHint = new DataSeriesMemberPathHint();
                primaryLabelHint.Intent = DataSeriesMemberIntentType.AxisLabelValue;
                primaryLabelHint.Path = labelPath;

                // Only the value hint counts when the adapter finds duplicates, because
                // label-intent hints are skipped there, so all series from this rule may share the
                // label path.
                ds.AddMemberPathHint(primaryValueHint);
                ds.AddMemberPathHint(primaryLabelHint);

                // suggest either a line or column
                if (count > this.UseColumnThreshold)
                {
                    // Example: with the default threshold, 500 items gives Line, while 12 items
                    // falls through to Column.
                    ds.SuggestedSeries = DataSeriesType.Line;
                }
                else
                {
                    ds.SuggestedSeries = DataSeriesType.Column;
                }

                // Category (label) axis with a linear value axis, matching the two hints above.
                ds.SuggestedPrimaryAxis = DataSeriesAxisType.Category;            
                ds.SuggestedSecondaryAxis = DataSeriesAxisType.Linear;

                // Name and title both use the numeric path, so two series here never share a name.
                ds.Name = valuesPaths[j];
                ds.Title = valuesPaths[j];

                // The context collects the series; unsupported and duplicate ones may be dropped
                // before they reach the adapter's DataSeries.
                context.AddDataSeries(ds, this);
            }
        }


        #endregion
    }
}
